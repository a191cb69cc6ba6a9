using UnityEngine;

/// <summary>
/// Where downloaded bundles are kept and what they hold.
/// </summary>
public static class AssetBundleTools
{
	public static string GetModelSavePath()
	{
		return Application.persistentDataPath + "/Model/";
	}

	/// <summary>
	/// The texture in the bundle file named after it, or null when none is kept.
	/// </summary>
	public static Texture GetTextureFormAssetBundle(string name)
	{
		AssetBundle bundle = AssetBundle.CreateFromFile(Application.persistentDataPath + "/UI/" + name + ".assetbundle");
		if (bundle == null)
		{
			return null;
		}
		Texture texture = bundle.mainAsset as Texture;
		bundle.Unload(false);
		return texture;
	}
}
