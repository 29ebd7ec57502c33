/*
 * Shows ClsSetting.VInfo centred in a label that fills the window above a full-width OK button;
 * clicking OK sets DialogResult, which closes the form when it is shown as a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using solnetec;

namespace BrakingHead2
{
	/// <summary>
	/// About box: the program's name and version, the same text as the main window's title.
	/// </summary>
	public class frmAbout : Form
	{
		public frmAbout()
		{
			InitializeComponent();
			lblVersion.Text = ClsSetting.VInfo;
		}

		private void gButtonOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private Label lblVersion;
		private gButton gButtonOk;

		private void InitializeComponent()
		{
			this.lblVersion = new Label();
			this.gButtonOk = new gButton();
			this.SuspendLayout();
			// 
			// lblVersion
			// 
			this.lblVersion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblVersion.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.lblVersion.Location = new Point(0, 0);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(240, 276);
			this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gButtonOk
			// 
			this.gButtonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.gButtonOk.BackColor = Color.DarkSeaGreen;
			this.gButtonOk.BackgroundClicked = Color.LightGreen;
			this.gButtonOk.BorderColor = Color.ForestGreen;
			this.gButtonOk.BorderColorClicked = Color.DarkSeaGreen;
			this.gButtonOk.BorderWidth = 1F;
			this.gButtonOk.ButtonText = "OK";
			this.gButtonOk.EffectSpeed = 500;
			this.gButtonOk.FontClicked = new Font("Tahoma", 9F, FontStyle.Regular);
			this.gButtonOk.Location = new Point(0, 277);
			this.gButtonOk.Name = "gButtonOk";
			this.gButtonOk.Size = new Size(240, 17);
			this.gButtonOk.TabIndex = 0;
			this.gButtonOk.TextColor = Color.White;
			this.gButtonOk.TextColorClicked = Color.Black;
			this.gButtonOk.Click += new EventHandler(this.gButtonOk_Click);
			// 
			// frmAbout
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(240, 294);
			this.Controls.Add(this.gButtonOk);
			this.Controls.Add(this.lblVersion);
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
