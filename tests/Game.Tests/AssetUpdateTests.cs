/*
 * Checks the game's asset downloads from the test server's CDN and what its loaders return when an
 * asset is absent. The first test starts the game three times with Engine.Reset in between and
 * relies on the data folder keeping what earlier starts saved. The first start fetches the UI and
 * pet model bundles, and the second fetches the version config but no bundle outside GameDatas.
 * After a UI file is added to the server's CDN table, the third start fetches the UI bundle again
 * but not the model. The remaining tests expect a failed download to leave nothing saved and the
 * loaders to fall back to the placeholder named NONE.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class AssetUpdateTests : GameTest
	{
		const string UIBundle = "/cdn/Android_Assets.Resources.Belvano.Texture.Download.assetbundle";

		[Fact]
		public void StartUpDownloadsWhatTheDataFolderLacksOnceThenLoginGoesOn()
		{
			Start(15f);

			Assert.Contains(UIBundle, Server.Requests);
			Assert.Contains("/cdn/Model.Mon_1.assetbundle", Server.Requests);
			// The icon loader gives the texture itself, while LoadPet gives a new instance, named
			// with the usual (Clone) suffix.
			Assert.Equal("Mon_1", HxSingleton<HxIO>.Ins.LoadPetIcon("Mon_1").name);
			Assert.Equal("Mon_1(Clone)", HxSingleton<HxIO>.Ins.LoadPet("Mon_1").name);
			Assert.Equal("Guide", Levels.Last());

			// Cleared so the asserts after the next start see only that start's requests.
			Server.Requests.Clear();
			Engine.Reset();
			Start(15f);
			Assert.Contains("/cdn/2DUIVersionConfig.txt", Server.Requests);
			Assert.DoesNotContain(Server.Requests, r => r.EndsWith(".assetbundle") && !r.Contains("GameDatas"));
			Assert.Equal("Guide", Levels.Last());

			Server.Cdn["UI/Sk10002.png"] = new byte[0];
			Engine.Reset();
			Start(15f);
			Assert.Contains(UIBundle, Server.Requests);
			Assert.NotNull(AssetBundleTools.GetTextureFormAssetBundle("Sk10002"));
			Assert.DoesNotContain("/cdn/Model.Mon_1.assetbundle", Server.Requests);
		}

		[Fact]
		public void AFailedDownloadSavesNothingAndStillRaisesTheFinish()
		{
			AssetManager manager = new GameObject("Assets").AddComponent<AssetManager>();
			int finished = 0;
			manager.assetBundleDownLoadFinishCallBack += () => finished++;
			// A path the server doesn't serve, so every download fails.
			NetBase.CDNUrl = Server.Url + "/gone";

			manager.CheckAssetBundle();
			Engine.Run(3f);

			Assert.Equal(1, finished);
			Assert.False(Directory.Exists(AssetBundleTools.GetUISavePath("Mon_1")));
			Assert.Null(AssetBundleTools.GetTextureFormAssetBundle("Mon_1"));
		}

		[Fact]
		public void TheArenaFetchesItsPetsAndMapFromTheCdn()
		{
			// Models saved by an earlier test of this process are not there, as at a fresh start.
			HxSingleton<ModxIO>.Ins.ModPrefab = new HxQueue<GameObject>();
			Account["GameQuestData"] = new JObject { { "Rw10020", 0 } };
			Start(15f);
			Server.Requests.Clear();
			// global:: reaches the Start namespace, since inside this class Start names the
			// inherited start method.
			global::Start.Program.Battle(SceneManager.SCENE.Pvp, FightType.PVP, "Ba30001", "Ba30001_1");
			Engine.Run(5f);

			Assert.Contains("/cdn/Model.Mon_2.assetbundle", Server.Requests);
			Assert.Contains("/cdn/Map.CJ1012.assetbundle", Server.Requests);
		}

		[Fact]
		public void AShellNeitherInResourcesNorDownloadedIsThePlaceholder()
		{
			GameObject shell = HxSingleton<HxIO>.Ins.LoadPetShell("Mon_9");
			Assert.Equal("NONE(Clone)", shell.name);
			Assert.NotNull(shell.GetComponent<Monster>());
		}

		[Fact]
		public void AMissingObjectIsThePlaceholder()
		{
			Assert.Equal("NONE(Clone)", HxSingleton<HxIO>.Ins.LoadObject("Tree").name);
		}

		[Fact]
		public void AMissingSkillEffectIsThePlaceholder()
		{
			Assert.Equal("NONE(Clone)", HxSingleton<HxIO>.Ins.LoadSkillStart("4_Start").name);
			Assert.Equal("NONE(Clone)", HxSingleton<HxIO>.Ins.LoadSkillReady("4_Ready").name);
		}

		[Fact]
		public void TexturesOfTwoCategoriesSharingANameStayApart()
		{
			Assert.Equal("gem", HxSingleton<HxIO>.Ins.LoadOther("gem").name);
			Assert.Equal("NONE", HxSingleton<HxIO>.Ins.LoadItem("gem").name);
		}

		[Fact]
		public void PrefabsOfTwoCategoriesSharingANameStayApart()
		{
			Assert.Equal("Frame_CJ1001(Clone)", HxSingleton<HxIO>.Ins.LoadLandFrame("Frame_CJ1001").name);
			Assert.Equal("NONE(Clone)", HxSingleton<HxIO>.Ins.LoadFootGo("Frame_CJ1001").name);
		}
	}
}
