// Stand-in for the NGUI plug-in's widgets: no drawing, only the state the game sets and reads
// (colour, depth, label text, sprite name, texture), which the start program's `show` prints.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;

	/// <summary>Snaps the widget onto whole pixels, as NGUI does; with no atlas there is no size to take.</summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public Vector2 relativeSize = new Vector2(1f, 1f);
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Material material = new Material();

	public void MakePixelPerfect() { }
}
