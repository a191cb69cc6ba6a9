/// <summary>
/// The layer a drop's detail pop-up is drawn on; cast to int it is the GameObject layer.
/// </summary>
public enum LayerType
{
	UI = 5,
	GameUIDepth = 8,
}
