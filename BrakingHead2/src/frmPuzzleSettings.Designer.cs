namespace BrakingHead2
{
    partial class frmPuzzleSettings
    {
        private System.Windows.Forms.TabControl tabControlsettingsPuzzle;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageGame;
        private System.Windows.Forms.TabPage tabPagePuzzle;
        private solnetec.gPuzzle gPuzzleGrid;
        private System.Windows.Forms.TrackBar trackPuzzleHeight;
        private System.Windows.Forms.TrackBar trackPuzzleWidth;
        private solnetec.gGroupBox gGroupBox1;
        private System.Windows.Forms.CheckBox chkShowGrid;
        private System.Windows.Forms.TrackBar trackLevel;
        private System.Windows.Forms.Label lblLevelE;
        private System.Windows.Forms.Label lblLevelN;
        private System.Windows.Forms.Label lblLevelH;
        private solnetec.gGroupBox gGroupBox2;
        private solnetec.gGroupBox gGroupBox3;
        private System.Windows.Forms.RadioButton rbGameOnTime;
        private System.Windows.Forms.RadioButton rbGameOnClicks;
        private System.Windows.Forms.PictureBox pbGrid;
        private System.Windows.Forms.PictureBox pbOnTime;
        private System.Windows.Forms.PictureBox pbOnclk;
        private System.Windows.Forms.PictureBox pbDiff;
        private solnetec.gButton gButtonCancel;
        private solnetec.gButton gButtonOk;
        private solnetec.gButton gBtnAutoSize;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPuzzleSettings));
            this.tabControlsettingsPuzzle = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.pbGrid = new System.Windows.Forms.PictureBox();
            this.chkShowGrid = new System.Windows.Forms.CheckBox();
            this.gGroupBox1 = new solnetec.gGroupBox();
            this.tabPageGame = new System.Windows.Forms.TabPage();
            this.pbOnTime = new System.Windows.Forms.PictureBox();
            this.pbOnclk = new System.Windows.Forms.PictureBox();
            this.pbDiff = new System.Windows.Forms.PictureBox();
            this.rbGameOnTime = new System.Windows.Forms.RadioButton();
            this.rbGameOnClicks = new System.Windows.Forms.RadioButton();
            this.gGroupBox3 = new solnetec.gGroupBox();
            this.lblLevelE = new System.Windows.Forms.Label();
            this.lblLevelN = new System.Windows.Forms.Label();
            this.lblLevelH = new System.Windows.Forms.Label();
            this.trackLevel = new System.Windows.Forms.TrackBar();
            this.gGroupBox2 = new solnetec.gGroupBox();
            this.tabPagePuzzle = new System.Windows.Forms.TabPage();
            this.gBtnAutoSize = new solnetec.gButton();
            this.trackPuzzleHeight = new System.Windows.Forms.TrackBar();
            this.trackPuzzleWidth = new System.Windows.Forms.TrackBar();
            this.gPuzzleGrid = new solnetec.gPuzzle();
            this.gButtonOk = new solnetec.gButton();
            this.gButtonCancel = new solnetec.gButton();
            this.tabControlsettingsPuzzle.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageGame.SuspendLayout();
            this.tabPagePuzzle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlsettingsPuzzle
            // 
            this.tabControlsettingsPuzzle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlsettingsPuzzle.Controls.Add(this.tabPageGeneral);
            this.tabControlsettingsPuzzle.Controls.Add(this.tabPageGame);
            this.tabControlsettingsPuzzle.Controls.Add(this.tabPagePuzzle);
            this.tabControlsettingsPuzzle.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControlsettingsPuzzle.Location = new System.Drawing.Point(0, 0);
            this.tabControlsettingsPuzzle.Name = "tabControlsettingsPuzzle";
            this.tabControlsettingsPuzzle.SelectedIndex = 0;
            this.tabControlsettingsPuzzle.Size = new System.Drawing.Size(240, 276);
            this.tabControlsettingsPuzzle.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.AutoScroll = true;
            this.tabPageGeneral.Controls.Add(this.pbGrid);
            this.tabPageGeneral.Controls.Add(this.chkShowGrid);
            this.tabPageGeneral.Controls.Add(this.gGroupBox1);
            this.tabPageGeneral.Location = new System.Drawing.Point(0, 0);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(240, 253);
            this.tabPageGeneral.Text = "General";
            // 
            // pbGrid
            // 
            this.pbGrid.Image = ((System.Drawing.Image)(resources.GetObject("pbGrid.Image")));
            this.pbGrid.Location = new System.Drawing.Point(19, 34);
            this.pbGrid.Name = "pbGrid";
            this.pbGrid.Size = new System.Drawing.Size(32, 32);
            this.pbGrid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // chkShowGrid
            // 
            this.chkShowGrid.Location = new System.Drawing.Point(57, 41);
            this.chkShowGrid.Name = "chkShowGrid";
            this.chkShowGrid.Size = new System.Drawing.Size(100, 20);
            this.chkShowGrid.TabIndex = 5;
            this.chkShowGrid.Text = "Show grid";
            // 
            // gGroupBox1
            // 
            this.gGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.gGroupBox1.BorderWidth = 2F;
            this.gGroupBox1.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.gGroupBox1.GridColor = System.Drawing.SystemColors.ControlDark;
            this.gGroupBox1.Location = new System.Drawing.Point(7, 7);
            this.gGroupBox1.Name = "gGroupBox1";
            this.gGroupBox1.Offset = 0;
            this.gGroupBox1.Size = new System.Drawing.Size(226, 76);
            this.gGroupBox1.TabIndex = 4;
            this.gGroupBox1.Text1 = "General options";
            this.gGroupBox1.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // tabPageGame
            // 
            this.tabPageGame.Controls.Add(this.pbOnTime);
            this.tabPageGame.Controls.Add(this.pbOnclk);
            this.tabPageGame.Controls.Add(this.pbDiff);
            this.tabPageGame.Controls.Add(this.rbGameOnTime);
            this.tabPageGame.Controls.Add(this.rbGameOnClicks);
            this.tabPageGame.Controls.Add(this.gGroupBox3);
            this.tabPageGame.Controls.Add(this.lblLevelE);
            this.tabPageGame.Controls.Add(this.lblLevelN);
            this.tabPageGame.Controls.Add(this.lblLevelH);
            this.tabPageGame.Controls.Add(this.trackLevel);
            this.tabPageGame.Controls.Add(this.gGroupBox2);
            this.tabPageGame.Location = new System.Drawing.Point(0, 0);
            this.tabPageGame.Name = "tabPageGame";
            this.tabPageGame.Size = new System.Drawing.Size(240, 253);
            this.tabPageGame.Text = "Game";
            // 
            // pbOnTime
            // 
            this.pbOnTime.Image = ((System.Drawing.Image)(resources.GetObject("pbOnTime.Image")));
            this.pbOnTime.Location = new System.Drawing.Point(16, 199);
            this.pbOnTime.Name = "pbOnTime";
            this.pbOnTime.Size = new System.Drawing.Size(32, 32);
            this.pbOnTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // pbOnclk
            // 
            this.pbOnclk.Image = ((System.Drawing.Image)(resources.GetObject("pbOnclk.Image")));
            this.pbOnclk.Location = new System.Drawing.Point(16, 165);
            this.pbOnclk.Name = "pbOnclk";
            this.pbOnclk.Size = new System.Drawing.Size(32, 32);
            this.pbOnclk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // pbDiff
            // 
            this.pbDiff.Image = ((System.Drawing.Image)(resources.GetObject("pbDiff.Image")));
            this.pbDiff.Location = new System.Drawing.Point(16, 37);
            this.pbDiff.Name = "pbDiff";
            this.pbDiff.Size = new System.Drawing.Size(32, 32);
            this.pbDiff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // rbGameOnTime
            // 
            this.rbGameOnTime.Location = new System.Drawing.Point(62, 205);
            this.rbGameOnTime.Name = "rbGameOnTime";
            this.rbGameOnTime.Size = new System.Drawing.Size(100, 20);
            this.rbGameOnTime.TabIndex = 7;
            this.rbGameOnTime.TabStop = false;
            this.rbGameOnTime.Text = "On Time";
            // 
            // rbGameOnClicks
            // 
            this.rbGameOnClicks.Checked = true;
            this.rbGameOnClicks.Location = new System.Drawing.Point(62, 171);
            this.rbGameOnClicks.Name = "rbGameOnClicks";
            this.rbGameOnClicks.Size = new System.Drawing.Size(100, 20);
            this.rbGameOnClicks.TabIndex = 7;
            this.rbGameOnClicks.Text = "On Clicks";
            // 
            // gGroupBox3
            // 
            this.gGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.gGroupBox3.BorderWidth = 2F;
            this.gGroupBox3.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.gGroupBox3.GridColor = System.Drawing.SystemColors.ControlDark;
            this.gGroupBox3.Location = new System.Drawing.Point(7, 144);
            this.gGroupBox3.Name = "gGroupBox3";
            this.gGroupBox3.Offset = 0;
            this.gGroupBox3.Size = new System.Drawing.Size(226, 91);
            this.gGroupBox3.TabIndex = 6;
            this.gGroupBox3.Text1 = "Game Type:";
            this.gGroupBox3.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // lblLevelE
            // 
            this.lblLevelE.Location = new System.Drawing.Point(93, 101);
            this.lblLevelE.Name = "lblLevelE";
            this.lblLevelE.Size = new System.Drawing.Size(110, 17);
            this.lblLevelE.Text = "Easy";
            // 
            // lblLevelN
            // 
            this.lblLevelN.Location = new System.Drawing.Point(93, 70);
            this.lblLevelN.Name = "lblLevelN";
            this.lblLevelN.Size = new System.Drawing.Size(110, 17);
            this.lblLevelN.Text = "Normal";
            // 
            // lblLevelH
            // 
            this.lblLevelH.Location = new System.Drawing.Point(93, 41);
            this.lblLevelH.Name = "lblLevelH";
            this.lblLevelH.Size = new System.Drawing.Size(110, 17);
            this.lblLevelH.Text = "Hard";
            // 
            // trackLevel
            // 
            this.trackLevel.LargeChange = 1;
            this.trackLevel.Location = new System.Drawing.Point(49, 37);
            this.trackLevel.Maximum = 3;
            this.trackLevel.Minimum = 1;
            this.trackLevel.Name = "trackLevel";
            this.trackLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackLevel.Size = new System.Drawing.Size(35, 83);
            this.trackLevel.TabIndex = 0;
            this.trackLevel.Value = 2;
            // 
            // gGroupBox2
            // 
            this.gGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.gGroupBox2.BorderWidth = 2F;
            this.gGroupBox2.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.gGroupBox2.GridColor = System.Drawing.SystemColors.ControlDark;
            this.gGroupBox2.Location = new System.Drawing.Point(7, 7);
            this.gGroupBox2.Name = "gGroupBox2";
            this.gGroupBox2.Offset = 0;
            this.gGroupBox2.Size = new System.Drawing.Size(226, 125);
            this.gGroupBox2.TabIndex = 5;
            this.gGroupBox2.Text1 = "Difficulty level:";
            this.gGroupBox2.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // tabPagePuzzle
            // 
            this.tabPagePuzzle.Controls.Add(this.gBtnAutoSize);
            this.tabPagePuzzle.Controls.Add(this.trackPuzzleHeight);
            this.tabPagePuzzle.Controls.Add(this.trackPuzzleWidth);
            this.tabPagePuzzle.Controls.Add(this.gPuzzleGrid);
            this.tabPagePuzzle.Location = new System.Drawing.Point(0, 0);
            this.tabPagePuzzle.Name = "tabPagePuzzle";
            this.tabPagePuzzle.Size = new System.Drawing.Size(232, 250);
            this.tabPagePuzzle.Text = "Puzzle";
            // 
            // gBtnAutoSize
            // 
            this.gBtnAutoSize.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.gBtnAutoSize.BackgroundClicked = System.Drawing.Color.LightGreen;
            this.gBtnAutoSize.BorderColor = System.Drawing.Color.ForestGreen;
            this.gBtnAutoSize.BorderColorClicked = System.Drawing.Color.DarkSeaGreen;
            this.gBtnAutoSize.BorderWidth = 1F;
            this.gBtnAutoSize.ButtonText = "";
            this.gBtnAutoSize.EffectSpeed = 500;
            this.gBtnAutoSize.FontClicked = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.gBtnAutoSize.Location = new System.Drawing.Point(7, 5);
            this.gBtnAutoSize.Name = "gBtnAutoSize";
            this.gBtnAutoSize.Picture = ((System.Drawing.Image)(resources.GetObject("gBtnAutoSize.Picture")));
            this.gBtnAutoSize.PictureOffset = 0;
            this.gBtnAutoSize.PictureSize = new System.Drawing.Size(16, 16);
            this.gBtnAutoSize.Size = new System.Drawing.Size(27, 27);
            this.gBtnAutoSize.TabIndex = 7;
            this.gBtnAutoSize.TextAlign = System.Drawing.StringAlignment.Near;
            this.gBtnAutoSize.TextColor = System.Drawing.Color.White;
            this.gBtnAutoSize.TextColorClicked = System.Drawing.Color.Black;
            this.gBtnAutoSize.TextLineAlign = System.Drawing.StringAlignment.Center;
            this.gBtnAutoSize.Click += new System.EventHandler(this.gBtnAutoSize_Click);
            // 
            // trackPuzzleHeight
            // 
            this.trackPuzzleHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.trackPuzzleHeight.LargeChange = 1;
            this.trackPuzzleHeight.Location = new System.Drawing.Point(3, 38);
            this.trackPuzzleHeight.Maximum = 20;
            this.trackPuzzleHeight.Minimum = 5;
            this.trackPuzzleHeight.Name = "trackPuzzleHeight";
            this.trackPuzzleHeight.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackPuzzleHeight.Size = new System.Drawing.Size(29, 209);
            this.trackPuzzleHeight.TabIndex = 2;
            this.trackPuzzleHeight.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackPuzzleHeight.Value = 15;
            this.trackPuzzleHeight.ValueChanged += new System.EventHandler(this.trackPuzzle_ValueChanged);
            // 
            // trackPuzzleWidth
            // 
            this.trackPuzzleWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trackPuzzleWidth.LargeChange = 1;
            this.trackPuzzleWidth.Location = new System.Drawing.Point(38, 3);
            this.trackPuzzleWidth.Maximum = 20;
            this.trackPuzzleWidth.Minimum = 5;
            this.trackPuzzleWidth.Name = "trackPuzzleWidth";
            this.trackPuzzleWidth.Size = new System.Drawing.Size(187, 32);
            this.trackPuzzleWidth.TabIndex = 1;
            this.trackPuzzleWidth.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackPuzzleWidth.Value = 10;
            this.trackPuzzleWidth.ValueChanged += new System.EventHandler(this.trackPuzzle_ValueChanged);
            // 
            // gPuzzleGrid
            // 
            this.gPuzzleGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gPuzzleGrid.BackColLose = System.Drawing.Color.Empty;
            this.gPuzzleGrid.BackColor = System.Drawing.SystemColors.Control;
            this.gPuzzleGrid.BackColWin = System.Drawing.Color.Empty;
            this.gPuzzleGrid.BackgroundPicture = null;
            this.gPuzzleGrid.BlankBorderWidth = 1;
            this.gPuzzleGrid.BlankPicture = null;
            this.gPuzzleGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gPuzzleGrid.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.gPuzzleGrid.ForeColor2 = System.Drawing.Color.Empty;
            this.gPuzzleGrid.GridBorderWidth = 1;
            this.gPuzzleGrid.GridColor = System.Drawing.Color.DeepSkyBlue;
            this.gPuzzleGrid.HighLightColor = System.Drawing.Color.Red;
            this.gPuzzleGrid.HighLightSlice = true;
            this.gPuzzleGrid.Location = new System.Drawing.Point(38, 38);
            this.gPuzzleGrid.Name = "gPuzzleGrid";
            this.gPuzzleGrid.Offset = 0;
            this.gPuzzleGrid.PHeight = 10;
            this.gPuzzleGrid.Picture = null;
            this.gPuzzleGrid.PWidth = 10;
            this.gPuzzleGrid.ShowGrid = true;
            this.gPuzzleGrid.ShowText = false;
            this.gPuzzleGrid.ShowTextBack = false;
            this.gPuzzleGrid.Size = new System.Drawing.Size(187, 209);
            this.gPuzzleGrid.TabIndex = 0;
            this.gPuzzleGrid.Text1 = null;
            this.gPuzzleGrid.Text2 = null;
            this.gPuzzleGrid.TextAlign = System.Drawing.StringAlignment.Near;
            this.gPuzzleGrid.TextBackColor = System.Drawing.Color.Empty;
            this.gPuzzleGrid.TextLineAlign = System.Drawing.StringAlignment.Near;
            // 
            // gButtonOk
            // 
            this.gButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gButtonOk.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.gButtonOk.BackgroundClicked = System.Drawing.Color.LightGreen;
            this.gButtonOk.BorderColor = System.Drawing.Color.ForestGreen;
            this.gButtonOk.BorderColorClicked = System.Drawing.Color.DarkSeaGreen;
            this.gButtonOk.BorderWidth = 1F;
            this.gButtonOk.ButtonText = "Save";
            this.gButtonOk.EffectSpeed = 500;
            this.gButtonOk.FontClicked = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.gButtonOk.Location = new System.Drawing.Point(121, 277);
            this.gButtonOk.Name = "gButtonOk";
            this.gButtonOk.Picture = ((System.Drawing.Image)(resources.GetObject("gButtonOk.Picture")));
            this.gButtonOk.PictureOffset = 3;
            this.gButtonOk.PictureSize = new System.Drawing.Size(16, 16);
            this.gButtonOk.Size = new System.Drawing.Size(119, 17);
            this.gButtonOk.TabIndex = 7;
            this.gButtonOk.TextAlign = System.Drawing.StringAlignment.Near;
            this.gButtonOk.TextColor = System.Drawing.Color.White;
            this.gButtonOk.TextColorClicked = System.Drawing.Color.Black;
            this.gButtonOk.TextLineAlign = System.Drawing.StringAlignment.Center;
            this.gButtonOk.Click += new System.EventHandler(this.gButtonOk_Click);
            // 
            // gButtonCancel
            // 
            this.gButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gButtonCancel.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.gButtonCancel.BackgroundClicked = System.Drawing.Color.LightGreen;
            this.gButtonCancel.BorderColor = System.Drawing.Color.ForestGreen;
            this.gButtonCancel.BorderColorClicked = System.Drawing.Color.DarkSeaGreen;
            this.gButtonCancel.BorderWidth = 1F;
            this.gButtonCancel.ButtonText = "Cancel";
            this.gButtonCancel.EffectSpeed = 500;
            this.gButtonCancel.FontClicked = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.gButtonCancel.Location = new System.Drawing.Point(1, 277);
            this.gButtonCancel.Name = "gButtonCancel";
            this.gButtonCancel.Picture = ((System.Drawing.Image)(resources.GetObject("gButtonCancel.Picture")));
            this.gButtonCancel.PictureOffset = 3;
            this.gButtonCancel.PictureSize = new System.Drawing.Size(16, 16);
            this.gButtonCancel.Size = new System.Drawing.Size(119, 17);
            this.gButtonCancel.TabIndex = 7;
            this.gButtonCancel.TextAlign = System.Drawing.StringAlignment.Near;
            this.gButtonCancel.TextColor = System.Drawing.Color.White;
            this.gButtonCancel.TextColorClicked = System.Drawing.Color.Black;
            this.gButtonCancel.TextLineAlign = System.Drawing.StringAlignment.Center;
            this.gButtonCancel.Click += new System.EventHandler(this.gButtonCancel_Click);
            // 
            // frmPuzzleSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.gButtonOk);
            this.Controls.Add(this.gButtonCancel);
            this.Controls.Add(this.tabControlsettingsPuzzle);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmPuzzleSettings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmPuzzleSettings_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmPuzzleSettings_KeyUp);
            this.tabControlsettingsPuzzle.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGame.ResumeLayout(false);
            this.tabPagePuzzle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
