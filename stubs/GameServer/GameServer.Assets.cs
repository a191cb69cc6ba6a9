// Stand-in for the game's CDN asset files: the 2D UI textures and the 3D model bundles the client's
// AssetManager and DownloadAssetAndScene fetch. They come from the files in cdn/ beside the server
// (cdn/UI/<texture>, cdn/<Kind>/<name>.*), held in Cdn by their path so a test can change them; the
// version files are made from them on request and each bundle is zipped on request.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace GameServerStandIn
{
	public partial class GameServer
	{
		Dictionary<string, byte[]> cdn;

		/// <summary>The CDN's asset files by their path under cdn/, as "UI/Mon_1.png".</summary>
		public Dictionary<string, byte[]> Cdn
		{
			get
			{
				if (cdn != null) return cdn;
				cdn = new Dictionary<string, byte[]>();
				string root = Path.Combine(AppContext.BaseDirectory, "cdn");
				foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
					cdn[Path.GetRelativePath(root, f).Replace('\\', '/')] = File.ReadAllBytes(f);
				return cdn;
			}
		}

		static string Md5(byte[] data) { return Convert.ToHexString(MD5.HashData(data)).ToLower(); }

		static string Kind(string path) { return path.Substring(0, path.IndexOf('/')); }

		static string BaseName(string path) { return Path.GetFileName(path).Split('.')[0]; }

		/// <summary>Answers a CDN file: the version files, the 2D UI bundle, or a "Kind.name.assetbundle".</summary>
		byte[] Asset(string file)
		{
			List<string> ui = Cdn.Keys.Where(k => Kind(k) == "UI").OrderBy(k => k, StringComparer.Ordinal).ToList();
			if (file == "2DUIVersionConfig.txt")
				return Encoding.ASCII.GetBytes(JsonConvert.SerializeObject(ui.ToDictionary(BaseName, k => Md5(Cdn[k]))));
			if (file == "Android_Assets.Resources.Belvano.Texture.Download.assetbundle" || file == "IOS_Assets.Resources.Belvano.Texture.Download.assetbundle")
				return Zip(ui, k => Cdn[k]);
			List<string> models = Cdn.Keys.Where(k => Kind(k) != "UI").OrderBy(k => k, StringComparer.Ordinal).ToList();
			if (file == "Android_3DModelVersionConfig.txt" || file == "IOS_3DModelVersionConfig.txt")
				return Encoding.ASCII.GetBytes(JsonConvert.SerializeObject(models.Select(k => new { fileName = Kind(k) + "." + BaseName(k) + ".assetbundle", md5 = Md5(Cdn[k]), number = 1 })));
			List<string> one = models.Where(k => Kind(k) + "." + BaseName(k) + ".assetbundle" == file).ToList();
			return one.Count > 0 ? Zip(one, k => Cdn[k]) : null;
		}

		/// <summary>Zips the files by their names, at one fixed time, so a bundle's MD5 repeats.</summary>
		static byte[] Zip(IEnumerable<string> paths, Func<string, byte[]> read)
		{
			MemoryStream ms = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
				foreach (string p in paths)
				{
					ZipArchiveEntry e = zip.CreateEntry(Path.GetFileName(p));
					e.LastWriteTime = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);
					using (Stream s = e.Open()) s.Write(read(p));
				}
			return ms.ToArray();
		}
	}
}
