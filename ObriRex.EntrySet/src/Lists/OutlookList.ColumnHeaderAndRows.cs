/*
 * Paints the list's column header strip and its data rows onto a supplied Graphics.
 * DrawColumnHeader clips to the header area and walks the columns with their positions shifted by
 * the horizontal scroll value. When banding is on it also draws each band caption once. Each
 * visible column goes to DrawHeaderColumn, which paints the themed background, the sort or filter
 * glyph (through DrawSortingIcon), the image and the caption. During the walk, DrawColumnHeader
 * also recomputes the offsets used for the horizontal small-scroll steps. DrawRows clears
 * m_DrawedCells and m_SelectedRowsDrawed, lays out each queued row and an optional insert row,
 * then reads those lists to draw the overlays, borders and selection outlines.
 */
using Microsoft.Win32;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Lists.OutlookListInternal;

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Security;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
    public partial class OutlookList : Control, global::System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Clips to the header, then paints column headers from left to right until a column starts
        /// past the right edge of ColumnHeaderRect. It returns early when there are no columns. For
        /// any theme other than Flat it also returns once the columns and the row-header corner are
        /// painted. Only the Flat theme, with the header shown and horizontal grid lines on,
        /// reaches the bottom separator line at the end.
        /// </summary>
        protected virtual void DrawColumnHeader(Graphics graphicHeader, Size sizeHeader)
        {
            // With banding, the clip height adds one RowHeight per entry in Columns.BandRowsIndex
            // plus 4. Example: header height 20, three band rows and RowHeight 18 give 20 + 54 + 4
            // = 78.
            if (AllowBanding)
            {
                Rectangle rectColumn = new Rectangle();
                // The clip starts one pixel left of the header and is one pixel wider, so the left
                // edge lines that DrawHeaderColumn draws at Left - 1 stay inside it.
                rectColumn.X = ColumnHeaderRect.X - 1;
                rectColumn.Y = ColumnHeaderRect.Y;
                rectColumn.Width = ColumnHeaderRect.Width + 1;
                rectColumn.Height = ColumnHeaderRect.Height + (Columns.BandRowsIndex.Count * (m_Style.ListStyle.RowHeight)) + 4;

                graphicHeader.SetClip(rectColumn);
            }
            else
            {
                Rectangle rectColumn = new Rectangle();
                rectColumn.X = ColumnHeaderRect.X - 1;
                rectColumn.Y = ColumnHeaderRect.Y;
                rectColumn.Width = ColumnHeaderRect.Width + 1;
                // Without banding, the clip covers the header plus exactly one row height and 4
                // pixels.
                rectColumn.Height = ColumnHeaderRect.Height + (m_Style.ListStyle.RowHeight) + 4;

                graphicHeader.SetClip(rectColumn);
            }

            // Screen X of the next column in the unbanded layout is the header's left edge minus
            // the horizontal scroll offset. Each column, drawn or skipped, advances it by its
            // width. Example: header X 40 scrolled by 100 puts the first column at -60.
            int xPosHeader = -m_ScrollBarHValue + ColumnHeaderRect.X;

            // Check if there are some column to draw
            if (Columns.Count > 0)
            {
                // Holds the band names already captioned in this pass, so a band that spans
                // several columns is drawn only once.
                ArrayList drawedBands = new ArrayList();
                // Clear the band rectangles
                m_BandRectangles.Clear();
                Rectangle rectBand = new Rectangle();

                // The small-scroll markers are reset on every paint and recomputed in the loop.
                // Previous is the distance that brings a partly hidden column back to the scroller
                // start. Next is the X of the first column after that one. X flags that a column
                // at or left of the scroller start has been seen.
                m_ScrollbarH_SmallScroll_Previous = 0;
                m_ScrollbarH_SmallScroll_Next = 0;
                m_ScrollbarH_SmallScroll_X = 0;

                ArrayList allCols = Columns.GetColumn();
                // The comparer is built with false here, while DrawHeaderColumn sorts its own copy
                // with AllowBanding.
                allCols.Sort(new OutlookListRowHeaderIndexComparer(false, this));

                // Left edge of the scrolling area, with the row header, the fixed columns and the
                // border padding all to its left. Example: row header 20, fixed columns 0 and
                // padding 1 give 21.
                int scrollerStart = this.RowHeaderWidth + this.FixedColumnsWidth + this.BorderPadding;

                foreach (OutlookListColumn outlookListColumn in allCols)
                {
                    // For each column in the list
                    if (AllowBanding)
                    {
                        // Banded columns carry their own X in Rectangle, so the running position
                        // is replaced for each column instead of being accumulated.
                        xPosHeader = -m_ScrollBarHValue + outlookListColumn.Rectangle.X;
                    }

                    // A column whose right end lies left of minus the row-header width is not
                    // drawn. Previous is still updated from it, and the running X still advances
                    // past it.
                    if (xPosHeader + (outlookListColumn.Width) < -this.RowHeaderWidth)
                    {
                        // check if the column is before
                        // set variable for the small scroller
                        m_ScrollbarH_SmallScroll_Previous = scrollerStart - (xPosHeader - m_ScrollBarHValue);
                        xPosHeader += outlookListColumn.Width;
                    }
                    else if (xPosHeader <= ColumnHeaderRect.Right)
                    {
                        // Columns that start at or before the header's right edge are drawn. The
                        // first column that starts past that edge ends the loop, so later columns
                        // are never visited.
                        Rectangle rectColumn = new Rectangle();

                        if (AllowBanding)
                        {
                            // Check if the column has the same band
                            if (!drawedBands.Contains(outlookListColumn.BandName) && ShowColumnHeader)
                            {
                                // If it not contains the band, add this one
                                drawedBands.Add(outlookListColumn.BandName);
                                // Calculate the band
                                rectBand = new Rectangle(-m_ScrollBarHValue + Columns.GetBandX(outlookListColumn.BandName), ColumnHeaderRect.Y, Columns.GetBandWidth(outlookListColumn.BandName), this.m_Style.ColumnHeaderStyle.Height - 1);
                                // And draw it
                                this.DrawBand(graphicHeader, rectBand, outlookListColumn.BandName);
                                m_BandRectangles.Add(outlookListColumn.BandName, rectBand);
                            }
                            // Set even when no caption was drawn for this column. It holds the
                            // rectangle of the band captioned most recently, or an empty rectangle
                            // when ShowColumnHeader is false and nothing was captioned.
                            outlookListColumn.RectangleBand = rectBand;

                            // The X term reduces to xPosHeader because Rectangle.X cancels out. Y
                            // is offset by the column's own Rectangle.Y, so a column with a
                            // nonzero Y is drawn that far below the header top.
                            rectColumn = new Rectangle(outlookListColumn.Rectangle.X + xPosHeader - outlookListColumn.Rectangle.X, ColumnHeaderRect.Y + outlookListColumn.Rectangle.Y, outlookListColumn.Rectangle.Width, outlookListColumn.Rectangle.Height);
                        }
                        else
                        {
                            // Without banding, the column's stored rectangle is copied (Rectangle
                            // is a struct) and shifted left by the scroll offset. The running
                            // xPosHeader only decides visibility here, not placement.
                            rectColumn = outlookListColumn.Rectangle;
                            rectColumn.X = rectColumn.X - m_ScrollBarHValue;
                        }

                        // Columns with zero or negative width skip both the marker update and the
                        // painting, but they have already passed the visibility check.
                        if (outlookListColumn.Width > 0)
                        {
                            // Example: with scrollerStart 21, a column at X 5 sets Previous to 16
                            // and sets the flag. The next column to its right, say at X 85, then
                            // becomes Next, and only the first such column is taken because Next
                            // must still be 0.
                            if (rectColumn.X < scrollerStart)
                            {
                                m_ScrollbarH_SmallScroll_Previous = scrollerStart - rectColumn.X;
                                m_ScrollbarH_SmallScroll_X = 1;
                            }
                            else if (rectColumn.X > scrollerStart && m_ScrollbarH_SmallScroll_X == 1 && m_ScrollbarH_SmallScroll_Next == 0)
                            {
                                m_ScrollbarH_SmallScroll_Next = rectColumn.X;
                            }
                            else if (rectColumn.X == scrollerStart && m_ScrollbarH_SmallScroll_X == 0)
                            {
                                // A column that starts exactly at the scroller start sets the flag
                                // without changing Previous, so the next column to its right can
                                // become Next.
                                m_ScrollbarH_SmallScroll_X = 1;
                            }

                            // Draw the header column
                            DrawHeaderColumn(graphicHeader, rectColumn, outlookListColumn);
                        }

                        // Drawn columns advance the running X by their width, just as skipped ones
                        // do, so the unbanded layout stays contiguous.
                        xPosHeader += outlookListColumn.Width;
                    }
                    else
                    {
                        // the column starts beyond the client area, so stop drawing
                        break;
                    }
                }

                // Draw a idention box if we have row headers
                if (ShowRowHeader && ShowColumnHeader)
                {
                    int rowHeaderRectangleColumnX = BorderPadding - 1;
                    int rowHeaderRectangleColumnY = ColumnHeaderRect.Y - 1;
                    int rowHeaderRectangleColumnWidth = this.RowHeaderWidth - 2;
                    int rowHeaderRectangleColumnHeight = ColumnHeaderRect.Height - 2;


                    if (rowHeaderRectangleColumnWidth > rowHeaderRectangleColumnHeight)
                    {
                        rowHeaderRectangleColumnWidth = rowHeaderRectangleColumnHeight;
                    }
                    else
                    {
                        rowHeaderRectangleColumnHeight = rowHeaderRectangleColumnWidth;
                    }

                    rowHeaderRectangleColumnX += (this.RowHeaderWidth / 2) - (rowHeaderRectangleColumnWidth / 2);
                    rowHeaderRectangleColumnY += (ColumnHeaderRect.Height / 2) - (rowHeaderRectangleColumnHeight / 2);

                    // Fills the corner cell above the row headers with the background of the
                    // current theme. The classic branch draws a raised button only when the header
                    // style height is nonzero.
                    if (ThemeStyle.Theme == OutlookListTheme.OfficeBlack)
                    {
                        // Draw background
                        Rectangle rectBackground = new Rectangle(this.BorderPadding, ColumnHeaderRect.Y, this.RowHeaderWidth, ColumnHeaderRect.Height);
                        // The Black variant differs from the Blue one only by passing
                        // OfficeBackgroundTheme.Black. Both use the theme hue shift and
                        // saturation.
                        OfficeBackground officeBackground = new OfficeBackground(OfficeBackgroundTheme.Black, ThemeStyle.ThemeHueShift, ThemeStyle.ThemeSaturation);
                        officeBackground.Paint(graphicHeader, rectBackground, ControlState.Default);
                    }
                    else if (ThemeStyle.Theme == OutlookListTheme.OfficeBlue)
                    {
                        // Draw background
                        Rectangle rectBackground = new Rectangle(this.BorderPadding, ColumnHeaderRect.Y, this.RowHeaderWidth, ColumnHeaderRect.Height);
                        OfficeBackground officeBackground = new OfficeBackground(ThemeStyle.ThemeHueShift, ThemeStyle.ThemeSaturation);
                        officeBackground.Paint(graphicHeader, rectBackground, ControlState.Default);

                    }
                    else if (ThemeStyle.Theme == OutlookListTheme.Flat)
                    {
                        // Draw background

                        AreaPainter.PaintRectangle(graphicHeader, this.BorderPadding, ColumnHeaderRect.Y, this.RowHeaderWidth, ColumnHeaderRect.Height, Shape.Classic, m_Style.RowHeaderStyle.FillStyle,
                        m_Style.RowHeaderStyle.BackColor, m_Style.RowHeaderStyle.FadeColor, BorderStyle.None, m_Style.RowHeaderStyle.LineColor, this.ThemeStyle.ThemeSaturation, ThemeStyle.ThemeHueShift);

                    }
                    else if (ThemeStyle.Theme == OutlookListTheme.XP && Theming)
                    {

                        // GetHdc locks the Graphics for GDI use until ReleaseHdc, so no Graphics
                        // drawing may happen in between. The RECT runs from BorderPadding to
                        // ColumnHeaderRect.X + RowHeaderWidth, across the full header height.
                        IntPtr hdc = graphicHeader.GetHdc();
                        OutlookListRECT rect = new OutlookListRECT(this.BorderPadding, ColumnHeaderRect.Y, ColumnHeaderRect.X + (this.RowHeaderWidth), ColumnHeaderRect.Y + (ColumnHeaderRect.Height));
                        OutlookListSystemTheme.DrawThemeBackground(m_ThemeHeaderHandle, hdc, 1, 1, ref rect, ref rect);
                        graphicHeader.ReleaseHdc(hdc);
                    }
                    else
                    {
                        if (this.m_Style.ColumnHeaderStyle.Height != 0)
                        {
                            ControlPaint.DrawButton(graphicHeader, new Rectangle(this.BorderPadding, ColumnHeaderRect.Y, this.RowHeaderWidth, ColumnHeaderRect.Height), ButtonState.Normal);
                        }
                    }
                }

                // Draws a vertical separator at x = RowHeaderWidth across the header height. It
                // appears only for the Office and Flat themes, and only when vertical grid lines
                // are on.
                if (m_Style.ListStyle.LineVerticalStyle != OutlookListGridLineStyle.None)
                {
                    if (ThemeStyle.Theme == OutlookListTheme.OfficeBlack || ThemeStyle.Theme == OutlookListTheme.OfficeBlue || ThemeStyle.Theme == OutlookListTheme.Flat)
                    {
                        Pen columnHeaderLine = new Pen(m_Style.ColumnHeaderStyle.LineColor);

                        graphicHeader.DrawLine(columnHeaderLine, this.RowHeaderWidth, ColumnHeaderRect.Top - 1, this.RowHeaderWidth, ColumnHeaderRect.Bottom - 1);
                        columnHeaderLine.Dispose();
                        columnHeaderLine = null;
                    }
                }

                // Every theme but Flat stops here, so only Flat reaches the bottom header line.
                // With no columns, the method also returns without drawing that line.
                if (ThemeStyle.Theme != OutlookListTheme.Flat)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (ShowColumnHeader == false)
            {
                return;
            }

            if (m_Style.ListStyle.LineHorizontalStyle == OutlookListGridLineStyle.None)
            {
                return;
            }

            Pen linePen = new Pen(m_Style.ColumnHeaderStyle.LineColor);

            // The line runs from x 0 to the header's right edge minus the scroll offset, one pixel
            // above the header bottom.
            graphicHeader.DrawLine(linePen, 0, ColumnHeaderRect.Bottom - 1, ColumnHeaderRect.Right - m_ScrollBarHValue - 1, ColumnHeaderRect.Bottom - 1);
            linePen.Dispose();
            linePen = null;
        }

        /// <summary>
        /// Draws at most one glyph near the right end of a header cell. In priority order the
        /// choices are a plain sort image, a sort image with a filter mark, a filter mark alone,
        /// and a drop-down arrow. Each image is loaded from the embedded resources of the
        /// OutlookList assembly on every call, in a hover or normal variant. Columns narrower than
        /// 30 pixels get no glyph.
        /// </summary>
        internal virtual void DrawSortingIcon(Graphics graphicsColumn, Rectangle rectColumn, OutlookListColumn outlookListColumn, bool isHover)
        {
            if (outlookListColumn.Width < 30)
            {
                return;
            }

            // These are theme nudges. XP with theming moves the glyph one pixel up and one left,
            // other non-Flat themes move it two pixels left, and Flat keeps 0,0.
            int xPos = 0;
            int yPos = 0;

            if (this.ThemeStyle.Theme != OutlookListTheme.Flat)
            {
                if (ThemeStyle.Theme == OutlookListTheme.XP && Theming)
                {
                    yPos = -1;
                    xPos = -1;

                }
                else
                {
                    xPos = -2;
                }
            }


            Bitmap bmpFilter = null;

            if (isHover == true)
            {
                // The hover highlight is painted first so the glyph lands on top of it. It fills a
                // 19-pixel-wide strip ending 2 pixels inside the right edge, one pixel below the
                // top and 3 pixels shorter than the cell.
                this.DrawActiveItemHower(graphicsColumn, new Rectangle(rectColumn.Right - 21, rectColumn.Y + 1, 19, rectColumn.Height - 3), 0);
            }

            if (AllowSorting == true && outlookListColumn.IsSorted == true)
            {
                // && binds tighter than ||, so this reads as "not filtered (menu inactive and
                // empty filter value) or the data navigator filter is off". Example: a sorted
                // column that has a filter value while m_DataNavigatorFilter is false still gets
                // the plain A-Z or Z-A image.
                if (outlookListColumn.IsFilterMenuActive == false && outlookListColumn.FilteredValue == string.Empty || m_DataNavigatorFilter == false)
                {
                    Rectangle rectSorting;

                    // An ascending LastSortState selects the A-Z image. Descending selects Z-A.
                    if (outlookListColumn.LastSortState == SortDirection.Ascending)
                    {
                        // The image is 11x10 and sits ROWHEADERWIDTH in from the right edge. Its
                        // top is 4 pixels above the cell's vertical middle.
                        rectSorting = new Rectangle(rectColumn.Right - ROWHEADERWIDTH + xPos, rectColumn.Top + rectColumn.Height / 2 - 4 + yPos, 11, 10);

                        if (isHover == true)
                        {
                            bmpFilter = new Bitmap(typeof(OutlookList),
                                "OutlookList.Images.HeaderSortAZ_Hover.bmp");
                        }
                        else
                        {
                            bmpFilter = new Bitmap(typeof(OutlookList),
                                "OutlookList.Images.HeaderSortAZ.bmp");
                        }
                        // Pixels of exactly this colour become transparent, so the header
                        // background shows around the glyph.
                        bmpFilter.MakeTransparent(Color.FromArgb(233, 238, 238));
                        graphicsColumn.DrawImage(bmpFilter, rectSorting);
                        return;
                    }
                    else
                    {
                        Rectangle rectSortingImage = new Rectangle(rectColumn.Right - ROWHEADERWIDTH + xPos, rectColumn.Top + rectColumn.Height / 2 - 4 + yPos, 11, 10);

                        if (isHover == true)
                        {
                            bmpFilter = new Bitmap(typeof(OutlookList),
                                "OutlookList.Images.HeaderSortZA_Hover.bmp");
                        }
                        else
                        {
                            bmpFilter = new Bitmap(typeof(OutlookList),
                                "OutlookList.Images.HeaderSortZA.bmp");
                        }
                        bmpFilter.MakeTransparent(Color.FromArgb(233, 238, 238));
                        graphicsColumn.DrawImage(bmpFilter, rectSortingImage);
                        return;
                    }
                }
            }

            // Reached only when the block above did not draw. A sorted column that is filtered
            // while the navigator filter is on gets the wider 15x11 combined image, 18 pixels in
            // from the right edge and 5 above the middle.
            if (AllowSorting == true && outlookListColumn.IsSorted == true)
            {
                if (outlookListColumn.IsFilterMenuActive == true || outlookListColumn.FilteredValue != string.Empty)
                {
                    if (m_DataNavigatorFilter == true)
                    {
                        if (outlookListColumn.LastSortState == SortDirection.Ascending)
                        {
                            Rectangle rectSortingFiltered = new Rectangle(rectColumn.Right - 18 + xPos, rectColumn.Top + rectColumn.Height / 2 - 5 + yPos, 15, 11);

                            if (isHover == true)
                            {
                                bmpFilter = new Bitmap(typeof(OutlookList),
                                    "OutlookList.Images.HeaderSortAZFiltered_Hover.bmp");
                            }
                            else
                            {
                                bmpFilter = new Bitmap(typeof(OutlookList),
                                    "OutlookList.Images.HeaderSortAZFiltered.bmp");
                            }
                            bmpFilter.MakeTransparent(Color.FromArgb(233, 238, 238));
                            graphicsColumn.DrawImage(bmpFilter, rectSortingFiltered);
                            return;
                        }
                        else
                        {
                            Rectangle rectSortingFilteredZA = new Rectangle(rectColumn.Right - 18 + xPos, rectColumn.Top + rectColumn.Height / 2 - 5 + yPos, 15, 11);

                            if (isHover == true)
                            {
                                bmpFilter = new Bitmap(typeof(OutlookList),
                                    "OutlookList.Images.HeaderSortZAFiltered_Hover.bmp");
                            }
                            else
                            {
                                bmpFilter = new Bitmap(typeof(OutlookList),
                                    "OutlookList.Images.HeaderSortZAFiltered.bmp");
                            }
                            bmpFilter.MakeTransparent(Color.FromArgb(233, 238, 238));
                            graphicsColumn.DrawImage(bmpFilter, rectSortingFilteredZA);
                            return;
                        }
                    }
                }
            }

            // This handles a filtered column that is unsorted, or one where sorting is off. It
            // shows the filter-only image in the same 15x11 slot, but only when both
            // AllowFiltering and the navigator filter are on.
            if (AllowFiltering == true && m_DataNavigatorFilter == true)
            {
                if (outlookListColumn.IsFilterMenuActive == true || outlookListColumn.FilteredValue != string.Empty)
                {
                    Rectangle rectSortingFiltered = new Rectangle(rectColumn.Right - 18 + xPos, rectColumn.Top + rectColumn.Height / 2 - 5 + yPos, 15, 11);

                    if (isHover == true)
                    {
                        bmpFilter = new Bitmap(typeof(OutlookList), "OutlookList.Images.HeaderFilter_Hover.bmp");
                    }
                    else
                    {
                        bmpFilter = new Bitmap(typeof(OutlookList), "OutlookList.Images.HeaderFilter.bmp");
                    }
                    bmpFilter.MakeTransparent(Color.FromArgb(233, 238, 238));
                    graphicsColumn.DrawImage(bmpFilter, rectSortingFiltered);
                    return;
                }
            }

            // Fallback for a column that permits the filter menu: a 9x7 drop-down arrow.
            if (outlookListColumn.AllowFilterMenuAcivate == true)
            {
                Rectangle rectFilter = new Rectangle(rectColumn.Right - ROWHEADERWIDTH + xPos - 1, rectColumn.Top + rectColumn.Height / 2 - 2 + yPos - 1, 9, 7);

                if (isHover == true)
                {
                    bmpFilter = new Bitmap(typeof(OutlookList), "OutlookList.Images.HeaderArrow_Hover.bmp");

                }
                else
                {
                    bmpFilter = new Bitmap(typeof(OutlookList), "OutlookList.Images.HeaderArrow.bmp");
                }

                bmpFilter.MakeTransparent(Color.FromArgb(233, 238, 238));

                // The arrow sits ROWHEADERWIDTH in from the right edge, with its top 2 pixels
                // above the cell's vertical middle.
                rectFilter = new Rectangle(rectColumn.Right - ROWHEADERWIDTH + xPos, rectColumn.Top + rectColumn.Height / 2 - 2 + yPos, 9, 7);

                graphicsColumn.DrawImage(bmpFilter, rectFilter);
            }
        }

        /// <summary>
        /// Paints one header cell in rectColumn: the theme background, the sort or filter glyph,
        /// the vertical edge lines, the image and caption, and then the filter-row text. It assigns
        /// the column's Parent to this list on each call before drawing. Outside design mode it
        /// returns without drawing anything once RuntimeEngine.EvalEnd is true, the same check
        /// DrawRows applies.
        /// </summary>
        internal virtual void DrawHeaderColumn(Graphics graphicsColumn, Rectangle rectColumn, OutlookListColumn outlookListColumn)
        {
            // Check if we are in design mode
            if (this.DesignMode == false)
            {
                if (RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }

            outlookListColumn.Parent = this;

            ArrayList alCols;
            alCols = Columns.GetColumn();
            alCols.Sort(new OutlookListRowHeaderIndexComparer(AllowBanding, this));

            #region Check if the column header should be drawed
            // Background, glyph and caption are all gated on ShowColumnHeader. With the header
            // hidden, only the edge lines and the filter-row text can still be drawn.
            if (ShowColumnHeader == true)
            {
                // Check the theme
                if (ThemeStyle.Theme == OutlookListTheme.OfficeBlack)
                {
                    // Draw background
                    OfficeBackground officeBackground = new OfficeBackground(OfficeBackgroundTheme.Black, this.ThemeStyle.ThemeHueShift, this.ThemeStyle.ThemeSaturation);
                    officeBackground.Paint(graphicsColumn, rectColumn, ControlState.Default);

                    bool columnFilterHover = false;

                    // The glyph uses its hover variant only when the pointer is over the filter
                    // area and m_FilterColumnIndex equals this column's position in Columns.
                    if (m_FilterColumnAreaHover == true && Columns.IndexOf(outlookListColumn) == m_FilterColumnIndex)
                    {
                        columnFilterHover = true;
                    }

                    //Draw the sorting icon for the column
                    if (ShowColumnHeader == true)
                    {
                        DrawSortingIcon(graphicsColumn, rectColumn, outlookListColumn, columnFilterHover);
                    }
                }
                else if (ThemeStyle.Theme == OutlookListTheme.OfficeBlue)
                {
                    // Draw backgroung
                    OfficeBackground officeBackground = new OfficeBackground(this.ThemeStyle.ThemeHueShift, this.ThemeStyle.ThemeSaturation);
                    officeBackground.Paint(graphicsColumn, rectColumn, ControlState.Default);

                    bool columnFilterHover = false;

                    if (m_FilterColumnAreaHover == true && Columns.IndexOf(outlookListColumn) == m_FilterColumnIndex)
                    {
                        columnFilterHover = true;
                    }

                    //Draw the sorting icon for the column
                    if (ShowColumnHeader == true)
                    {
                        DrawSortingIcon(graphicsColumn, rectColumn, outlookListColumn, columnFilterHover);
                    }
                }
                else if (ThemeStyle.Theme == OutlookListTheme.Flat)
                {
                    // Draw backgroung

                    AreaPainter.PaintRectangle(graphicsColumn, rectColumn.Left, rectColumn.Top, rectColumn.Width, rectColumn.Height, Shape.Classic, m_Style.ColumnHeaderStyle.FillStyle,
                        m_Style.ColumnHeaderStyle.BackColor, m_Style.ColumnHeaderStyle.FadeColor, BorderStyle.None, m_Style.ColumnHeaderStyle.LineColor, this.ThemeStyle.ThemeSaturation, ThemeStyle.ThemeHueShift);

                    bool columnFilterHover = false;

                    if (m_FilterColumnAreaHover == true && Columns.IndexOf(outlookListColumn) == m_FilterColumnIndex)
                    {
                        columnFilterHover = true;
                    }

                    //Draw the sorting icon for the column
                    if (ShowColumnHeader == true)
                    {
                        DrawSortingIcon(graphicsColumn, rectColumn, outlookListColumn, columnFilterHover);
                    }

                }
                else if (ThemeStyle.Theme == OutlookListTheme.XP && Theming)
                {
                    // Themed header drawing goes through the raw HDC, and ReleaseHdc must run
                    // before DrawSortingIcon uses the Graphics again. With part 1, state None
                    // passes 1, Pressed passes 3 and Hot passes 2. Any other column state paints
                    // no themed background.
                    IntPtr hdc = graphicsColumn.GetHdc();

                    OutlookListRECT rect = new OutlookListRECT(rectColumn.X, rectColumn.Y, rectColumn.Right,
                        rectColumn.Bottom);

                    OutlookListRECT _rect = new OutlookListRECT(rectColumn.X, rectColumn.Y, rectColumn.Right,
                        rectColumn.Bottom);

                    if (outlookListColumn.State == OutlookListColumnState.None)
                    {
                        OutlookListSystemTheme.DrawThemeBackground(
                    m_ThemeHeaderHandle,
                    hdc,
                    1,
                    1,
                    ref rect,
                    ref _rect);
                    }
                    else if (outlookListColumn.State == OutlookListColumnState.Pressed)
                    {
                        OutlookListSystemTheme.DrawThemeBackground(
                   m_ThemeHeaderHandle,
                   hdc,
                   1,
                   3,
                   ref rect,
                   ref _rect);
                    }
                    else if (outlookListColumn.State == OutlookListColumnState.Hot)
                    {
                        OutlookListSystemTheme.DrawThemeBackground(
                   m_ThemeHeaderHandle,
                   hdc,
                   1,
                   2,
                   ref rect,
                   ref _rect);
                    }

                    graphicsColumn.ReleaseHdc(hdc);

                    bool columnFilterHover = false;

                    if (this.m_FilterColumnAreaHover == true && this.Columns.IndexOf(outlookListColumn) == this.m_FilterColumnIndex)
                    {
                        columnFilterHover = true;
                    }

                    //Draw the sorting icon for the column
                    if (this.ShowColumnHeader == true)
                    {
                        this.DrawSortingIcon(graphicsColumn, rectColumn, outlookListColumn, columnFilterHover);
                    }
                }
                else
                {
                    // In the classic look the button is drawn pushed only while the column is
                    // pressed. Every other state draws it normal.
                    if (outlookListColumn.State != OutlookListColumnState.Pressed)
                        ControlPaint.DrawButton(graphicsColumn, rectColumn, ButtonState.Normal);
                    else
                        ControlPaint.DrawButton(graphicsColumn, rectColumn, ButtonState.Pushed);

                    bool columnFilterHover = false;

                    if (this.m_FilterColumnAreaHover == true && this.Columns.IndexOf(outlookListColumn) == this.m_FilterColumnIndex)
                    {
                        columnFilterHover = true;
                    }

                    //Draw the sorting icon for the column
                    if (this.ShowColumnHeader == true)
                    {
                        this.DrawSortingIcon(graphicsColumn, rectColumn, outlookListColumn, columnFilterHover);
                    }
                }
            }

            // Draws the left edge at Left - 1 and the right edge at Right - 1, each starting one
            // pixel above the cell. They are drawn only for the Office and Flat themes with
            // vertical grid lines on.
            if (m_Style.ListStyle.LineVerticalStyle != OutlookListGridLineStyle.None)
            {
                if (ThemeStyle.Theme == OutlookListTheme.OfficeBlack || ThemeStyle.Theme == OutlookListTheme.OfficeBlue || ThemeStyle.Theme == OutlookListTheme.Flat)
                {
                    Pen columnHeaderLine = new Pen(m_Style.ColumnHeaderStyle.LineColor);

                    graphicsColumn.DrawLine(columnHeaderLine, rectColumn.Left - 1, rectColumn.Top - 1, rectColumn.Left - 1, rectColumn.Bottom - 1);

                    if (m_Style.ListStyle.LineVerticalStyle != OutlookListGridLineStyle.None)
                    {
                        graphicsColumn.DrawLine(columnHeaderLine, rectColumn.X + rectColumn.Width - 1, rectColumn.Y - 1, rectColumn.X + rectColumn.Width - 1, rectColumn.Bottom - 1);
                    }

                    columnHeaderLine.Dispose();
                    columnHeaderLine = null;
                }
            }

            // Draw the column header text
            if (ShowColumnHeader == true)
            {
                Rectangle rectText = rectColumn;

                rectText = new Rectangle(rectColumn.X, rectColumn.Y, rectColumn.Width, rectColumn.Height);

                //Calculate gfx for column header
                Image bmpColumnGFX = null;

                // The column's Image takes precedence over ImageIndex. The index is used only when
                // an ImageList exists and the index lies within its image count, so an
                // out-of-range index shows no image.
                if (outlookListColumn.Image != null)
                {
                    bmpColumnGFX = outlookListColumn.Image;
                }

                else if (outlookListColumn.ImageIndex > -1 && ImageList != null && outlookListColumn.ImageIndex < ImageList.Images.Count)
                {
                    bmpColumnGFX = ImageList.Images[outlookListColumn.ImageIndex];
                }

                // Has the column a graphic?
                if (bmpColumnGFX != null)
                // Draw gfx
                {
                    // The rectangle returned by DrawColumnGraphic becomes the text area, so the
                    // caption is laid out around the image.
                    rectText = DrawColumnGraphic(graphicsColumn, rectText, bmpColumnGFX, outlookListColumn.ImageAlignment);
                }
                else
                {
                    // Without an image, ROWHEADERWIDTH is reserved on the right, which is the same
                    // offset the sort glyph is placed from.
                    rectText = new Rectangle(rectColumn.X, rectColumn.Y, rectColumn.Width - ROWHEADERWIDTH, rectColumn.Height);
                }

                rectColumn.Offset(1, 0);
                rectColumn.Inflate(1, 0);
                DrawCellText(graphicsColumn, rectText, outlookListColumn.Text,
                outlookListColumn.TextAlignment, m_Style.ColumnHeaderStyle.ForeColor, false, m_Style.ColumnHeaderStyle.WordWrap, m_Style.ColumnHeaderStyle.ShadowText, m_Style.ColumnHeaderStyle.Font);
            }
            #endregion

            // Check if the filter row should be drawed
            if (ShowFilterRow == true)
            {
                string _tmpText;
                // The filter-row text is drawn into RectangleLastFilter rather than rectColumn. It
                // uses the header colour, wrap and shadow settings but passes no font argument.
                _tmpText = outlookListColumn.FilteredText;

                // Draw the text for the filter controll
                DrawCellText(graphicsColumn, outlookListColumn.RectangleLastFilter, _tmpText,
                     outlookListColumn.TextAlignment, m_Style.ColumnHeaderStyle.ForeColor, false, m_Style.ColumnHeaderStyle.WordWrap, m_Style.ColumnHeaderStyle.ShadowText);
            }
        }

        /// <summary>
        /// Paints the visible rows from top to bottom starting at RowsRect, then the optional
        /// insert row. After that it draws, in order: transparent cell backgrounds, the column
        /// tracking highlight, cell borders, PostDrawingCells, and selection outlines. Because they
        /// come after every row, these later layers are drawn over all row fills.
        /// </summary>
        protected virtual void DrawRows(Graphics graphicsRows)
        {
            // Check if we are in design mode
            if (this.DesignMode == false)
            {
                if (RuntimeEngine.EvalEnd)
                {
                    return;
                }
            }

            m_DrawedCells.Clear();

            // Each row slot is one RowHeight tall, or RowHeight times the band row count when
            // banding is on, and the slot moves down by that amount after each row. Example:
            // RowHeight 18 with 2 band rows gives 36-pixel slots.
            Rectangle rect = RowsRect;

            if (AllowBanding == true)
            {
                rect.Height = m_Style.ListStyle.RowHeight * Columns.BandRowsIndex.Count;
            }
            else
            {
                rect.Height = m_Style.ListStyle.RowHeight;
            }

            m_SelectedRowsDrawed.Clear();
            // m_IsAlternatingRow starts true when the vertical scroll value is odd. Example:
            // scroll 3 gives true, and scroll 4 gives false.
            m_IsAlternatingRow = ((m_ScrollBarV.Value * 1) % 2) > 0;
            for (int iViewRow = 0; iViewRow < m_RowsForDrawing.Count; iViewRow++)
            {
                // Each entry is an object array. Element [0] is the row, [1] is an index handed to
                // DrawRow, and [2] is the view index. Elements [1] and [2] go through ToString and
                // Int32.Parse, so they must format as plain integers or parsing throws.
                object[] tmpObj = (object[])m_RowsForDrawing[iViewRow];

                OutlookListRow tmp = (OutlookListRow)tmpObj[0];
                // The view index is stored on the row before DrawRow runs, and the same value is
                // passed to DrawRow as its last argument.
                tmp.ViewIndex = Int32.Parse(tmpObj[2].ToString());
                DrawRow(graphicsRows, rect, tmp, Int32.Parse(tmpObj[1].ToString()), tmp.ViewIndex);

                if (AllowBanding == true)
                {
                    rect.Y += m_Style.ListStyle.RowHeight * Columns.BandRowsIndex.Count;
                }
                else
                {
                    rect.Y += m_Style.ListStyle.RowHeight;
                }
            }

            // The insert row is drawn after the data rows only when row spanning is off, the
            // insert row is enabled, there are columns, and the queued rows do not equal
            // VisibleRowsCount.
            if (AllowRowSpan == false && ShowInsertRow == true && Columns.Count != 0)
            {
                if (m_RowsForDrawing.Count != this.VisibleRowsCount)
                {
                    if (m_InsertRow == null)
                    {
                        // The insert row is created once on first need and reused on later paints.
                        // DrawRow receives Rows.Count as its index and -1 as its view index.
                        m_InsertRow = this.CreateNewRow();
                    }

                    m_InsertRow.IsInsertRow = true;
                    DrawRow(graphicsRows, rect, m_InsertRow, Rows.Count, -1);

                    if (AllowBanding == true)
                    {
                        rect.Y += m_Style.ListStyle.RowHeight * Columns.BandRowsIndex.Count;
                    }
                    else
                    {
                        rect.Y += m_Style.ListStyle.RowHeight;
                    }
                }
            }

            // Clips to the area right of the row headers so the overlays below cannot paint over
            // them. This clip replaces any earlier one and stays in effect for the rest of the
            // method.
            graphicsRows.SetClip(new Rectangle(this.BorderPadding + this.RowHeaderWidth, 0, Width - (BorderPadding + RowHeaderWidth), Height));
            // Records the Y just below the last row painted, whether that was a data row or the
            // insert row.
            m_LastPaintedRowY = rect.Y;

            // Draw hover background
            DrawTransparentCellsBackground(graphicsRows);

            // Draw hover
            if (m_Style.ListStyle.TrackingMode == OutlookListTrackingMode.Columns ||
                m_Style.ListStyle.TrackingMode == OutlookListTrackingMode.RowsAndColumns)
            {
                // The hovered column index is checked against -1 and Columns.Count before
                // GetColumnsRect is asked for its rectangle.
                if (HoverColumnIndex != -1)
                {
                    if (HoverColumnIndex < Columns.Count)
                    {
                        Rectangle trackColumnRect = GetColumnsRect(HoverColumnIndex);

                        double newTransparency;

                        // TrackingTransparency is a percentage, and alpha = (100 - t) * 2.55,
                        // clamped to 0..255. Example: 40 gives 153, while 120 gives -51 and is
                        // clamped to 0.
                        newTransparency = (100 - m_Style.ListStyle.TrackingTransparency) * 2.55;

                        if (newTransparency > 255)
                        {
                            newTransparency = 255;
                        }

                        if (newTransparency < 0)
                        {
                            newTransparency = 0;
                        }

                        // The tracking highlight fills the whole column rectangle with
                        // TrackingBackColor at the computed alpha, over the rows already drawn.
                        Brush brush = new SolidBrush(Color.FromArgb((int)newTransparency, m_Style.ListStyle.TrackingBackColor));
                        graphicsRows.FillRectangle(brush, trackColumnRect.X, trackColumnRect.Y, trackColumnRect.Width, trackColumnRect.Height);
                        brush.Dispose();
                    }
                }
            }

            // Draw cell text if not row span
            if (Columns.Count > 0)
            {
                this.m_DrawedTextCells.Clear();

                for (int iCell = 0; iCell < m_DrawedCells.Count; iCell++)
                {
                    OutlookListCell OutlookListCell = (OutlookListCell)m_DrawedCells[iCell];
                    // Borders are drawn for every recorded cell while row spanning is off. With
                    // spanning on, only cells whose RowSpanEnd is not -1, insert-row cells, or any
                    // cell while banding qualify.
                    if (AllowRowSpan == false ||
                        (AllowRowSpan == true && OutlookListCell.RowSpanEnd != -1) || OutlookListCell.Row.IsInsertRow || AllowBanding)
                    {
                        // Check if this is the Text column
                        if (OutlookListCell.Column.Name == "Text")
                        {
                            // Cells of the column named exactly "Text" are collected in
                            // m_DrawedTextCells, which is cleared on each paint before collection.
                            m_DrawedTextCells.Add(OutlookListCell);
                        }

                        DrawCellBorder(graphicsRows, OutlookListCell.LastCellRect, OutlookListCell);
                    }
                }
            }

            // Runs after the cell borders and before the selection outlines, so the outlines are
            // drawn over whatever it paints.
            PostDrawingCells(graphicsRows);

            // Draw the border arround the selected items
            if (m_SelectedRowsDrawed.Count > 0)
            {
                for (int iRow = 0; iRow < m_SelectedRowsDrawed.Count; iRow++)
                {
                    OutlookListRow OutlookListRow = (OutlookListRow)m_SelectedRowsDrawed[iRow];

                    // RowHeaderWidth is added to RectRow.X for every edge. Vertical edges follow
                    // the vertical grid-line style and the top and bottom edges follow the
                    // horizontal one, so when both styles are None no outline appears. A new pen
                    // is created and disposed for each selected row.
                    Pen selectionPen = new Pen(m_Style.ListStyle.SelectionBorderColor);

                    if (m_Style.ListStyle.LineVerticalStyle != OutlookListGridLineStyle.None)
                    {
                        graphicsRows.DrawLine(selectionPen, OutlookListRow.RectRow.X - 1 + RowHeaderWidth + OutlookListRow.RectRow.Width, OutlookListRow.RectRow.Y, OutlookListRow.RectRow.X - 1 + RowHeaderWidth + OutlookListRow.RectRow.Width, OutlookListRow.RectRow.Bottom);
                        graphicsRows.DrawLine(selectionPen, OutlookListRow.RectRow.X + RowHeaderWidth, OutlookListRow.RectRow.Y, OutlookListRow.RectRow.X + RowHeaderWidth, OutlookListRow.RectRow.Bottom);
                    }

                    if (m_Style.ListStyle.LineHorizontalStyle != OutlookListGridLineStyle.None)
                    {
                        graphicsRows.DrawLine(selectionPen, this.RowHeaderWidth + OutlookListRow.RectRow.X - 1, OutlookListRow.RectRow.Y, OutlookListRow.RectRow.X - 1 + RowHeaderWidth + OutlookListRow.RectRow.Width, OutlookListRow.RectRow.Y);
                        graphicsRows.DrawLine(selectionPen, this.RowHeaderWidth + OutlookListRow.RectRow.X - 1, OutlookListRow.RectRow.Bottom, OutlookListRow.RectRow.X - 1 + RowHeaderWidth + OutlookListRow.RectRow.Width, OutlookListRow.RectRow.Bottom);
                    }

                    selectionPen.Dispose();
                    selectionPen = null;
                }
            }
        }
    }
}
