// Drives the game through the player's own code, in-process, as a person would type it.
using System;
using System.IO;
using System.Linq;
using GamePlayer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTests
{
	/// <summary>A fresh start of the game with its own save file; Type() runs the typed commands.</summary>
	public sealed class GameRun : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		readonly StringWriter output = new StringWriter();

		/// <summary>Starts the game on a save that holds the given keys (int or string), written as the game writes them.</summary>
		public GameRun(params (string key, object value)[] save)
		{
			Directory.CreateDirectory(dir);
			PlayerPrefs.FilePath = Path.Combine(dir, "prefs.json");
			PlayerPrefs.Reload();
			Write(save);
			Environment.SetEnvironmentVariable("GAME_SAVES_DIR", Path.Combine(dir, "saves"));
			UnityEngine.Random.InitState(1);
			Start();
		}

		/// <summary>A save past the tutorial (completeDiscr 150, as Discription writes at its end) with the given keys;
		/// Play, and the map once its opening clouds have parted.</summary>
		public static GameRun OnMap(params (string key, object value)[] save)
		{
			var game = new GameRun(save.Prepend(("completeDiscr", 150)).ToArray());
			game.Type("tap ControlMenu/buttonPlay", "wait 10");
			Assert.Equal(Control.Window.GameMode, Control.PanelNow);
			return game;
		}

		/// <summary>Writes keys into the save file, as a device would hold them between two starts.</summary>
		public static void Write(params (string key, object value)[] save)
		{
			foreach (var (key, value) in save)
				if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, (string)value);
			PlayerPrefs.Save();
		}

		/// <summary>The loaded scene's one instance of a script.</summary>
		public static T Scene<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

		/// <summary>Starts the game again on the same save, as after a quit.</summary>
		public void Start()
		{
			// A new process starts with the statics cleared (the buildings' flags, the ad-free state); the tests share one.
			DATA.adsAccess = 0;
			Build_lesopilka.Reset();
			Build_ribak.Reset();
			Build_kuznica.Reset();
			Player.Boot(output);
		}

		public string Output => output.ToString();

		public GameRun Type(params string[] lines)
		{
			foreach (var line in lines) Player.Execute(line);
			return this;
		}

		/// <summary>Taps, by the path that `show` of a column lists, the first cell of the location's board with one of the
		/// tags that the path names alone, that has grown to full size and that nothing covers, after a tenth of a second for
		/// the board to settle; waits half a second where there is none. The cell tapped, or null.</summary>
		public Transform TapCell(params string[] tags)
		{
			Type("wait 0.1");
			string board = "GlobalCellSystem_" + Application.loadedLevelName[0];
			var cell = Enumerable.Range(0, 6).SelectMany(i => Engine.Find(board + "/column" + i).transform.Cast<Transform>())
				.FirstOrDefault(c => tags.Contains(c.gameObject.tag) && c.localScale.x >= 1f && Engine.Find(c.Path) == c.gameObject
					&& Physics.Raycast(Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(c.position)), out var hit) && hit.collider.transform == c);
			Type(cell == null ? "wait 0.5" : "tap " + cell.Path);
			return cell;
		}

		public void Dispose()
		{
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}
}
