// Stand-in for the Android cloud-save plug-in (Google Play sign-in and saved games, found by the scripts through
// `using SA.Android.Utilities;`) and for the Google Play Games plug-in's namespace (`using GooglePlayGames;`),
// as src/SavedGamesGPG.cs calls them.
// Connect succeeds and, on a later frame, fires the connection result and the player-connected event.
// Saved games ("snapshots") are files in a local folder: the GAME_SAVES_DIR environment variable, by default
// "saves" under the current directory. A snapshot titled T is the file "T.snapshot" (its bytes) with
// "T.meta.json" beside it (description, played time); a .snapshot file put there by hand lists too.
// Listing, loading by title and creating answer through the plug-in's events on a later frame.
// This device keeps its copy of each snapshot it last loaded or wrote. If the file has changed since (another
// device wrote it), opening it again, to load or to write, is a conflict as on Google Play: ActionConflict fires
// with the folder's snapshot and this device's one; the one the game resolves to is written, then the load or the
// save answers with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace SA.Android.Utilities
{
	public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

	public enum GP_ConnectionResultCode { SUCCESS }

	public enum AndroidDialogResult { YES }

	public class GooglePlayConnectionResult
	{
		public GP_ConnectionResultCode code { get; }

		internal GooglePlayConnectionResult(GP_ConnectionResultCode code) => this.code = code;
	}

	public class GooglePlayConnection
	{
		public static GooglePlayConnection Instance { get; } = new GooglePlayConnection();

		public static GPConnectionState State { get; private set; } = GPConnectionState.STATE_DISCONNECTED;

		public static event Action ActionPlayerConnected;
#pragma warning disable CS0414 // fired when the player signs out, which nothing here does
		public static event Action ActionPlayerDisconnected;
#pragma warning restore CS0414
		public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

		/// <summary>Does nothing once connected; a second call while connecting connects once.</summary>
		public void Connect()
		{
			if (State == GPConnectionState.STATE_CONNECTED)
				return;
			State = GPConnectionState.STATE_CONNECTING;
			Engine.Later(() =>
			{
				if (State == GPConnectionState.STATE_CONNECTED)
					return;
				State = GPConnectionState.STATE_CONNECTED;
				Debug.Log("Google Play: player connected");
				ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult(GP_ConnectionResultCode.SUCCESS));
				ActionPlayerConnected?.Invoke();
			});
		}
	}

	public class GooglePlayResult
	{
		public bool IsSucceeded { get; }
		public string Message { get; }

		internal GooglePlayResult(bool succeeded, string message)
		{
			IsSucceeded = succeeded;
			Message = message;
		}
	}

	public class GP_SnapshotMeta
	{
		public string Title { get; internal set; }
		public string Description { get; internal set; }
		public string CoverImageUrl { get; internal set; } = "";
		/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
		public long LastModifiedTimestamp { get; internal set; }
		/// <summary>Milliseconds.</summary>
		public long TotalPlayedTime { get; internal set; }
	}

	public class GP_Snapshot
	{
		public GP_SnapshotMeta meta { get; internal set; }
		public byte[] bytes { get; internal set; }
		public string stringData => bytes == null ? null : Encoding.UTF8.GetString(bytes);
	}

	public class GP_SpanshotLoadResult : GooglePlayResult
	{
		public GP_Snapshot Snapshot { get; }

		internal GP_SpanshotLoadResult(bool succeeded, string message, GP_Snapshot snapshot) : base(succeeded, message)
		{
			Snapshot = snapshot;
		}
	}

	public class GP_SnapshotConflict
	{
		public GP_Snapshot Snapshot { get; }
		public GP_Snapshot ConflictingSnapshot { get; }

		readonly Action<GP_Snapshot> then;

		internal GP_SnapshotConflict(GP_Snapshot snapshot, GP_Snapshot conflictingSnapshot, Action<GP_Snapshot> then)
		{
			Snapshot = snapshot;
			ConflictingSnapshot = conflictingSnapshot;
			this.then = then;
		}

		/// <summary>Keeps the chosen snapshot as the saved one; the load or save that met the conflict then answers with it.</summary>
		public void Resolve(GP_Snapshot snapshot)
		{
			GooglePlaySavedGamesManager.Write(snapshot);
			Debug.Log("Google Play: conflict on '" + snapshot.meta.Title + "' resolved to the snapshot of "
				+ DateTimeOffset.FromUnixTimeMilliseconds(snapshot.meta.LastModifiedTimestamp).ToString("u"));
			Engine.Later(() => then(snapshot));
		}
	}

	public class GooglePlaySavedGamesManager
	{
		const string DataExtension = ".snapshot";
		const string MetaExtension = ".meta.json";

		public static GooglePlaySavedGamesManager Instance { get; } = new GooglePlaySavedGamesManager();

		public static event Action<GooglePlayResult> ActionAvailableGameSavesLoaded;
		public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;
		public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult;
#pragma warning disable CS0414 // fired by the plug-in's own save picker, which doesn't exist here
		public static event Action ActionNewGameSaveRequest;
#pragma warning restore CS0414
		public static event Action<GP_SnapshotConflict> ActionConflict;

		/// <summary>This device's copy of each snapshot file, as it last loaded or wrote it.</summary>
		static readonly Dictionary<string, GP_Snapshot> known = new Dictionary<string, GP_Snapshot>();

		public List<GP_SnapshotMeta> AvailableGameSaves { get; private set; } = new List<GP_SnapshotMeta>();

		static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_SAVES_DIR");
				return string.IsNullOrEmpty(dir) ? Path.Combine(Directory.GetCurrentDirectory(), "saves") : dir;
			}
		}

		static bool Connected => GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;

		/// <summary>There is no picker window: the saves it would list are printed.</summary>
		public void ShowSavedGamesUI(string title, int maxNumberOfSavedGamesToShow, bool allowAddButton, bool allowDelete)
		{
			Debug.Log("Google Play saved games: " + title);
			foreach (GP_SnapshotMeta meta in ReadMetas().Take(maxNumberOfSavedGamesToShow))
				Debug.Log("  " + meta.Title + " - " + meta.Description);
		}

		public void LoadAvailableSavedGames()
		{
			Engine.Later(() =>
			{
				if (!Connected)
				{
					ActionAvailableGameSavesLoaded?.Invoke(new GooglePlayResult(false, "Not connected"));
					return;
				}
				AvailableGameSaves = ReadMetas();
				ActionAvailableGameSavesLoaded?.Invoke(new GooglePlayResult(true, "Loaded " + AvailableGameSaves.Count + " saves"));
			});
		}

		public void LoadSpanshotByName(string name)
		{
			Engine.Later(() =>
			{
				GP_SpanshotLoadResult result;
				if (!Connected)
					result = new GP_SpanshotLoadResult(false, "Not connected", null);
				else if (!File.Exists(DataPath(name)))
					result = new GP_SpanshotLoadResult(false, "No snapshot named " + name, null);
				else
				{
					GP_Snapshot folder = Read(name);
					if (Conflict(name, folder, null, s => ActionGameSaveLoaded?.Invoke(new GP_SpanshotLoadResult(true, "Loaded", s))))
						return;
					known[DataPath(name)] = folder;
					result = new GP_SpanshotLoadResult(true, "Loaded", folder);
				}
				ActionGameSaveLoaded?.Invoke(result);
			});
		}

		/// <summary>The cover image is not kept; the snapshot is written at once and the result fires on a later frame.</summary>
		public void CreateNewSnapshot(string name, string description, Texture2D coverImage, string spanshotData, long totalPlayedTime)
		{
			GP_SpanshotLoadResult result;
			if (!Connected)
			{
				result = new GP_SpanshotLoadResult(false, "Not connected", null);
			}
			else
			{
				var snapshot = new GP_Snapshot
				{
					meta = new GP_SnapshotMeta { Title = name, Description = description, TotalPlayedTime = totalPlayedTime,
						LastModifiedTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() },
					bytes = Encoding.UTF8.GetBytes(spanshotData ?? ""),
				};
				if (File.Exists(DataPath(name)) && Conflict(name, Read(name), snapshot, s => ActionGameSaveResult?.Invoke(new GP_SpanshotLoadResult(true, "Saved", s))))
					return;
				Write(snapshot);
				snapshot.meta = ReadMeta(name);
				result = new GP_SpanshotLoadResult(true, "Saved", snapshot);
				Debug.Log("Google Play: saved game '" + name + "' written to " + DataPath(name));
			}
			Engine.Later(() => ActionGameSaveResult?.Invoke(result));
		}

		/// <summary>
		/// Whether the folder's snapshot (just read) was written by another device since this device last had it; if so,
		/// ActionConflict fires on a later frame with it and this device's one (its new one, or its last copy).
		/// </summary>
		static bool Conflict(string name, GP_Snapshot folder, GP_Snapshot mine, Action<GP_Snapshot> then)
		{
			if (!known.TryGetValue(DataPath(name), out GP_Snapshot last) || last.meta.LastModifiedTimestamp == folder.meta.LastModifiedTimestamp)
				return false;
			Debug.Log("Google Play: saved game '" + name + "' was changed by another device: conflict");
			var conflict = new GP_SnapshotConflict(folder, mine ?? last, then);
			Engine.Later(() => ActionConflict?.Invoke(conflict));
			return true;
		}

		static GP_Snapshot Read(string name) => new GP_Snapshot { meta = ReadMeta(name), bytes = File.ReadAllBytes(DataPath(name)) };

		/// <summary>Writes the snapshot with its time as the file's time (now, if it has none).</summary>
		internal static void Write(GP_Snapshot snapshot)
		{
			string name = snapshot.meta.Title;
			Directory.CreateDirectory(Folder);
			File.WriteAllBytes(DataPath(name), snapshot.bytes ?? new byte[0]);
			if (snapshot.meta.LastModifiedTimestamp > 0)
				File.SetLastWriteTimeUtc(DataPath(name), DateTimeOffset.FromUnixTimeMilliseconds(snapshot.meta.LastModifiedTimestamp).UtcDateTime);
			var meta = new Dictionary<string, object>
			{
				{ "Description", snapshot.meta.Description ?? "" },
				{ "TotalPlayedTime", snapshot.meta.TotalPlayedTime },
			};
			File.WriteAllText(MetaPath(name), JsonSerializer.Serialize(meta));
			known[DataPath(name)] = Read(name);
		}

		static string DataPath(string name) => Path.Combine(Folder, name + DataExtension);

		static string MetaPath(string name) => Path.Combine(Folder, name + MetaExtension);

		/// <summary>The saves in the folder, newest first.</summary>
		static List<GP_SnapshotMeta> ReadMetas()
		{
			if (!Directory.Exists(Folder))
				return new List<GP_SnapshotMeta>();
			return Directory.GetFiles(Folder, "*" + DataExtension)
				.Select(path => ReadMeta(Path.GetFileName(path).Substring(0, Path.GetFileName(path).Length - DataExtension.Length)))
				.OrderByDescending(meta => meta.LastModifiedTimestamp)
				.ToList();
		}

		static GP_SnapshotMeta ReadMeta(string name)
		{
			var meta = new GP_SnapshotMeta
			{
				Title = name,
				Description = "",
				LastModifiedTimestamp = new DateTimeOffset(File.GetLastWriteTimeUtc(DataPath(name))).ToUnixTimeMilliseconds(),
			};
			if (File.Exists(MetaPath(name)))
			{
				using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(MetaPath(name))))
				{
					if (doc.RootElement.TryGetProperty("Description", out JsonElement description))
						meta.Description = description.GetString();
					if (doc.RootElement.TryGetProperty("TotalPlayedTime", out JsonElement played))
						meta.TotalPlayedTime = played.GetInt64();
				}
			}
			return meta;
		}
	}

	/// <summary>The plug-in's on-screen status line; here it is printed.</summary>
	public static class SA_StatusBar
	{
		static string current = "";

		public static string text
		{
			get => current;
			set
			{
				current = value;
				Debug.Log("Status: " + value);
			}
		}
	}
}

namespace GooglePlayGames
{
	// src/DATA.cs only `using`s this namespace and calls nothing in it. A namespace exists for another
	// assembly only when it holds a type, so it holds this one empty type.
	internal static class NamespaceHolder { }
}
