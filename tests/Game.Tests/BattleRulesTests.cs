/*
 * Checks battle rules one piece at a time: skills built from effect rows, the damage and heal
 * formulas, effects that last a number of rounds, target picking and a few battle scene parts.
 * Battle builds a small real fight, a hero carrying one skill against a slime and a bat, made by
 * BattleMonster from FightData rows, placed on boards by Stand and given shells by Field. Other
 * tests make loose ghosts with Make and call LogicHedge, LogicHeal, BattleRadar or effect code
 * directly. Results are read from each ghost's Copy values and STATE effect list, with RoundOver
 * standing for the end of a round.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BattleRulesTests : EngineTest
	{
		static Fighter Pet(string name, int hp)
		{
			// Every pet has attack 100, pa 2100 and hit 200, starts at full hp and differs only by
			// name and hp; the damage tests below start from this attack of 100.
			return new Fighter { name = name, monsterName = "TestPet", quality = QuType.BAI, hp = hp, curHp = hp, attack = 100, pa = 2100, initStar = 1, hit = 200, nature = "fire", beatNature = "wood", beBeatNature = "earth" };
		}

		static FightDataCtrl Team(params Fighter[] fighters)
		{
			// Fighters keep their order, and a null stays as an empty slot, as Battle uses for the
			// hero's second slot and the enemy's first.
			return new FightDataCtrl { fighters = new List<Fighter>(fighters) };
		}

		static Area Side(BattleParty party)
		{
			Area area = new GameObject("Area").AddComponent<Area>();
			area.MEMBER = party.MEMBER;
			return area;
		}

		// A ghost's sides and its board: row, column and target slots (1 is the first member).
		static void Stand(Ghost g, Area own, Area foe, int row, int column, params int[] targets)
		{
			g.SetAreaIFF(own, foe);
			g.BOARD = new GameObject("Board").AddComponent<BattleBoard>();
			g.BOARD.Row = row;
			g.BOARD.Column = column;
			g.BOARD.Dir = g.BOARD.transform;
			g.BOARD.PrimaryTargetID = targets;
		}

		// As the battle does: WorkShop builds the shell, the board takes it and wakes it.
		static void Field(Ghost g)
		{
			HxSingleton<WorkShop>.Ins.Build(g);
			g.BOARD.SetBattleMonster(g);
			g.BOARD.WakeUpMonster();
		}

		static Ghost Make(Fighter f)
		{
			return HxSingleton<BattleMonster>.Ins.MakeGhost(f);
		}

		// As a battle joins them: the hero with the skill against slime and bat, built from FightData rows.
		static Ghost[] Battle(params GameSkillEffectCtrl[] effects)
		{
			// Cooldown 2 is the CD the first test reads after the cast and sees back at 0 after
			// two rounds.
			GameSkillCtrl skill = new GameSkillCtrl { skillid = "S1", name = "S1", isActive = 1, prob = 10000, cooldown = 2, effects = effects };
			Fighter hero = Pet("hero", 800);
			hero.allSkills = new List<GameSkillCtrl> { skill };
			HxSingleton<FightData>.Ins.playerFightDatas = Team(hero, null);
			// The wave's null first slot leaves slime and bat in members 1 and 2.
			HxSingleton<FightData>.Ins.enemyPVEFightDatas = new List<FightDataCtrl> { Team(null, Pet("slime", 500), Pet("bat", 500)) };

			BattleMonster bm = HxSingleton<BattleMonster>.Ins;
			bm.CreatePlayerMonster(BattleMonster.PlayerType.PVE);
			Assert.True(bm.SearchEnemy(PetMaker.TYPE.PVE));
			Assert.Empty(HxSingleton<FightData>.Ins.enemyPVEFightDatas);
			bm.PLAYER.PVEFormation();
			bm.ENEMY.PVPFormation();
			Area player = Side(bm.PLAYER), enemy = Side(bm.ENEMY);
			Ghost caster = bm.PLAYER.MEMBER[0];
			Ghost slime = bm.ENEMY.MEMBER[1], bat = bm.ENEMY.MEMBER[2];
			// The caster aims at slots 1, 2, 3; slime and bat each aim at slot 1.
			Stand(caster, player, enemy, 1, 1, 1, 2, 3);
			Stand(slime, enemy, player, 1, 1, 1);
			Stand(bat, enemy, player, 1, 2, 1);
			Field(caster);
			Field(slime);
			Field(bat);
			return new[] { caster, slime, bat };
		}

		// A skill effect whose first use saves its pending effect and whose later use is cut short by the one before it.
		class BreakFc : Fc
		{
			public bool breakNow;
			public override void Go() { LogicSKDT.Break = breakNow; }
		}

		class SaveFc : Fc
		{
			public Eff eff;
			public override void Go() { SaveEff(eff); }
		}

		// An effect that counts its runs and the hp its member had then.
		class CountEff : Eff
		{
			public int runs, hp;
			/// <summary>
			/// Counts each run and keeps the target's hp at that moment, so a test can tell whether
			/// damage came first.
			/// </summary>
			public override bool CheckFunction() { runs++; hp = to.Copy.hp; return true; }
		}

		[Fact]
		public void PartiesFromFightDataTradeASkillAndABasicAttackAndTheBuffWearsOffAfterItsRounds()
		{
			Ghost[] g = Battle(
				new GameSkillEffectCtrl { fc_id = 20, targetType = SkillEffectTarget.Primary, currentDamage = 100 },
				new GameSkillEffectCtrl { fc_id = 10, targetType = SkillEffectTarget.Self, currentDamage = 3, fc_duration = 2 });
			Ghost caster = g[0], slime = g[1], bat = g[2];
			skDt dt = caster.ABILITY.GetActiveAbility();
			Assert.Same(caster.ABILITY.TotalAbility[0], dt);
			int over = 0;
			dt.WhenOverCall.TempLink(() => over++);
			dt.Run();
			// Right after Run the slime still has 500; the hit lands during the second of engine
			// time that follows.
			Assert.Equal(500, slime.Copy.hp);
			Engine.Run(1f);

			Assert.Equal(1, over);
			Assert.Same(slime, dt.PrimaryTarget);
			Assert.Equal(400, slime.Copy.hp);
			Assert.Equal(500, bat.Copy.hp);
			// The hp bar fill is 400 / 500 = 0.8, checked to three decimals.
			Assert.Equal(0.8f, slime.SHELL.hpBar.Sp.fillAmount, 3);
			Assert.Equal(3, caster.Copy.tenacityLevel);
			Assert.Equal(2, dt.CD);

			// The slime's basic attack of 100 hits the caster, 800 to 700.
			skDt hit = slime.ABILITY.GetCloseAttack();
			hit.Run();
			Engine.Run(1f);
			Assert.Same(caster, hit.PrimaryTarget);
			Assert.Equal(700, caster.Copy.hp);

			// The tenacity buff of 2 rounds survives the first RoundOver and is gone after the
			// second, and the skill's cooldown runs down to 0 in the same two rounds.
			caster.RoundOver();
			Assert.Equal(3, caster.Copy.tenacityLevel);
			Assert.Single(caster.STATE.TotalEff);
			caster.RoundOver();
			Assert.Equal(0, caster.Copy.tenacityLevel);
			Assert.Empty(caster.STATE.TotalEff);
			Assert.Equal(0, dt.CD);
		}

		[Fact]
		public void ABurnAHealOverTimeAndADodgeBuffFromOneSkillTickEachRoundAndEnd()
		{
			Ghost[] g = Battle(
				new GameSkillEffectCtrl { fc_id = 2, targetType = SkillEffectTarget.Primary, currentDamage = 50, fc_duration = 2 },
				new GameSkillEffectCtrl { fc_id = 1, targetType = SkillEffectTarget.Self, currentDamage = 40, fc_duration = 2, buffid = "治疗" },
				new GameSkillEffectCtrl { fc_id = 12, targetType = SkillEffectTarget.Self, currentDamage = 4, fc_duration = 2 });
			Ghost caster = g[0], slime = g[1];
			caster.Copy.hp = 600;
			caster.ABILITY.GetActiveAbility().Run();
			Engine.Run(1f);
			// At the cast nothing ticks yet: slime and caster keep their hp while the dodge level
			// applies at once.
			Assert.Equal(500, slime.Copy.hp);
			Assert.Equal(600, caster.Copy.hp);
			Assert.Equal(4, caster.Copy.dodgeLevel);

			// Each RoundOver ticks once: burn 50 takes the slime 500, 450, 400 and heal 40 takes
			// the caster 600, 640, 680; the third round adds nothing and dodge 4 is gone after the
			// second.
			int[] slimeHp = { 450, 400, 400 }, casterHp = { 640, 680, 680 }, dodge = { 4, 0, 0 };
			for (int round = 0; round < 3; round++)
			{
				slime.RoundOver();
				caster.RoundOver();
				Assert.Equal(slimeHp[round], slime.Copy.hp);
				Assert.Equal(casterHp[round], caster.Copy.hp);
				Assert.Equal(dodge[round], caster.Copy.dodgeLevel);
			}
			Assert.Empty(slime.STATE.TotalEff);
			Assert.Empty(caster.STATE.TotalEff);
		}

		[Fact]
		public void AMagicShellOnAnotherPetTakesTheEnhanceOffTheHitOnThatPet()
		{
			Ghost[] g = Battle(
				new GameSkillEffectCtrl { fc_id = 102, targetType = SkillEffectTarget.Primary, coefficient = 1, fc_duration = 2 },
				new GameSkillEffectCtrl { fc_id = 20, targetType = SkillEffectTarget.Primary, currentDamage = 100 });
			Ghost caster = g[0], slime = g[1];
			// With the caster's pe at 30 the slime still loses exactly 100, and pe ends at 0.
			caster.Copy.pe = 30;
			caster.ABILITY.GetActiveAbility().Run();
			Engine.Run(1f);
			Assert.Equal(400, slime.Copy.hp);
			Assert.Equal(0, caster.Copy.pe);
		}

		[Fact]
		public void NormalAttackRollsNormalCriticalBlockAndDodgeAndCapsAtTheTargetsHp()
		{
			Ghost att = Make(Pet("a", 1000)), def = Make(Pet("d", 1000));
			// With equal stats and no critical, block or dodge the hit is normal and equals the
			// attack of 100.
			Assert.Equal(DAMAGE.TYPE.Normal, HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).type);
			Assert.Equal(100, HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).Value);

			// critical 100 gives a critical of 150, 1.5 times the attack.
			att.Base.critical = 100;
			DAMAGE crit = HxSingleton<LogicHedge>.Ins.NormalAttack(att, def);
			Assert.Equal(DAMAGE.TYPE.Criticle, crit.type);
			Assert.Equal(150, crit.Value);

			att.Base.critical = 0;
			// block 100 halves the hit to 50.
			def.Base.block = 100;
			DAMAGE block = HxSingleton<LogicHedge>.Ins.NormalAttack(att, def);
			Assert.Equal(DAMAGE.TYPE.Block, block.type);
			Assert.Equal(50, block.Value);

			def.Base.block = 0;
			// The hit is capped at the 30 hp the target has.
			def.Copy.hp = 30;
			Assert.Equal(30, HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).Value);

			def.Copy.hp = 1000;
			// With hit 0 against dodge 500 and seed 7 for a repeatable draw, 140 to 220 dodges in
			// 400 tries is 35 to 55 percent.
			att.Base.hit = 0;
			def.Copy.dodge = 500;
			Random.seed = 7;
			int dodged = 0;
			for (int i = 0; i < 400; i++)
			{
				DAMAGE d = HxSingleton<LogicHedge>.Ins.NormalAttack(att, def);
				if (d.type == DAMAGE.TYPE.Dodge)
				{
					Assert.Equal(0, d.Value);
					dodged++;
				}
			}
			Assert.InRange(dodged, 140, 220);

			// AttackKey 1 on the defender rules out dodge, checked over 50 tries.
			def.AttackKey = 1;
			for (int i = 0; i < 50; i++)
			{
				Assert.NotEqual(DAMAGE.TYPE.Dodge, HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).type);
			}
		}

		[Fact]
		public void PenetrationTakesTheLowLevelDivisorOnlyForLowMastersAgainstLowStarsAndMagicUsesMd()
		{
			Ghost att = Make(Pet("a", 1000)), def = Make(Pet("d", 1000));
			// With pt 50 a master level of 1 gives 179 or 180, while level 29 gives 125.
			att.Copy.pt = 50;
			att.MasterLv = 1;
			Assert.InRange(HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).Value, 179, 180);
			att.MasterLv = 29;
			Assert.Equal(125, HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).Value);

			att.MasterLv = 1;
			// For a magic attacker equal pt and md, 44 each, give back the plain 100.
			att.Base.attackType = eCardAttackType.M;
			att.Copy.pt = 44;
			def.Copy.md = 44;
			Assert.Equal(100, HxSingleton<LogicHedge>.Ins.NormalAttack(att, def).Value);
		}

		[Fact]
		public void HealScalesWithTheTargetsHpAndTheArtificeGapClampedAt185()
		{
			Ghost from = Make(Pet("f", 1000)), to = Make(Pet("t", 1000));
			GameSkillEffectCtrl eff = new GameSkillEffectCtrl { currentDamage = 100, coefficient = 0.1f };
			// Target hp 1000, currentDamage 100 and coefficient 0.1: artifice 50 gives 300 and
			// artifice 300 gives 569 or 570.
			from.Base.artifice = 50;
			Assert.Equal(300, HxSingleton<LogicHeal>.Ins.Calculus(from, to, to, eff).Value);
			from.Base.artifice = 300;
			Assert.InRange(HxSingleton<LogicHeal>.Ins.Calculus(from, to, to, eff).Value, 569, 570);
		}

		[Fact]
		public void ADebuffAndATauntLastTheirRoundsThenGiveBackTheStatAndTheTargets()
		{
			Ghost from = Make(Pet("f", 100)), to = Make(Pet("t", 100));
			BattleParty party = new BattleParty();
			Area side = Side(party);
			Stand(from, side, side, 1, 1, 1);
			// to's own target list is 2, 3, 1, 4, 5, 6, so the taunt's change and its undoing can
			// be told apart.
			Stand(to, side, side, 1, 2, 2, 3, 1, 4, 5, 6);
			from.BOARD.ID = 1;
			to.SHELL = new GameObject("Shell").AddComponent<Monster>();
			to.Copy.wreckLevel = 5;

			to.InsertEff(new Eff_35 { from = from, to = to, WreckLv = 2, Round = 2, Trigger = Eff.TRIGGER.Debuff });
			to.InsertEff(new Eff_47 { from = from, to = to, EffFrom = from, Round = 2, Trigger = Eff.TRIGGER.Buff });
			// Inserting changes no wreck level yet, but the taunt already points all six targets
			// at from's board ID 1.
			Assert.Equal(5, to.Copy.wreckLevel);
			Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, to.BOARD.PrimaryTargetID);

			// After one round the debuff takes 2 off, 5 to 3; after the second both effects end,
			// giving back 5 and the list 2, 3, 1, 4, 5, 6.
			to.RoundOver();
			Assert.Equal(3, to.Copy.wreckLevel);
			Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, to.BOARD.PrimaryTargetID);
			to.RoundOver();
			Assert.Equal(5, to.Copy.wreckLevel);
			Assert.Equal(new[] { 2, 3, 1, 4, 5, 6 }, to.BOARD.PrimaryTargetID);
			Assert.Empty(to.STATE.TotalEff);
		}

		[Fact]
		public void RadarPicksTheFrontRowTheLowestHpShareOrAllAndSkipsTheDead()
		{
			BattleParty mine = new BattleParty(), theirs = new BattleParty();
			Ghost caster = Make(Pet("c", 100)), mate = Make(Pet("m", 100));
			Ghost front = Make(Pet("f", 1000)), back = Make(Pet("b", 200)), side = Make(Pet("s", 100));
			mine.MEMBER.AddRange(new[] { caster, mate });
			// The null member fills slot 2, counting slots from 1.
			theirs.MEMBER.AddRange(new[] { front, null, back, side });
			Area a = Side(mine), b = Side(theirs);
			Stand(caster, a, b, 1, 1, 2, 1, 3);
			Stand(mate, a, b, 1, 2, 1);
			Stand(front, b, a, 1, 1, 1);
			Stand(back, b, a, 2, 1, 1);
			Stand(side, b, a, 1, 2, 1);
			skDt dt = new skDt { SKCaster = caster };
			BattleRadar radar = HxSingleton<BattleRadar>.Ins;

			// With slot 2 of the caster's list 2, 1, 3 empty the pick is front, and back once
			// front is dead; FindPrimary also stores it as PrimaryTarget.
			Assert.Equal(new[] { front }, radar.FindSecondary(dt, SkillEffectTarget.Primary));
			front.Alive = false;
			Assert.Equal(new[] { back }, radar.FindSecondary(dt, SkillEffectTarget.Primary));
			Assert.True(radar.FindPrimary(dt));
			Assert.Same(back, dt.PrimaryTarget);

			Assert.Equal(new[] { back, side }, radar.FindSecondary(dt, SkillEffectTarget.Enemy_All));
			// Lowest hp share, not lowest hp: back at 60 / 200 = 30% beats side at 40 / 100 = 40%.
			back.Copy.hp = 60;
			side.Copy.hp = 40;
			Assert.Equal(new[] { back }, radar.FindSecondary(dt, SkillEffectTarget.Enemy_Lowest_Hp));
			Assert.Same(back, dt.PrimaryTarget);

			// Among friends the caster's 50 / 100 is lowest; once the caster is dead, mate is the
			// only one left.
			mate.Copy.hp = 90;
			caster.Copy.hp = 50;
			Assert.Equal(new[] { caster }, radar.FindSecondary(dt, SkillEffectTarget.Friend_Lowest_Hp));
			caster.Alive = false;
			Assert.Equal(new[] { mate }, radar.FindSecondary(dt, SkillEffectTarget.Friend_Lowest_Hp));
		}

		[Fact]
		public void AnEffectCutShortByBreakDoesNotApplyWhatItSavedInTheLastUseAgain()
		{
			Ghost caster = Make(Pet("c", 100)), target = Make(Pet("t", 100));
			CountEff eff = new CountEff { from = caster, to = target };
			BreakFc first = new BreakFc();
			SaveFc second = new SaveFc { eff = eff };
			skDt dt = new skDt { SKCaster = caster, PrimaryTarget = target };
			dt.FC.Add(first);
			dt.FC.Add(second);
			first.LogicSKDT = second.LogicSKDT = dt;
			dt.PresentOff();

			dt.Run();
			Assert.Equal(1, eff.runs);
			// With the break set, the second use runs eff no more and leaves nothing saved in
			// ExpectEffect.
			first.breakNow = true;
			dt.Run();
			Assert.Equal(1, eff.runs);
			Assert.Empty(second.ExpectEffect);
		}

		[Fact]
		public void AnAfterDamageEffectIsKeptAndRunsOnceTheHitHasTakenTheHp()
		{
			Ghost[] g = Battle(new GameSkillEffectCtrl { fc_id = 20, targetType = SkillEffectTarget.Primary, currentDamage = 100 });
			Ghost slime = g[1];
			// An AfterDamage effect of 2 rounds is only stored on insert, not run.
			CountEff eff = new CountEff { from = slime, to = slime, Trigger = Eff.TRIGGER.AfterDamage, Round = 2 };
			slime.InsertEff(eff);
			Assert.Contains(eff, slime.STATE.TotalEff);

			// The hit takes 30 off first, so eff runs once and sees 470.
			slime.TakeDamage(new DAMAGE { type = DAMAGE.TYPE.Normal, Value = 30 });
			Assert.Equal(1, eff.runs);
			Assert.Equal(470, eff.hp);
		}

		[Fact]
		public void ATenacityBuffTakesItsLookOffThePetWhenItsRoundsEnd()
		{
			Ghost caster = Battle(new GameSkillEffectCtrl { fc_id = 10, targetType = SkillEffectTarget.Self, currentDamage = 3, fc_duration = 2 })[0];
			caster.ABILITY.GetActiveAbility().Run();
			Engine.Run(1f);
			Bowhead.Actor.Effx look = caster.STATE.TotalEff[0].CurrentEffx;
			Assert.True(look != null);
			Assert.Same(caster.SHELL.transform, look.transform.parent);

			caster.RoundOver();
			// Two rounds end the buff, and one Step later the look is gone too.
			caster.RoundOver();
			Engine.Step();
			Assert.Empty(caster.STATE.TotalEff);
			Assert.True(look == null);
		}

		[Fact]
		public void TheNextWaveDeletesTheShellsOfTheWaveBefore()
		{
			Ghost[] g = Battle(new GameSkillEffectCtrl { fc_id = 20, targetType = SkillEffectTarget.Primary, currentDamage = 100 });
			Ghost slime = g[1], bat = g[2];
			HxSingleton<FightData>.Ins.enemyPVEFightDatas = new List<FightDataCtrl> { Team(Pet("frog", 500)) };

			Assert.True(HxSingleton<BattleMonster>.Ins.SearchEnemy(PetMaker.TYPE.PVE));
			// One Step after the search the frog leads the enemy and the old slime and bat shells
			// are gone.
			Engine.Step();
			Assert.Equal("frog", HxSingleton<BattleMonster>.Ins.ENEMY.MEMBER[0].Name);
			Assert.True(slime.SHELL == null);
			Assert.True(bat.SHELL == null);
		}

		[Fact]
		public void TheFarMonsterViewFollowsTheFarAnchor()
		{
			SkillArena arena = new GameObject("SkillArena").AddComponent<SkillArena>();
			arena.follow = new GameObject("Camera").AddComponent<SmoothFollow>();
			arena.lookAt = arena.follow.gameObject.AddComponent<SmoothLookAt>();
			arena.lookAtMonsterObj = new GameObject("Near");
			arena.lookAtMonsterObjFar = new GameObject("Far");

			arena.LookAtMonster();
			Assert.Same(arena.lookAtMonsterObj.transform, arena.follow.target);
			arena.LookAtMonsterFar();
			Assert.Same(arena.lookAtMonsterObjFar.transform, arena.follow.target);
		}

		[Fact]
		public void TheWaveReportShowsItsWaveFadesBackThenHidesAndCallsOver()
		{
			HxSingleton<Stage>.Ins.Wave = 2;
			RoundReport report = new GameObject("RoundReport").AddComponent<RoundReport>();
			report.TRoot = new GameObject("Root");
			report.Text = report.TRoot.AddComponent<UILabel>();
			report.ColorTweener = new TweenColor[0];
			report.PositionTweener = new TweenPosition[0];
			report.ScaleTweener = new TweenScale[0];
			int over = 0;
			report.WhenOverCall.AwayLink(() => over++);

			report.Open();
			// At 1.5 seconds the report still shows; by 2.5 seconds it is hidden and the over call
			// has fired once.
			Engine.Run(1.5f);
			Assert.Equal("Wave:2", report.Text.text);
			Assert.True(report.TRoot.activeSelf);
			Assert.Equal(0, over);
			Engine.Run(1f);
			Assert.False(report.TRoot.activeSelf);
			Assert.Equal(1, over);
		}

		[Fact]
		public void SubGivesTheTextFromTheLastMarkOrAllOfItWithoutOne()
		{
			RoundReport report = new GameObject("RoundReport").AddComponent<RoundReport>();
			// Sub keeps the text from the last mark on, mark included: a/b/c gives /c, no mark
			// gives the whole text, and an empty text gives NULL.
			Assert.Equal("/c", report.Sub("a/b/c", '/'));
			Assert.Equal("abc", report.Sub("abc", '/'));
			Assert.Equal("NULL", report.Sub("", '/'));
		}
	}
}
