/*
 * Shows a picture split into a PWidth by PHeight board of square cells and lets the user swap
 * cells with a blank one until every slice is back in place. The array gField maps each board cell
 * to the picture slice shown there, and blankSlice names the board cell drawn as the blank.
 * StartNewGame resets both, MixPuzzle scrambles them, and PuzzleClick swaps one cell per mouse
 * release while NewGameStarted is set. Every drawing method paints directly through
 * CreateGraphics, and the Paint handler rebuilds the whole board from gField.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace solnetec
{
  public class gPuzzle : UserControl
  {
    /// <summary>
    /// Raised from PuzzleClick once the field matches its solved order; totalClicks is Clicks at
    /// that moment.
    /// </summary>
    public delegate void PuzzleComplete(object sender, int totalClicks);
    public event PuzzleComplete PuzzleCompleteEvent;

    public enum GameState { Default, Win, Lose }

    /// <summary>
    /// Raised after every accepted swap in PuzzleClick, after SwitchSlices has already added one to
    /// Clicks.
    /// </summary>
    public delegate void PuzzleClicked(object sender, int totalClicks);
    public event PuzzleClicked PuzzleClickEvent;

    /// <summary>
    /// Lets the first Paint draw the whole picture once before the board is composed from gField.
    /// </summary>
    private bool _firstload = false;
    /// <summary>
    /// Band colour for the text, chosen per GameState by the public DrawText and read by the
    /// private one.
    /// </summary>
    private Color _currentTextBackcolor;
    private System.ComponentModel.IContainer components = null;

    #region Properties

    public StringAlignment TextAlign { get; set; }
    public StringAlignment TextLineAlign { get; set; }
    public Image Picture { get; set; }

    /// <summary>
    /// Counts swaps made through PuzzleClick; reset by StartNewGame and not changed by MixPuzzle.
    /// </summary>
    public int Clicks = 0;

    public int Offset { get; set; }
    public int BlankBorderWidth { get; set; }
    public int GridBorderWidth { get; set; }
    private int PSliceWidth { get { return Width / PWidth; } }
    private int PSliceHeight { get { return Height / PHeight; } }
    /// <summary>
    /// Side of one square cell, taken as the smaller of the two per-axis sizes so cells stay
    /// square. For a 191 by 200 control with a 9 by 10 board, 191/9 is 21 and 200/10 is 20, giving
    /// 20.
    /// </summary>
    private int PSliceSize
    {
      get
      {
        int tW = this.Width / PWidth;
        int tH = this.Height / PHeight;
        if (tW > tH)
          tW = tH;
        return tW;
      }
    }
    public Color BackColLose { get; set; }
    public Color BackColWin { get; set; }
    public Color GridColor { get; set; }
    public Color HighLightColor { get; set; }
    public Color ForeColor2 { get; set; }
    public bool HighLightSlice { get; set; }
    public bool ShowGrid { get; set; }
    public int PWidth { get; set; }
    public int PHeight { get; set; }
    public Image BackgroundPicture { get; set; }
    public Image BlankPicture { get; set; }
    public string Text1 { get; set; }
    public string Text2 { get; set; }
    public bool ShowText { get; set; }
    public bool ShowTextBack { get; set; }
    public Color TextBackColor { get; set; }
    /// <summary>
    /// Gates mouse input and text drawing; set by StartNewGame, cleared by FinishCurrentGame or
    /// when the puzzle is solved.
    /// </summary>
    public bool NewGameStarted = false;
    public Font Font2 { get; set; }

    #endregion

    #region Private grids initialisation

    /// <summary>
    /// gField[w, h] holds the picture slice coordinates drawn in board cell (w, h), so the identity
    /// mapping is the solved state. It stays null until FillVirtualField runs.
    /// </summary>
    private Point[,] gField = null;
    /// <summary>
    /// Board cell drawn as the blank; gField at this cell holds the hidden slice, which starts as
    /// the bottom-right one.
    /// </summary>
    private Point blankSlice = new Point(0, 0);

    #endregion

    /// <summary>
    /// Board area in pixels: PSliceSize times the cell counts, centred in the control. With 191 by
    /// 200 and a 9 by 10 board of 20-pixel cells it is 180 by 200 at X 5, Y 0.
    /// </summary>
    private Rectangle WorkRect
    {
      get
      {
        Rectangle tmpRect = new Rectangle();
        tmpRect.Width = (this.PSliceSize * PWidth);
        tmpRect.Height = (this.PSliceSize * PHeight);
        tmpRect.X = (this.Width - tmpRect.Width) / 2;
        tmpRect.Y = (this.Height - tmpRect.Height) / 2;
        return tmpRect;
      }
    }

    public int PuzzleSize { get { return PWidth * PHeight; } }


    public gPuzzle()
    {
      InitializeComponent();
      // Derives the board shape from the size InitializeComponent has just set.
      this.SetOptionalPuzzleSize();
      this.BlankBorderWidth = 1;
      this.GridBorderWidth = 1;
      this.GridColor = Color.GreenYellow;
      this.HighLightColor = Color.Red;
      this.Font2 = (Font)this.Font.Clone();
      this.HighLightSlice = true;
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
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
      // gPuzzle
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Name = "gPuzzle";
      this.Size = new System.Drawing.Size(191, 200);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.gPuzzle_Paint);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gPuzzle_MouseUp);
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Puts 10 cells along the longer side and fits as many cells of that size along the shorter
    /// side. For 191 by 200 the control is portrait, perCell is 200/10 = 20, so PWidth is 191/20 =
    /// 9 and PHeight is 10. A square control counts as portrait. The long side must be at least 10
    /// pixels, or perCell is zero and the integer division throws.
    /// </summary>
    public void SetOptionalPuzzleSize()
    {
      bool tPortrait;
      int longSide, shortSide, perCell;

      if (this.Width > this.Height)
      {
        tPortrait = false;
        longSide = this.Width;
        shortSide = this.Height;
      }
      else
      {
        tPortrait = true;
        longSide = this.Height;
        shortSide = this.Width;
      }

      perCell = longSide / 10;
      if (tPortrait == false)
      {
        this.PWidth = 10;
        this.PHeight = shortSide / perCell;
      }
      else
      {
        this.PWidth = shortSide / perCell;
        this.PHeight = 10;
      }
    }

    /// <summary>
    /// On the first paint NewPuzzleDraw shows the whole picture; DrawResizedPuzzle then rebuilds
    /// the board from gField, returning early while gField is still null. Grid and text are drawn
    /// over the board afterwards.
    /// </summary>
    private void gPuzzle_Paint(object sender, PaintEventArgs e)
    {
      if (_firstload == false)
      {
        NewPuzzleDraw();
        _firstload = true;
      }

      DrawResizedPuzzle();
      DrawGrid(false);
      if (ShowText) DrawText();
    }

    /// <summary>
    /// Leaves the field in solved order with the blank in the bottom-right cell and paints that
    /// state; scrambling is done separately by MixPuzzle.
    /// </summary>
    public void StartNewGame()
    {
      FillVirtualField();
      Clicks = 0;
      blankSlice = new Point(PWidth - 1, PHeight - 1);
      ClearPuzzle();
      NewPuzzleDraw();
      DrawGrid(false);
      DrawBlankSlice(blankSlice);
      NewGameStarted = true;
    }

    public void FinishCurrentGame()
    {
      NewGameStarted = false;
    }


    /// <summary>
    /// Leaves the control untouched when BackgroundPicture is set; otherwise fills the client area
    /// with BackColor.
    /// </summary>
    private void ClearPuzzle()
    {
      if (BackgroundPicture != null) return;
      Graphics g = this.CreateGraphics();
      using (SolidBrush b = new SolidBrush(BackColor)) g.FillRectangle(b, this.ClientRectangle);
      g.Dispose();
    }

    /// <summary>
    /// Builds the solved mapping, where each cell shows its own slice. The array is reallocated, so
    /// a change to PWidth or PHeight takes effect here.
    /// </summary>
    public void FillVirtualField()
    {
      gField = new Point[PWidth, PHeight];
      for (int tw = 0; tw < PWidth; tw++)
        for (int th = 0; th < PHeight; th++)
        {
          gField[tw, th].X = tw;
          gField[tw, th].Y = th;
        }
      blankSlice = new Point(PWidth - 1, PHeight - 1);
    }

    /// <summary>
    /// Scrambles by mixCount random swaps between the blank and any random cell, not only
    /// neighbours. Each swap moves the blank's hidden slice to randPoint and randPoint's slice into
    /// the old blank cell, which is redrawn; the blank then moves to randPoint. A pick equal to the
    /// blank changes no mapping. Clicks is not touched. Needs gField and Picture.
    /// </summary>
    public void MixPuzzle(int mixCount)
    {
      Random rand = new Random();
      Point randPoint = new Point(rand.Next(PWidth), rand.Next(PHeight));
      Rectangle srcrect, destrect;
      Graphics g = this.CreateGraphics();
      for (int Idx = 1; Idx <= mixCount; Idx++)
      {
        Point workPoint = new Point(gField[randPoint.X, randPoint.Y].X, gField[randPoint.X, randPoint.Y].Y);
        gField[randPoint.X, randPoint.Y].X = gField[blankSlice.X, blankSlice.Y].X;
        gField[randPoint.X, randPoint.Y].Y = gField[blankSlice.X, blankSlice.Y].Y;
        gField[blankSlice.X, blankSlice.Y].X = workPoint.X;
        gField[blankSlice.X, blankSlice.Y].Y = workPoint.Y;

        srcrect = GetPictureSliceRect(gField[blankSlice.X, blankSlice.Y]);
        destrect = GetPuzzleSliceRect(blankSlice);
        // Grows the target by one pixel each way so it overlaps the neighbouring cells' first row
        // and column.
        destrect.Width++;
        destrect.Height++;
        g.DrawImage(Picture, destrect, srcrect, GraphicsUnit.Pixel);
        // Repaints the border of the cell just filled in grid colour, over the blank's highlight.
        if (ShowGrid) HighlightSlice(blankSlice, false);
        blankSlice = randPoint;

        randPoint.X = rand.Next(PWidth);
        randPoint.Y = rand.Next(PHeight);
      }//end for
      DrawBlankSlice(blankSlice);
      g.Dispose();
    }


    #region PUZZLE CALCULATED FUNCTIONS

    /// <summary>
    /// Maps a pixel to board cell indexes; onPuzzle is false when either axis misses the board, and
    /// the returned rectangle then uses index -1. PuzzleClick reads only the out values.
    /// </summary>
    private Rectangle GetPuzzleSliceOnClick(Point click, out Point slice, out bool onPuzzle)
    {
      int sliceSize = PSliceSize;
      onPuzzle = false;
      slice = new Point(GetNumOfSlice(click.X, WorkRect.X, PWidth), GetNumOfSlice(click.Y, WorkRect.Y, PHeight));
      if (!((slice.X == -1) || (slice.Y == -1)))
        onPuzzle = true;
      return new Rectangle(WorkRect.X + (slice.X) * sliceSize, WorkRect.Y + (slice.Y) * sliceSize, sliceSize, sliceSize);
    }

    /// <summary>
    /// Scans the size cells along one axis from offset and returns the zero-based index whose open
    /// interval holds c. Edges are excluded: with offset 5 and 20-pixel cells, c = 30 gives 1,
    /// while c = 25, on a grid line, or any point outside the board gives -1.
    /// </summary>
    private int GetNumOfSlice(int c, int offset, int size)
    {
      int startEdge;
      int endEdge = offset;
      int pSize = PSliceSize;
      for (int Idx = 1; Idx <= size; Idx++)
      {
        startEdge = endEdge;
        endEdge = offset + (Idx * pSize);
        if ((c > startEdge) && (c < endEdge))
        {
          return Idx - 1;
        }
      }
      return -1;
    }

    private Rectangle GetPuzzleSliceRect(Point slice)
    {
      int sliceSize = PSliceSize;
      return new Rectangle(WorkRect.X + (slice.X) * sliceSize, WorkRect.Y + (slice.Y) * sliceSize, sliceSize, sliceSize);
    }

    /// <summary>
    /// Source rectangle of a slice in picture pixels, using fractional cell sizes so the slices
    /// span the whole image. For a 400-pixel-wide picture and 9 columns, pW is 44.44, so column 2
    /// starts at 89 and is 44 wide.
    /// </summary>
    private Rectangle GetPictureSliceRect(Point slice)
    {
      double pW = (double)Picture.Width / PWidth;
      double pH = (double)Picture.Height / PHeight;
      return new Rectangle((int)Math.Round(pW * (slice.X)), (int)Math.Round(pH * (slice.Y)),
                            (int)(Math.Round(pW)), (int)(Math.Round(pH)));
    }

    #endregion

    /// <summary>
    /// Draws the whole picture scaled into WorkRect, ignoring gField.
    /// </summary>
    public void NewPuzzleDraw()
    {
      if (Picture == null) return;
      Graphics g = this.CreateGraphics();
      g.DrawImage(Picture, WorkRect, 0, 0, Picture.Width, Picture.Height, GraphicsUnit.Pixel);
      g.Dispose();
    }

    #region Drawing Section

    /// <summary>
    /// DrawRect draws the outer frame even when ShowGrid is off. The loops draw PWidth vertical and
    /// PHeight horizontal lines starting at the left and top edges; the right and bottom edges come
    /// from the frame.
    /// </summary>
    public void DrawGrid(bool clear)
    {
      if (clear) ClearPuzzle();
      DrawRect();
      if (!ShowGrid) return;
      Graphics g = this.CreateGraphics();
      int workspot = 0;
      Pen p = new Pen(GridColor, GridBorderWidth);

      for (int idxw = 1; idxw <= PWidth; idxw++)
      {
        g.DrawLine(p, WorkRect.X + workspot, WorkRect.Y, WorkRect.X + workspot, WorkRect.Y + WorkRect.Height);
        workspot = idxw * PSliceSize;
      }
      workspot = 0;

      for (int idxh = 1; idxh <= PHeight; idxh++)
      {
        g.DrawLine(p, WorkRect.X, WorkRect.Y + workspot, WorkRect.X + WorkRect.Width, WorkRect.Y + workspot);
        workspot = idxh * PSliceSize;
      }
      p.Dispose();
      g.Dispose();
    }

    private void DrawRect()
    {
      Graphics g = this.CreateGraphics();
      using (Pen p = new Pen(GridColor)) g.DrawRectangle(p, WorkRect);
      g.Dispose();
    }

    #endregion

    /// <summary>
    /// Mouse input is ignored unless a game is running; the blank is always the swap partner here.
    /// </summary>
    private void gPuzzle_MouseUp(object sender, MouseEventArgs e)
    {
      if (NewGameStarted)
      {
        PuzzleClick(new Point(e.X, e.Y), blankSlice, false);
      }
    }

    /// <summary>
    /// When isSlice is true, click is a cell index rather than a pixel. click2 is the cell to swap
    /// with; the mouse handler passes the blank. Adjacency is not checked.
    /// </summary>
    public void PuzzleClick(Point click, Point click2, bool isSlice)
    {
      Point clickedPoint;
      bool onPuzzle = false;

      if (!isSlice)
      {
        GetPuzzleSliceOnClick(click, out clickedPoint, out onPuzzle);
      }
      else
      {
        if ((click.X < PWidth) && (click.X >= 0) && (click.Y < PHeight) && (click.Y >= 0)) onPuzzle = true;
        clickedPoint = click;
      }

      // A click off the board or on the blank itself does nothing and raises no event.
      if (!onPuzzle || (clickedPoint == blankSlice)) return;
      // Swaps the two cells' slice coordinates, then draws at click2 the slice it now holds.
      Point workPoint = new Point(gField[clickedPoint.X, clickedPoint.Y].X, gField[clickedPoint.X, clickedPoint.Y].Y);
      gField[clickedPoint.X, clickedPoint.Y].X = gField[click2.X, click2.Y].X;
      gField[clickedPoint.X, clickedPoint.Y].Y = gField[click2.X, click2.Y].Y;
      gField[click2.X, click2.Y].X = workPoint.X;
      gField[click2.X, click2.Y].Y = workPoint.Y;
      SwitchSlices(GetPictureSliceRect(gField[click2.X, click2.Y]), GetPuzzleSliceRect(click2));

      // SwitchSlices ran while blankSlice still named the old blank, so that cell's highlight was
      // reset; the field must change before DrawBlankSlice, which highlights blankSlice rather
      // than its argument.
      blankSlice = clickedPoint;
      DrawBlankSlice(clickedPoint);
      if (PuzzleClickEvent != null) PuzzleClickEvent(this, Clicks);
      // A solved field stops the game, so later mouse releases are ignored and DrawText can draw
      // again.
      if (CheckPuzzleDone())
      {
        NewGameStarted = false;
        if (PuzzleCompleteEvent != null) PuzzleCompleteEvent(this, Clicks);
      }
    }

    /// <summary>
    /// The bottom-right cell is checked first as a quick rejection, then every cell must hold its
    /// own coordinates.
    /// </summary>
    private bool CheckPuzzleDone()
    {
      Point checkPoint = new Point(PWidth - 1, PHeight - 1);
      if (gField[PWidth - 1, PHeight - 1] != checkPoint) return false;
      for (int w = 0; w < PWidth; w++)
        for (int h = 0; h < PHeight; h++)
        {
          if ((gField[w, h].X != w) || (gField[w, h].Y != h))
          {
            return false;
          }
        }//end for
      return true;
    }

    /// <summary>
    /// Also counts each accepted swap, since PuzzleClick is its only caller.
    /// </summary>
    private void SwitchSlices(Rectangle srcSlice, Rectangle destSlice)
    {

      Graphics g = this.CreateGraphics();
      destSlice.Width++; destSlice.Height++;
      g.DrawImage(Picture, destSlice, srcSlice, GraphicsUnit.Pixel);
      if (ShowGrid) HighlightSlice(blankSlice, false);

      g.Dispose();
      Clicks++;
    }

    /// <summary>
    /// Composes the board off screen: background texture, then the whole picture in WorkRect, then
    /// only the cells whose slice is out of place, skipping the blank. Cells in place already show
    /// the right part of the full picture. Returns false without drawing until gField exists; needs
    /// Picture.
    /// </summary>
    public bool DrawResizedPuzzle()
    {
      if (gField == null) return false;
      Graphics g = this.CreateGraphics();
      Image offscreen = new Bitmap(this.Width, this.Height);
      Graphics offscreenGraphics = Graphics.FromImage(offscreen);
      if (BackgroundPicture != null)
      {
        using (TextureBrush t = new TextureBrush(BackgroundPicture))
          offscreenGraphics.FillRectangle(t, this.ClientRectangle);
      }
      offscreenGraphics.DrawImage(Picture, WorkRect, 0, 0, Picture.Width, Picture.Height, GraphicsUnit.Pixel);
      for (int w = 0; w < PWidth; w++)
        for (int h = 0; h < PHeight; h++)
        {
          if ((w != blankSlice.X) || (h != blankSlice.Y))
          {
            if ((gField[w, h].X != w) || (gField[w, h].Y != h))
            {
              offscreenGraphics.DrawImage(Picture, GetPuzzleSliceRect(new Point(w, h)), GetPictureSliceRect(new Point(gField[w, h].X, gField[w, h].Y)), GraphicsUnit.Pixel);
            }
          }
        }//end for
      g.Clear(this.BackColor);

      // The whole composed image is copied, so a background picture shows around the board.
      g.DrawImage(offscreen, this.ClientRectangle, this.ClientRectangle, GraphicsUnit.Pixel);
      DrawBlankSlice(blankSlice);
      offscreen.Dispose();
      offscreenGraphics.Dispose();
      g.Dispose();
      return true;
    }


    /// <summary>
    /// Fills the given cell with BlankPicture stretched to the cell, or with BackColor, then draws
    /// the highlight around blankSlice and redraws the frame.
    /// </summary>
    private void DrawBlankSlice(Point tSlice)
    {
      Graphics g = this.CreateGraphics();
      if (BlankPicture != null)
      {
        g.DrawImage(BlankPicture, GetPuzzleSliceRect(tSlice), 0, 0, BlankPicture.Width, BlankPicture.Height, GraphicsUnit.Pixel);
      }
      else
      {
        using (SolidBrush b = new SolidBrush(BackColor)) g.FillRectangle(b, GetPuzzleSliceRect(tSlice));
      }
      HighlightSlice(blankSlice, true);
      DrawRect();
      g.Dispose();
    }

    /// <summary>
    /// isOn draws the HighLightColor border; otherwise the cell border is redrawn in grid colour.
    /// Does nothing when HighLightSlice is false.
    /// </summary>
    private void HighlightSlice(Point slice, bool isOn)
    {
      if (!HighLightSlice) return;
      Graphics g = this.CreateGraphics();
      if (isOn)
      {
        using (Pen p = new Pen(HighLightColor, BlankBorderWidth))
          g.DrawRectangle(p, GetPuzzleSliceRect(slice));
      }
      else
      {
        using (Pen p = new Pen(GridColor, GridBorderWidth))
          g.DrawRectangle(p, GetPuzzleSliceRect(slice));
      }
      g.Dispose();
    }

    /// <summary>
    /// Stores the texts, turns ShowText on so later paints repeat them, and picks the band colour:
    /// BackColLose, BackColWin, or TextBackColor for Default.
    /// </summary>
    public void DrawText(string text1, string text2, GameState colstate)
    {
      ShowText = true;
      Text1 = text1;
      Text2 = text2;
      _currentTextBackcolor = TextBackColor;
      if (colstate == GameState.Lose) _currentTextBackcolor = BackColLose;
      else
        if (colstate == GameState.Win) _currentTextBackcolor = BackColWin;
      DrawText();

    }

    /// <summary>
    /// Draws nothing while a game runs. Text1 fills the client area with the set alignments, and
    /// its band is centred vertically at Text1's measured height.
    /// </summary>
    private void DrawText()
    {
      if (NewGameStarted) return;
      Graphics g = this.CreateGraphics();
      StringFormat sf = new StringFormat();
      sf.Alignment = TextAlign;
      sf.LineAlignment = TextLineAlign;

      Rectangle rect = this.ClientRectangle;
      Rectangle backRect = this.ClientRectangle;

      if (Text1 != "")
      {
        if (ShowTextBack)
        {
          SizeF S1 = g.MeasureString(Text1, this.Font);
          backRect = new Rectangle(0, (int)(rect.Height - S1.Height) / 2, rect.Width,
                                    (int)S1.Height);
          using (SolidBrush b = new SolidBrush(_currentTextBackcolor)) g.FillRectangle(b, backRect);
        }
        using (SolidBrush b = new SolidBrush(ForeColor)) g.DrawString(Text1, this.Font, b, rect, sf);
      }

      if (Text2 != "")
      {
        // Text2's area starts below Text1's measured height plus Offset. With a 200-pixel control,
        // a 20-pixel first line and Offset 5, rect.Y is 25 and the band's Y is 25 + 90 + 5 = 120.
        SizeF S1 = g.MeasureString(Text1, Font);
        rect.Y = (int)S1.Height + Offset;
        if (ShowTextBack)
        {
          SizeF S2 = g.MeasureString(Text2, Font);
          backRect = new Rectangle(0, rect.Y + (int)(rect.Height - S1.Height) / 2 + Offset, rect.Width,
                                    (int)S2.Height);
          using (SolidBrush b = new SolidBrush(_currentTextBackcolor)) g.FillRectangle(b, backRect);
        }
        // Without the band, the second line goes into rect, shifted below the first line.
        using (SolidBrush b = new SolidBrush(ForeColor2)) g.DrawString(Text2, Font2, b, ShowTextBack ? backRect : rect, sf);
      }
      sf.Dispose();
      g.Dispose();
    }

  }
}
