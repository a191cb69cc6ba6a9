/*
 * Opens the City lobby's screens as a returning player, after setting Account fields on the test
 * server such as cards, team, stars or items. Each test clicks through paths under Root and
 * compares labels, active flags, tints, positions or the server's record. StartWithCards gives
 * most tests the same four cards. The pet tests also read and change the picker component
 * directly.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The handbook, pet, lucky-cat, item, skill-source and training screens, each opened
	/// from its lobby button by a returning player.</summary>
	public class ScreensTests : CityTest
	{
		// The player holds four cards of three natures and qualities.
		void StartWithCards()
		{
			// Newtonsoft's parser accepts the unquoted keys and single quotes. The result is four
			// cards: Ca10001, Ca10002, Ca10003 and Ca10006, at levels 5, 3, 2 and 1.
			Account["GameCards"] = JArray.Parse("[{cardId:'Ca10001',level:5},{cardId:'Ca10002',level:3},{cardId:'Ca10003',level:2},{cardId:'Ca10006',level:1}]");
			StartCity();
		}

		[Fact]
		public void TheHandbookPagesItsCreatureLinesAndOpensACreaturesDetail()
		{
			StartWithCards();
			Click("Lobby/Menu/Handbook");
			const string Book = "UI/HANDBOOK/GameUI_Handbook/";
			Assert.Equal("1/2", Label(Book + "Page"));
			// The red channel tells the icon tints apart: 1 for the first entry, 0.3 for the
			// dimmed second.
			Assert.Equal(1f, Find(Root + Book + "Item/Line0/Card0/Icon").GetComponent<UITexture>().color.r);
			Assert.Equal(0.3f, Find(Root + Book + "Item/Line0/Card1/Icon").GetComponent<UITexture>().color.r);
			Assert.False(Active(Book + "Item/Line0/Card2"));

			Click(Book + "Item/Line0/Card0");
			const string Detail = Book + "Detail/GameUI_HandbookCardDetail/";
			Assert.Equal("小志兽", Label(Detail + "Name"));
			Assert.Equal("10", Label(Detail + "Strength"));
			Assert.Equal("可进化", Label(Detail + "Evolvable"));
			Assert.NotNull(Find(Root + Detail + "Sk10001/Icon").GetComponent<UITexture>().mainTexture);
			Click(Detail + "Sk10001");
			Assert.Equal("撞击", Text("GameUI_Con_Detail_Skill/GameUI_Detail_Skill/Name"));

			// The last page holds the one line left; a page on from it stays there.
			Click(Book + "Next");
			// From page 1 of 2 the first Next reaches 2/2. The second finds no page beyond and
			// leaves it there.
			Click(Book + "Next");
			Assert.Equal("2/2", Label(Book + "Page"));
			Assert.Equal(0.3f, Find(Root + Book + "Item/Line0/Card0/Icon").GetComponent<UITexture>().color.r);
			Assert.False(Active(Book + "Item/Line0/Card1"));
			Assert.False(Active(Book + "Item/Line1"));

			// The Equip tab has its own paging, one page here. Weapon slot 2 is hidden, while
			// weapon slot 1 and armor slot 0 show names.
			Click(Book + "Equip");
			Assert.Equal("1/1", Label(Book + "Page"));
			Assert.Equal("铁剑", Label(Book + "Item/Weapon/Slot1/Name"));
			Assert.False(Active(Book + "Item/Weapon/Slot2"));
			Assert.Equal("布衣", Label(Book + "Item/Armor/Slot0/Name"));
		}

		[Fact]
		public void ThePetPickerListsTheTeamFirstThenBestFirstAndFiltersByNature()
		{
			Account["GameTeam"] = new JArray("Ca10002");
			StartWithCards();
			Click("Lobby/Menu/Pet");
			const string List = "UI/PET/GameUI_GamePet/Manager/List/Table/";
			// The team's Ca10002 fills the first row, ECard0_Bag_Pet, and is marked Chosen; the
			// other cards follow. The card panel shows that first row.
			Assert.Equal(new[] { "泥泥怪", "火焰兽", "岩甲兽", "小志兽" }, new[] { "ECard0_Bag_Pet", "ECard1", "ECard2", "ECard3" }.Select(r => Label(List + r + "/Name")));
			Assert.True(Active(List + "ECard0_Bag_Pet/Chosen"));
			Assert.Equal("泥泥怪", Label("UI/PET/GameUI_GamePet/Card/Name"));
			Click("UI/PET/GameUI_GamePet/Manager/TabChip");
			Assert.Equal("岩甲兽 X6", Label("UI/PET/GameUI_GamePet/Manager/Chips/Table/Ca10003"));
			Click("UI/PET/GameUI_GamePet/Manager/TabPet");

			// Sold pets: by nature, the team's pets left out; a wider nature builds the rows it lacks.
			GameUI_Ctrl_GamePetChoose picker = Find(Root + "UI/PET/GameUI_GamePet/Manager/List").GetComponent<GameUI_Ctrl_GamePetChoose>();
			// In the SELL bag the team's pets are left out. Nature 2 leaves only Ca10006. Nature 0
			// lists the three other cards in id order, so the list gains rows it did not have.
			picker.bagType = PetBagType.SELL;
			Click("UI/PET/GameUI_GamePet/Natures/2");
			Assert.Equal(new[] { "Ca10006" }, picker.pets.Select(p => p.petId));
			Assert.Equal("火焰兽", Label(List + "ECard0_Bag_Pet/Name"));
			Click("UI/PET/GameUI_GamePet/Natures/0");
			Assert.Equal(new[] { "Ca10001", "Ca10003", "Ca10006" }, picker.pets.Select(p => p.petId));
		}

		[Fact]
		public void APetListInitialisedAgainKeepsOneRowACard()
		{
			StartWithCards();
			Click("Lobby/Menu/Pet");
			GameUI_Ctrl_GamePetChoose picker = Find(Root + "UI/PET/GameUI_GamePet/Manager/List").GetComponent<GameUI_Ctrl_GamePetChoose>();
			picker.Init();
			Engine.Run(1f);
			// A second Init over the same four cards keeps four rows in the Table, not eight.
			Assert.Equal(new[] { "Ca10001", "Ca10002", "Ca10003", "Ca10006" }, picker.pets.Select(p => p.petId).OrderBy(id => id));
			Assert.Equal(4, Find(Root + "UI/PET/GameUI_GamePet/Manager/List/Table").transform.childCount);
		}

		[Fact]
		public void APetListGrownPastSevenCardsRecyclesSevenRows()
		{
			Account["GameCards"] = JArray.Parse("[{cardId:'Ca10006',level:1}]");
			// One Ca10006 and eight Ca10001 make nine cards. Nature 0 in the SELL bag then holds
			// seven pets and sets needChange.
			for (int i = 0; i < 8; i++) ((JArray)Account["GameCards"]).Add(JObject.Parse("{cardId:'Ca10001',level:1}"));
			StartCity();
			Click("Lobby/Menu/Pet");
			GameUI_Ctrl_GamePetChoose picker = Find(Root + "UI/PET/GameUI_GamePet/Manager/List").GetComponent<GameUI_Ctrl_GamePetChoose>();
			picker.bagType = PetBagType.SELL;
			Click("UI/PET/GameUI_GamePet/Natures/2");
			Assert.Single(picker.pets);
			Click("UI/PET/GameUI_GamePet/Natures/0");
			Assert.Equal(7, picker.pets.Count);
			Assert.True(picker.needChange);
		}

		[Fact]
		public void ABlessingSpinStopsOnTheBlessingTheServerDrew()
		{
			StartWithCards();
			Click("Lobby/Menu/LuckyCat");
			GameUI_Ctrl_CatLottery lottery = Find(Root + "UI/LUCKYCAT/GameUI_LuckyCat").GetComponent<GameUI_Ctrl_CatLottery>();
			string stopped = null;
			// The callback receives the id of the blessing the wheel stops on. It is still null
			// right after the click, because the spin runs over time.
			lottery.rotateStopCallBack += id => stopped = id;

			Click("UI/LUCKYCAT/GameUI_LuckyCat/Bless");
			Assert.Null(stopped);
			Engine.Run(30f);

			string drawn = (string)Account["GameLuckyCat"]["blessId"];
			Assert.Equal(drawn, stopped);
			int[] angles = { 315, 45, 90, 225, 360, 135, 180, 270 };
			float z = Find(Root + "UI/LUCKYCAT/GameUI_LuckyCat/Wheel").transform.localEulerAngles.z;
			// The id from its fifth character on is read as n, and angles[n-1] is the expected
			// wheel angle. For example, n = 5 gives 360, and 360 % 360 = 0 must equal the rounded
			// z.
			Assert.Equal(angles[int.Parse(drawn.Substring(4)) - 1] % 360, Mathf.Round(z) % 360);
		}

		[Fact]
		public void TheItemBagShowsThePlayersItemsFourARowAndAnItemsDetail()
		{
			StartWithCards();
			Click("Lobby/Menu/Item");
			const string Bag = "UI/ITEM/Bag/";
			Assert.Equal(5, Find(Root + Bag + "Grid").transform.childCount);
			// Slots are laid out four to a row, 100 apart. item3 ends the first row at x 300, and
			// item4 starts the second row at (0, -100).
			Assert.Equal(new Vector3(300, 0, 0), Find(Root + Bag + "Grid/item3").transform.localPosition);
			Assert.Equal(new Vector3(0, -100, 0), Find(Root + Bag + "Grid/item4").transform.localPosition);
			Assert.Equal("X2", Label(Bag + "Grid/item1/Count"));

			Click(Bag + "Grid/item1");
			Assert.True(Active(Bag + "Detail"));
			Assert.Equal("体力面包", Label(Bag + "Detail/Name"));
			Assert.Equal("恢复体力", Label(Bag + "Detail/Desc"));
			Click(Bag + "Detail/Close");
			Assert.False(Active(Bag + "Detail"));
		}

		[Fact]
		public void AnEmptyItemBagShowsNoSlots()
		{
			// With the items key removed entirely, the bag still opens, with no slots.
			Account.Remove("items");
			StartWithCards();
			Click("Lobby/Menu/Item");
			Assert.True(Active("UI/ITEM/Bag"));
			Assert.Equal(0, Find(Root + "UI/ITEM/Bag/Grid").transform.childCount);
		}

		[Fact]
		public void ASkillSourceRowGoesToItsBattleAndAFieldNotWonIsClosed()
		{
			Account["stars"] = new JObject { { "Ba10001_1", 3 } };
			StartWithCards();
			Click("Lobby/Menu/SkillDuan");
			const string Detail = "UI/SKILLDUAN/GameUI_SkillDuan/Detail/";
			Assert.Equal("升段丹", Label(Detail + "MaterialName"));
			// Only Ba10001_1 has stars, so Item0 is green and can be clicked. Item1 is red, and
			// its click returns false.
			Assert.Equal("[00ff00]森林入口[-]", Label(Detail + "Item0/Name"));
			Assert.Equal("[ff0000]森林深处[-]", Label(Detail + "Item1/Name"));

			Assert.False(Click(Detail + "Item1"));
			Assert.True(Click(Detail + "Item0"));
			Engine.Run(5f);
			Assert.Equal(new[] { "Title", "City", "LoadScene", "Battle_PVE" }, Levels);
			// The accepted click loads Battle_PVE, and the server records Ba10001_1 as the field
			// entered.
			Assert.Equal("Ba10001_1", (string)Account["battle"]["fieldId"]);
		}

		[Fact]
		public void TrainingOptionsAboveThePlayersVipAreHidden()
		{
			StartWithCards();
			Click("Lobby/Menu/Train");
			const string Boxes = "UI/TRAIN/Boxes/";
			// Boxes 2 and 3 are hidden at this account's VIP level. Box 0 starts tagged, and
			// clicking box 1 moves the tag to it.
			Assert.True(Active(Boxes + "1"));
			Assert.False(Active(Boxes + "2"));
			Assert.False(Active(Boxes + "3"));
			Assert.Equal("X10", Label(Boxes + "0/Count"));
			Assert.True(Find(Root + Boxes + "0/Tag").GetComponent<UISprite>().enabled);

			Click(Boxes + "1");
			Assert.False(Find(Root + Boxes + "0/Tag").GetComponent<UISprite>().enabled);
			Assert.True(Find(Root + Boxes + "1/Tag").GetComponent<UISprite>().enabled);
		}
	}
}
