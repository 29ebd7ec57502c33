/*
 * Draws a custom button surface itself: a filled background, a border, an optional picture scaled
 * to PictureSize, and the caption, all placed from the control's current size. The Paint handler
 * runs gButtonDraw for the normal look. A click runs DrawClickOn for the pressed look and starts
 * EffectTimer. When the timer ticks after EffectSpeed milliseconds, the normal look is drawn again
 * and the timer is switched off, so each click gives one brief flash. Both drawing paths share the
 * same layout arithmetic for the picture and text offset, and read all colours and sizes from the
 * property fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace solnetec
{
    public class gButton : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Milliseconds the pressed look stays on screen; the EffectSpeed setter keeps it in step
        /// with EffectTimer.Interval.
        /// </summary>
        private int effectSpeed;
        /// <summary>
        /// Gap in pixels between the right edge of the picture and the start of the text box.
        /// </summary>
        private int pictureOffset;
        private Size pictureSize;
        private Color borderColor;
        private float borderWidth;
        private Image picture;
        private Color borderColorClicked;
        private Color textColor;
        private Color backgroundClicked;
        private Color textColorClicked;
        private string buttonText;
        private StringAlignment textAlign;
        private StringAlignment textLineAlign;
        private Font fontClicked;

        /// <summary>
        /// Used as a one-shot timer: a click enables it and its own Tick handler disables it. It is
        /// not added to components, so Dispose releases it directly.
        /// </summary>
        private Timer EffectTimer = new Timer();

        public int EffectSpeed
        {
            get { return effectSpeed; }
            set { effectSpeed = value; EffectTimer.Interval = value; }
        }

        public int PictureOffset
        {
            get { return pictureOffset; }
            set { pictureOffset = value; }
        }

        public Size PictureSize
        {
            get { return pictureSize; }
            set { pictureSize = value; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        public float BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        public Image Picture
        {
            get { return picture; }
            set { picture = value; }
        }

        public Color BorderColorClicked
        {
            get { return borderColorClicked; }
            set { borderColorClicked = value; }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        public Color BackgroundClicked
        {
            get { return backgroundClicked; }
            set { backgroundClicked = value; }
        }

        public Color TextColorClicked
        {
            get { return textColorClicked; }
            set { textColorClicked = value; }
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; }
        }

        public StringAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        public StringAlignment TextLineAlign
        {
            get { return textLineAlign; }
            set { textLineAlign = value; }
        }

        public Font FontClicked
        {
            get { return fontClicked; }
            set { fontClicked = value; }
        }

      /// <summary>
      /// One pixel smaller than the control in each direction because DrawRectangle covers width+1
      /// by height+1 pixels. For the default 125 by 34 size this gives 0,0,124,33, so the right and
      /// bottom border lines stay visible.
      /// </summary>
      private Rectangle cBounds
      {
        get { return new Rectangle(0, 0, (this.Width - 1), (this.Height - 1)); }
      }

        public gButton()
        {
            InitializeComponent();
            this.BorderColor = Color.ForestGreen;
            this.BorderColorClicked = Color.Black;
            this.BackgroundClicked = Color.LightGreen;
            this.BackColor = Color.DarkSeaGreen;
            this.TextColor = Color.White;
            this.TextColorClicked = Color.Black;
            // Runs after InitializeComponent, so Name is already "gButton" and becomes the default
            // caption.
            this.ButtonText = this.Name;
            this.TextAlign = StringAlignment.Center;
            this.TextLineAlign = StringAlignment.Center;
            this.BorderWidth = 1;
            this.FontClicked = this.Font;
            // The setter copies it into the timer interval.
            this.EffectSpeed = 300;
            this.PictureSize = new Size(16,16);
            // Attaches the Tick handler; calling it a second time would attach the handler twice.
            TimerSetUp();
        }

        /// <summary>
        /// Draws the pressed look at once and arms the timer; the normal look returns only on the
        /// next tick or the next Paint.
        /// </summary>
        private void gButton_Click(object sender, System.EventArgs e)
        {
            DrawClickOn();
            EffectTimer.Enabled = true;
        }

        /// <summary>
        /// Restores the normal look and switches the timer off, so it acts once per click.
        /// </summary>
        private void EffectsTimer_Tick(object sender, EventArgs e)
        {
            DrawClickOff();
            EffectTimer.Enabled = false;
        }

        private void DrawClickOn()
        {
          // Paints straight onto the control outside a Paint event, so the pressed look lasts only
          // until the next repaint or tick.
          Graphics g = this.CreateGraphics();
          SizeF stringSize = g.MeasureString(this.ButtonText, this.Font);
          int x = 0;
          if (Picture != null)
            x = (this.Width - (int)stringSize.Width - this.PictureSize.Width - this.PictureOffset) / 2;
          // Fills and outlines all of cBounds in the clicked colours; this border pen has the
          // default width of one pixel.
          using (SolidBrush b = new SolidBrush(this.BackgroundClicked)) g.FillRectangle(b, cBounds);
          using (Pen p = new Pen(this.BorderColorClicked)) g.DrawRectangle(p, cBounds);
          // The clicked text uses TextColorClicked, with or without a picture.
          if (DrawImageTransparent(g, this.Picture, x, Color.Transparent))
            DrawText(g, this.TextColorClicked, this.Font, x + this.PictureSize.Width + this.PictureOffset);
          else
            DrawText(g, this.TextColorClicked, this.Font, 0);
          g.Dispose();
        }

        private void DrawClickOff()
        {
          gButtonDraw();
        }

        private void gButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            gButtonDraw();
        }

        private void gButtonDraw()
        {
            Graphics g = this.CreateGraphics();
            SizeF stringSize = g.MeasureString(this.ButtonText, this.Font);
            int x = 0;
            if (Picture != null)
                x = (this.Width - (int)stringSize.Width - this.PictureSize.Width - this.PictureOffset) / 2;
            // Clear wipes the whole surface with BackColor, which also removes anything
            // DrawClickOn left behind.
            g.Clear(this.BackColor);
            DrawBorder(g, this.BorderColor);
            // With no picture, x stays 0 and the text box spans the full width, so the alignment
            // properties alone decide where the text sits.
            if (DrawImageTransparent(g, this.Picture, x, Color.Transparent))
              DrawText(g, this.TextColor, this.Font, x + this.PictureSize.Width + this.PictureOffset);
            else
                DrawText(g, this.TextColor, this.Font, 0);
          g.Dispose();
        }

        /// <summary>
        /// The drawn size is PictureSize, but the vertical position comes from the image's own
        /// height. Returns false for a null image so the text can be laid out without it.
        /// </summary>
        private bool DrawPicture(Graphics g, Image picture, int x)
        {
            if (picture == null)
                return false;

            Rectangle destRect = new Rectangle(x, (this.Height - picture.Height) / 2, this.PictureSize.Width, this.PictureSize.Height);
            Rectangle srcRect = new Rectangle(0, 0, picture.Width, picture.Height);
            g.DrawImage(picture, destRect, srcRect, GraphicsUnit.Pixel);
            return true;
        }

        /// <summary>
        /// Scales the whole Picture into a PictureSize box at column x, centred vertically: with
        /// Height 34 and a 16-pixel box the top is (34-16)/2 = 9. SetColorKey with equal low and
        /// high keys makes only pixels of exactly transColor transparent. Returns false without
        /// drawing when the image or graphics is null, and the callers then start the text at 0.
        /// </summary>
        public bool DrawImageTransparent(Graphics g, Image picture, int x, Color transColor)
        {
            if (!(picture == null || g == null))
            {
                ImageAttributes imgAttr = new ImageAttributes();
                imgAttr.SetColorKey(transColor, transColor);
                Rectangle destRect = new Rectangle(x, (this.Height - this.PictureSize.Height) / 2, this.PictureSize.Width, this.PictureSize.Height);
                g.DrawImage(picture, destRect, 0, 0, Picture.Width, Picture.Height, GraphicsUnit.Pixel, imgAttr);
                imgAttr.Dispose();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// This border uses BorderWidth. The pen straddles the cBounds edge, so wider pens are
        /// partly cut off at the control's edge.
        /// </summary>
        private void DrawBorder(Graphics g, Color bColor)
        {
            using (Pen p = new Pen(bColor, this.BorderWidth)) g.DrawRectangle(p, cBounds);
        }

        private void DrawText(Graphics g, Color tColor, Font tFont, int x)
        {
            SolidBrush b = new SolidBrush(tColor);
            StringFormat sf = new StringFormat();
            sf.Alignment = this.TextAlign;
            sf.LineAlignment = this.TextLineAlign;
            Rectangle r = cBounds;
            // The text box starts at x and ends at the right edge, and both alignments apply
            // within it.
            r.X = x;
            // With x = 52 and the default size, r becomes X 52 with Width 124-52 = 72.
            r.Width -= x;
            g.DrawString(this.ButtonText, tFont, b, r, sf);
            b.Dispose();
            sf.Dispose();
        }

        private void TimerSetUp()
        {
            // EffectSpeed also sets the interval whenever it changes.
            EffectTimer.Interval = this.EffectSpeed; 
            // The handler attached here redraws the normal look and then stops the timer.
            EffectTimer.Tick += new EventHandler(this.EffectsTimer_Tick);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            // EffectTimer is a field and is never added to components, so it must be disposed
            // separately here.
            if( disposing )
                EffectTimer.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // gButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "gButton";
            this.Size = new System.Drawing.Size(125, 34);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.gButton_Paint);
            this.Click += new System.EventHandler(this.gButton_Click);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
