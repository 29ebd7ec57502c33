/*
 * Draws a framed box with a caption. On every Paint it outlines the control in GridColor at
 * BorderWidth, then writes Text1 in ForeColor along the top. Both steps draw on the Graphics
 * supplied by the Paint event and use the same inset bounds. The properties are plain stored
 * values read at paint time, so changing one shows only after the next repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace solnetec
{
    public class gGroupBox : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Caption drawn by DrawText. It defaults to the control Name, which InitializeComponent
        /// sets to "gGroupBox" before the constructor copies it.
        /// </summary>
        private string _text;
        private int _offset;
        private Color _color;
        private StringAlignment _align;
        private float _borderWidth;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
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
            // gGroupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "gGroupBox";
            this.Size = new System.Drawing.Size(152, 106);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.gGroupBox_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        public string Text1
        {
            get { return _text; }
            set { _text = value; }
        }

        public int Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public Color GridColor
        {
            get { return _color; }
            set { _color = value; }
        }

        public StringAlignment TextAlign
        {
            get { return _align; }
            set { _align = value; }
        }

        public float BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth= value; }
        }

        /// <summary>
        /// Width-1 and Height-1 keep the right and bottom frame lines inside the control, since
        /// DrawRectangle draws one extra pixel in each direction.
        /// </summary>
        private Rectangle CBounds
        {
            get { return new Rectangle(0, 0, (this.Width - 1), (this.Height - 1)); }
        }

        public gGroupBox()
        {
            InitializeComponent();
            this.BorderWidth = 1;
            this.GridColor = System.Drawing.Color.White;
            this.Text1 = this.Name;
        }

        /// <summary>
        /// The frame is drawn first and the caption second, so the caption lies on top wherever
        /// they meet.
        /// </summary>
        private void gGroupBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DrawGrid(g);
            DrawText(g);
        }

        private void DrawGrid(Graphics g)
        {
            using (Pen p = new Pen(this.GridColor, this.BorderWidth)) g.DrawRectangle(p, CBounds);
        }

        private void DrawText(Graphics g)
        {
            SolidBrush b = new SolidBrush(this.ForeColor);
            StringFormat sf = new StringFormat();
            // Only horizontal alignment is set; line alignment stays at the StringFormat default
            // of Near, so the caption sits at the top.
            sf.Alignment = this.TextAlign;
            Rectangle r = CBounds;
            // Moves the text box in by the border width, truncated to whole pixels: a BorderWidth
            // of 1.5 moves it by 1.
            r.X = r.X + (int)this.BorderWidth;
            r.Y = r.Y + (int)this.BorderWidth;
            g.DrawString(this.Text1, this.Font, b, r, sf);
            b.Dispose();
            sf.Dispose();
        }

    }
}
