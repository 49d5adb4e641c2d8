// Drives the game through the player's own code, in-process, as a person would type it.
using System;
using System.IO;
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

		public GameRun()
		{
			Directory.CreateDirectory(dir);
			PlayerPrefs.FilePath = Path.Combine(dir, "prefs.json");
			Environment.SetEnvironmentVariable("GAME_SAVES_DIR", Path.Combine(dir, "saves"));
			UnityEngine.Random.InitState(1);
			Start();
		}

		/// <summary>Starts the game again on the same save, as after a quit.</summary>
		public void Start() => Player.Boot(output);

		public string Output => output.ToString();

		public GameRun Type(params string[] lines)
		{
			foreach (var line in lines) Player.Execute(line);
			return this;
		}

		public void Dispose()
		{
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}
}
