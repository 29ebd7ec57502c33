/*
 * The form copies the shared ClsSetting values into its controls when it is built, lets the user
 * edit them, and writes them back only through SaveSettings, which runs on Save or F2; Cancel and
 * F1 set DialogResult.Cancel without saving. Each size trackbar holds one more than the stored
 * puzzle width or height, so the +1 and -1 steps in LoadSettings, SaveSettings, the preview
 * handler and auto-size must stay matched. SaveSettings sets ClsSetting.NewGameNeeded when size,
 * game type or difficulty differ from their earlier values.
 */
using System;
using System.Windows.Forms;

namespace BrakingHead2
{
    /// <summary>
    /// Puzzle settings form.
    /// </summary>
    public partial class frmPuzzleSettings : Form
    {
        private int gameType;
        private bool autoSizing;

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// 
        public frmPuzzleSettings()
        {
            InitializeComponent();
            // LoadSettings must follow InitializeComponent because it writes into the controls;
            // when a stored size differs from the designer defaults, setting the trackbars fires
            // trackPuzzle_ValueChanged, which resizes the preview grid.
            LoadSettings();
        }
        #endregion

        #region trackPuzzle_ValueChanged
        /// <summary>
        /// Trackbar value has been changed.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void trackPuzzle_ValueChanged(object sender, EventArgs e)
        {
            if (autoSizing) return;
            // Redraws the preview for every trackbar move, e.g. a width trackbar at 12 gives a
            // grid PWidth of 11.
            gPuzzleGrid.PWidth = trackPuzzleWidth.Value - 1;
            gPuzzleGrid.PHeight = trackPuzzleHeight.Value - 1;
            gPuzzleGrid.DrawGrid(true);
        }
        #endregion

        #region settings
        /// <summary>
        /// Save settings.
        /// </summary>
        private void SaveSettings()
        {
            int oldWidth = ClsSetting.PWidth;
            int oldHeight = ClsSetting.PHeight;
            // gameType still holds the value from LoadSettings, so this is the game type from
            // before this save.
            int oldGameType = gameType;
            int oldDiffLevel = (int)ClsSetting.DiffLevel;
            ClsSetting.PWidth = trackPuzzleWidth.Value - 1;
            ClsSetting.PHeight = trackPuzzleHeight.Value - 1;
            ClsSetting.ShowGrid = chkShowGrid.Checked;
            ClsSetting.DiffLevel = (ClsSetting.Difficult)trackLevel.Value;
            // LoadSettings maps the game type back to the radio buttons the same way.
            if (rbGameOnClicks.Checked)
                this.gameType = (int)ClsSetting.GType.OnClicks;
            else
                this.gameType = (int)ClsSetting.GType.OnTime;
            ClsSetting.GameType = (ClsSetting.GType)(this.gameType);
            // Only a change in size, game type or difficulty asks for a new game; toggling the
            // grid does not.
            if (oldWidth != ClsSetting.PWidth || oldHeight != ClsSetting.PHeight || oldGameType != gameType || oldDiffLevel != (int)ClsSetting.DiffLevel)
                ClsSetting.NewGameNeeded=true;
        }
        #endregion

        #region LoadSettings
        /// <summary>
        /// Load settings.
        /// </summary>
        private void LoadSettings()
        {
            // The size trackbars run from 5 to 20, so stored sizes outside 4 to 19 make the Value
            // setter throw ArgumentOutOfRangeException.
            trackPuzzleWidth.Value = ClsSetting.PWidth + 1;
            trackPuzzleHeight.Value = ClsSetting.PHeight + 1;
            chkShowGrid.Checked = ClsSetting.ShowGrid;
            // trackLevel runs from 1 to 3, so DiffLevel must cast to a value in that range.
            trackLevel.Value = (int)ClsSetting.DiffLevel;
            this.gameType = (int)ClsSetting.GameType;
            rbGameOnClicks.Checked = gameType == (int)ClsSetting.GType.OnClicks;
            rbGameOnTime.Checked = gameType == (int)ClsSetting.GType.OnTime;
        }
        #endregion

        #region
        private void gButtonOk_Click(object sender, EventArgs e)
        {
            SaveSettings();
            this.DialogResult = DialogResult.OK;
        }

        private void gButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region frmPuzzleSettings_KeyUp
        private void frmPuzzleSettings_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.F2)
            {
                SaveSettings();
                DialogResult = DialogResult.OK;
            }
        }
        #endregion

        private void gBtnAutoSize_Click(object sender, EventArgs e)
        {
            // Raising autoSizing keeps trackPuzzle_ValueChanged from running while both trackbars
            // are set. Otherwise, setting the width would copy the old height trackbar into
            // gPuzzleGrid.PHeight before the computed height is read back.
            autoSizing = true;
            gPuzzleGrid.SetOptionalPuzzleSize();
            // The +1 turns the grid size chosen by SetOptionalPuzzleSize into trackbar positions,
            // the reverse of trackPuzzle_ValueChanged.
            trackPuzzleWidth.Value = gPuzzleGrid.PWidth + 1;
            trackPuzzleHeight.Value = gPuzzleGrid.PHeight + 1;
            gPuzzleGrid.DrawGrid(true);
            autoSizing = false;
        }

        private void frmPuzzleSettings_Load(object sender, EventArgs e)
        {
            gButtonOk.PictureSize = ClsSetting.IconsSize;
            gButtonCancel.PictureSize = ClsSetting.IconsSize;
            gBtnAutoSize.PictureSize = ClsSetting.IconsSize;
            // The game tab scrolls only with 32-pixel-wide icons, presumably because the larger
            // icons need the room.
            tabPageGame.AutoScroll = ClsSetting.IconsSize.Width == 32;
        }
    }
}
