using System.Collections.Generic;
using UnityEngine;

public static class GameTools
{
	public static void ReleaseUI(UISprite[] sprites)
	{
		for (int i = 0; i < sprites.Length; i++)
		{
			sprites[i] = null;
		}
	}

	public static void ReleaseUI(UITexture[] textures)
	{
		for (int i = 0; i < textures.Length; i++)
		{
			textures[i].mainTexture = null;
			textures[i] = null;
		}
	}

	public static void ReleaseUI(List<GameObject> objs)
	{
		foreach (GameObject obj in objs)
		{
			Object.Destroy(obj);
		}
		objs.Clear();
	}

	/// <summary>Drops the textures a screen's widgets hold before the screen is destroyed.</summary>
	public static void ReleaseAtlas(GameObject obj)
	{
		foreach (UITexture tex in obj.GetComponentsInChildren<UITexture>())
		{
			tex.mainTexture = null;
		}
	}
}
