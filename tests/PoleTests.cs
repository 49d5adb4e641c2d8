// The Pole (scene 4), reached as the game reaches it: a Pole quest's Go in the Mine, then the Mine's exit.
using System.Linq;
using UnityEngine;
using Xunit;
using static GameTests.GameRun;

namespace GameTests
{
	public class PoleTests
	{
		static CellSystem_P[] Columns => Scene<CalculatePauseGame_P>().cellSystem;

		/// <summary>The map on a save with quest 395 (gather grain, a Pole quest) and the given keys; the Mine by its
		/// button, the quest's Go there, the Mine's exit to the Pole, and the Pole's start moves. The Pole's draws are
		/// seeded, as GAME_SEED seeds them, so that its bonus is a cell bonus.</summary>
		static GameRun Pole(params (string key, object value)[] save)
		{
			var game = OnMap(save.Append(("Quest1Panel", "395:0:0:0:0")).ToArray());
			ToPole(game);
			game.Type("wait 6");
			Assert.Equal("Pole", Application.loadedLevelName);
			return game;
		}

		/// <summary>From the map: the Mine by its button, quest 395's Go there, and the Mine's exit, typed.</summary>
		static void ToPole(GameRun game)
		{
			game.Type("tap DwPanelOptions/butMine", "wait 8", "tap QuestControl/butQuest", "tap QuestionsMenu/questPlane1/butGo", "wait 3");
			Random.InitState(1);
			game.Type("tap ControlUI_M/exitButton");
		}

		static int Wealth => typeof(DATAPole).GetFields().Where(f => f.Name.StartsWith("res") && !f.Name.StartsWith("resCount")).Sum(f => (int)f.GetValue(null));
		static string BoardIDs => string.Concat(Columns.Select(c => c.SaveIDCell()));

		[Fact]
		public void TapOnCornHarvestsItWearsTheScytheAndShowsIt()
		{
			using var game = Pole();
			int corn = DATAPole.resCorn;
			Assert.NotNull(game.TapCell("Cell_Corn"));
			Assert.Equal(624, DATAPole.itemKosaStrenght);
			Assert.True(DATAPole.resCorn >= corn + 1);
			Assert.Equal(DATAPole.resCorn.ToString(), Scene<ControlUI_P>().resCornNum.text);
			Assert.Equal("99%", Scene<ControlUI_P>().perKosaNum.text);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void WornOutScytheIsRefused()
		{
			using var game = Pole(("stabilityScythe", 0));
			var corn = game.TapCell("Cell_Corn");
			Assert.True(corn != null);
			Assert.Equal(0, DATAPole.itemKosaStrenght);
			var dirt = game.TapCell("Cell_Sand");
			game.Type("wait 0.3");
			Assert.True(dirt == null);
			Assert.Equal(1099, DATAPole.itemLopataStrenght);
		}

		[Fact]
		public void ChestOpensWithAKeyThenWithoutOneForARewardedVideo()
		{
			// The treasure hunter built (buildAccess slot 6), its thresholds (SundukKeyP) put chests and keys among the first cells.
			using var game = Pole(("buildAccess", "0:0:0:0:0:0:1" + string.Concat(Enumerable.Repeat(":0", 19))), ("SundukKeyP", "30:20:10:0:35:25:15:0"));
			var window = Scene<SundukControl_P>();
			game.Type("wait 2"); // the bonus's announcement ends, and its board count is made
			game.TapCell("Cell_Key");
			Assert.Equal(1, DATAPole.totalKey);
			var chest = game.TapCell("Cell_Sunduk");
			Assert.Equal(ControlUI_P.Window.SundukMode, ControlUI_P.WindowsNow);
			int wealth = Wealth;
			game.Type("tap SundukControl_P/butOpenSundukM", "tap SundukControl_P/butGetTreasureP", "wait 0.5");
			Assert.Equal(0, DATAPole.totalKey);
			Assert.True(chest == null);
			Assert.True(Wealth > wealth);
			Assert.Equal(ControlUI_P.Window.GameMode, ControlUI_P.WindowsNow);

			// No key left: the chest asks for coins or a video; the video (ad ID 6) pays the prize.
			game.TapCell("Cell_Sunduk");
			game.Type("tap SundukControl_P/butOpenSundukM");
			Assert.True(window.keyLog.activeSelf);
			Assert.False(window.priseLog.activeSelf);
			game.Type("tap SundukControl_P/butMovieNK", "wait 1");
			Assert.True(window.priseLog.activeSelf);
			game.Type("tap SundukControl_P/butGetTreasureP");
			// A chest opened on the board takes none of the chests sent home.
			Assert.Equal(0, DATAPole.totalSunduk);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ExitSavesTheBoardAndHarvestGoesToTheMapAndTheBoardComesBack()
		{
			using var game = Pole();
			game.TapCell("Cell_Corn");
			game.Type("wait 3");
			string board = BoardIDs;
			int corn = DATAPole.resCorn, harvest = corn + DATAPole.resClay;
			game.Type("tap ControlUI_P/exitButton", "wait 1");
			Assert.Equal("MainMap", Application.loadedLevelName);
			Assert.Equal(board, PlayerPrefs.GetString("SceneMassiveCellPole"));
			Assert.Equal(harvest + ":0", PlayerPrefs.GetString("Extract"));
			Assert.Equal(corn, int.Parse(PlayerPrefs.GetString("resourseAAccess").Split(':')[6]));
			game.Type("wait 6");
			Assert.Equal(corn, DATA.resGrain);
			// Back by the same way: the board and the harvest are there.
			ToPole(game);
			while (Application.loadedLevelName != "Pole") game.Type("wait 0.1");
			Assert.Equal(board, BoardIDs);
			Assert.Equal(corn, DATAPole.resCorn);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void ForgeRepairsTheScytheAndSpeedUpWithoutCoinsIsRefused()
		{
			using var game = Pole(("stabilityScythe", 600));
			game.Type("tap PoleKuznica_P/regionScytheShovel");
			Assert.Equal(ControlUI_P.Window.KuznicaMode, ControlUI_P.WindowsNow);
			game.Type("tap PoleKuznica_P/itemScythe/butRepear", "tap PoleKuznica_P/butRepear");
			var kosa = Scene<ItemCoreKosa_P>();
			Assert.True(kosa.startProduction);
			Assert.False(ControlUI_P.kosaEquip);
			game.Type("tap PoleKuznica_P/itemScythe/butSpeed");
			Assert.Contains("go to shop", game.Output);
			game.Type("wait 8");
			Assert.False(kosa.startProduction);
			Assert.Equal(625, DATAPole.itemKosaStrenght);
			Assert.True(ControlUI_P.kosaEquip);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void PauseAndResumeKeepTheScytheRepairGoing()
		{
			// A scythe left at the forge on the way out: 150 s of its 180 s repair done (itemTime slots 6 and 7).
			using var game = Pole(("stabilityScythe", 300), ("itemTime", "0:0:0:0:0:0:1500:1"));
			var kosa = Scene<ItemCoreKosa_P>();
			Assert.True(kosa.startProduction);
			game.Type("pause");
			Assert.Equal(7, PlayerPrefs.GetInt("CurrentSceneID"));
			Assert.EndsWith(":1", PlayerPrefs.GetString("itemTime"));
			game.Type("resume", "wait 1");
			Assert.True(kosa.startProduction);
			game.Type("wait 30");
			Assert.Equal(625, DATAPole.itemKosaStrenght);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void BonusStartsAfterTheIntroCountsTheCellsAndPaysItsPrize()
		{
			using var game = Pole();
			var bonus = Scene<BonusControl_P>();
			game.Type("wait 2");
			Assert.True(BonusControl_P.BonusGame);
			var cell = bonus.bonusLogicCell;
			Assert.Equal(BonusControl_P.Flag.Cell, bonus.CurrentBonus); // as the seeded Random draws it
			int left = cell.resCellNumOst;
			game.TapCell("Cell_Sand", "Cell_Corn", "Cell_Clay");
			Assert.True(cell.resCellNumOst < left);
			for (int i = 0; i < 150 && BonusControl_P.BonusGame; i++) game.TapCell("Cell_Sand", "Cell_Corn", "Cell_Clay");
			Assert.Equal(0, cell.resTotal);
			Assert.Equal(10, PlayerPrefs.GetInt("HardLevelPoleCell"));
			game.Type("wait 5");
			Assert.Equal(PriseCreated_P.Flag.Flour, PriseCreated_P.NeedRes);
			Assert.Equal(Scene<PriseCreated_P>().cost, DATAPole.resFlour);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void StartMovesEndInGameModeAndTheBonusHelpOpensAndCloses()
		{
			using var game = Pole();
			Assert.Equal(2f, Scene<CameraStartMove_P>().timer);
			Assert.Equal(0f, Scene<CameraStartMove_P>().vualeWindow.color.a);
			Assert.Equal(ControlUI_P.Window.GameMode, ControlUI_P.WindowsNow);
			game.Type("wait 2", "tap BonusControl_P/pictureForHelp");
			Assert.Equal(ControlUI_P.Window.BonusMode, ControlUI_P.WindowsNow);
			Assert.True(DATAPole.GLOBAL_PAUSE);
			game.Type("tap HelperDiscriptions_P/butNext");
			Assert.StartsWith(Scene<FontPole>().forBonusTXT[4] + Scene<BonusControl_P>().bonusLogicCell.resTotal, Scene<HelperDiscriptions_P>().discr.text);
			Assert.Equal(ControlUI_P.Window.GameMode, ControlUI_P.WindowsNow);
			Assert.False(DATAPole.GLOBAL_PAUSE);
			Assert.Empty(Engine.Errors);
		}
	}
}
