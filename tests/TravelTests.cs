// The tutorial from a first run to its end, and travel from the map to the locations and back.
using UnityEngine;
using Xunit;

namespace GameTests
{
	public class TravelTests
	{
		const string Saw = "tap SystemBuild/lesopilka/ObjCollider";

		static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

		/// <summary>A save past the tutorial, as the map's last tutorial page leaves it, and the map after its opening clouds.</summary>
		static GameRun OnTheMap(GameRun game)
		{
			PlayerPrefs.SetInt("completeDiscr", 40);
			PlayerPrefs.Save();
			game.Start();
			return game.Type("tap ControlMenu/buttonPlay", "wait 9");
		}

		[Fact]
		public void TutorialFromFirstRunToItsEndIsSavedAndNotShownAgain()
		{
			using var game = new GameRun();
			game.Type("tap ControlMenu/buttonPlay", "wait 8", "tap Discription/butNextB", "wait 1", "tap Discription/butNextB", "wait 1",
				"tap DwPanelOptions/butForest", "wait 4");
			Assert.Equal("Forest", Application.loadedLevelName);
			for (int i = 0; i < 4; i++) game.Type("tap DiscriptionForest/butNext", "wait 1");
			// the 50 logs of the forest's page 7, counted as Match3Logic_F counts a match of logs
			DiscriptionForest.NeedWood += 50;
			Find<DiscriptionForest>().CalculateQuest();
			game.Type("tap ControlUI_F/exitButton", "wait 4");
			Assert.Equal("Mine", Application.loadedLevelName);
			for (int i = 0; i < 4; i++) game.Type("tap DiscriptionMine/butNext", "wait 1");
			// the 35 stones of the mine's page 14, counted as Match3Logic_M counts a match of stone
			DiscriptionMine.NeedStone += 35;
			Find<DiscriptionMine>().CalculateQuest();
			game.Type("tap ControlUI_M/exitButton", "wait 8",
				"tap Discription/butNextS", "wait 1", Saw, "tap BuildCore/butBuildB", Saw, "tap BuildCore/butSpeedP", Saw,
				"tap DwPanelOptions/butQuest", "tap QuestionsMenu/questPlane1/butGetPrise", "wait 2",
				"tap Discription/butNextS", Saw, "tap BuildMiniMenu/plane2itemRes", "tap ProductionCore/butProdS", Saw);
			for (int i = 0; i < 5; i++) game.Type("tap ProductionCore/timeClick");
			game.Type("tap ProductionCore/butSpeedP", Saw, "tap Discription/butNextS", "wait 1");
			Assert.Equal(36, Find<Discription>().stranica);
			Assert.Equal(40, PlayerPrefs.GetInt("completeDiscr"));
			Assert.Equal(1, DATA.build_lesopilka);
			foreach (var e in new[] { "StartTutorial", "ForestGame_END", "MineGame_END", "BuildSawmill_END", "EndTutorial", "SawmillProduction_END" })
				Assert.Contains(e, game.Output);
			Assert.Empty(Engine.Errors);

			game.Start();
			game.Type("tap ControlMenu/buttonPlay", "wait 9");
			Assert.False(Discription.showingDiscr);
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
		}

		[Fact]
		public void ForestAndBackBringsTheLogsAndExperienceToTheMap()
		{
			using var game = OnTheMap(new GameRun());
			game.Type("tap DwPanelOptions/butForest", "wait 4");
			Assert.Equal("Forest", Application.loadedLevelName);
			Assert.Equal(0, PlayerPrefs.GetInt("CurrentSceneID"));
			// 12 logs as Match3Logic_F credits a match, 5 experience as PriseCreated_F credits a prize
			DATAForest.resLog += 12;
			Find<ControlUI_F>().CalculateRes(true);
			DATAForest.expCountResult += 5;
			game.Type("tap ControlUI_F/exitButton", "wait 1");
			Assert.Equal("MainMap", Application.loadedLevelName);
			Assert.Equal("12:5", PlayerPrefs.GetString("Extract"));
			Assert.Equal(2, PlayerPrefs.GetInt("CurrentSceneID"));
			game.Type("wait 3", "show ShowMessageResultLocation/discrPC", "wait 3");
			Assert.Contains("12", game.Output.Substring(game.Output.LastIndexOf("discrPC")));
			Assert.Equal(12, DATA.resLog);
			Assert.Equal("1:5", PlayerPrefs.GetString("levelCastle"));
			Assert.Equal("0:0", PlayerPrefs.GetString("Extract"));
		}

		[Fact]
		public void MineAndBackBringsTheStoneToTheMap()
		{
			using var game = OnTheMap(new GameRun());
			game.Type("tap DwPanelOptions/butMine", "wait 4");
			Assert.Equal("Mine", Application.loadedLevelName);
			// 7 stones as Match3Logic_M credits a match
			DATAMine.resStone += 7;
			Find<ControlUI_M>().CalculateRes(true);
			game.Type("tap ControlUI_M/exitButton", "wait 1");
			Assert.Equal("MainMap", Application.loadedLevelName);
			Assert.Equal("7:0", PlayerPrefs.GetString("Extract"));
			Assert.Equal(4, PlayerPrefs.GetInt("CurrentSceneID"));
			Assert.Equal(7, DATA.resStone);
		}

		[Fact]
		public void MineExitWithAPoleQuestGoesToThePoleAndItsExitToTheMap()
		{
			using var game = OnTheMap(new GameRun());
			game.Type("tap DwPanelOptions/butMine", "wait 4");
			// the quest helper of a quest in the Pole (level 4), as a quest's follow button starts it
			Find<QuestionsMenu>().questHelper.StartHelping(4, 0, 0, 0, 0, false);
			game.Type("tap ControlUI_M/exitButton", "wait 4");
			Assert.Equal("Pole", Application.loadedLevelName);
			DATAPole.resCorn += 9;
			Find<ControlUI_P>().CalculateRes(true);
			game.Type("tap ControlUI_P/exitButton", "wait 1");
			Assert.Equal("MainMap", Application.loadedLevelName);
			Assert.Equal("9:0", PlayerPrefs.GetString("Extract"));
			Assert.Equal(9, DATA.resGrain);
		}

		[Fact]
		public void TutorialResumedBetweenForestAndMineGoesOnByTheMineOnTheMap()
		{
			using var game = new GameRun();
			PlayerPrefs.SetInt("completeDiscr", 10);
			PlayerPrefs.Save();
			game.Start();
			game.Type("tap ControlMenu/buttonPlay", "wait 9");
			// the map's mine entrance: a scene object that only the scene held, found by its name
			new GameObject("Mine").AddComponent<BoxCollider>().transform.position = new Vector3(-500, -500, 0);
			game.Type("tap Mine", "wait 4");
			Assert.Equal("Mine", Application.loadedLevelName);
			Assert.Equal(10, Find<DiscriptionMine>().stranica);
		}
	}
}
