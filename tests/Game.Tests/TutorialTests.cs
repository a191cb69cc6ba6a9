/*
 * Plays the tutorial battle that a new player enters after login, pressing through each guide in
 * turn. It checks that guides pause the round, that the battle ends in a win with one quest
 * reward, and that the next login goes to the City.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TutorialTests : GameTest
	{
		static void Press(string path, int times)
		{
			for (int i = 0; i < times; i++)
			{
				// Each press is a press down and a release on the freshly found object, then one
				// frame so the guide can advance.
				Find(path).SendMessage("OnPress", true);
				Find(path).SendMessage("OnPress", false);
				Engine.Step();
			}
		}

		static bool Shown(string path) { return Find(path).activeInHierarchy; }

		static int Round { get { return HxSingleMono<RoundManager>.Ins.NowRound; } }

		static int EnemyHp { get { return HxSingleMono<BattleArea>.Ins.ENEMY.MEMBER.Where(g => g != null).Sum(g => g.Copy.hp); } }

		// A new player's login enters the tutorial battle; YoYo's lines run to the first card played for the player.
		void FirstRound()
		{
			SceneManager.Ins.NowScene = string.Empty;
			Start(30f);
			// A new player goes from Title through LoadScene into the Guide level rather than the
			// City.
			Assert.Equal(new[] { "Title", "LoadScene", "Guide" }, Levels);
			Press("PVEGuide/YoYo", 3);
			Assert.True(Shown("PVEGuide/YoYo/Step1/Highlight"));
			Press("PVEGuide/YoYo", 1);
			// The four seconds let the skill land before its line is checked.
			Engine.Run(4f);
			Assert.Equal("技能打中了敌人", Text("PVEGuide/YoYo/Board/Word"));
			Press("PVEGuide/YoYo", 3);
			Assert.False(Shown("PVEGuide/YoYo/Board"));
			Engine.Run(10f);
		}

		[Fact]
		public void TheTutorialBattleRunsItsGuidesInOrderOnPressesToItsEndAndTheNextLoginGoesToTheCity()
		{
			FirstRound();
			ENPusher fan = HxSingleMono<PVEController>.Ins.pusher;
			Assert.Equal(2, Round);
			Assert.Equal(2, fan.Cards.Count);
			Assert.True(Shown("PVEGuide/GuideSystem/YoYoComming"));
			Press("PVEGuide/GuideSystem/YoYoComming", 3);
			Press("PVEGuide/GuideSystem/YoYoOut", 1);
			Assert.True(Shown("PVEGuide/GuideSystem/LaunchAllPresentSkill"));
			Assert.True(Shown("PVEGuide/YoYoPressAgent/Agent"));
			Press("PVEGuide/GuideSystem/LaunchAllPresentSkill", 3);
			// Launching every present skill plays both cards in the hand.
			Assert.Empty(fan.Cards);
			Assert.False(Shown("PVEGuide/YoYoBoard/Board"));
			Engine.Run(10f);
			Assert.True(Shown("PVEGuide/GuideSystem/AutoSkillComeOut"));
			Press("PVEGuide/GuideSystem/AutoSkillComeOut", 2);
			Engine.Run(10f);
			Assert.Equal(3, Round);
			Assert.True(Shown("PVEGuide/GuideSystem/Support"));
			Press("PVEGuide/GuideSystem/Support", 1);
			Engine.Run(30f);

			Assert.True(Shown("RewardManager/Win"));
			// Only the Rw10020 quest is saved to the account after the win.
			Assert.Equal(new[] { "Rw10020" }, ((JObject)Account["GameQuestData"]).Properties().Select(p => p.Name));
			HxSingleMono<RewardManager>.Ins.OnPress(false);
			Engine.Run(40f);
			// After the reward is dismissed, the game returns to Title and this time loads the
			// City.
			Assert.Equal(new[] { "Title", "LoadScene", "Guide", "Title", "City" }, Levels);
		}

		[Fact]
		public void AGuideHoldsTheRoundUntilItIsDismissed()
		{
			FirstRound();
			int hp = EnemyHp;
			Engine.Run(20f);
			Assert.Equal(2, Round);
			Assert.Equal(hp, EnemyHp);
			// While the YoYo guide is up, no round advances, no enemy hp is lost and no normal
			// action is queued.
			Assert.Empty(HxSingleMono<PVEController>.Ins.NormalAction);

			Press("PVEGuide/GuideSystem/YoYoComming", 3);
			Press("PVEGuide/GuideSystem/YoYoOut", 1);
			Engine.Run(20f);
			Assert.Equal(2, Round);
			Press("PVEGuide/GuideSystem/LaunchAllPresentSkill", 3);
			Engine.Run(2f);
			Assert.True(EnemyHp < hp);
		}
	}
}
