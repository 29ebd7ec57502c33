/*
 * Checks single rules the game rests on, mostly on controls built directly: gPuzzle moves,
 * shuffling, sizing and text, painting of gPanel, gGroupBox and gButton, settings loading, the
 * options dialog, and the limits frmMain derives. Drawing rules are checked by pixel colour on
 * shots of shown forms, and inner state such as gField and WorkRect is read through Get.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrakingHead2;
using solnetec;
using Xunit;

namespace BrakingHead2.Tests
{
	/// <summary>The rules the jobs rest on, part by part.</summary>
	public class RuleTests : Game
	{
		[Fact]
		public void Puzzle_CompletesOnlyWhenEveryTileIsHome()
		{
			// StartNewGame alone leaves every tile home, so one move away and one move back
			// complete the game: the click event reports 1, and completion reports 2 and ends the
			// game.
			using (var p = new gPuzzle { PWidth = 3, PHeight = 3, Picture = new Bitmap(30, 30) })
			{
				int clicked = 0, completed = 0;
				p.PuzzleClickEvent += (s, n) => clicked = n;
				p.PuzzleCompleteEvent += (s, n) => completed = n;
				p.StartNewGame();
				p.PuzzleClick(new Point(1, 2), new Point(2, 2), true);
				Assert.Equal(1, clicked);
				Assert.Equal(0, completed);
				Assert.True(p.NewGameStarted);
				p.PuzzleClick(new Point(2, 2), new Point(1, 2), true);
				Assert.Equal(2, completed);
				Assert.False(p.NewGameStarted);
			}
		}

		[Fact]
		public void Puzzle_ShuffleKeepsEveryTileAndTheBlankTile()
		{
			using (var p = new gPuzzle { PWidth = 5, PHeight = 4, Picture = new Bitmap(50, 40) })
			{
				p.StartNewGame();
				p.MixPuzzle(50);
				var field = Get<Point[,]>(p, "gField");
				// Coding each home position as Y * 5 + X must give 0 to 19 once each, and the
				// blank's cell must still hold the bottom-right tile (4, 3).
				var tiles = field.Cast<Point>().Select(t => t.Y * 5 + t.X).OrderBy(i => i);
				Assert.Equal(Enumerable.Range(0, 20), tiles);
				var blank = Get<Point>(p, "blankSlice");
				Assert.Equal(new Point(4, 3), field[blank.X, blank.Y]);
			}
		}

		[Fact]
		public void Puzzle_OptionalSizeGivesTenCellsToTheLongerSide()
		{
			// For 300 by 200, the wider side gets 10 columns of 30 px, and 200 / 30 = 6.67 gives 6
			// rows. For 191 by 200, the taller side gets 10 rows of 20 px, and 191 / 20 = 9.55
			// gives 9 columns.
			using (var p = new gPuzzle { Size = new Size(300, 200) })
			{
				p.SetOptionalPuzzleSize();
				Assert.Equal(new Size(10, 6), new Size(p.PWidth, p.PHeight));
				p.Size = new Size(191, 200);
				p.SetOptionalPuzzleSize();
				Assert.Equal(new Size(9, 10), new Size(p.PWidth, p.PHeight));
			}
		}

		[Fact]
		public void Puzzle_SecondLineWithoutBandGoesBelowTheFirst()
		{
			using (var f = new Form { ClientSize = new Size(200, 200) })
			{
				var p = new gPuzzle { Dock = DockStyle.Fill, BackColor = Color.White, ForeColor = Color.Blue, ForeColor2 = Color.Red,
					TextAlign = StringAlignment.Center, TextLineAlign = StringAlignment.Center };
				f.Controls.Add(p);
				f.Show();
				Wait(100);
				p.DrawText("A", "B", gPuzzle.GameState.Default);
				using (var shot = Shot(p))
				{
					var rows = Enumerable.Range(0, shot.Height);
					Func<int, Func<Color, bool>, bool> has = (y, c) => Enumerable.Range(0, shot.Width).Any(x => c(shot.GetPixel(x, y)));
					// The lowest row with blue (A, ForeColor) must lie above the highest row with
					// red (B, ForeColor2), so the two lines do not overlap.
					int firstBottom = rows.Last(y => has(y, c => c.B > 200 && c.R < 80));
					int secondTop = rows.First(y => has(y, c => c.R > 200 && c.B < 80));
					Assert.True(secondTop > firstBottom);
				}
			}
		}

		[Fact]
		public void Controls_PaintLeavesTheGraphicsToItsOwner()
		{
			foreach (var c in new Control[] { new gPanel(), new gGroupBox() })
				using (c)
				using (var bitmap = new Bitmap(50, 20))
				using (var g = Graphics.FromImage(bitmap))
				{
					Call(c, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 50, 20)));
					// Clearing afterwards fails if OnPaint disposed the Graphics it was handed.
					g.Clear(Color.White);
				}
		}

		[Fact]
		public void Button_CentredTextBesideAPictureStaysInside()
		{
			using (var f = new Form())
			{
				var b = new gButton { ButtonText = "Menu", Picture = new Bitmap(16, 16) };
				f.Controls.Add(b);
				f.Show();
				Call(b, "gButtonDraw");
				using (var shot = Shot(b))
				{
					// The rightmost pixel with red above 200 on the middle row must lie left of
					// the last 8 columns.
					int right = Enumerable.Range(0, b.Width).Last(x => shot.GetPixel(x, b.Height / 2).R > 200);
					Assert.True(right < b.Width - 8);
				}
			}
		}

		[Fact]
		public void Main_LimitsAreAtLeastSeven()
		{
			ClsSetting.MaxOpenLevel = 12;
			ClsSettings.SaveSettings(new gPuzzle { PWidth = 2, PHeight = 2 });
			Start();
			// At level 12 on a 2 by 2 board, both limits come out as 7.
			Assert.Equal(7, Get<int>(Form, "GameMaxClicks"));
			Assert.Equal(7, Get<int>(Form, "GameMaxTime"));
			Assert.Equal("0/7", Panel.Text3);
		}

		[Fact]
		public void Main_WinningTheLastLevelCongratulates()
		{
			ClsSetting.MaxOpenLevel = 12;
			ClsSetting.GameType = ClsSetting.GType.OnTime;
			ClsSettings.SaveSettings(new gPuzzle { PWidth = 8, PHeight = 10 });
			Start();
			ClickBoard();
			Solve();
			// There is no level 13 to unlock, so MaxOpenLevel stays 12.
			Assert.Equal("Congratulation!", Puzzle.Text1);
			Assert.Equal(12, ClsSetting.MaxOpenLevel);
			Assert.Equal("12/12", Panel.Text1);
		}

		[Fact]
		public void Settings_BrokenFileGivesDefaults()
		{
			ClsSetting.MaxOpenLevel = 5;
			ClsSetting.DiffLevel = ClsSetting.Difficult.Hard;
			File.WriteAllText(ClsSettings.Path, "<Settings><Game PWidth=\"x\"/></Settings>");
			using (var p = new gPuzzle { Size = new Size(300, 200) })
			{
				// One unreadable attribute gives every default, including the optional 10 by 6
				// size for a 300 by 200 control.
				ClsSettings.LoadSettings(p);
				Assert.Equal(1, ClsSetting.MaxOpenLevel);
				Assert.Equal(ClsSetting.Difficult.Normal, ClsSetting.DiffLevel);
				Assert.Equal(ClsSetting.GType.OnClicks, ClsSetting.GameType);
				Assert.Equal(new Size(10, 6), new Size(ClsSetting.PWidth, ClsSetting.PHeight));
			}
		}

		[Fact]
		public void Options_NewGameOnlyForSizeDifficultyOrType()
		{
			ClsSetting.PWidth = 8;
			ClsSetting.PHeight = 9;
			ClsSetting.ShowGrid = true;
			using (var f = new frmPuzzleSettings())
			{
				Get<CheckBox>(f, "chkShowGrid").Checked = false;
				Get<TrackBar>(f, "trackLevel").Value = 3;
				// F1 closes without applying, so neither the difficulty nor the grid setting
				// changes.
				Key(f, Keys.F1);
				Assert.Equal(ClsSetting.Difficult.Normal, ClsSetting.DiffLevel);
				Assert.True(ClsSetting.ShowGrid);
				Get<TrackBar>(f, "trackLevel").Value = 2;
				// F2 applies the changes: value 2 keeps Normal, so the grid change alone needs no
				// new game; value 1 sets Easy, which does need one.
				Key(f, Keys.F2);
				Assert.False(ClsSetting.ShowGrid);
				Assert.False(ClsSetting.NewGameNeeded);
				Get<TrackBar>(f, "trackLevel").Value = 1;
				Key(f, Keys.F2);
				Assert.Equal(ClsSetting.Difficult.Easy, ClsSetting.DiffLevel);
				Assert.True(ClsSetting.NewGameNeeded);
			}
			// Reset here so the flag seen next comes only from the game-type change.
			ClsSetting.NewGameNeeded = false;
			using (var f = new frmPuzzleSettings())
			{
				Get<RadioButton>(f, "rbGameOnTime").Checked = true;
				Key(f, Keys.F2);
				Assert.Equal(ClsSetting.GType.OnTime, ClsSetting.GameType);
				Assert.True(ClsSetting.NewGameNeeded);
			}
		}

		[Fact]
		public void Options_PreviewShowsOnlyTheCurrentGrid()
		{
			ClsSetting.PWidth = 8;
			ClsSetting.PHeight = 9;
			using (var f = new frmPuzzleSettings())
			{
				f.Show();
				Get<TabControl>(f, "tabControlsettingsPuzzle").SelectedIndex = 2;
				var grid = Get<gPuzzle>(f, "gPuzzleGrid");
				grid.DrawGrid(true);
				var r = Get<Rectangle>(grid, "WorkRect");
				var oldLine = new Point(r.X + Get<int>(grid, "PSliceSize"), r.Y + r.Height / 2);
				Assert.Equal(grid.GridColor.ToArgb(), ScreenPixel(grid, oldLine));
				Get<TrackBar>(f, "trackPuzzleWidth").Value = 5;
				// After the width change, the old first vertical line of the 8 by 9 preview must
				// show background, so the old grid was erased.
				Assert.Equal(grid.BackColor.ToArgb(), ScreenPixel(grid, oldLine));
			}
		}
	}
}
