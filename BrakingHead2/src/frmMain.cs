/*
 * Runs the main window of a picture-puzzle game. It loads level pictures from bhlvl resources into
 * gPuzzle1, starts and ends rounds, and judges a loss against a time or click limit set by
 * ClsSetting. Clicking the puzzle drives a two-step cycle: once a round ends, _reloadLevel is set,
 * so the next click reloads the current level's picture and the click after that shuffles and
 * starts. gPuzzle1's click and completion events feed the click limit and the win path, and
 * tmrMain's ticks feed the time limit. Progress goes to ClsSettings.SaveSettings on level-up,
 * option changes and closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrakingHead2.Properties;
using solnetec;


namespace BrakingHead2
{
	public class frmMain : Form
	{
		private int _currentLevel = 1;
		private int _maxlevel;
		private int _gametime;
		/// <summary>
		/// Set when a round ends and cleared by ChooseLevel. While it is set, a start request
		/// reloads the picture instead of shuffling.
		/// </summary>
		private bool _reloadLevel;

		/// <summary>
		/// Counted in seconds, because tmrMain ticks every 1000 ms. With _maxlevel 12, PuzzleSize
		/// 20, Normal (2) at level 1, the limit is 1.5*12*20/3 = 120. At level 10 on Hard it is
		/// 360/13, truncated to 27. Results below 7 are raised to 7.
		/// </summary>
		private int GameMaxTime
		{
			get
			{
				var t = (int) (1.5*_maxlevel * gPuzzle1.PuzzleSize / ((int) ClsSetting.DiffLevel + _currentLevel));
				return t < 7 ? 7 : t;
			}
		}

		/// <summary>
		/// Uses integer arithmetic throughout. With _maxlevel 12 and PuzzleSize 20, the factor is
		/// 12 - 3 = 9, so Hard (3) at level 2 gives 9*20/5 = 36 clicks. The floor is 7.
		/// </summary>
		private int GameMaxClicks
		{
			get
			{
				var c = (_maxlevel - _maxlevel / 4) * gPuzzle1.PuzzleSize / ((int)ClsSetting.DiffLevel + _currentLevel);
				return c < 7 ? 7 : c;
			}
		}

		public frmMain()
		{
			InitializeComponent();
			gPuzzle1.PuzzleCompleteEvent += WinMessage;
			gPuzzle1.PuzzleClickEvent += GPuzzle_Clicked;
		}

		private void UpdatePanel()
		{
			// Only the counter for the active game mode is shown; the other slot reads "0".
			gData.Text1 = _currentLevel + "/" + _maxlevel;
			gData.Text2 = (ClsSetting.GameType == ClsSetting.GType.OnTime)
							? (GameMaxTime - _gametime).ToString()
							: "0";
			gData.Text3 = (ClsSetting.GameType == ClsSetting.GType.OnClicks)
							? gPuzzle1.Clicks + "/" + GameMaxClicks
							: "0";
		}

		private void GameAction(bool start)
		{
			if (start)
			{
				if(_reloadLevel)
				{
					ChooseLevel(_currentLevel, false);
					UpdatePanel();
				}
				else
				{
					TimerAction(ClsSetting.GameType == ClsSetting.GType.OnTime);
					_gametime = 0;
					gPuzzle1.Clicks = 0;
					gPuzzle1.ShowText = false;
					gPuzzle1.StartNewGame();
					// The shuffle count shrinks with easier settings. For PuzzleSize 20, Easy
					// gives 20/3 = 6 moves, Normal 20/2 = 10 and Hard 20/1 = 20.
					gPuzzle1.MixPuzzle( gPuzzle1.PuzzleSize / (4 - (int) ClsSetting.DiffLevel) );
					UpdatePanel();
				}
			}
			else
			{
				TimerAction(false);
				gPuzzle1.FinishCurrentGame();
				_reloadLevel = true;
			}
			// The same menu item starts or ends a round, so its caption follows NewGameStarted
			// after each change.
			menuItemNew.Text = gPuzzle1.NewGameStarted ? "End game" : "Start new";
		}

		private void WinMessage(object sender, int clicks)
		{
			GameAction(false);
			gPuzzle1.DrawText("You WIN!", clicks + " clicks", gPuzzle.GameState.Win);

			// Only advances the level number. The new picture loads on the next click through
			// _reloadLevel.
			LevelUp();
		}

		private void LoseMessage()
		{
			GameAction(false);
			gPuzzle1.DrawText("Game over", "You lose, try again...", gPuzzle.GameState.Lose);
		}

		private void AllLevelsDoneMessage()
		{
			GameAction(false);
			gPuzzle1.DrawText("Congratulation!", "You complete all levels!", gPuzzle.GameState.Win);
		}

		private void GPuzzle_Clicked(object sender, int clicks)
		{
			if (ClsSetting.GameType == ClsSetting.GType.OnClicks)
			{
				// The comparison is strict, so exactly GameMaxClicks clicks are allowed. With a
				// limit of 36, the 37th click loses.
				if (GameMaxClicks < clicks)
				{
					LoseMessage();
					return;
				}
				gData.Text3 = clicks + "/" + GameMaxClicks;
			}
			else
			{
				gData.Text3 = clicks.ToString();
			}
			
		}

		private void frmMain_Resize(object sender, EventArgs e)
		{
			// Redraws only when the form is not minimized and both sides exceed 100, which skips
			// layout passes with tiny sizes.
			if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
				if (Size.Width > 100 && Size.Height > 100)
					this.gPuzzle1.DrawResizedPuzzle();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			Text = ClsSetting.VInfo;
			ClsSettings.LoadSettings(gPuzzle1);

			// Narrow windows keep the 16-pixel icons set in InitializeComponent. Wider ones switch
			// to 32-pixel icons and the large pictures that match them.
			if (Width < 400)
			{
				ClsSetting.IconsSize = new Size(16, 16);
			}
			else
			{
				ClsSetting.IconsSize = new Size(32, 32);
				gData.Picture1 = (Bitmap)Resources.ResourceManager.GetObject("level_big");
				gData.Picture2 = (Bitmap)Resources.ResourceManager.GetObject("clock_big");
				gData.Picture3 = (Bitmap)Resources.ResourceManager.GetObject("clicks_big");
			}
			gButton1.PictureSize = ClsSetting.IconsSize;
			gData.PictureSize = ClsSetting.IconsSize;

			try
			{
				// If either listed exception is caught, _maxlevel stays 0, and ChooseLevel then
				// rejects every level.
				_maxlevel = int.Parse((string)bhlvl.ResourceManager.GetObject("MaxLevel"));
			}
			catch (ArgumentNullException ex)
			{
				MessageBox.Show(ex.ToString(), "ArgumentNullException");
			}
			catch (System.Resources.MissingManifestResourceException ex)
			{
				MessageBox.Show(ex.ToString(), "MissingManifestResourceException");
			}
			// Play resumes at the highest level opened so far.
			_currentLevel = ClsSetting.MaxOpenLevel;
			UpdatePanel();
			ChooseLevel(_currentLevel, false);
			// Drawn after ChooseLevel, so on level 1 this greeting replaces its "Level loaded"
			// text.
			if (_currentLevel == 1)
				gPuzzle1.DrawText("Welcome!", "Click to start game", gPuzzle.GameState.Default);
		}

		private void menuItemNew_Click(object sender, EventArgs e)
		{
			GameAction(!gPuzzle1.NewGameStarted);
			if(!gPuzzle1.NewGameStarted)
				gPuzzle1.DrawText("Game over", "Click to start new game...", gPuzzle.GameState.Default);
		}

		private void gButton1_MouseUp(object sender, MouseEventArgs e)
		{
			contextMenuPuzzle.Show((Control)sender, new Point(e.X, e.Y));
		}

		private void menuItemOptions_Click(object sender, EventArgs e)
		{
			using (var f = new frmPuzzleSettings())
			if (f.ShowDialog() == DialogResult.OK)
			{
				// Changed dimensions end the current round and need a fresh start. A grid-only
				// change just redraws the running puzzle. Both paths then copy every option to
				// gPuzzle1 and save.
				if (ClsSetting.NewGameNeeded)
				{
					gPuzzle1.PWidth = ClsSetting.PWidth;
					gPuzzle1.PHeight = ClsSetting.PHeight;
					gPuzzle1.FillVirtualField();
					ClsSetting.NewGameNeeded = false;
					GameAction(false);
					gPuzzle1.FillVirtualField();
					gPuzzle1.DrawText("Game over", "Click to start with new options...", gPuzzle.GameState.Default);
				}
				else
				{
					gPuzzle1.ShowGrid = ClsSetting.ShowGrid;
					gPuzzle1.DrawResizedPuzzle();
					gPuzzle1.DrawGrid(false);
				}
				gPuzzle1.PWidth = ClsSetting.PWidth;
				gPuzzle1.PHeight = ClsSetting.PHeight;
				gPuzzle1.ShowGrid = ClsSetting.ShowGrid;
				ClsSettings.SaveSettings(gPuzzle1);
			}

		}

		private void tmrMain_Tick(object sender, EventArgs e)
		{
			GameTimer();
		}

		private void LevelUp()
		{
			// Finishing the last level shows the completion message and leaves _currentLevel
			// unchanged.
			if (_currentLevel == _maxlevel)
			{
				AllLevelsDoneMessage();
				return;
			}
			if (_currentLevel < _maxlevel )
			{
				++_currentLevel;
				// Saved right away, not only on closing. Replaying an earlier level keeps the
				// higher levels open.
				ClsSetting.MaxOpenLevel = Math.Max(ClsSetting.MaxOpenLevel, _currentLevel);
				ClsSettings.SaveSettings(gPuzzle1);
			}
			ClsSetting.MaxOpenLevel = Math.Max(ClsSetting.MaxOpenLevel, _currentLevel);
		}

		private void ChooseLevel(int level, bool stopCurrentGame)
		{
			// Out-of-range levels are ignored without any change to the puzzle.
			if (level > _maxlevel || level < 1)
				return;
			_gametime = 0;
			gPuzzle1.Clicks = 0;
			// The previous bitmap is disposed before the next level's resource image replaces it.
			gPuzzle1.Picture.Dispose();
			gPuzzle1.Picture = (Bitmap)bhlvl.ResourceManager.GetObject("lv" + level);
			if (stopCurrentGame) GameAction(false);
			gPuzzle1.FillVirtualField();
			gPuzzle1.NewPuzzleDraw();
			UpdatePanel();
			// The caption uses _currentLevel, so callers set it to the requested level before
			// calling.
			gPuzzle1.DrawText("Level " + _currentLevel + " loaded", "Click to start...", gPuzzle.GameState.Default);
			_reloadLevel = false;
		}

		private void TimerAction(bool state)
		{
			tmrMain.Enabled = state;
		}

		private void GameTimer()
		{
			++_gametime;
			// GameMaxTime is recomputed on each tick from the current level and difficulty. The
			// countdown shown is the limit minus the elapsed seconds.
			if (_gametime > GameMaxTime)
			{
				TimerAction(false);
				_gametime = 0;
				GameAction(false);
				LoseMessage();
				return;
			}
			gData.Text2 = (GameMaxTime - _gametime).ToString();
		}

		private void gPuzzle1_Click(object sender, EventArgs e)
		{
			// Clicks during a running round belong to the puzzle itself. Only an idle puzzle
			// treats a click as a start or reload request.
			if (!gPuzzle1.NewGameStarted)
				GameAction(true);
		}

		private void contextMenuPuzzle_Popup(object sender, EventArgs e)
		{
			menuItemLevels.Text = "Levels (" + _maxlevel + ")";
			menuPrevLvl.Text = "Previous level (" + (_currentLevel - 1) + ")";
			// Previous is disabled at level 1. Next is enabled only below both _maxlevel and
			// MaxOpenLevel, so only levels already reached can be chosen.
			menuPrevLvl.Enabled = _currentLevel > 1;
			menuNextLvl.Text = "Next level (" + (_currentLevel + 1) + ")";
			menuNextLvl.Enabled = _currentLevel < _maxlevel && _currentLevel < ClsSetting.MaxOpenLevel;
		}

		private void menuPrevLvl_Click(object sender, EventArgs e)
		{
			ChooseLevel(--_currentLevel, true);
		}

		private void menuNextLvl_Click(object sender, EventArgs e)
		{
			ChooseLevel(++_currentLevel, true);
		}		

		private void frmMain_Closing(object sender, CancelEventArgs e)
		{
			// Settings are saved on closing as well as on level-up and option changes.
			ClsSettings.SaveSettings(gPuzzle1);
		}

		private void menuItemExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void menuItemAbout_Click(object sender, EventArgs e)
		{
			using (var f = new frmAbout())
				f.ShowDialog();
		}

		private void frmMain_KeyUp(object sender, KeyEventArgs e)
		{
			// F1 opens the context menu at the Menu button's corner. F2 acts like the start/end
			// menu item.
			if (e.KeyCode == Keys.F1)
				contextMenuPuzzle.Show(gButton1, new Point(0,0));
			else if (e.KeyCode == Keys.F2)
				menuItemNew_Click(sender, EventArgs.Empty);
		}

		private IContainer components = null;

		private gButton gButton1;
		private gPuzzle gPuzzle1;
		private ContextMenu contextMenuPuzzle;
		private MenuItem menuItemNew;
		private MenuItem menuItem2;
		private MenuItem menuItemOptions;
		private MenuItem menuItem5;
		private MenuItem menuItemExit;
		private gPanel gData;
		private Timer tmrMain;
		private MenuItem menuItemLevels;
		private MenuItem menuPrevLvl;
		private MenuItem menuNextLvl;
		private MenuItem menuItemAbout;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(frmMain));
			this.contextMenuPuzzle = new ContextMenu();
			this.menuItemNew = new MenuItem();
			this.menuItemLevels = new MenuItem();
			this.menuPrevLvl = new MenuItem();
			this.menuNextLvl = new MenuItem();
			this.menuItem2 = new MenuItem();
			this.menuItemOptions = new MenuItem();
			this.menuItemAbout = new MenuItem();
			this.menuItem5 = new MenuItem();
			this.menuItemExit = new MenuItem();
			this.tmrMain = new Timer();
			this.gData = new gPanel();
			this.gButton1 = new gButton();
			this.gPuzzle1 = new gPuzzle();
			this.SuspendLayout();
			// 
			// contextMenuPuzzle
			// 
			this.contextMenuPuzzle.MenuItems.Add(this.menuItemNew);
			this.contextMenuPuzzle.MenuItems.Add(this.menuItemLevels);
			this.contextMenuPuzzle.MenuItems.Add(this.menuItem2);
			this.contextMenuPuzzle.MenuItems.Add(this.menuItemOptions);
			this.contextMenuPuzzle.MenuItems.Add(this.menuItemAbout);
			this.contextMenuPuzzle.MenuItems.Add(this.menuItem5);
			this.contextMenuPuzzle.MenuItems.Add(this.menuItemExit);
			this.contextMenuPuzzle.Popup += new EventHandler(this.contextMenuPuzzle_Popup);
			// 
			// menuItemNew
			// 
			this.menuItemNew.Text = "Start new";
			this.menuItemNew.Click += new EventHandler(this.menuItemNew_Click);
			// 
			// menuItemLevels
			// 
			this.menuItemLevels.MenuItems.Add(this.menuPrevLvl);
			this.menuItemLevels.MenuItems.Add(this.menuNextLvl);
			this.menuItemLevels.Text = "Levels";
			// 
			// menuPrevLvl
			// 
			this.menuPrevLvl.Text = "Previous level";
			this.menuPrevLvl.Click += new EventHandler(this.menuPrevLvl_Click);
			// 
			// menuNextLvl
			// 
			this.menuNextLvl.Text = "Next level";
			this.menuNextLvl.Click += new EventHandler(this.menuNextLvl_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "-";
			// 
			// menuItemOptions
			// 
			this.menuItemOptions.Text = "Options...";
			this.menuItemOptions.Click += new EventHandler(this.menuItemOptions_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Text = "About...";
			this.menuItemAbout.Click += new EventHandler(this.menuItemAbout_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Text = "Exit";
			this.menuItemExit.Click += new EventHandler(this.menuItemExit_Click);
			// 
			// tmrMain
			// 
			this.tmrMain.Interval = 1000;
			this.tmrMain.Tick += new EventHandler(this.tmrMain_Tick);
			// 
			// gData
			// 
			this.gData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gData.BorderWidth = 0F;
			this.gData.GridColor = Color.Empty;
			this.gData.Location = new Point(85, 276);
			this.gData.Name = "gData";
			this.gData.Offset = 5;
			this.gData.PanelAlign = StringAlignment.Far;
			this.gData.Picture1 = (Image)resources.GetObject("gData.Picture1");
			this.gData.Picture2 = (Image)resources.GetObject("gData.Picture2");
			this.gData.Picture3 = (Image)resources.GetObject("gData.Picture3");
			this.gData.PictureSize = new Size(16, 16);
			this.gData.ShowGrid = false;
			this.gData.Size = new Size(155, 18);
			this.gData.TabIndex = 6;
			this.gData.Text1 = "1";
			this.gData.Text2 = "0";
			this.gData.Text3 = "0";
			this.gData.TextAlign = StringAlignment.Near;
			// 
			// gButton1
			// 
			this.gButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.gButton1.BackColor = Color.DarkSeaGreen;
			this.gButton1.BackgroundClicked = Color.LightGreen;
			this.gButton1.BorderColor = Color.ForestGreen;
			this.gButton1.BorderColorClicked = Color.DarkSeaGreen;
			this.gButton1.BorderWidth = 1F;
			this.gButton1.ButtonText = "Menu";
			this.gButton1.EffectSpeed = 500;
			this.gButton1.FontClicked = new Font("Tahoma", 9F, FontStyle.Regular);
			this.gButton1.Location = new Point(0, 276);
			this.gButton1.Name = "gButton1";
			this.gButton1.Picture = (Image)resources.GetObject("gButton1.Picture");
			this.gButton1.PictureOffset = 3;
			this.gButton1.PictureSize = new Size(16, 16);
			this.gButton1.Size = new Size(79, 18);
			this.gButton1.TabIndex = 0;
			this.gButton1.TextAlign = StringAlignment.Near;
			this.gButton1.TextColor = Color.White;
			this.gButton1.TextColorClicked = Color.Black;
			this.gButton1.TextLineAlign = StringAlignment.Center;
			this.gButton1.MouseUp += new MouseEventHandler(this.gButton1_MouseUp);
			// 
			// gPuzzle1
			// 
			this.gPuzzle1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gPuzzle1.BackColLose = Color.FromArgb(192, 0, 0);
			this.gPuzzle1.BackColWin = Color.FromArgb(0, 192, 0);
			this.gPuzzle1.BackgroundPicture = null;
			this.gPuzzle1.BlankBorderWidth = 1;
			this.gPuzzle1.BlankPicture = (Image)resources.GetObject("gPuzzle1.BlankPicture");
			this.gPuzzle1.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.gPuzzle1.Font2 = new Font("Tahoma", 8F, FontStyle.Regular);
			this.gPuzzle1.ForeColor = Color.AliceBlue;
			this.gPuzzle1.ForeColor2 = Color.SkyBlue;
			this.gPuzzle1.GridBorderWidth = 1;
			this.gPuzzle1.GridColor = Color.DeepSkyBlue;
			this.gPuzzle1.HighLightColor = Color.Red;
			this.gPuzzle1.HighLightSlice = true;
			this.gPuzzle1.Location = new Point(0, 0);
			this.gPuzzle1.Name = "gPuzzle1";
			this.gPuzzle1.Offset = 1;
			this.gPuzzle1.PHeight = 15;
			this.gPuzzle1.Picture = (Image)resources.GetObject("gPuzzle1.Picture");
			this.gPuzzle1.PWidth = 10;
			this.gPuzzle1.ShowGrid = true;
			this.gPuzzle1.ShowText = true;
			this.gPuzzle1.ShowTextBack = true;
			this.gPuzzle1.Size = new Size(240, 276);
			this.gPuzzle1.TabIndex = 2;
			this.gPuzzle1.Tag = "";
			this.gPuzzle1.Text1 = "123";
			this.gPuzzle1.Text2 = "123456";
			this.gPuzzle1.TextAlign = StringAlignment.Center;
			this.gPuzzle1.TextBackColor = Color.DodgerBlue;
			this.gPuzzle1.TextLineAlign = StringAlignment.Center;
			this.gPuzzle1.Click += new EventHandler(this.gPuzzle1_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(240, 294);
			this.Controls.Add(this.gData);
			this.Controls.Add(this.gButton1);
			this.Controls.Add(this.gPuzzle1);
			this.KeyPreview = true;
			this.Name = "frmMain";
			this.Load += new EventHandler(this.frmMain_Load);
			this.Closing += new CancelEventHandler(this.frmMain_Closing);
			this.KeyUp += new KeyEventHandler(this.frmMain_KeyUp);
			this.Resize += new EventHandler(this.frmMain_Resize);
			this.ResumeLayout(false);
		}
	}
}
