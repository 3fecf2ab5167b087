using System;

namespace GalraRo
{
  /// <summary>
  /// Splits a width by height area into a grid of camera cells. A cell holds a camera number (0 and
  /// up), -1 when empty, or -2 once GetBigWndRect has given it to the large tile. If the
  /// constructor returns early, or the mode is not 1 or 2, m_nGridSize stays 0. Every lookup then
  /// finds nothing and returns zero rectangles.
  /// </summary>
  internal class VideoSplitGrid
  {
    private int m_nCamCount = 1;
    private int m_nSplitMode = 0;  // 0 = unknown (error), 1 = regular, 2 = "special one" (with one cam spanning 2x2 cells etc)
    private int m_nTotalWidth = 100;   // the total width available 
    private int m_nTotalHeight = 100;  // the total height available 

    private int m_nGridCols;            // always equal to nValidCols if m_bFlipped == false; will be equal or greater than m_nValidCols if m_bFlipped == true
    private int m_nGridRows;            // always equal or greater than nValidRows
    private int m_nGridSize;            // number of cells
    private int[] m_oGrid = null;       // -1 if empty, other value if there is a camera number
    private int m_nValidCols;           // number of valid browser columns even if Flip() is used
    private int m_nValidRows;           // ditto
    private int m_nLShapedRows = 0;
    private int m_nLShapedCols = 0;
    private bool m_bFlipped = false;

    private System.Drawing.Rectangle[] m_oGridSize = null;

    public VideoSplitGrid(int nCamCount, int nSplitMode, int nWidth, int nHeight)
    {
      if (nCamCount <= 0 || nWidth <= 0 || nHeight <= 0)
        return;

      m_bFlipped = false;
      m_nCamCount = nCamCount;
      m_nSplitMode = nSplitMode;
      m_nTotalWidth = nWidth;
      m_nTotalHeight = nHeight;

      if (nSplitMode == 1)
        CreateMode1();    // regular
      else if (nSplitMode == 2)
        CreateMode2();    // special
    }

    /// <summary>
    /// a regular matrix, i.e. NxN (with number of elements equal or higher than number of cells)
    /// </summary>
    private void CreateMode1()
    {
      m_nGridCols = 1;
      m_nGridRows = 1;
      m_nValidCols = 1;
      m_nValidRows = 1;
      m_nLShapedRows = 0;
      m_nLShapedCols = 0;
      SplitGrid1(m_nCamCount , ref m_nGridRows, ref m_nGridCols);
      m_nValidCols = m_nGridCols;
      m_nValidRows = m_nGridRows;
      m_nGridSize = m_nGridCols * m_nGridRows;
      m_oGrid = new int[m_nGridSize];
      m_oGridSize = new System.Drawing.Rectangle[m_nGridSize];
      ClearGrid();
      ResizeGrid();
      DistributeCameras();
    }


    /// <summary>
		/// For instance 2 rows of 4 cells, then one row of 3 followed by 1 full cell (NxM which is N+1xM) then
		/// one column of 3 followed by one full  cell.
		/// </summary>
    private void CreateMode2()
    {
      int n_nHorizontalRows = 1;  // number of horizontal 3x1 matrices ("horizontal rows")
      int n_nVerticalCols = 1;    // number of vertical 1x3 matrices ("vertical cols")
      int n_nSplitGridSize = 1;   // the size of the matrix of the base (one cell = one camera) 
      // The strip limits are a third of the total size, with the fraction truncated.
      float w_f = (float)m_nTotalWidth / 3;
      int w = (int)w_f;
      w_f = (float)m_nTotalHeight / 3;
      int h = (int)w_f;

      SplitGrid2(m_nCamCount, m_nTotalWidth, m_nTotalHeight, w, h, ref n_nHorizontalRows, ref n_nVerticalCols, ref n_nSplitGridSize);

      // at this point:
      // n_nHorizontalRows = how many horimozntal groups of 3 video cells (1x3) we have
      // n_nVerticalCols = how many vertical groups of 3 video cells (3x1) we have
      // n_nSplitGridSize = the size of the NxM matrix for X cameras, values from 1 to X 

      int nCols = n_nSplitGridSize;     // number of valid browser columns, even if Flip() is used
      int nRows = n_nSplitGridSize;     // ditto

      bool bRowsOnly = n_nVerticalCols == 0 && n_nHorizontalRows > 0;
      bool bColsOnly = n_nHorizontalRows == 0 && n_nVerticalCols > 0;
      bool bBoth = !bRowsOnly && !bColsOnly;

      // With more than three base cells and both strip kinds in use, count the cells the L shape
      // could hold. If the spare cells fall in [nVerticalCols, 2*nVerticalCols), one row is left
      // out. For example, 3 horizontal strips, 2 vertical strips and a base of 4 give 12+8-6 = 14
      // cells. With 11 cameras that leaves 3 spare, which is in [2,4), so nRows goes from 4 to 3.
      if (bBoth && n_nSplitGridSize > 3)
      {
        // check if the last column has hanging items
        int nPotentialGridSize = n_nHorizontalRows * n_nSplitGridSize + n_nVerticalCols * n_nSplitGridSize - n_nHorizontalRows * n_nVerticalCols;
        int nHanging = nPotentialGridSize - m_nCamCount;
        if (nHanging >= n_nVerticalCols && nHanging < n_nVerticalCols * 2)
        {
          // there are hanging cameras, therefore the rows will need to be reduced
          nRows--;
        }
      }


      m_nValidCols = nCols;           // number of valid browser columns, even if Flip() is used
      m_nValidRows = nRows;           // ditto
      m_nLShapedRows = 0;
      m_nLShapedCols = 0;
      // Only vertical strips: the grid becomes 3 times as many columns as there are vertical
      // strips. Only the first nVerticalCols of them hold cameras; rows work the same way.
      if (bColsOnly)
      {
        nCols = n_nVerticalCols * 3;
        m_nValidCols = n_nVerticalCols;
      }

      if (bRowsOnly)
      {
        nRows = n_nHorizontalRows * 3;
        m_nValidRows = n_nHorizontalRows;
      }

      if (bBoth)
      {
        m_nLShapedRows = n_nHorizontalRows;
        m_nLShapedCols = n_nVerticalCols;
      }

      m_nGridCols = nCols;
      m_nGridRows = nRows;
      m_nGridSize = m_nGridCols * m_nGridRows;
      m_oGrid = new int[m_nGridSize];
      m_oGridSize = new System.Drawing.Rectangle[m_nGridSize];

      ClearGrid();
      ResizeGrid();
      DistributeCameras();
      Flip();
    }

    private void ClearGrid()
    {
      for (int i = 0; i < m_nGridSize; i++)
        m_oGrid[i] = -1;
    }

    private void ResizeGrid()
    {
      // Every cell starts at the floor of the total size divided by the number of columns or rows.
      // The remainder is added below.
      int x = m_nTotalWidth / m_nGridCols;
      int y = m_nTotalHeight / m_nGridRows;
      int currX = 0;
      int currY = 0;
      int nIndex = 0;
      int nRow = 0;
      int nCol = 0;

      for (nRow = 0; nRow < m_nGridRows; nRow++)
      {
        currX = 0;
        for (nCol = 0; nCol < m_nGridCols; nCol++)
        {
          nIndex = GetIndex(nCol, nRow);
          m_oGridSize[nIndex].X = currX;
          m_oGridSize[nIndex].Y = currY;
          m_oGridSize[nIndex].Width = x;
          m_oGridSize[nIndex].Height = y;
          currX += x;
        }
        currY += y;
      }

      // Time to do some adjustments based on remainder
      int xRemainder = (int)m_nTotalWidth - (x * (int)m_nGridCols);
      int yRemainder = (int)m_nTotalHeight - (y * (int)m_nGridRows);
      int[] currColOffset = new int[m_nGridCols];     // x offset of the particular column
      int[] addColSize = new int[m_nGridCols];        // x size of the particular column

      for (nIndex = 0; nIndex < (int)m_nGridCols; nIndex++)
      {
        currColOffset[nIndex] = 0;
        addColSize[nIndex] = 0;
      }

      nIndex = 0;
      while (xRemainder > 0)
      {
        addColSize[nIndex]++;
        xRemainder--;
        nIndex++;
        if (nIndex >= (int)m_nGridCols)
          nIndex = 0;
      }

      int currOffset = 0;
      for (nIndex = 0; nIndex < (int)m_nGridCols; nIndex++)
      {
        // Each column moves right by the extra pixels given to the columns before it.
        currColOffset[nIndex] += currOffset;
        currOffset += addColSize[nIndex];
      }

      int[] currRowOffset = new int[m_nGridRows];     // y offset of the particular row
      int[] addRowSize = new int[m_nGridRows];        // u size of the particular row

      for (nIndex = 0; nIndex < (int)m_nGridRows; nIndex++)
      {
        currRowOffset[nIndex] = 0;
        addRowSize[nIndex] = 0;
      }

      nIndex = 0;
      while (yRemainder > 0)
      {
        addRowSize[nIndex]++;
        yRemainder--;
        nIndex++;
        if (nIndex >= (int)m_nGridRows)
          nIndex = 0;
      }

      int currRowOffset1 = 0;
      for (nIndex = 0; nIndex < (int)m_nGridRows; nIndex++)
      {
        currRowOffset[nIndex] += currRowOffset1;
        currRowOffset1 += addRowSize[nIndex];
      }

      nRow = 0;
      for (nRow = 0; nRow < m_nGridRows; nRow++)
      {
        nCol = 0;
        for (nCol = 0; nCol < m_nGridCols; nCol++)
        {
          nIndex = GetIndex(nCol, nRow);
          m_oGridSize[nIndex].X += currColOffset[nCol];
          m_oGridSize[nIndex].Y += currRowOffset[nRow];
          m_oGridSize[nIndex].Width += addColSize[nCol];
          m_oGridSize[nIndex].Height += addRowSize[nRow];
        }
      }
    }

    /// <summary>
    /// Fills the L strips' top rows across nValidCols columns first. The rows below them are filled
    /// across only nLShapedCols columns, when there are any. Cameras are numbered in row-major
    /// order, and filling stops once every camera has a cell.
    /// </summary>
    private void DistributeCameras()
    {
      int camIndex = 0;
      int nRow = 0;

      // add L-shaped parts

      for (nRow = 0; nRow < m_nLShapedRows; nRow++)
      {
        for (int nCol = 0; nCol < m_nValidCols; nCol++)
        {
          if (camIndex < m_nCamCount)
          {
            int nIndex = GetIndex(nCol, nRow);
            m_oGrid[nIndex] = camIndex;
            camIndex++;
          }
        }
      }

      int maxColToCheck = m_nValidCols;
      if (m_nLShapedCols > 0)
        maxColToCheck = m_nLShapedCols;

      for (; nRow < m_nValidRows; nRow++)
      {
        for (int nCol = 0; nCol < maxColToCheck; nCol++)
        {
          if (camIndex < m_nCamCount)
          {
            int nIndex = GetIndex(nCol, nRow);
            m_oGrid[nIndex] = camIndex;
            camIndex++;
          }
        }
      }

    }

    private int GetIndex(int nCol, int nRow)
    {
      return nRow * m_nGridCols + nCol;
    }

    /// <summary>
    /// For a specific camera number this function returns its respective
    /// box dimension Rectangle object in the grid. In case of an empty
    /// camera number, which should not happen, will NOT set rectangle.
    /// </summary>
    public System.Drawing.Rectangle GetWndRect(int nCamNo)
    {
      for (int nIndex = 0; nIndex < m_nGridSize; nIndex++)
      {
        if (m_oGrid[nIndex] == nCamNo)
          return m_oGridSize[nIndex];
      }

      return new System.Drawing.Rectangle(0, 0, 0, 0);
    }

    /// <summary>
    /// GetBigWndRect must run before GetEmptyRectangles. It sets the large tile's cells to -2, and
    /// the empty search only takes cells at exactly -1, so the large tile is never reported as
    /// empty space.
    /// </summary>
    public bool GetOtherRectangles(ref System.Drawing.Rectangle oBigRect, ref System.Drawing.Rectangle oEmptyRect1, ref System.Drawing.Rectangle oEmptyRect2)
    {
      oBigRect = GetBigWndRect();
      GetEmptyRectangles(ref oEmptyRect1, ref oEmptyRect2);
      return true;
    }

    private System.Drawing.Rectangle GetBigWndRect()
    {
      // the empty rectangle will be marked as all null (actually zero) values
      System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, 0, 0);

      if (m_nSplitMode != 2)
        return rect;
      else
      {
        int nX1 = 0;
        int nY1 = 0;
        int nX2 = m_nGridCols;
        int nColsDiff = m_nGridCols - m_nValidCols;
        int nRowsDiff = m_nGridRows - m_nValidRows;

        if (m_nLShapedCols > 0)
          nX2 -= m_nLShapedCols;
        else if (nColsDiff > 0)
          nX2 = nColsDiff;

        int nY2 = m_nGridRows;
        if (m_nLShapedRows > 0)
          nY2 -= m_nLShapedRows;
        else if (nRowsDiff > 0)
          nY2 = nRowsDiff;

        int nX3 = nX1 + nX2 - 1;
        int nY3 = nY1 + nY2 - 1;

        // alright but if flipped we to adjust those values
        // (varibles X1, Y1, X3, Y3 MUST have been calculated before!!!!
        // because we are changing the values for X1, Y1 in that code and
        // we need to reset them later back)
        if (!m_bFlipped)
        {
          if (m_nLShapedCols > 0)
          {
            nX1 += m_nLShapedCols;
            nX3 += m_nLShapedCols;
          }
          else if (nColsDiff > 0)
          {
            nX1 += m_nValidCols;
            nX3 += m_nValidCols;
          }

          if (m_nLShapedRows > 0)
          {
            nY1 += m_nLShapedRows;
            nY3 += m_nLShapedRows;
          }
          else if (nRowsDiff > 0)
          {
            nY1 += m_nValidRows;
            nY3 += m_nValidRows;
          }
        }

        int nIndex = GetIndex(nX1, nY1);
        rect.X = m_oGridSize[nIndex].X;
        rect.Y = m_oGridSize[nIndex].Y;
        nIndex = GetIndex(nX3, nY3);
        // Width and Height are taken here as right and bottom edges, not as sizes. This only
        // matches a true size when rect.X and rect.Y are 0.
        rect.Width = m_oGridSize[nIndex].X + m_oGridSize[nIndex].Width;
        rect.Height = m_oGridSize[nIndex].Y + m_oGridSize[nIndex].Height;

        // look ma: in case of m_bFlipped becoming true this code CHANGES the mCamera positions!!!!!
        for (int nRow = nY1; nRow <= nY3; nRow++)
          for (int nCol = nX1; nCol <= nX3; nCol++)
          {
            nIndex = GetIndex(nCol, nRow);
            // Every cell under the large tile becomes -2. Each call writes this again, so
            // GetWndRect cannot find a camera whose cell lies under the tile.
            m_oGrid[nIndex] = -2;
          }

        return rect;
      }
    }

    private void GetEmptyRectangles(ref System.Drawing.Rectangle oEmptyRect1, ref System.Drawing.Rectangle oEmptyRect2)
    {
      // the empty rectangles will be marked as all null (actually zero) values
      oEmptyRect1 = new System.Drawing.Rectangle(0, 0, 0, 0);
      oEmptyRect2 = new System.Drawing.Rectangle(0, 0, 0, 0);
      bool bFoundEmpty = false;
      int nGridX = 0;
      int nGridY = 0;
      int x2 = 0;
      int y2 = 0;
      int nIndex = 0;

      y2 = 0;
      for (; y2 < m_nGridRows; y2++)
      {
        x2 = 0;
        for (; x2 < m_nGridCols; x2++)
        {
          nIndex = GetIndex(x2, y2);
          if (m_oGrid[nIndex] == -1)
          {
            bFoundEmpty = true;
            nGridX = x2;
            nGridY = y2;
            break;
          }
        }

        if (bFoundEmpty)
        {
          break;
        }
      }

      if (!bFoundEmpty)
        return;

      // we have an empty cell at nGridX, nGridY...
      int nHorizGridXto = nGridX;
      int nHorizGridYto = nGridY;
      x2 = nGridX + 1;
      y2 = nGridY;

      // try to find all possiblers on the right: nHorizGridXto will be updated always
      while (bCellValidAndAtMinus1(x2, y2))
      {
        nHorizGridXto = x2;
        x2++;
      }

      // try to extend those directions down: nHorizGridYto will be updated
      bool bTryHorizDirDown = true;
      // The strip grows down only while its first and last columns stay at -1 in the next row. The
      // columns between them are not checked.
      while (bTryHorizDirDown)
      {
        // on the right side additionally we need to check that the last column is fully empty...
        if (bCellValidAndAtMinus1(nGridX, nHorizGridYto + 1) &&
            bCellValidAndAtMinus1(nHorizGridXto, nHorizGridYto + 1))
          // can actually extend the horizontal rectangle down
          nHorizGridYto++;
        else
          bTryHorizDirDown = false;
      }

      nIndex = GetIndex(nGridX, nGridY);
      oEmptyRect1.X = m_oGridSize[nIndex].X;
      oEmptyRect1.Y = m_oGridSize[nIndex].Y;
      nIndex = GetIndex(nHorizGridXto, nHorizGridYto);
      oEmptyRect1.Width = m_oGridSize[nIndex].X + m_oGridSize[nIndex].Width - oEmptyRect1.X;
      oEmptyRect1.Height = m_oGridSize[nIndex].Y + m_oGridSize[nIndex].Height - oEmptyRect1.Y;

      // vertical (not horizontal): reset the grid X and Y for another step to find double cell shape...
      // again, we try to extend it to bottom and right. Two new variables...
      int nVertGridXto = nGridX;
      int nVertGridYto = nGridY;
      x2 = nGridX;
      y2 = nGridY + 1;

      // try to find all possiblers on the right: nVertGridYto will be updated all teh time
      while (bCellValidAndAtMinus1(x2, y2))
      {
        nVertGridYto = y2;
        y2++;
      }
      bool bTryVertDirRight = true;
      while (bTryVertDirRight)
      {
        // on the right side we need to check everything...
        if (bCellValidAndAtMinus1(nVertGridXto + 1, nGridY) &&
            bCellValidAndAtMinus1(nVertGridXto + 1, nVertGridYto))
          // can actually extend the hertical rectangle right
          nVertGridXto++;
        else
          bTryVertDirRight = false;
      }
      nIndex = GetIndex(nGridX, nGridY);
      oEmptyRect2.X = m_oGridSize[nIndex].X;
      oEmptyRect2.Y = m_oGridSize[nIndex].Y;
      nIndex = GetIndex(nVertGridXto, nVertGridYto);
      // This size is measured from oEmptyRect1's origin. Both rectangles start at the same cell
      // (nGridX, nGridY), so the two origins are the same.
      oEmptyRect2.Width = m_oGridSize[nIndex].X + m_oGridSize[nIndex].Width - oEmptyRect1.X;
      oEmptyRect2.Height = m_oGridSize[nIndex].Y + m_oGridSize[nIndex].Height - oEmptyRect1.Y;
    }

    /// <summary>
    /// Given a count of cameras, this function returns two values, nRows and nCols,
    /// which define how many rows and columns of cameras we need to have, to show
    /// all cameras in each row and column. If it is not possible, function will
    /// return one or more empty cells (with camera id being -1)
    /// </summary>
    private void SplitGrid1(int nCameraCount, ref int nRows, ref int nCols)
    {
      int nMatrixSize = 0;
      int nCellWidth = 0;
      int nCellHeight = 0;
      int nCellArea = 0;
      int nMaxArea = 0;

      // Tries every columns by rows pair that holds at least nCameraCount cells and keeps the
      // largest usable cell area. Because the test is strictly greater, a tie keeps the pair found
      // first, which is the one with fewer columns. For example, 5 cameras in 1000x600 compares
      // layouts such as 3x2 against 2x3.
      for (int c = 1; c <= nCameraCount; c++)
      {
        nCellWidth = m_nTotalWidth / c;
        for (int r = 1; r <= nCameraCount; r++)
        {
          nMatrixSize = c * r;
          if (nMatrixSize >= nCameraCount)
          {
            // this matrix works, so check its cell area now
            nCellHeight = m_nTotalHeight / r;
            nCellArea = GetCellArea(nCellWidth, nCellHeight);
            if (nCellArea > nMaxArea)
            {
              nMaxArea = nCellArea;
              nRows = r;
              nCols = c;
            }
          }
        }
      }
    }

    /// <summary>
    /// Trims fixed margins from the cell, then fits the largest 4:3 area inside it. For example,
    /// 326x200 becomes 320x179. 320*0.75 = 240, which is more than 179, so the height is 179 and
    /// the width is round(179*1.3333) = 239, giving an area of 42781. The result is 0 when a margin
    /// uses up the whole cell.
    /// </summary>
    private int GetCellArea(int nCellWidth, int nCellHeight)
    {
      // 4:3 really
      nCellHeight -= 21;  // see MAGICALNUMBER in DSRecording.cs, control heights etc
      nCellWidth -= 6;    // see MAGICALNUMBER in DSRecording.cs, box etc
      if (nCellWidth <= 0 || nCellHeight <= 0)
        return 0;

      // we need to fit the viewing area to at least this ratio 4:3
      float dist_f = nCellWidth * (float)0.75;
      int dist = (int)Math.Round(dist_f);
      if (dist > nCellHeight)
        dist = nCellHeight;
      dist_f = dist * (float)1.3333;
      int width = (int)Math.Round(dist_f);

      return width * dist;
    }

    /// <summary>
    /// Given a count of cameras, this function returns three values:
    /// nHorizontalRows: how many horitonal groups of cells (1 vertical by 3 horizontal) we need to have
    /// nVerticalCols: how many vertical groups of cells (3 vertical by 1 horizontal) we need to have
    /// nSplitGrid: some base value, which subsequent functions will use to create the matrix of cells for the cameras
    /// </summary>
    private void SplitGrid2(int nCamCount, int nTotalWidth, int nTotalHeight, 
      int nMaxWidth, int nMaxHeight, 
      ref int nHorizontalRows, ref int nVerticalCols, ref int nSplitGrid)
    {
      int nCurrCellArea = 0;      // dimensions of current camera cells
      int nPrevCellArea = 0;      // dimensions of current best cells, which initially are 0
      int nCurrGridArea = 0;      // area of current grid cells
      int nPrevGridArea = 0;      // area of current best grid cells, which initially are 0

      // Tries every base size up to nCamCount squared against every row and column count from 0 to
      // nCamCount. That is about n^4 work, so the cost grows quickly with the camera count.
      for (int nCameraGrid = 1; nCameraGrid <= nCamCount * nCamCount; nCameraGrid++)
      {
        for (int nRows = 0; nRows <= nCamCount; nRows++)
        {
          for (int nCols = 0; nCols <= nCamCount; nCols++)
          {
            int nCellWidth = nTotalWidth / nCameraGrid;
            int nCellHeight = nTotalHeight / nCameraGrid;
            if (nRows == 0 && nCols > 0)
            {
              nCellWidth = nMaxWidth / nCols;
              nCellHeight = nTotalHeight / nCameraGrid;
            }

            if (nCols == 0 && nRows > 0)
            {
              nCellHeight = nMaxHeight / nRows;
              nCellWidth = nTotalWidth / nCameraGrid;
            }

            // Cameras an L shape holds: nRows full rows plus nCols full columns of nCameraGrid
            // cells, less the overlap counted twice. For example, a base of 4 with 1 row and 1
            // column gives 4+4-1 = 7.
            int nCurrCams = nRows * nCameraGrid + nCols * nCameraGrid - nRows * nCols;
            if (nCurrCams < nCamCount)
              continue;

            int nCurrHeight = nCellHeight * nRows;
            if (nCurrHeight > nMaxHeight)
              continue;

            int nCurrWidth = nCellWidth * nCols;
            if (nCurrWidth > nMaxWidth)
              continue;

            int nExtraWidth = nTotalWidth - (nCellWidth * nCols);
            int nExtraHeight = nTotalHeight - (nCellHeight * nRows);

            nCurrCellArea = GetCellArea(nCellWidth, nCellHeight);

            bool bSpecialDispositionWorks = false;
            int nCurrExpectedRows = -1;
            int nCurrExpectedCols = -1;
            if (nRows > 0 && nCols > 0)
            {
              // The L layout gets a 6/4 bonus to its cell area only when the camera count fills
              // both arms, plus one more cell.
              nCurrExpectedRows = nCameraGrid * nRows + 1;
              nCurrExpectedCols = nCameraGrid * nCols + 1;
              if (nCamCount >= nCurrExpectedRows && nCamCount >= nCurrExpectedCols)
                bSpecialDispositionWorks = true;
            }

            if (bSpecialDispositionWorks)
              nCurrCellArea = (nCurrCellArea * 6) / 4;

            nCurrGridArea = GetCellArea(nExtraWidth, nExtraHeight);

            bool bCheckArea = false;
            // When cell areas tie, the candidate with the larger leftover area wins. Otherwise the
            // first candidate found is kept, because the test is strictly greater.
            if (nCurrCellArea == nPrevCellArea)
            {
              // they are equal, so we need to check grid areas
              if (nCurrGridArea > nPrevGridArea)
              {
                bCheckArea = true;
              }
            }

            if (nCurrCellArea > nPrevCellArea || bCheckArea)
            {
              // save the current best
              nPrevCellArea = nCurrCellArea;
              nPrevGridArea = nCurrGridArea;
              nHorizontalRows = nRows;
              nVerticalCols = nCols;
              nSplitGrid = nCameraGrid;
            }
          }
        }
      }
    }

    /// <summary>
    /// The order matters. Cameras move down first, then right, and are then numbered again in
    /// row-major order. This leaves the empty block at the top left, where GetBigWndRect expects it
    /// while m_bFlipped is true.
    /// </summary>
    private void Flip()
    {
      MoveCellsDown();
      MoveCellsRight();
      OrderCells();
      m_bFlipped = true;
    }

    /// <summary>
    /// Any negative value counts as empty here, including -2. bCellValidAndAtMinus1 accepts only
    /// -1.
    /// </summary>
    private bool bCellValidAndEmpty(int nCol, int nRow)
    {
      if (nCol >= m_nGridCols)
        return false;
      if (nRow >= m_nGridRows)
        return false;

      int nIndex = GetIndex(nCol, nRow);
      if (nIndex >= 0 && nIndex < m_nGridSize)
      {
        if (m_oGrid[nIndex] < 0)
          return true;
      }
      return false;
    }

    private bool bCellValidAndAtMinus1(int nCol, int nRow)
    {
      if (nCol >= m_nGridCols)
        return false;
      if (nRow >= m_nGridRows)
        return false;

      int nIndex = GetIndex(nCol, nRow);
      if (nIndex >= 0 && nIndex < m_nGridSize)
      {
        if (m_oGrid[nIndex] == -1)
          return true;
      }
      return false;
    }

    private bool bCellValidAndOccupied(int nCol, int nRow)
    {
      if (nCol >= m_nGridCols)
        return false;
      if (nRow >= m_nGridRows)
        return false;

      int nIndex = GetIndex(nCol, nRow);
      if (nIndex >= 0 && nIndex < m_nGridSize)
      {
        if (m_oGrid[nIndex] >= 0)
          return true;
      }
      return false;
    }

    private void MoveCellsDown()
    {
      for (int nRow = 0; nRow < m_nGridRows; nRow++)
      {
        for (int nCol = 0; nCol < m_nGridCols; nCol++)
        {
          if (bCellValidAndOccupied(nCol, nRow))
          {
            int nDestRow = nRow + 1;
            if (bCellValidAndEmpty(nCol, nDestRow))
            {
              // MoveCellsDown one place (we could move more, for instance if the below cell below was empty too, but let us not be too greedy)
              int nOriginalIndex = GetIndex(nCol, nRow);
              int nCopyOfVal = m_oGrid[nOriginalIndex];
              int nDestinationIndex = GetIndex(nCol, nDestRow);
              m_oGrid[nDestinationIndex] = nCopyOfVal;
              m_oGrid[nOriginalIndex] = -1;

              // The scan starts again from the top after each single move. Every move takes a
              // camera one row lower, so the recursion ends. Its depth grows with the number of
              // moves.
              MoveCellsDown(); // recursive call because now there is going to be more empty cells probably, who knows (RECURSION: on purpose, please don't comment on this)
              return;
            }
          }
        }
      }
    }

    private void MoveCellsRight()
    {
      for (int nRow = 0; nRow < m_nGridRows; nRow++)
      {
        for (int nCol = 0; nCol < m_nGridCols; nCol++)
        {
          if (bCellValidAndOccupied(nCol, nRow))
          {
            int nDestCol = nCol + 1;
            if (bCellValidAndEmpty(nDestCol, nRow))
            {
              // MoveCellsRight one place (we could move more, for instance if the below cell below was empty too, but let us not be too greedy)
              int nOriginalIndex = GetIndex(nCol, nRow);
              int nCopyOfVal = m_oGrid[nOriginalIndex];
              int nDestinationIndex = GetIndex(nDestCol, nRow);
              m_oGrid[nDestinationIndex] = nCopyOfVal;
              m_oGrid[nOriginalIndex] = -1;
              MoveCellsRight(); // recursive call because now there is going to be more empty cells probably, who knows (RECURSION: on purpose, please don't comment on this)
              return;
            }
          }
        }
      }
    }

    /// <summary>
    /// Numbers the cameras again from 0, so the camera numbers follow reading order after the
    /// moves.
    /// </summary>
    private void OrderCells()
    {
      int nIndex = 0;
      for (int nRow = 0; nRow < m_nGridRows; nRow++)
      {
        for (int nCol = 0; nCol < m_nGridCols; nCol++)
        {
          if (bCellValidAndOccupied(nCol, nRow))
          {
            if (nIndex < m_nCamCount)
            {
              int nI = GetIndex(nCol, nRow);
              m_oGrid[nI] = nIndex;
              nIndex++;
            }
          }
        }
      }
    }
  }
}
