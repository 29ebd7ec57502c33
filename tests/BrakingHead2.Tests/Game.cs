using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrakingHead2;
using solnetec;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrakingHead2.Tests
{
	/// <summary>
	/// Starts frmMain as Program.Main does, with no settings.xml before or after, and reaches its
	/// private parts by name.
	/// </summary>
	public abstract class Game : IDisposable
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		protected frmMain Form;

		protected Game()
		{
			File.Delete(ClsSettings.Path);
			ClsSetting.MaxOpenLevel = 1;
			ClsSetting.DiffLevel = ClsSetting.Difficult.Normal;
			ClsSetting.GameType = ClsSetting.GType.OnClicks;
			ClsSetting.NewGameNeeded = false;
		}

		public void Dispose()
		{
			if (Form != null) Form.Dispose();
			File.Delete(ClsSettings.Path);
		}

		protected void Start()
		{
			Form = new frmMain();
			Form.Show();
		}

		protected static T Get<T>(object o, string name)
		{
			var f = o.GetType().GetField(name, Any);
			return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o, null));
		}

		protected static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, Any).Invoke(o, args);
		}

		protected gPuzzle Puzzle { get { return Get<gPuzzle>(Form, "gPuzzle1"); } }
		protected gPanel Panel { get { return Get<gPanel>(Form, "gData"); } }
		protected Point Blank { get { return Get<Point>(Puzzle, "blankSlice"); } }
		protected Point[,] Field { get { return Get<Point[,]>(Puzzle, "gField"); } }

		/// <summary>The click on the board that starts a game, without the mouse-up that moves a tile.</summary>
		protected void ClickBoard()
		{
			Call(Puzzle, "OnClick", EventArgs.Empty);
		}

		/// <summary>A mouse-up at the centre of a cell, or at a pixel when pixel is true.</summary>
		protected void ClickCell(int x, int y, bool pixel = false)
		{
			if (!pixel)
			{
				var r = Get<Rectangle>(Puzzle, "WorkRect");
				int s = Get<int>(Puzzle, "PSliceSize");
				x = r.X + x * s + s / 2;
				y = r.Y + y * s + s / 2;
			}
			Call(Puzzle, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		protected void Key(Form form, Keys key)
		{
			Call(form, "OnKeyUp", new KeyEventArgs(key));
		}

		protected void Menu(string name)
		{
			Get<MenuItem>(Form, name).PerformClick();
		}

		/// <summary>Puts every tile home with mouse clicks, moving one tile first so that at least one click is made.</summary>
		protected void Solve()
		{
			var corner = new Point(Puzzle.PWidth - 1, Puzzle.PHeight - 1);
			ClickCell(Blank == Point.Empty ? 1 : 0, 0);
			while (Puzzle.NewGameStarted)
			{
				// The tile that belongs where the blank is goes there; a blank in its own corner
				// moves to any misplaced tile.
				var b = Blank;
				var from = b != corner ? Cells().First(p => Field[p.X, p.Y] == b) : Misplaced().First();
				ClickCell(from.X, from.Y);
			}
		}

		private System.Collections.Generic.IEnumerable<Point> Cells()
		{
			for (int x = 0; x < Puzzle.PWidth; x++)
				for (int y = 0; y < Puzzle.PHeight; y++)
					yield return new Point(x, y);
		}

		private System.Collections.Generic.IEnumerable<Point> Misplaced()
		{
			return Cells().Where(p => Field[p.X, p.Y] != p);
		}

		/// <summary>The colour that the screen shows at a point of a control.</summary>
		protected static int ScreenPixel(Control control, Point at)
		{
			using (var shot = new Bitmap(1, 1))
			{
				using (var g = Graphics.FromImage(shot))
					g.CopyFromScreen(control.PointToScreen(at), Point.Empty, shot.Size);
				return shot.GetPixel(0, 0).ToArgb();
			}
		}

		/// <summary>What the screen shows of a control.</summary>
		protected static Bitmap Shot(Control control)
		{
			var shot = new Bitmap(control.Width, control.Height);
			using (var g = Graphics.FromImage(shot))
				g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, shot.Size);
			return shot;
		}

		/// <summary>Runs the message loop for ms milliseconds, so that timers tick.</summary>
		protected static void Wait(int ms)
		{
			var end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end)
				Application.DoEvents();
		}

		/// <summary>Runs act on the dialog of type T once its modal loop is idle.</summary>
		protected static void WhenShown<T>(Action<T> act) where T : Form
		{
			EventHandler h = null;
			h = (s, e) =>
			{
				var f = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
				if (f == null) return;
				Application.Idle -= h;
				act(f);
			};
			Application.Idle += h;
		}
	}
}
