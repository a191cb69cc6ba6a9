using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fetches the pet and battlefield bundles a fight applied for from the CDN, one after another, and
/// keeps each model in ModxIO under its name.
/// </summary>
public class DownloadAssetAndScene : MonoBehaviour
{
	public static DownloadAssetAndScene ins;

	public delegate void LoadOnePetOKCallBack(GameObject obj, string modName);
	public event LoadOnePetOKCallBack loadOnePetOKCallBack;

	private void Awake()
	{
		ins = this;
	}

	public void StartLoad(List<BundleData> datas)
	{
		StartCoroutine(Load(datas));
	}

	private IEnumerator Load(List<BundleData> datas)
	{
		foreach (BundleData bd in datas)
		{
			string file = ((bd.type == BundleType.Pet) ? "Model." : "Map.") + bd.modName + ".assetbundle";
			using (WWW www = new WWW(AssetBundleTools.GetAssetBundleURL(file)))
			{
				yield return www;
				AssetBundle bundle = www.assetBundle;
				if (bundle == null)
				{
					Debug.Log("DownloadAssetAndScene error:" + file + " " + www.error);
					continue;
				}
				GameObject obj = bundle.mainAsset as GameObject;
				bundle.Unload(false);
				HxSingleton<ModxIO>.Ins.Save(bd.modName, obj);
				if (bd.type == BundleType.Pet && loadOnePetOKCallBack != null)
				{
					loadOnePetOKCallBack(obj, bd.modName);
				}
			}
		}
	}
}
