/*
 * Takes a login through role creation by deleting the test account from the server state before
 * each test's start, so the player has no name and lands in CreatRole. Clicks here use absolute
 * paths and run the engine for 0.6 s, which lets each dialogue line finish before the next. Three
 * clicks on the dialogue end the opening talk, which most tests do before using the role screen or
 * DialogueControl. CountingStep stands in for a creation step to check how CreatRoleSystem enters
 * and runs the next step in its chain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>A nameless account's login reaches CreatRole: its opening talk, the role and nickname, the
	/// starter pets, and a quest talk through DialogueControl's public call.</summary>
	public class CreationTests : GameTest
	{
		/// <summary>
		/// The dialogue is spawned as a clone under CreatRoleSystem/Dialogue and destroyed when a
		/// talk ends.
		/// </summary>
		const string Talk = "CreatRoleSystem/Dialogue/GameUI_Dialogue(Clone)";

		public CreationTests()
		{
			((JObject)Server.State["accounts"]).Remove("test-account");
			// The constructor runs before every test, so each one starts from a fresh nameless
			// login.
			Start(15f);
			Assert.True(CreatRoleSystem.Instance != null);
		}

		static void Click(string path)
		{
			Find(path).SendMessage("OnClick");
			Engine.Run(0.6f);
		}

		[Fact]
		public void CreatingARoleWithANameSendsItAndGoesOnToTheTutorialBattle()
		{
			// The three clicks step through the opening talk; only then does the role UI open.
			for (int i = 0; i < 3; i++) Click(Talk);
			Click("CreatRoleSystem/Step4/UI/Roles/Boy");
			// A 40-pixel horizontal drag turns the shown model; the rotation check below relies on
			// it.
			Find("CreatRoleSystem/Step4/UI/Rotation").SendMessage("OnDrag", new Vector2(40f, 0f));
			Click("CreatRoleSystem/Step4/UI/RandomName");
			string name = Text("CreatRoleSystem/Step4/UI/NickName");
			Assert.Contains(name, new[] { "阿杰", "小刚" });
			Assert.NotEqual(Quaternion.identity, Find("CreatRoleSystem/Step4/UI/Models/Boy").transform.localRotation);
			Assert.False(Find("CreatRoleSystem/Step4/UI/Models/Girl").activeSelf);

			Click("CreatRoleSystem/Step4/UI/Confirm");
			// The 10 s run covers the create request and the scene loads up to the tutorial, whose
			// order the Levels check then confirms.
			Engine.Run(10f);

			Assert.Equal(new[] { "Title", "CreatRole", "LoadScene", "Guide" }, Levels);
			JToken player = Account["GamePlayer"];
			Assert.Equal(name, (string)player["playerName"]);
			Assert.Equal(1, (int)player["avatar"]);
			// The role's guidance to the tutorial (T1001) is used up once the tutorial battle is entered.
			Assert.Equal("", PELTERIA_Helper.GetNoobGuidanceId(name));
		}

		[Fact]
		public void TheRoleChoiceOpensOnlyAfterTheOpeningTalk()
		{
			GameObject ui = Find("CreatRoleSystem/Step4/UI");
			Assert.False(ui.activeSelf);
			for (int i = 0; i < 2; i++) Click(Talk);
			Assert.False(ui.activeSelf);

			Click(Talk);

			Assert.True(ui.activeSelf);
			Assert.True(Find("CreatRoleSystem/Dialogue").transform.Find("GameUI_Dialogue(Clone)") == null);
			Assert.Equal("girl", Find("CreatRoleSystem/Step4/UI/Sex").GetComponent<UISprite>().spriteName);
			// The girl model is the default choice and starts with its idle animation queued.
			Assert.Equal("Idle_1", Find("CreatRoleSystem/Step4/UI/Models/Girl").GetComponent<Animation>().queued[0]);
		}

		[Fact]
		public void ADialogueShowsItsLinesInTurnAndCallsBackWithTheQuestIdAfterTheLast()
		{
			for (int i = 0; i < 3; i++) Click(Talk);
			// A city camera is created so the dialogue has a camera to zoom, which isZoomIn then
			// shows.
			CityCameraMoveCtrl camera = new GameObject("CityCamera").AddComponent<CityCameraMoveCtrl>();
			List<string> over = new List<string>();
			DialogueControl talk = DialogueControl.instance;
			talk.InstanceUIObj();

			talk.SetupDialogueData("H8000", "Rw10000", over.Add);
			Engine.Run(0.6f);

			Assert.Equal("你终于醒了！这里是宠物大陆。", Text(Talk + "/Npc/Label"));
			Assert.Equal("莉娜博士", Text(Talk + "/Npc/Name"));
			Assert.True(camera.isZoomIn);
			Click(Talk);
			Assert.Equal("我……我是谁？", Text(Talk + "/Player/Label"));
			// While the player speaks, the NPC side is hidden by scaling it to zero.
			Assert.Equal(Vector3.zero, Find(Talk + "/Npc").transform.localScale);
			Click(Talk);
			Assert.Equal("先选好你的样子，再告诉我你的名字吧。", Text(Talk + "/Npc/Label"));
			// The callback must not fire while lines remain.
			Assert.Empty(over);

			Click(Talk);
			// RootNextDialogue is sent directly after the last click, and a single step delivers
			// the callback. It gets the quest id and ends the zoom and talk.
			talk.SendMessage("RootNextDialogue", null);
			Engine.Step();

			Assert.Equal(new[] { "Rw10000" }, over);
			Assert.False(camera.isZoomIn);
			Assert.False(talk.isTalking);
		}

		/// <summary>
		/// Counts how often the system enters the step and how often it acts, to show that a step
		/// change enters once and then acts every frame.
		/// </summary>
		class CountingStep : CreatRoleStepBase
		{
			public int entered;
			public int acted;

			public override void DoBeforeEntering()
			{
				// The base entry logic is kept so the step behaves as a real one apart from the
				// counting.
				base.DoBeforeEntering();
				entered++;
			}

			public override void Act()
			{
				acted++;
			}
		}

		[Fact]
		public void GoNextStepMovesTheChainOnToTheNextStepOnce()
		{
			CreatRoleSystem system = CreatRoleSystem.Instance;
			CountingStep next = new GameObject("Step5").AddComponent<CountingStep>();
			system.CurrentStep.NextStep = next;

			system.GoNextStep();
			Engine.Run(0.1f);

			Assert.Same(next, system.CurrentStep);
			Assert.Equal(1, next.entered);
			Assert.True(next.acted > 0);
		}

		[Fact]
		public void TheChainEndsAfterTheLastStepWithNoErrorOnLaterFrames()
		{
			CreatRoleSystem system = CreatRoleSystem.Instance;
			StringWriter log = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(log);
			try
			{
				// Marking the current step over with no step after it ends the chain. Console
				// output is captured to catch any exception logged on later frames, and it is
				// restored in the finally block so other tests keep their output.
				system.CurrentStep.isOver = true;
				Engine.Run(0.1f);
			}
			finally
			{
				Console.SetOut(console);
			}

			Assert.Null(system.CurrentStep);
			Assert.DoesNotContain("Exception", log.ToString());
		}

		[Fact]
		public void ADialogueWithNoLinesClosesAtOnceAndCallsBack()
		{
			for (int i = 0; i < 3; i++) Click(Talk);
			// The talk id is given an empty line list, so the dialogue has nothing to show.
			ClientDialogData.Instance.dic["H8004"] = new List<ClientDialogCtrl>();
			List<string> over = new List<string>();
			DialogueControl talk = DialogueControl.instance;
			talk.InstanceUIObj();

			talk.SetupDialogueData("H8004", string.Empty, over.Add);
			Engine.Step();

			// With no lines, the callback still fires once, with the empty quest id given, and the
			// clone is removed.
			Assert.Equal(new[] { "" }, over);
			Assert.False(talk.isTalking);
			Assert.True(Find("CreatRoleSystem/Dialogue").transform.Find("GameUI_Dialogue(Clone)") == null);
		}

		[Fact]
		public void TheStarterButtonsShowTheirCandidatesAndAPressTurnsTheChosenModel()
		{
			Create("GameUI_GameSelectPet");
			Engine.Step();
			Assert.Equal("小志兽", Text("GameUI_GameSelectPet/Pets/Pet1/Name"));
			Assert.Equal("水", Text("GameUI_GameSelectPet/Pets/Pet2/Attribute/Nature"));
			Assert.Equal("缠绕", Text("GameUI_GameSelectPet/Pets/Pet3/Attribute/Skill"));
			Click("GameUI_GameSelectPet/Pets/Pet2");
			// Only the chosen starter's model and attributes stay active; the others are hidden.
			Transform chosen = Find("GameUI_GameSelectPet/Pets/Pet2/Model").transform.GetChild(0);
			Transform other = Find("GameUI_GameSelectPet/Pets/Pet1/Model").transform.GetChild(0);
			Assert.True(chosen.gameObject.activeSelf);
			Assert.False(other.gameObject.activeSelf);
			Assert.False(Find("GameUI_GameSelectPet/Pets/Pet1/Attribute").activeSelf);
			Quaternion before = chosen.localRotation;
			Quaternion otherBefore = other.localRotation;

			GameObject left = Find("GameUI_GameSelectPet/Left");
			// Holding Left for 0.5 s turns the chosen model. The second run after the release
			// checks that turning stops and that the unchosen model never moved.
			left.SendMessage("OnPress", true);
			Engine.Run(0.5f);
			left.SendMessage("OnPress", false);
			Quaternion turned = chosen.localRotation;
			Engine.Run(0.5f);

			Assert.NotEqual(before, turned);
			Assert.Equal(turned, chosen.localRotation);
			Assert.Equal(otherBefore, other.localRotation);
		}
	}
}
