/*
 * Builds the CDN address for bundle files and the local save paths under the app's persistent data
 * folder. It writes bytes or text there and reads saved images back as textures.
 */
using System.IO;
using UnityEngine;

public static class AssetBundleTools
{
	public static string GetAssetBundleURL(string file)
	{
		return NetBase.CDNUrl + "/" + file;
	}

	public static string GetConfigPath()
	{
		return Application.persistentDataPath + "/";
	}

	public static string GetUISavePath(string name)
	{
		return GetConfigPath() + "UI/";
	}

	public static string GetModelSavePath()
	{
		return GetConfigPath();
	}

	public static void WriteFileWithBytes(byte[] bytes, string name)
	{
		// The folder is created first so that the write does not fail when the folder is missing.
		Directory.CreateDirectory(GetUISavePath(name));
		File.WriteAllBytes(GetUISavePath(name) + name, bytes);
	}

	public static void WriteFile(string name, string text)
	{
		Directory.CreateDirectory(GetConfigPath());
		File.WriteAllText(GetConfigPath() + name, text);
	}

	public static Texture GetTextureFormAssetBundle(string name)
	{
		// Returns null when the file is absent or LoadImage cannot decode its bytes; a successful
		// load replaces the 1x1 size with the image's own size.
		if (!File.Exists(GetUISavePath(name) + name))
		{
			return null;
		}
		Texture2D texture = new Texture2D(1, 1);
		if (!texture.LoadImage(File.ReadAllBytes(GetUISavePath(name) + name)))
		{
			return null;
		}
		texture.name = name;
		return texture;
	}
}
