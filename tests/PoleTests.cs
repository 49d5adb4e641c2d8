// The Pole (scene 4). The game goes there from the Forest's or the Mine's exit when questLevel is 4; these tests
// boot (the first-run save), then use the player's own scene loading, Engine.LoadScene("Pole"), as that exit would.
using System.Linq;
using UnityEngine;
using Xunit;

namespace GameTests
{
	public class PoleTests
	{
		static T One<T>() where T : Object => Object.FindObjectOfType<T>();
		static CellSystem_P[] Columns => One<CalculatePauseGame_P>().cellSystem;

		/// <summary>Boots, writes the save keys given, loads the Pole and waits out its start moves.</summary>
		static GameRun Pole(params (string key, object value)[] save)
		{
			var game = new GameRun();
			foreach (var (key, value) in save)
				if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, (string)value);
			Engine.LoadScene("Pole");
			Board();
			game.Type("wait 5");
			return game;
		}

		/// <summary>What only the scene file held: six columns (IDline 0-5) under GlobalCellSystem_P, shared by
		/// Match3Logic_P.cellLine and CalculatePauseGame_P.cellSystem, and a cell prefab per GlobalCellSystem_P field
		/// with the tag that the tap compares, kept out of the scene (inactive) as prefabs are.</summary>
		static void Board()
		{
			var global = One<GlobalCellSystem_P>();
			var prefabs = new GameObject("prefabs");
			prefabs.SetActive(false);
			foreach (var f in typeof(GlobalCellSystem_P).GetFields().Where(f => f.FieldType == typeof(CellCreature_P)))
			{
				var go = new GameObject(f.Name, typeof(BoxCollider));
				go.transform.SetParent(prefabs.transform);
				go.tag = f.Name.Split('_')[1] switch { "dirt" => "Cell_Sand", "corn" => "Cell_Corn", "trash" => "Cell_Trash", "clay" => "Cell_Clay", "key" => "Cell_Key", _ => "Cell_Sunduk" };
				f.SetValue(global, go.AddComponent<CellCreature_P>());
			}
			foreach (var blank in Columns) Object.DestroyImmediate(blank.gameObject); // the blanks standing for them
			var columns = new CellSystem_P[6];
			for (int i = 0; i < 6; i++)
			{
				columns[i] = new GameObject("column" + i).AddComponent<CellSystem_P>();
				columns[i].transform.SetParent(global.transform);
				columns[i].transform.localPosition = new Vector3(20 + 1.4f * i, 20, 0);
				(columns[i].IDline, columns[i].globalCell) = ((byte)i, global);
			}
			One<Match3Logic_P>().cellLine = columns;
			One<CalculatePauseGame_P>().cellSystem = columns;
		}

		static int Wealth => typeof(DATAPole).GetFields().Where(f => f.Name.StartsWith("res") && !f.Name.StartsWith("resCount")).Sum(f => (int)f.GetValue(null));
		static string BoardIDs => string.Concat(Columns.Select(c => c.SaveIDCell()));

		/// <summary>Taps a settled cell of those kinds that no effect covers (effects moved to a tap are placeholders with colliders).</summary>
		static CellCreature_P Tap(GameRun game, params int[] ids)
		{
			// The board takes no tap while it recounts: wait for the quiet after a scan that found no run.
			for (int i = 0; i < 300 && (CalculatePauseGame_P.calculateTime || Match3Logic_P.calculateMatch3 || Match3Logic_P.startTime < 1f); i++) game.Type("wait 0.1");
			var cell = Columns.SelectMany(c => c.cellSaveMassive).First(c => c != null && ids.Contains(c.IDcell) && !c.newBorn
				&& Physics.Raycast(Camera.main.ScreenPointToRay(c.transform.position), out var hit) && hit.collider.gameObject == c.gameObject);
			Vector3 p = cell.transform.position;
			game.Type($"drag {p.x} {p.y} {p.x} {p.y}", "wait 0.5");
			return cell;
		}

		[Fact]
		public void TapOnCornHarvestsItWearsTheScytheAndShowsIt()
		{
			using var game = Pole();
			int corn = DATAPole.resCorn;
			Assert.True(Tap(game, 1) == null);
			Assert.Equal(624, DATAPole.itemKosaStrenght);
			Assert.True(DATAPole.resCorn >= corn + 1);
			game.Type("show ControlUI_P/resCornNum", "show ControlUI_P/perKosaNum");
			Assert.Contains($"resCornNum: active=True text=\"{DATAPole.resCorn}\"", game.Output);
			Assert.Contains("perKosaNum: active=True text=\"99%\"", game.Output);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void WornOutScytheIsRefused()
		{
			using var game = Pole(("stabilityScythe", 0));
			Assert.True(Tap(game, 1) != null);
			Assert.Equal(0, DATAPole.itemKosaStrenght);
			Assert.True(Tap(game, 0) == null);
			Assert.Equal(1099, DATAPole.itemLopataStrenght);
		}

		[Fact]
		public void ChestOpensWithAKeyThenWithoutOneForARewardedVideo()
		{
			// The treasure hunter built (buildAccess slot 6), its thresholds (SundukKeyP) put chests and keys among the first cells.
			using var game = Pole(("buildAccess", "0:0:0:0:0:0:1" + string.Concat(Enumerable.Repeat(":0", 19))), ("SundukKeyP", "30:20:10:0:35:25:15:0"));
			// The chest window held an icon and a number for each of the 17 prize resources (a blank array has 10).
			var window = One<SundukControl_P>();
			window.iconRes = Enumerable.Range(0, 17).Select(i => new GameObject("iconRes" + i)).ToArray();
			window.textRes = window.iconRes.Select(o => o.AddComponent<TextMesh>()).ToArray();
			Tap(game, 5);
			Assert.Equal(1, DATAPole.totalKey);
			var chest = Tap(game, 4);
			Assert.Equal(ControlUI_P.Window.SundukMode, ControlUI_P.WindowsNow);
			int wealth = Wealth;
			game.Type("tap SundukControl_P/butOpenSundukM", "tap SundukControl_P/butGetTreasureP", "wait 0.5");
			Assert.Equal(0, DATAPole.totalKey);
			Assert.True(chest == null);
			Assert.True(Wealth > wealth);
			Assert.Equal(ControlUI_P.Window.GameMode, ControlUI_P.WindowsNow);

			// No key left: the chest asks for coins or a video; the video (ad ID 6) pays the prize.
			Tap(game, 4);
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
			Tap(game, 1);
			string board = BoardIDs;
			int corn = DATAPole.resCorn, harvest = corn + DATAPole.resClay;
			game.Type("tap ControlUI_P/exitButton", "wait 1");
			Assert.Equal("MainMap", Application.loadedLevelName);
			Assert.Equal(board, PlayerPrefs.GetString("SceneMassiveCellPole"));
			Assert.Equal(harvest + ":0", PlayerPrefs.GetString("Extract"));
			Assert.Equal(corn, int.Parse(PlayerPrefs.GetString("resourseAAccess").Split(':')[6]));
			Assert.DoesNotContain(Engine.Errors, e => e.StackTrace.Contains("_P."));

			Engine.LoadScene("Pole");
			Board();
			game.Type("wait 0.1");
			Assert.Equal(board, BoardIDs);
			Assert.Equal(corn, DATAPole.resCorn);
		}

		[Fact]
		public void ForgeRepairsTheScytheAndSpeedUpWithoutCoinsIsRefused()
		{
			using var game = Pole(("stabilityScythe", 600));
			game.Type("tap PoleKuznica_P/regionScytheShovel");
			Assert.Equal(ControlUI_P.Window.KuznicaMode, ControlUI_P.WindowsNow);
			game.Type("tap PoleKuznica_P/itemScythe/butRepear", "tap PoleKuznica_P/butRepear");
			var kosa = One<ItemCoreKosa_P>();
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
			var kosa = One<ItemCoreKosa_P>();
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
			var bonus = One<BonusControl_P>();
			Assert.False(BonusControl_P.BonusGame);
			game.Type("wait 2");
			Assert.True(BonusControl_P.BonusGame);
			var cell = bonus.bonusLogicCell;
			Assert.Equal(BonusControl_P.Flag.Cell, bonus.CurrentBonus); // as the seeded Random draws it
			int left = cell.resCellNumOst;
			Tap(game, 0, 1, 3);
			Assert.True(cell.resCellNumOst < left);
			for (int i = 0; i < 80 && BonusControl_P.BonusGame; i++) Tap(game, 0, 1, 3);
			Assert.Equal(0, cell.resTotal);
			Assert.Equal(10, PlayerPrefs.GetInt("HardLevelPoleCell"));
			game.Type("wait 5");
			Assert.Equal(PriseCreated_P.Flag.Flour, PriseCreated_P.NeedRes);
			Assert.Equal(One<PriseCreated_P>().cost, DATAPole.resFlour);
			Assert.Empty(Engine.Errors);
		}

		[Fact]
		public void StartMovesEndInGameModeAndTheBonusHelpOpensAndCloses()
		{
			using var game = Pole();
			Assert.Equal(2f, One<CameraStartMove_P>().timer);
			Assert.Equal(0f, One<CameraStartMove_P>().vualeWindow.color.a);
			Assert.Equal(ControlUI_P.Window.GameMode, ControlUI_P.WindowsNow);
			game.Type("wait 2", "tap BonusControl_P/pictureForHelp");
			Assert.Equal(ControlUI_P.Window.BonusMode, ControlUI_P.WindowsNow);
			Assert.True(DATAPole.GLOBAL_PAUSE);
			game.Type("show HelperDiscriptions_P/discr", "tap HelperDiscriptions_P/butNext");
			Assert.Contains("discr: active=True text=\"" + One<FontPole>().forBonusTXT[4] + One<BonusControl_P>().bonusLogicCell.resTotal, game.Output);
			Assert.Equal(ControlUI_P.Window.GameMode, ControlUI_P.WindowsNow);
			Assert.False(DATAPole.GLOBAL_PAUSE);
			Assert.Empty(Engine.Errors);
		}
	}
}
