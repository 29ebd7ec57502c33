/*
 * Paints a row of up to three picture-and-text pairs, each picture and each line of text centred
 * vertically, with an optional outline around the control. The Paint event calls DrawPanel, which
 * draws the outline if ShowGrid is set and then places the pairs. It builds the row rightwards
 * from the left edge when PanelAlign is Near and leftwards from the right edge when it is Far. The
 * position of each next item is found by measuring the previous text with the control's Font. Only
 * the Text1–Text3 setters request a repaint, so changes to pictures, sizes or alignment appear at
 * the next paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BrakingHead2
{
    public class gPanel : UserControl
    {
        private string _text1;
        public string Text1 {
            get {
                return _text1;
            }
            set {
                _text1 = value;
                // Invalidate queues a repaint so the new text shows without the caller having to
                // refresh the control.
                Invalidate();
                
            }
        }
        private string _text2;
        public string Text2 {
            get {
                return _text2;
            }
            set {
                _text2 = value;
                Invalidate();
                
            }
        }
        private string _text3;
        public string Text3 {
            get {
                return _text3;
            }
            set {
                _text3 = value;
                Invalidate();
                
            }
        }
        private Image _picture1;
        public Image Picture1 {
            get { return _picture1; }
            set { _picture1 = value; }
        }
        private Image _picture2;
        public Image Picture2 {
            get { return _picture2; }
            set { _picture2 = value; }
        }
        private Size _pictureSize;
        public Size PictureSize {
            get { return _pictureSize; }
            set { _pictureSize = value; }
        }
        private Image _picture3;
        public Image Picture3 {
            get { return _picture3; }
            set { _picture3 = value; }
        }
        private int _offset;
        public int Offset {
            get { return _offset; }
            set { _offset = value; }
        }
        private bool _showGrid;
        public bool ShowGrid {
            get { return _showGrid; }
            set { _showGrid = value; }
        }
        private Color _gridColor;
        public Color GridColor {
            get { return _gridColor; }
            set { _gridColor = value; }
        }
        private StringAlignment _textAlign;
        public StringAlignment TextAlign {
            get { return _textAlign; }
            set { _textAlign = value; }
        }
        private StringAlignment _panelAlign;
        public StringAlignment PanelAlign {
            get { return _panelAlign; }
            set { _panelAlign = value; }
        }
        private float _borderWidth;
        public float BorderWidth {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }
        /// <summary>
        /// One pixel less than the control in each direction, so DrawRectangle's right and bottom
        /// lines stay visible; a 100x20 control gives 0,0,99,19.
        /// </summary>
        private Rectangle _CBounds {
            get { return new Rectangle(0, 0, this.Width - 1, this.Height - 1); }
        }
        private System.ComponentModel.IContainer components = null;
        public gPanel() {
            InitializeComponent();
            // Every picture is scaled to this size whatever its source size, so the layout
            // arithmetic only needs PictureSize.Width.
            PictureSize = new Size(16, 16);
        }
        private void gPanel_Paint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            DrawPanel(g);
        }
        private void DrawPanel(Graphics g) {
            if (ShowGrid) DrawGrid(g);
            // Worked example with Offset 4, picture width 16 and Text1 measuring 40: Picture1 at
            // x=4, Text1 at 24, Picture2 at 4+16+4+40+4=68, Text2 at 88. With PanelAlign Center
            // neither branch runs and only the outline can appear.
            if (PanelAlign == StringAlignment.Near)
            {
                SizeF size2;
                int offsetTemp;                
                DrawImageTransparent(g, Picture1, Offset, Color.Transparent);
                DrawText(g, Text1, PictureSize.Width + (Offset * 2));

                size2 = g.MeasureString(Text1, Font);

                // The measured width is truncated to int, so each step can fall short of the real
                // text width by up to one pixel.
                offsetTemp = Offset + PictureSize.Width + Offset + (int)size2.Width + Offset;
                DrawImageTransparent(g, Picture2, offsetTemp, Color.Transparent);
                DrawText(g, Text2, offsetTemp + PictureSize.Width + Offset);

                size2 = g.MeasureString(Text2, Font);
                offsetTemp = offsetTemp + PictureSize.Width + Offset + (int)size2.Width + Offset;
                DrawImageTransparent(g, Picture3, offsetTemp, Color.Transparent);
                DrawText(g, Text3, offsetTemp + PictureSize.Width + Offset);
            }
            else if (PanelAlign == StringAlignment.Far)
            {
                SizeF size2;
                int offsetTemp;
                size2 = g.MeasureString(Text3, Font);
                offsetTemp = Width - ((int)size2.Width + Offset);
                DrawText(g, Text3, offsetTemp);

                offsetTemp = offsetTemp - (PictureSize.Width + Offset);                
                DrawImageTransparent(g, Picture3, offsetTemp, Color.Transparent);
                

                size2 = g.MeasureString(Text2, Font);
                offsetTemp = offsetTemp - ((int)size2.Width + Offset);
                DrawText(g, Text2, offsetTemp);

                offsetTemp = offsetTemp - (PictureSize.Width + Offset);                
                DrawImageTransparent(g, Picture2, offsetTemp, Color.Transparent);

                size2 = g.MeasureString(Text1, Font);
                offsetTemp = offsetTemp - ((int)size2.Width + Offset);
                DrawText(g, Text1, offsetTemp);

                offsetTemp = offsetTemp - (PictureSize.Width + Offset);
                DrawImageTransparent(g, Picture1, offsetTemp, Color.Transparent);

            }
            
        }
        /// <summary>
        /// Returns false and draws nothing when there is no picture or Graphics. Low and high keys
        /// are equal, so only that exact colour becomes transparent. The image is centred
        /// vertically, so Height 24 with a 16-pixel picture gives y=4.
        /// </summary>
        public bool DrawImageTransparent(Graphics g, Image picture, int x, Color transColor) {
            if (picture == null || g == null) return false;
            ImageAttributes imgAttr = new ImageAttributes();
            imgAttr.SetColorKey(transColor, transColor);
            Rectangle destRect = new Rectangle(x, (Height - PictureSize.Height) / 2, PictureSize.Width, PictureSize.Height);
            g.DrawImage(picture, destRect, 0, 0, picture.Width, picture.Height, GraphicsUnit.Pixel, imgAttr);
            imgAttr.Dispose();
            return true;

        }

        /// <summary>
        /// Uses the same scaled, vertically centred destination as DrawImageTransparent, but
        /// without a colour key.
        /// </summary>
        private void DrawPicture(Graphics g, Image picture, int x, Color transColor) {
            if (picture == null) return;
 
            Rectangle destRect = new Rectangle(x, (Height - PictureSize.Height) / 2, PictureSize.Width, PictureSize.Height);
            Rectangle srcRect = new Rectangle(0,0,picture.Width, picture.Height);

            g.DrawImage(picture, destRect, srcRect, GraphicsUnit.Pixel);
        }

        private void DrawGrid(Graphics g) {
            // The pen width is BorderWidth, and the pen is disposed as soon as the outline is
            // drawn.
            using (Pen p = new Pen(GridColor, BorderWidth)) g.DrawRectangle(p, _CBounds);

        }
        /// <summary>
        /// x is the left edge of the text rectangle, so the positions from DrawPanel match the
        /// measured widths only when TextAlign is Near.
        /// </summary>
        private void DrawText(Graphics g, string text, int x) {
            SolidBrush brush = new SolidBrush(this.ForeColor);
            StringFormat format1 = new StringFormat();
            format1.Alignment = TextAlign;
            // Centring on the full control height keeps the text level with the pictures, which
            // are centred the same way.
            format1.LineAlignment = StringAlignment.Center;
            Rectangle rectf = _CBounds;
            // The rectangle starts at BorderWidth + x and ends at the right edge, so TextAlign
            // Center or Far aligns within the part of the panel that is left.
            rectf.X += (int)BorderWidth + x;
            rectf.Width -= (int)BorderWidth + x;
            g.DrawString(text, Font, brush, rectf, format1);
            // The brush and format are created anew on each call, so they are disposed here rather
            // than held as fields.
            brush.Dispose();
            format1.Dispose();

        }
        /// <summary>
        /// components is never assigned in InitializeComponent, so in practice only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "gPanel";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.gPanel_Paint);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
