// The tutorial from a first run to its end, through the Forest and the Mine, played by taps on their cells.
using UnityEngine;
using Xunit;
using static GameTests.GameRun;

namespace GameTests
{
	public class TravelTests
	{
		/// <summary>
		/// Tap on the SystemBuild/lesopilka collider; the map part of the tutorial repeats it
		/// between steps.
		/// </summary>
		const string Saw = "tap SystemBuild/lesopilka/ObjCollider";

		[Fact]
		public void TutorialFromFirstRunToItsEndIsSavedAndNotShownAgain()
		{
			using var game = new GameRun();
			// Two taps on butNextB step the map tutorial on until butForest is tapped, which opens
			// the Forest scene.
			game.Type("tap ControlMenu/buttonPlay", "wait 8", "tap Discription/butNextB", "wait 1", "tap Discription/butNextB", "wait 1",
				"tap DwPanelOptions/butForest", "wait 4");
			Assert.Equal("Forest", Application.loadedLevelName);
			for (int i = 0; i < 4; i++) game.Type("tap DiscriptionForest/butNext", "wait 1");
			// Page 7 waits for 50 logs: trees are cut, and the rest cleared to bring new ones.
			for (int k = 0; k < 300 && DiscriptionForest.quest; k++)
				if (game.TapCell("Cell_Tree") == null) game.TapCell("Cell_Grass", "Cell_Berry", "Cell_Trash");
			game.Type("tap ControlUI_F/exitButton", "wait 4");
			Assert.Equal("Mine", Application.loadedLevelName);
			for (int i = 0; i < 4; i++) game.Type("tap DiscriptionMine/butNext", "wait 1");
			// Page 14 waits for 35 stones.
			for (int k = 0; k < 300 && DiscriptionMine.quest; k++)
				if (game.TapCell("Cell_Stone") == null) game.TapCell("Cell_Sand", "Cell_Root", "Cell_Clay");
			game.Type("tap ControlUI_M/exitButton", "wait 8",
				"tap Discription/butNextS", "wait 1", Saw, "tap BuildCore/butBuildB", Saw, "tap BuildCore/butSpeedP", Saw,
				"tap DwPanelOptions/butQuest", "tap QuestionsMenu/questPlane1/butGetPrise", "wait 2",
				"tap Discription/butNextS", Saw, "tap BuildMiniMenu/plane2itemRes", "tap ProductionCore/butProdS", Saw);
			for (int i = 0; i < 5; i++) game.Type("tap ProductionCore/timeClick");
			game.Type("tap ProductionCore/butSpeedP", Saw, "tap Discription/butNextS", "wait 1");
			Assert.Equal(36, Scene<Discription>().stranica);
			Assert.Equal(40, PlayerPrefs.GetInt("completeDiscr"));
			Assert.Equal(1, DATA.build_lesopilka);
			// Each tutorial milestone must have reached the game output.
			foreach (var e in new[] { "StartTutorial", "ForestGame_END", "MineGame_END", "BuildSawmill_END", "EndTutorial", "SawmillProduction_END" })
				Assert.Contains(e, game.Output);
			Assert.Empty(Engine.Errors);

			// The second run uses the same GameRun, so it checks that the saved progress keeps the
			// tutorial from showing again.
			game.Start();
			game.Type("tap ControlMenu/buttonPlay", "wait 9");
			Assert.False(Discription.showingDiscr);
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
		}

		[Fact]
		public void TutorialResumedBetweenForestAndMineGoesOnByTheMineOnTheMap()
		{
			// Left after the Forest's pages: its exit saved page 10.
			using var game = new GameRun(("completeDiscr", 10));
			// Tapping Mine on the map goes straight to the Mine, and its page counter must start
			// at the saved 10.
			game.Type("tap ControlMenu/buttonPlay", "wait 9", "tap Mine", "wait 4");
			Assert.Equal("Mine", Application.loadedLevelName);
			Assert.Equal(10, Scene<DiscriptionMine>().stranica);
		}
	}
}
