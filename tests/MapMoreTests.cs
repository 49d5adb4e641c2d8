// The main map's forge, market, quests, casino, treasure hunter, daily chest, ads, free and bought coins, level, messages.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static GameTests.GameRun;

namespace GameTests
{
	public class MapMoreTests
	{
		static readonly string[] SellTwelveLogsForTwoStone = { "tap Market/textSale", "tap Market/butWood", "tap Market/textBuy",
			"tap Market/butStone", "tap Market/butPlus", "tap Market/butPlus", "tap Market/butExchange" };

		const string Built = "1:1:1:1:1:1:1:1:2:1:1:1:1:1:1:1:1:1:1:1:1:1:1:1:1:1";

		/// <summary>The map on a save with all built, castle level 10 (it unlocks the treasure hunter and the casino),
		/// 1000 of each resource and coin, and then the given keys.</summary>
		static GameRun OnMap(params (string key, object value)[] prefs) => GameRun.OnMap(new (string, object)[] { ("buildAccess", Built),
			("resourseAAccess", "1000:1000:1000:1000:1000:1000:1000:1000"), ("resoursePAccess", "1000:1000:1000:1000:1000:1000:1000:1000:1000"),
			("levelCastle", "10:0") }.Concat(prefs).ToArray());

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
		}

		[Fact]
		public void ForgeWithoutResourcesOffersTheCoinPriceAndWithoutCoinsTheShop()
		{
			using var game = OnMap(("resourseAAccess", "0:0:0:0:0:0:0:0"), ("resoursePAccess", "0:0:0:0:0:0:0:0:0"));
			game.Type(Open("kuznica"));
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
			using var game = OnMap(("resourseAAccess", "17:1000:1000:1000:1000:1000:1000:1000"));
			game.Type("tap DwPanelOptions/butMarket");
			game.Type(SellTwelveLogsForTwoStone);
			Assert.Equal("5:1002:1000:1000:1000:1000:1000:1000", PlayerPrefs.GetString("resourseAAccess"));
			// Five logs left: twelve more are refused.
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
			// Coins for one paid game (175) and no more.
			using var game = OnMap(("resoursePAccess", "1000:1000:1000:1000:1000:1000:1000:1000:275"));
			string[] play = { "tap Kazino/butGamePlayM", "wait 8", "tap GameSunduchki/sundukCRotation0/sundukObject0", "wait 8", "tap GameSunduchki/butStartGameSunduchki", "wait 1" };
			game.Type(Open("kazino"));
			game.Type(play);
			Assert.Equal("10:30", PlayerPrefs.GetString("levelCastle"));
			game.Type(Open("kazino"));
			game.Type("wait 1");
			Assert.StartsWith("2:59:5", Scene<Kazino>().time.text);
			game.Type("tap Kazino/butCoinsPlay");
			Assert.Equal(100, DATA.resCoins);
			Assert.False(Build_kazino.accessNoGame);
			game.Type(play);
			game.Type(Open("kazino"));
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
			Assert.Empty(Engine.Errors);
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
			game.Start();
			game.Type("tap ControlMenu/buttonPlay", "wait 3");
			Assert.Equal(1, DATA.adsAccess);
		}

		[Fact]
		public void FreeCoinsArePaidForAWatchedAdAndSaved()
		{
			using var game = OnMap();
			game.Type("tap DwPanelOptions/butCoinFree", "tap AddCoinPanel/butYesFC", "wait 1");
			Assert.Contains("CustomAds завершился! Id: 7", game.Output);
			Assert.True(Scene<AddCoinPanel>().windowGetCoin.activeSelf);
			game.Type("tap AddCoinPanel/butGet");
			Assert.Equal(1100, DATA.resCoins);
			Assert.Equal("1100", PlayerPrefs.GetString("resoursePAccess").Split(':')[8]);
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
			Assert.Empty(Engine.Errors);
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
			// Past the table's last level, neither closing the window nor experience promotes.
			using var last = OnMap(("levelCastle", "32:0"));
			last.Type("tap UpPanelOptions/levelButton", "tap LevelCastlePanel/butExit", "key L", "wait 2");
			Assert.Equal(32, DATA.levelCastle);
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
