using UnityEngine;

/// <summary>
/// Downloads pet models and battle fields; tells loadOnePetOKCallBack of each pet model it has loaded.
/// </summary>
public class DownloadAssetAndScene : MonoBehaviour
{
	public delegate void LoadOnePetOKCallBack(GameObject loadObj, string modelName);

	public static DownloadAssetAndScene ins;

	public event LoadOnePetOKCallBack loadOnePetOKCallBack;
}
