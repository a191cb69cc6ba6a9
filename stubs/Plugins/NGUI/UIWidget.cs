// Stand-in for the NGUI plug-in's widgets: no drawing, only the state the game sets and reads
// (colour, depth, label text, sprite name, texture), which the start program's `show` prints.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;

	public void MakePixelPerfect() { }
}
