// Stand-in for Unity's WWW: real HTTP through HttpClient and file:// reads. A coroutine that yields it
// waits until the answer is in; LoadFromCacheOrDownload keeps the download in a file cache under the
// data folder, keyed by URL and version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : YieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task<HttpResponseMessage> request;
		readonly string cacheFile;
		byte[] data;
		string err;
		bool finished;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			if (url.StartsWith("file://"))
			{
				string path = url.Substring(7);
				if (File.Exists(path)) data = File.ReadAllBytes(path);
				else err = "Couldn't open file " + path;
				finished = true;
				return;
			}
			HttpRequestMessage msg = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if (postData != null) msg.Content = new ByteArrayContent(postData);
			if (headers != null)
				foreach (KeyValuePair<string, string> h in headers) msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
			try { request = client.SendAsync(msg); }
			catch (Exception e) { err = e.Message; finished = true; }
		}

		WWW(string url, string cacheFile) : this(url) { this.cacheFile = cacheFile; }

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(url));
			string file = Path.Combine(Application.persistentDataPath, "WWWCache", Convert.ToHexString(hash) + "_" + version);
			if (File.Exists(file)) return new WWW("file://" + file);
			return new WWW(url, file);
		}

		void Finish()
		{
			if (finished) return;
			finished = true;
			try
			{
				HttpResponseMessage res = request.GetAwaiter().GetResult();
				data = res.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				if (!res.IsSuccessStatusCode) err = (int)res.StatusCode + " " + res.ReasonPhrase;
			}
			catch (Exception e) { err = e.GetBaseException().Message; }
			if (err == null && cacheFile != null)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
				File.WriteAllBytes(cacheFile, data);
			}
		}

		internal override bool KeepWaiting(float since) { Finish(); return false; }

		/// <summary>Waits for the answer, so a poll sees it in the frame it asks, as the coroutines do.</summary>
		public bool isDone { get { Finish(); return true; } }
		public string error { get { Finish(); return err; } }
		public byte[] bytes { get { Finish(); return data ?? new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		public AssetBundle assetBundle
		{
			get
			{
				Finish();
				return err == null ? AssetBundle.FromZip(data) : null;
			}
		}

		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }

		public void Dispose() { }
	}
}
