/*
 * Drives frmMain end to end: each test calls Start, plays through board clicks, keys, menu items
 * or direct handler calls, and asserts on the puzzle and panel texts and on ClsSetting. Settings
 * saved before Start become the form's starting state, and reloading them after play shows what
 * was persisted. Timer ticks and dialog buttons are invoked directly, and dialogs are answered in
 * WhenShown callbacks set up before the menu item that opens them.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrakingHead2;
using solnetec;
using Xunit;

namespace BrakingHead2.Tests
{
	/// <summary>One test a job of JOBS.md, through frmMain as Program.Main starts it.</summary>
	public class JobTests : Game
	{
		/// <summary>
		/// First start: level 1 of 12, no clicks used of a 240 limit, Normal difficulty and the
		/// OnClicks game type.
		/// </summary>
		[Fact]
		public void J1_StartShowsLevelOneWithDefaults()
		{
			Start();
			Assert.Equal(ClsSetting.VInfo, Form.Text);
			Assert.StartsWith("BrakingHead2 v", Form.Text);
			Assert.Equal(ClsSetting.Difficult.Normal, ClsSetting.DiffLevel);
			Assert.Equal(ClsSetting.GType.OnClicks, ClsSetting.GameType);
			Assert.Equal(1, ClsSetting.MaxOpenLevel);
			Assert.Equal("Welcome!", Puzzle.Text1);
			Assert.Equal("1/12", Panel.Text1);
			Assert.Equal("0/240", Panel.Text3);
			Assert.Equal(new Size(240, 276), Puzzle.Picture.Size);
		}

		[Fact]
		public void J2_ClickOnBoardStartsShuffledGame()
		{
			Start();
			ClickBoard();
			Assert.True(Puzzle.NewGameStarted);
			Assert.Equal("End game", Get<MenuItem>(Form, "menuItemNew").Text);
			Assert.Equal(0, Puzzle.Clicks);
			Assert.Equal("0/240", Panel.Text3);
			Assert.NotEqual(new Point(7, 9), Blank);
		}

		[Fact]
		public void J3_TileSwapsWithBlankAndCounts()
		{
			Start();
			ClickBoard();
			var blank = Blank;
			// The cell shares the blank's row and is never the blank itself; one click must swap
			// the two and count 1 of 240.
			var cell = new Point(blank.X == 0 ? 1 : 0, blank.Y);
			var tile = Field[cell.X, cell.Y];
			ClickCell(cell.X, cell.Y);
			Assert.Equal(cell, Blank);
			Assert.Equal(tile, Field[blank.X, blank.Y]);
			Assert.Equal("1/240", Panel.Text3);
			// Clicking the cell that now holds the blank, and then the click passed true, both
			// leave the count at 1.
			ClickCell(cell.X, cell.Y);
			ClickCell(1, 1, true);
			Assert.Equal(1, Puzzle.Clicks);
		}

		[Fact]
		public void J4_WinUnlocksAndSavesNextLevel()
		{
			Start();
			ClickBoard();
			Solve();
			Assert.Equal("You WIN!", Puzzle.Text1);
			Assert.Equal(Puzzle.Clicks + " clicks", Puzzle.Text2);
			Assert.Equal(2, ClsSetting.MaxOpenLevel);
			// Zeroing MaxOpenLevel and reloading shows that the unlock to level 2 was saved to the
			// file.
			ClsSetting.MaxOpenLevel = 0;
			ClsSettings.LoadSettings(new gPuzzle());
			Assert.Equal(2, ClsSetting.MaxOpenLevel);
			ClickBoard();
			Assert.Equal("Level 2 loaded", Puzzle.Text1);
			Assert.Equal("2/12", Panel.Text1);
		}

		[Fact]
		public void J5_OneClickPastTheLimitLoses()
		{
			Start();
			ClickBoard();
			// Alternating between two row-0 cells, shifted off column 0 when the blank is there,
			// counts all 240 clicks; the game survives 240/240 and the 241st click loses.
			var a = new Point(Blank.X == 0 ? 1 : 0, 0);
			var b = new Point(Blank.X == 0 ? 2 : 1, 0);
			for (int i = 0; i < 240; i++)
				ClickCell(i % 2 == 0 ? a.X : b.X, 0);
			Assert.True(Puzzle.NewGameStarted);
			Assert.Equal("240/240", Panel.Text3);
			ClickCell(a.X, 0);
			Assert.Equal("Game over", Puzzle.Text1);
			Assert.Equal("You lose, try again...", Puzzle.Text2);
			ClickBoard();
			Assert.Equal("Level 1 loaded", Puzzle.Text1);
		}

		[Fact]
		public void J6_TimerCountsDownThenLoses()
		{
			// An on-time 8 by 10 board is saved before Start. At level 1 the countdown starts at
			// 480 and drops by one per direct tick; the game lasts through 0 and is lost on the
			// 481st tick, which also stops the timer.
			ClsSetting.GameType = ClsSetting.GType.OnTime;
			ClsSettings.SaveSettings(new gPuzzle { PWidth = 8, PHeight = 10 });
			Start();
			ClickBoard();
			Assert.True(Get<Timer>(Form, "tmrMain").Enabled);
			Assert.Equal("480", Panel.Text2);
			Call(Form, "tmrMain_Tick", null, System.EventArgs.Empty);
			Assert.Equal("479", Panel.Text2);
			for (int i = 2; i <= 480; i++)
				Call(Form, "tmrMain_Tick", null, System.EventArgs.Empty);
			Assert.Equal("0", Panel.Text2);
			Assert.True(Puzzle.NewGameStarted);
			Call(Form, "tmrMain_Tick", null, System.EventArgs.Empty);
			Assert.Equal("Game over", Puzzle.Text1);
			Assert.False(Get<Timer>(Form, "tmrMain").Enabled);
		}

		[Fact]
		public void J7_F2EndsRunningGame()
		{
			Start();
			// F2 toggles like the new-game item: the first press starts a game, the second ends it
			// without a win.
			Key(Form, Keys.F2);
			Assert.True(Puzzle.NewGameStarted);
			Key(Form, Keys.F2);
			Assert.False(Puzzle.NewGameStarted);
			Assert.Equal("Game over", Puzzle.Text1);
			Assert.Equal("Click to start new game...", Puzzle.Text2);
			Assert.Equal("Start new", Get<MenuItem>(Form, "menuItemNew").Text);
		}

		[Fact]
		public void J8_LevelMenuFollowsUnlockedLevels()
		{
			ClsSetting.MaxOpenLevel = 3;
			ClsSettings.SaveSettings(new gPuzzle());
			Start();
			Assert.Equal("3/12", Panel.Text1);
			// Next is disabled at level 3, the highest unlocked, and enabled again at level 2.
			Call(Form, "contextMenuPuzzle_Popup", null, System.EventArgs.Empty);
			Assert.Equal("Levels (12)", Get<MenuItem>(Form, "menuItemLevels").Text);
			Assert.True(Get<MenuItem>(Form, "menuPrevLvl").Enabled);
			Assert.False(Get<MenuItem>(Form, "menuNextLvl").Enabled);
			Menu("menuPrevLvl");
			Assert.Equal("Level 2 loaded", Puzzle.Text1);
			Assert.Equal("2/12", Panel.Text1);
			Call(Form, "contextMenuPuzzle_Popup", null, System.EventArgs.Empty);
			Assert.True(Get<MenuItem>(Form, "menuNextLvl").Enabled);
			// Winning level 1 unlocks only level 2, so the saved maximum stays 3.
			Menu("menuPrevLvl");
			ClickBoard();
			Solve();
			ClsSettings.LoadSettings(new gPuzzle());
			Assert.Equal(3, ClsSetting.MaxOpenLevel);
		}

		[Fact]
		public void J9_OptionsRedrawGridOrAskForNewGame()
		{
			Start();
			WhenShown<frmPuzzleSettings>(f =>
			{
				Get<CheckBox>(f, "chkShowGrid").Checked = false;
				Key(f, Keys.F2);
			});
			Menu("menuItemOptions");
			Assert.False(Puzzle.ShowGrid);
			Assert.Equal("Welcome!", Puzzle.Text1);
			WhenShown<frmPuzzleSettings>(f =>
			{
				// Trackbar value 6 is expected to give PWidth 5; unlike the grid switch, a size
				// change asks for a new game and is saved to the file.
				Get<TrackBar>(f, "trackPuzzleWidth").Value = 6;
				Call(Get<gButton>(f, "gButtonOk"), "OnClick", System.EventArgs.Empty);
			});
			Menu("menuItemOptions");
			Wait(600);
			Assert.Equal(5, Puzzle.PWidth);
			Assert.Equal("Click to start with new options...", Puzzle.Text2);
			Assert.Contains("PWidth=\"5\"", File.ReadAllText(ClsSettings.Path));
		}

		[Fact]
		public void J10_AboutShowsNameAndVersion()
		{
			Start();
			string shown = null;
			WhenShown<frmAbout>(f =>
			{
				shown = f.Controls.OfType<Label>().Single().Text;
				Call(f.Controls.OfType<gButton>().Single(), "OnClick", System.EventArgs.Empty);
			});
			Menu("menuItemAbout");
			Assert.Equal(ClsSetting.VInfo, shown);
			// The OK click must have closed the box, leaving no frmAbout open.
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmAbout);
		}

		[Fact]
		public void J11_ClosingSavesAndNextStartRestores()
		{
			Start();
			Puzzle.PWidth = 5;
			Puzzle.PHeight = 6;
			Puzzle.ShowGrid = false;
			ClsSetting.DiffLevel = ClsSetting.Difficult.Hard;
			ClsSetting.GameType = ClsSetting.GType.OnTime;
			ClsSetting.MaxOpenLevel = 4;
			Form.Close();
			// Resetting the values before restarting proves that the asserted ones came from the
			// file that Close wrote.
			ClsSetting.MaxOpenLevel = 1;
			ClsSetting.DiffLevel = ClsSetting.Difficult.Easy;
			ClsSetting.GameType = ClsSetting.GType.OnClicks;
			Start();
			Assert.Equal(new Size(5, 6), new Size(Puzzle.PWidth, Puzzle.PHeight));
			Assert.False(Puzzle.ShowGrid);
			Assert.Equal(ClsSetting.Difficult.Hard, ClsSetting.DiffLevel);
			Assert.Equal(ClsSetting.GType.OnTime, ClsSetting.GameType);
			Assert.Equal("4/12", Panel.Text1);
		}

		[Fact]
		public void J12_ResizeRedrawsBoardToFit()
		{
			Start();
			ClickBoard();
			var r = Get<Rectangle>(Puzzle, "WorkRect");
			int size = Get<int>(Puzzle, "PSliceSize");
			// A point on the first vertical grid line, halfway down row 3, or row 5 when the blank
			// is in row 3; after the client size is doubled, the redrawn board no longer has a
			// grid line there.
			var gridLine = new Point(r.X + size, r.Y + size * (Blank.Y == 3 ? 5 : 3) + size / 2);
			Assert.Equal(Puzzle.GridColor.ToArgb(), ScreenPixel(Puzzle, gridLine));
			Form.ClientSize = new Size(480, 588);
			Assert.NotEqual(Puzzle.GridColor.ToArgb(), ScreenPixel(Puzzle, gridLine));
		}
	}
}
