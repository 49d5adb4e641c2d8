// Issue 7: the main map's forge, market, quests, casino, treasure hunter, daily chest, ads, coin shop, level, messages.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace GameTests
{
	public class MapMoreTests
	{
		static readonly string[] SellTwelveLogsForTwoStone = { "tap Market/textSale", "tap Market/butWood", "tap Market/textBuy",
			"tap Market/butStone", "tap Market/butPlus", "tap Market/butPlus", "tap Market/butExchange" };

		/// <summary>A save past the tutorial (completeDiscr 150, as Discription writes at its end), all built, on the map.</summary>
		static GameRun OnMap(params (string key, object value)[] prefs)
		{
			var game = new GameRun();
			PlayerPrefs.SetInt("completeDiscr", 150);
			PlayerPrefs.SetString("buildAccess", "1:1:1:1:1:1:1:1:2:1:1:1:1:1:1:1:1:1:1:1:1:1:1:1:1:1");
			PlayerPrefs.SetString("resourseAAccess", "1000:1000:1000:1000:1000:1000:1000:1000");
			PlayerPrefs.SetString("resoursePAccess", "1000:1000:1000:1000:1000:1000:1000:1000:1000");
			PlayerPrefs.SetString("levelCastle", "10:0"); // castle level 10 unlocks the treasure hunter and the casino
			foreach (var p in prefs) if (p.value is int i) PlayerPrefs.SetInt(p.key, i); else PlayerPrefs.SetString(p.key, (string)p.value);
			PlayerPrefs.Save();
			game.Start();
			game.Type("tap ControlMenu/buttonPlay", "wait 10");
			// Arrays that the scene sized for its 17 resources (the stand-in gives an unsized array ten blanks).
			var sp = UnityEngine.Object.FindObjectOfType<SundukPanel>();
			sp.coreSundukDaily = Enumerable.Range(0, 17).Select(i => new GameObject("d" + i).GetComponent<CoreSundukDaily>()).ToArray();
			var kp = UnityEngine.Object.FindObjectOfType<KladoiskatelPanel>();
			kp.iconRes = Enumerable.Range(0, 17).Select(i => new GameObject("i" + i)).ToArray();
			kp.textRes = Enumerable.Range(0, 17).Select(i => new GameObject("t" + i).GetComponent<TextMesh>()).ToArray();
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
			return game;
		}

		/// <summary>A tap on the building, then on its mini menu's info item, which opens the building's own panel.</summary>
		static string[] Open(string building) => new[] { $"tap SystemBuild/{building}/ObjCollider", "tap BuildMiniMenu/plane2itemInfo" };

		[Fact]
		public void ForgeUpgradesThePickAndSpeedsItUpWithCoins()
		{
			using var game = OnMap();
			game.Type(Open("kuznica"));
			game.Type("tap KuznicaProduction/itemKirka/butUpgrade", "tap KuznicaProduction/butUpgradeUpgrade", "wait 1");
			Assert.True(ItemCoreKirka.startUpgrading);
			game.Type("tap KuznicaProduction/itemKirka/butSpeed", "wait 1");
			Assert.Equal("2:1:1:1", PlayerPrefs.GetString("itemAccess"));
			// Without the resources the coin price is offered; without the coins, the coin shop.
			DATA.resLog = DATA.resStone = DATA.resClay = DATA.resMetalOre = DATA.resLumber = DATA.resBlock = DATA.resCoins = 0;
			game.Type("tap KuznicaProduction/itemAxe/butUpgrade", "tap KuznicaProduction/butUpgradeUpgrade", "show KuznicaProduction/upgradeLogNoRes",
				"tap KuznicaProduction/butUpgradeUpgradeNR");
			Assert.Contains("KuznicaProduction/upgradeLogNoRes: active=True", game.Output);
			Assert.False(ItemCoreTopor.startUpgrading);
			Assert.Equal(Control.Window.CoinAddMode, Control.PanelNow);
		}

		[Fact]
		public void ScytheRepairTakesTheTimeOfTheScythesOwnWear()
		{
			// 500 of 625 strength left: 80% of the 180 s repair is done, 36 s remain.
			using var game = OnMap(("stabilityScythe", 500));
			game.Type(Open("kuznica"));
			game.Type("tap KuznicaProduction/itemKosa/butRepear", "tap KuznicaProduction/butRepearW", "wait 20");
			Assert.True(ItemCoreKosa.startProduction);
			game.Type("wait 20");
			Assert.False(ItemCoreKosa.startProduction);
			Assert.Equal(625, PlayerPrefs.GetInt("stabilityScythe"));
		}

		[Fact]
		public void MarketTradesLogsForStoneAndRefusesWhatIsNotThere()
		{
			using var game = OnMap();
			game.Type("tap DwPanelOptions/butMarket");
			game.Type(SellTwelveLogsForTwoStone);
			Assert.Equal("988:1002:1000:1000:1000:1000:1000:1000", PlayerPrefs.GetString("resourseAAccess"));
			DATA.resLog = 5;
			game.Type("tap Market/butPlus", "tap Market/butExchange");
			Assert.Equal(5, DATA.resLog);
		}

		[Fact]
		public void MarketSaleCompletesASaleQuestWhosePrizeIsCollectedOnce()
		{
			// Quest 297: sell 1000 logs (prize 100 coal, 75 experience); 990 sold so far.
			using var game = OnMap(("Quest1Panel", "297:0:990:0:0"));
			game.Type(Open("rinok"));
			game.Type(SellTwelveLogsForTwoStone);
			game.Type("tap Market/butCancel");
			Assert.Equal("297:0:1002:0:1", PlayerPrefs.GetString("Quest1Panel"));
			game.Type("tap DwPanelOptions/butQuest", "tap QuestionsMenu/questPlane1/butGetPrise", "wait 1");
			Assert.Equal(1100, DATA.resCoal);
			game.Type("tap QuestionsMenu/questPlane1/butGetPrise", "wait 4");
			Assert.Equal(1100, DATA.resCoal);
			Assert.NotEqual("297", PlayerPrefs.GetString("Quest1Panel").Split(':')[0]);
		}

		[Fact]
		public void CasinoGameCreditsItsWinThenWaitsUntilCoinsOrAnAdReopenIt()
		{
			using var game = OnMap();
			string[] play = { "tap Kazino/butGamePlayM", "wait 8", "tap GameSunduchki/sundukObject0", "wait 8", "tap GameSunduchki/butStartGameSunduchki", "wait 1" };
			game.Type(Open("kazino"));
			game.Type(play);
			Assert.Equal("10:30", PlayerPrefs.GetString("levelCastle"));
			game.Type(Open("kazino"));
			game.Type("wait 1", "show Kazino/time", "tap Kazino/butCoinsPlay");
			Assert.Contains("Kazino/time: active=True text=\"2:59:5", game.Output);
			Assert.Equal(825, DATA.resCoins);
			Assert.False(Build_kazino.accessNoGame);
			game.Type(play);
			game.Type(Open("kazino"));
			DATA.resCoins = 100;
			game.Type("tap Kazino/butCoinsPlay");
			Assert.Equal(Control.Window.CoinAddMode, Control.PanelNow);
			game.Type("tap UpPanelOptions/butExit");
			game.Type(Open("kazino"));
			game.Type("tap Kazino/butMoviePlay", "wait 1");
			Assert.False(Build_kazino.accessNoGame);
		}

		[Fact]
		public void TreasureChestsOpenWithAKeyCoinsOrAnAd()
		{
			using var game = OnMap(("NumSundukKey", "3:1"));
			game.Type(Open("kladoiskatel"));
			game.Type("tap KladoiskatelPanel/butOpenSundukM", "tap KladoiskatelPanel/butGetTreasureP");
			Assert.Equal("2:0", PlayerPrefs.GetString("NumSundukKey"));
			game.Type("tap KladoiskatelPanel/butOpenSundukM", "tap KladoiskatelPanel/butCoinNK", "tap KladoiskatelPanel/butGetTreasureP");
			Assert.Equal("1:0", PlayerPrefs.GetString("NumSundukKey"));
			game.Type("tap KladoiskatelPanel/butOpenSundukM", "tap KladoiskatelPanel/butMovieNK", "wait 1", "tap KladoiskatelPanel/butGetTreasureP");
			Assert.Equal("0:0", PlayerPrefs.GetString("NumSundukKey"));
		}

		[Fact]
		public void DailyChestWaitsTwelveHoursAndAnAdTakesFourOff()
		{
			using var game = OnMap();
			game.Type("tap SundukPanel/buttonSundukDaily", "wait 4", "tap SundukPanel/butActive", "wait 1");
			Assert.InRange(DATA.secondDailyPrize, 43190, 43200);
			game.Type("tap SundukPanel/buttonSundukDaily", "wait 1", "tap SundukPanel/butMovieActive", "wait 2");
			Assert.InRange(DATA.secondDailyPrize, 43200 - 14400 - 10, 43200 - 14400);
			Assert.DoesNotContain(Engine.Errors, e => e is not System.Text.Json.JsonException);
		}

		[Fact]
		public void CoinShopAddsNothingUnpaidAndAPaidPackKeepsTheAdFreeStateAcrossAStart()
		{
			using var game = OnMap();
			game.Type("tap UpPanelOptions/butAddCoins", "tap AddCoinPanel/buttonC2", "wait 1");
			Assert.Contains("OnPurchaseFailed", game.Output);
			StandInStoreController.StandInAnswersPaid = true;
			try { game.Type("tap AddCoinPanel/buttonC2", "wait 1"); }
			finally { StandInStoreController.StandInAnswersPaid = false; }
			Assert.Equal(29500, DATA.resCoins);
			game.Type("quit");
			DATA.adsAccess = 0; // a new start of the app has fresh statics
			game.Start();
			game.Type("tap ControlMenu/buttonPlay", "wait 3");
			Assert.Equal(1, DATA.adsAccess);
		}

		[Fact]
		public void ExperienceRaisesTheCastleLevel()
		{
			using var game = OnMap(("levelCastle", "1:0"));
			game.Type("tap UpPanelOptions/levelButton", "tap LevelCastlePanel/butExit", "key L", "wait 2");
			Assert.Equal("2:0", PlayerPrefs.GetString("levelCastle"));
			Assert.Contains("GameAnalytics: design Level:LevelNow:2_LVL_2", game.Output);
			Assert.Equal(1600, DATA.resLog); // the level-2 prize
			game.Type("tap LevelCastlePanel/butExitNL");
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
		}

		[Fact]
		public void TheInboxReadsTheNextMessageAndALandmarkShowsItsWindow()
		{
			using var game = OnMap( ("keyMessage", "0:1"), ("massiveMessage", "0:11"));
			game.Type("tap MessageSystem/buttonMessage", "show MessageSystem/counter");
			Assert.Contains("text=\"1 / 1\"", game.Output);
			Assert.Equal("1:1", PlayerPrefs.GetString("keyMessage"));
			game.Type("tap MessageSystem/buttonCancel", "tap ChooseBuild/magicTower", "show ShowingSuperBuild/window");
			Assert.Contains("ShowingSuperBuild/window: active=True", game.Output);
			game.Type("tap ShowingSuperBuild/buttonOk");
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
		}
	}
}
