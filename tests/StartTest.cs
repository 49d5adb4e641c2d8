/*
 * Starts a fresh game, checks that the menu scene and menu panel come first, then taps Play and
 * expects MainMap, castle level 1 and no errors.
 */
using UnityEngine;
using Xunit;

namespace GameTests
{
	public class StartTest
	{
		[Fact]
		public void FirstStartUnlocksTheMenuAndPlayOpensTheMap()
		{
			using var game = new GameRun();
			Assert.Contains("[scene] Menu", game.Output);
			Assert.Equal(ControlMenu.Window.MenuMode, ControlMenu.PanelNow);
			game.Type("tap ControlMenu/buttonPlay", "wait 3");
			Assert.Equal("MainMap", Application.loadedLevelName);
			Assert.Equal(1, (int)DATA.levelCastle);
			Assert.Empty(Engine.Errors);
		}
	}
}
