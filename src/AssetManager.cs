/*
 * Brings locally stored 2D UI textures and 3D model asset bundles up to date against version files
 * fetched by URL, then raises an event when done. CheckAssetBundle starts a chain of coroutines in
 * a fixed order. First the 2D config is read, and if any listed file is missing, the 2D texture
 * bundle is downloaded and unpacked to PNG files. Every 2D branch then ends in Check2DUIOver,
 * which fetches the platform's 3D config, picks the listed bundles absent on disk and downloads
 * them one after another. Both the failure paths and the normal path of the 3D stage end by
 * raising assetBundleDownLoadFinishCallBack, so listeners must subscribe before CheckAssetBundle
 * is called.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

public class AssetManager : MonoBehaviour {
  private AssetBundle bundle;
  /// <summary>
  /// Set to the most recent instance in Awake; other code reaches the manager through it.
  /// </summary>
  public static AssetManager Ins = null;

  public delegate void AssetBundleDownLoadFinishCallBack();
  /// <summary>
  /// Raised by CheckAssetBundleFinish at the end of the 3D stage, whether the downloads succeeded
  /// or not.
  /// </summary>
  public event AssetBundleDownLoadFinishCallBack assetBundleDownLoadFinishCallBack;

  public delegate void LoadModelFinishCallBack(GameObject obj);
  public event LoadModelFinishCallBack loadModelFinishCallBack;

  public static string PathURL;

  void Awake()
  {
    Ins = this;
    // Uses the jar:file URL form for reading files packed inside an Android APK: the data path,
    // then !/assets/.
    PathURL = "jar:file://" + Application.dataPath + "!/assets/";
  }

  /// <summary>
  /// Entry point of the whole update chain; the 3D stage runs only after the 2D stage has finished.
  /// </summary>
  public void CheckAssetBundle()
  {
    Check2DUI();
  }

  #region 2DUI相关
  void Check2DUI()
  {
    StartCoroutine(Check2DConfig());
  }

  IEnumerator Check2DConfig()
  {
    string url = AssetBundleTools.GetAssetBundleURL("2DUIVersionConfig.txt");
    using (WWW www = new WWW(url))
    {
      // Suspends until the request completes; error stays null only when it succeeded.
      yield return www;

      if (www.error == null)
      {
        ASCIIEncoding encoding = new ASCIIEncoding();
        string val = encoding.GetString(www.bytes);
        Debug.Log(val);
        www.Dispose();

        if (val != null && val != string.Empty)
        {
          // The config maps file names to strings; only the keys are used here, each joined to its
          // save folder to test whether the file exists.
          Dictionary<string, string> uictrlDic = JsonUtil.DeserializeObject<Dictionary<string, string>>(val);

          //首先判断文件存在否，如果路径中含有文件名则需要判断是否含有该文件
          bool ifNeedDownloadUI = false;
          foreach (KeyValuePair<string, string> kvp in uictrlDic)
          {
            string localPath = AssetBundleTools.GetUISavePath(kvp.Key) + kvp.Key;
            if (!File.Exists(localPath))
            {
              // One missing file is enough to fetch the whole texture bundle, so the scan stops at
              // the first gap.
              ifNeedDownloadUI = true;
              break;
            }

            // Yields a frame per checked file so a long list is spread over several frames.
            yield return 1;
          }
          if (ifNeedDownloadUI)
          {
            Download2DUI();
          }
          else
          {
            Debug.Log("no 2d ui need update");
            Check2DUIOver();
          }
        }
        else
        {
          Check2DUIOver();
        }
      }
      else
      {
        Debug.Log(www.error);
        Check2DUIOver();
      }
      yield return 1;
    }
  }

  void Download2DUI()
  {
    string url = string.Empty;
    // iPhone builds fetch the IOS bundle; every other platform, the editor included, gets the
    // Android one.
    if (Application.platform == RuntimePlatform.IPhonePlayer)
    {
      url = AssetBundleTools.GetAssetBundleURL("IOS_Assets.Resources.Belvano.Texture.Download.assetbundle");
    }
    else
    {
      url = AssetBundleTools.GetAssetBundleURL("Android_Assets.Resources.Belvano.Texture.Download.assetbundle");
    }
    Debug.Log("Download2DUI:" + url);
    StartCoroutine(DownloadAndSave2DAssetBundle(url));
  }

  IEnumerator Download2DUIIE(string url)
  {
    using (WWW www = new WWW(url))
    {
      yield return www;

      if (www.error == null)
      {
        bundle = www.assetBundle;
        if (bundle != null)
        {
          object[] objs = bundle.LoadAll();
          if (objs != null)
          {
            foreach (object obj in objs)
            {
              // Unity objects print as their name followed by the type in parentheses, so "icon_a
              // (UnityEngine.Texture2D)" gives "icon_a"; each asset's text must contain "(" and
              // the asset must be a Texture2D for the cast below.
              int index = obj.ToString().IndexOf("(");
              string name = obj.ToString().Substring(0, index).Trim();
              Texture2D td = (Texture2D)bundle.Load(name.Trim());
              byte[] bt = td.EncodeToPNG();
              AssetBundleTools.WriteFileWithBytes(bt, name);
              yield return 1;
            }

            Check2DUIOver();

          }
          else
          {
            Debug.Log("obj is null");
            Check2DUIOver();
          }
          // Unload(false) frees the bundle's data but keeps the textures already loaded from it.
          bundle.Unload(false);
        }
        else
        {
          Debug.Log("bundle is null");
          Check2DUIOver();
        }

      }
      else
      {
        Debug.Log(www.error);
        www.Dispose();
        Check2DUIOver();
      }      
    }
  }

  IEnumerator DownloadAndSave2DAssetBundle(string url)
  {
    using (WWW www = new WWW(url))
    {
      yield return www;

      if (www.error == null)
      {
        AssetBundle bundle = www.assetBundle;
        if (bundle != null)
        {
          string filePath = AssetBundleTools.GetConfigPath();
          if (!Directory.Exists(filePath))
          {
            Directory.CreateDirectory(filePath);
          }
          // The raw bundle is saved under a name without the platform prefix, so both platforms
          // use the same local file name.
          filePath = filePath + "Assets.Resources.Belvano.Texture.Download.assetbundle";
          Stream outStream = File.Create(filePath);

          // 将 AssetBundle 保存到本地磁盘
          byte[] buffer = www.bytes;     
          outStream.Write(buffer, 0, buffer.Length);       
          outStream.Close();

          object[] objs = bundle.LoadAll();
          if (objs != null)
          {
            foreach (object obj in objs)
            {
              int index = obj.ToString().IndexOf("(");
              // Same name extraction as in Download2DUIIE; each texture is then written as PNG
              // under that name.
              string name = obj.ToString().Substring(0, index).Trim();
              Texture2D td = (Texture2D)bundle.Load(name.Trim());
              byte[] bt = td.EncodeToPNG();
              AssetBundleTools.WriteFileWithBytes(bt, name);
              yield return 1;
            }

            Check2DUIOver();

          }
          else
          {
            Debug.Log("obj is null");
            Check2DUIOver();
          }

          bundle.Unload(false);

          www.Dispose();
          // Leaving here skips the Check2DUIOver below, which only serves the error and
          // null-bundle cases, so the 3D stage starts exactly once.
          yield break;
        }
      }
    }
    Check2DUIOver();
  }

  void Check2DUIOver()
  {
    Check3dModel();
  }

  #endregion

  #region 3D模型相关
  public void Check3dModel()
  {    
    string configFile = null;
    // Each platform has its own 3D config listing bundles built for it.
    if (Application.platform == RuntimePlatform.IPhonePlayer)
    {
      configFile = "IOS_3DModelVersionConfig.txt";

    }
    else
    {
      configFile = "Android_3DModelVersionConfig.txt";
    }
    string url = AssetBundleTools.GetAssetBundleURL(configFile);
    StartCoroutine(Download3DModelConfigBundle(url));
  }

  IEnumerator Download3DModelConfigBundle(string url)
  {
    using (WWW www = new WWW(url))
    {
      yield return www;
      if (www.error != null)
      {
        Debug.Log("Download3DModelConfigBundle:" + www.error);
        CheckAssetBundleFinish();
      }
      else
      {
        ASCIIEncoding encoding = new ASCIIEncoding();
        string val = encoding.GetString(www.bytes);
        if (val != null && val != string.Empty)
        {
          Debug.Log(val);
          // The raw config text is saved locally before it is parsed.
          AssetBundleTools.WriteFile("VersionConfig.txt", val);
          List<VersionCtrl> versions = new List<VersionCtrl>();
          if (val != null)
          {
            versions = JsonUtil.DeserializeObject<List<VersionCtrl>>(val);
          }

          CheckAssetBundleVersions(versions);
        }
        else
        {
          Debug.Log("val is null");
          CheckAssetBundleFinish();
        }
      }
      www.Dispose();
      yield return new WaitForSeconds(1.0f);
    }    
  }

  public int Index
  {
    // Stored in PlayerPrefs under Mon_1 and defaults to 1 when unset; the setter saves at once, so
    // the value persists even if the app quits straight after.
    get { return PlayerPrefs.GetInt("Mon_1", 1); }
    set
    {
      PlayerPrefs.SetInt("Mon_1", value);
      PlayerPrefs.Save();  
    }
  
  }

  /// <summary>
  /// Queues a file when it is missing, or when its MD5 differs from ctrl.md5. BitConverter.ToString
  /// formats the hash as upper-case hex pairs joined by hyphens, such as "0A-FF", so the config's
  /// md5 must use that same form to match.
  /// </summary>
  void CheckAssetBundleVersionsOld(List<VersionCtrl> newVersions)
  {
    Dictionary<string, VersionCtrl> dic = new Dictionary<string, VersionCtrl>();
    MD5CryptoServiceProvider md5Generator = new MD5CryptoServiceProvider();
    foreach (VersionCtrl ctrl in newVersions)
    {
      string fileName = ctrl.fileName;
      string filePath = AssetBundleTools.GetConfigPath() + fileName;
      if (File.Exists(filePath))
      {
        FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        byte[] retVal = md5Generator.ComputeHash(file);
        string md5 = System.BitConverter.ToString(retVal);
        file.Close();

        if (!md5.Equals(ctrl.md5))
        {
          // Dictionary.Add throws if two entries share a fileName.
          dic.Add(ctrl.fileName, ctrl);
        }
      }
      else
      {
        dic.Add(ctrl.fileName, ctrl);
      }
    }
    StartCoroutine(DownloadBundles(dic));
  }

  /// <summary>
  /// Queues only .assetbundle entries that are absent on disk; a file already present is kept
  /// whatever its content. A repeated fileName makes Add throw.
  /// </summary>
  void CheckAssetBundleVersions(List<VersionCtrl> newVersions)
  {
    Dictionary<string, VersionCtrl> dic = new Dictionary<string, VersionCtrl>();
    foreach (VersionCtrl ctrl in newVersions)
    {
      string fileName = ctrl.fileName;
      string filePath = AssetBundleTools.GetConfigPath() + fileName;
      if (filePath.EndsWith(".assetbundle"))
      {
        if (!File.Exists(filePath))
        {
          Debug.Log("add:" + ctrl.fileName);
          dic.Add(ctrl.fileName, ctrl);
        }
      }
      
    }
    Debug.Log("3dModel need download count:" + dic.Count);
    StartCoroutine(DownloadBundles(dic));
  }

  /// <summary>
  /// Downloads the queued bundles one at a time. A failed download is logged and skipped, and the
  /// finish event still fires after the loop; an empty dictionary reaches it straight away.
  /// </summary>
  IEnumerator DownloadBundles(Dictionary<string, VersionCtrl> dic)
  {    
    foreach (VersionCtrl ctrl in dic.Values)
    {     
      string url = AssetBundleTools.GetAssetBundleURL(ctrl.fileName);
      if (url.EndsWith(".assetbundle"))
      {
        WWW www = new WWW(url);
        yield return www;
        if (www.error != null)
        {
          Debug.Log("DownloadBundles error:" + www.error);
        }
        else
        {
          AssetBundle bundle = www.assetBundle;
          string filePath = AssetBundleTools.GetConfigPath() + ctrl.fileName;
          // File.Create replaces any existing file of that name.
          Stream outStream = File.Create(filePath);

          // 将 AssetBundle 保存到本地磁盘
          byte[] buffer = www.bytes;
          outStream.Write(buffer, 0, buffer.Length);
          outStream.Close();

          if (bundle != null)
          {
            // Only the bytes on disk are wanted, so the loaded bundle is released at once.
            bundle.Unload(false);
          }
          www.Dispose();
        }
        yield return 1;
      }
    }
    Debug.Log("all are finished");    
    CheckAssetBundleFinish();
  }

  void CheckAssetBundleFinish()
  {
    if (assetBundleDownLoadFinishCallBack != null)
    {
      assetBundleDownLoadFinishCallBack();
    }
  }

  #endregion
  #region 测试相关

  IEnumerator Test()
  {
    string path = "file://" + Application.dataPath + "/StreamingAssets/Mon_1.assetbundle";
    // With version 2, LoadFromCacheOrDownload reuses a cached copy stored under that same version
    // instead of reading the file again.
    WWW www = WWW.LoadFromCacheOrDownload(path, 2);
    yield return www;
    AssetBundle bundle = www.assetBundle;
    GameObject obj = Instantiate(bundle.mainAsset) as GameObject;

    obj.transform.position = new Vector3(0f, 0f, 0f);
    obj.SetActive(true);
    www.Dispose();

    yield return 1;
  }

  IEnumerator TestNew()
  {
    string url = AssetBundleTools.GetAssetBundleURL("Assets.Prefabs.Mon_1.assetbundle");
    AssetBundle bundle = AssetBundle.CreateFromFile(url);

    GameObject obj = Instantiate(bundle.mainAsset) as GameObject;

    obj.transform.position = new Vector3(0f, 0f, 0f);
    obj.SetActive(true);
    yield return 1;

  }


  IEnumerator CreateModels()
  {
    string path = "file://" + Application.dataPath + "/StreamingAssets/Assets.Resources.Belvano.Monster.Download.Model.Mon_1.assetbundle";

    // Bumping Index first gives each call a version never used before (a stored 1 becomes 2), so
    // the cache is bypassed and the bundle is read again.
    Index = Index + 1;
    WWW www = WWW.LoadFromCacheOrDownload(path, Index);
    yield return www;
    AssetBundle bundle = www.assetBundle;
    GameObject obj = Instantiate(bundle.mainAsset) as GameObject;

    obj.transform.position = new Vector3(7f, 0f, 0f);
    obj.SetActive(true);

    bundle.Unload(false);
    www.Dispose();

    yield return 1;
  }

  #endregion

}
