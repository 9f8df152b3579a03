/*
 * Paints the list control and auto-scrolls it horizontally while a column is being dragged.
 * OnPaint first binds data and reruns filtering when flagged, then recomputes column and cell
 * layout whenever a cached style height or width differs from the current style, and only then
 * draws each layer over the previous one. While a column drag is in progress, OnPaint starts
 * MoveScrollbar on a background thread. That thread polls the mouse, converts its position through
 * PointToClientEx, and steps m_ScrollBarHValue on the UI thread via Invoke. Each step calls
 * Invalidate, so the next OnPaint redraws the drag rectangle at the new scroll offset; the thread
 * stops once m_State leaves ColumnDragDrop or the horizontal scrollbar is hidden.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Runtime;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Lists
{
	public partial class OutlookList:Control, ISupportInitialize
	{
		#region Private Delegates Area 

		/// <summary>
		/// Signature for a Point-to-Point conversion, so a conversion can be handed to
		/// Control.Invoke and run on the UI thread.
		/// </summary>
		private delegate Point PointConversionDelegate(Point target);

		#endregion Private Delegates Area 

		/// <summary>
		/// Fills the rectangle flat in the single colour c, with no border; virtual so a derived
		/// list can paint this area differently.
		/// </summary>
		protected virtual void OnPaintFlagArea(Graphics g, Rectangle r, Color c)
		{
			AreaPainter.PaintRectangle(g, r.X, r.Y, r.Width, r.Height, Shape.Classic, FillStyle.Flat, c, c, BorderStyle.None, c);
		}

		/// <summary>
		/// Paints the whole control in a fixed order: each later layer draws over the earlier ones.
		/// Grid, filter row, column headers, rows, fixed columns, shadows, fixed line, navigator,
		/// quick browse, status and total rows, drag markers, then the border last. Any exception
		/// leaves the paint cycle for the application's error handling.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// A disposed control draws nothing, so no released state is touched.
				if (m_Disposed)					
				{
					return;
				}
				// Outside the designer, nothing is painted while m_Initializing is set, so
				// properties that are only partly assigned are never rendered; the designer still
				// paints during initialization.
				if (!DesignMode && m_Initializing)
				{
					return;
				}

				base.OnPaint (e);

				// When RuntimeEngine.EvalEnd is true at run time, only a red frame, two diagonals
				// and a centred message are drawn, and the method returns before any binding or
				// layout work. For example, with Height 200 the text box starts at y = 200 / 4 -
				// 10 = 40 and spans Width - 12 pixels from x = 6.
				if ((!DesignMode) && (RuntimeEngine.EvalEnd))
				{
					e.Graphics.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1);
					e.Graphics.DrawLine(Pens.Red, 0, 0, Width, Height);
					e.Graphics.DrawLine(Pens.Red, 0, Height - 1, Width, 0);
					int expirePosX			= 6;
					int expirePosY      	= Height / 4 - 10;
					int expireWidth			= Width - 12;
					int expireHeight      	= Height;
					StringFormat format 	= new StringFormat();
					format.Alignment    	= StringAlignment.Center;
					e.Graphics.DrawString("Trial expired.", new Font(FontFamily.GenericSansSerif, 8.25f), Brushes.Red, new RectangleF(expirePosX, expirePosY, expireWidth, expireHeight), format);					
					format.Dispose();
					return;
				}

				// Both sorted-header caches are cleared at the start of every paint, so no value
				// from an earlier paint carries into this one.
				m_SortedColumnsHeader				= null;	
				m_SortedColumnsHeaderBandingAllowed	= null;

				try
				{
					// m_BindData is cleared in finally even if DataBind throws, so a requested
					// bind is attempted at most once and a failing bind is not retried on every
					// repaint. Setting IsFilterChanged makes the filter pass below run over the
					// freshly bound data.
					if (m_BindData)
					{
						DataBind();
						IsFilterChanged		= true;
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					m_BindData = false;
				}

				Graphics g = e.Graphics;

				//Recreate the Filters
				if (IsFilterChanged)
				{
					FilterProcessing();						
					UpdateScrollbars();
				}
				// Each cached style value is compared with the current style, and a difference
				// raises a layout flag. For example, if RowHeight goes from 18 to 22,
				// IsCellSizeChanged is set, and UpdateCellsRectangle and UpdateScrollbars run
				// during this same paint.
				if (m_lastRowHeight != m_Style.ListStyle.RowHeight)
				{
					m_lastRowHeight = m_Style.ListStyle.RowHeight;
					IsCellSizeChanged = true;
				}
				// The column header height, grid header height and row header width all change
				// where columns sit, so each of them raises IsColumnSizeChanged rather than the
				// cell flag.
				if (m_lastHeaderRowHeight != m_Style.ColumnHeaderStyle.Height)
				{
					m_lastHeaderRowHeight = m_Style.ColumnHeaderStyle.Height;
					IsColumnSizeChanged = true;
				}
				if (m_lastHeaderHeight != m_Style.GridHeaderStyle.Height)
				{
					m_lastHeaderHeight = m_Style.GridHeaderStyle.Height;
					IsColumnSizeChanged = true;
				}

				if (m_lastRowHeaderWidth != m_Style.RowHeaderStyle.Width)
				{
					m_lastRowHeaderWidth = m_Style.RowHeaderStyle.Width;
					IsColumnSizeChanged = true;
				}

				// Column rectangles are rebuilt before cell rectangles, and the scrollbars are
				// updated after each rebuild.
				if (IsColumnSizeChanged)
				{
					UpdateColumnsRectangle();						
					UpdateScrollbars();
				}

				if (IsCellSizeChanged)
				{
					UpdateCellsRectangle();
					UpdateScrollbars();
				}
				// The focused row's view index is set after layout, so it is based on the current
				// row rectangles.
				SetFocusedRowViewIndex();
				// A change of horizontal line style schedules another full paint. Caching the new
				// value first ensures the repaint happens only once for each change.
				if (m_LastLineHorizontalStyle != m_Style.ListStyle.LineHorizontalStyle)
				{
					m_LastLineHorizontalStyle = m_Style.ListStyle.LineHorizontalStyle;
					Invalidate();
				}
				DrawListBackground(g);	
	
				// When fixed columns exist, the scrolling filter cells are clipped to start after
				// the row header and the fixed columns, because the fixed filter cells are drawn
				// over that area later. The extra 2 pixels of height keep the lines just below the
				// filter row inside the clip.
				if (this.ShowFilterRow && this.Columns.Count > 0)
				{
					// Filterrow on full clientrectangle
					if (this.FixedColumnsInternal > 0)
					{
						g.SetClip(new Rectangle(this.FilterRect.X + this.FixedColumnsWidth + this.RowHeaderWidth, this.FilterRect.Y, this.FilterRect.Width - this.FixedColumnsWidth - this.RowHeaderWidth, this.FilterRect.Height + 2));
					}
					else
					{
						g.SetClip(new Rectangle(this.FilterRect.X, this.FilterRect.Y, this.FilterRect.Width, this.FilterRect.Height + 2));
					}

					// Draw all filter cells
					OutlookListRow r = CreateNewRow();
					DrawFilterRow(g, FilterRect, r);
				}

				DrawHeader(g);

				// With ColumnHeaderExtend, any strip to the right of the last column gets an empty
				// filler header. For example, with Width 500, ColumnHeaderRect.Width 420 and
				// scroll offset 30, the strip starts at x = 390 and is 110 pixels wide. The filler
				// column has no text and no filter menu.
				if (this.ColumnHeaderExtend && this.ShowColumnHeader && this.Columns.Count > 0)
				{
					if ((this.Width - (this.ColumnHeaderRect.Width - this.m_ScrollBarHValue)) > 0)
					{
						OutlookListColumn fillerColumn = new OutlookListColumn();
						fillerColumn.Parent = this;
						fillerColumn.SetAllowFilterMenu(false);
						fillerColumn.SetText("");

						//Save the clipping region
						Region region = g.Clip;

						//Set the new clipping region
						Rectangle clipRegion = new Rectangle(this.ColumnHeaderRect.Width - this.m_ScrollBarHValue, this.ColumnHeaderRect.Y, (this.Width - (this.ColumnHeaderRect.Width - this.m_ScrollBarHValue)), this.ColumnHeaderRect.Height);
						g.SetClip(clipRegion);
						this.DrawHeaderColumn(g, clipRegion, fillerColumn);

						if (this.m_Style.ListStyle.LineVerticalStyle != OutlookListGridLineStyle.None)
						{
							// Only these three themes get a full-width line along the bottom of
							// the column header.
							if (this.ThemeStyle.Theme == OutlookListTheme.OfficeBlack || 
								this.ThemeStyle.Theme == OutlookListTheme.OfficeBlue || 
								this.ThemeStyle.Theme == OutlookListTheme.Flat)
							{
								Pen headerPen = new Pen(this.m_Style.ColumnHeaderStyle.LineColor);
								g.DrawLine(headerPen, 0, this.ColumnHeaderRect.Bottom - 1, this.Width - 1, this.ColumnHeaderRect.Bottom - 1);
								headerPen.Dispose();
								headerPen = null;
							}
						}

						//Draw filterrow next to columnheader extend because it might be "missing"
						if (this.ShowFilterRow)
						{
							g.SetClip(new Rectangle(this.ColumnHeaderRect.Width - this.m_ScrollBarHValue, this.FilterRect.Y, (this.Width - (this.ColumnHeaderRect.Width - this.m_ScrollBarHValue)), this.FilterRect.Height + 2));

							AreaPainter.PaintRectangle(g, this.ColumnHeaderRect.Width - this.m_ScrollBarHValue, this.FilterRect.Y, (this.Width - (this.ColumnHeaderRect.Width - this.m_ScrollBarHValue)), this.FilterRect.Height + 2, Shape.Classic, this.m_Style.FilterStyle.FillStyle, this.m_Style.FilterStyle.BackColor, this.m_Style.FilterStyle.FadeColor, BorderStyle.None, Color.Transparent, ThemeStyle.ListSaturation, ThemeStyle.ListHueShift);

							//Draw bottom border
							if (this.m_Style.ListStyle.LineVerticalStyle != OutlookListGridLineStyle.None)
							{
								Pen regularLinePen = new Pen(m_Style.FilterStyle.LineColor);
								//Double line
								g.DrawLine(regularLinePen, 0, this.FilterRect.Y + this.FilterRect.Height - 1, this.Width - 1, this.FilterRect.Y + this.FilterRect.Height - 1);								
								g.DrawLine(regularLinePen, 0, this.FilterRect.Y + this.FilterRect.Height + 1, this.Width - 1, this.FilterRect.Y + this.FilterRect.Height + 1);
								//End double line
								regularLinePen.Dispose();
								regularLinePen = null;
							}
						}

						g.Clip = region;
					}
				}

				// The height passed to DrawColumnHeader depends on the filter row and on banding.
				// With a 24-pixel header, RowHeight 20 and two band rows, the filter row gives 24
				// + 20 * 2 + 3 = 67. Without a filter row, banding gives 24 * 2 = 48.
				if (this.ShowFilterRow)
				{
					if (this.AllowBanding)
					{
						//Draw the ColumnHeader and the FilterRow
						this.DrawColumnHeader(g, new Size(this.ColumnHeaderRect.Width, this.ColumnHeaderRect.Height + (this.m_Style.ListStyle.RowHeight * this.Columns.BandRowsIndex.Count + 3)));
					}
					else
					{
						//Draw the ColumnHeader and the FilterRow
						this.DrawColumnHeader(g, new Size(this.ColumnHeaderRect.Width, this.ColumnHeaderRect.Height + this.m_Style.ListStyle.RowHeight + 3));
					}
				}
				else
				{
					if (this.AllowBanding)
					{
						//Draw the banded ColumnHeader
						this.DrawColumnHeader(g, new Size(this.ColumnHeaderRect.Width, this.ColumnHeaderRect.Height * this.Columns.BandRowsIndex.Count));
					}
					else
					{
						//Draw the only ColumnHeader
						this.DrawColumnHeader(g, new Size(this.ColumnHeaderRect.Width, this.ColumnHeaderRect.Height));
					}
				}

				// Rows are clipped the same way as the filter row: the fixed area is excluded,
				// because fixed columns are painted on top afterwards.
				if (this.FixedColumnsInternal > 0)
				{
					g.SetClip(new Rectangle(this.RowsInnerClientRect.X + this.FixedColumnsWidth + this.RowHeaderWidth, this.RowsInnerClientRect.Y, this.RowsInnerClientRect.Width - this.FixedColumnsWidth - this.RowHeaderWidth, this.RowsInnerClientRect.Height));
				}
				else
				{
					g.SetClip(this.RowsInnerClientRect);
				}

				this.DrawRows(g);
	
				// Controls recorded as active in the previous cycle are hidden here. The list
				// gathered since then becomes the current set, and a fresh list starts collecting
				// for the next paint.
				foreach (Control control in this.m_ActiveControls)
				{
					control.Visible = false;
				}
				this.m_ActiveControls = this.m_ActiveControlsAdded;
				this.m_ActiveControlsAdded = new ArrayList();

				g.SetClip(this.ClientRectangle);

				// Fixed columns are drawn after the scrolling rows so they cover any content
				// scrolled beneath them. Their filter cells come first, through the DrawFilterRow
				// overload that takes FixedColumnsInternal.
				if (this.FixedColumnsInternal > 0)
				{
					if ((this.ShowFilterRow && this.Columns.Count > 0))
					{
						//Draw the filter cells of the fixed columns
						g.SetClip(new Rectangle(this.FilterRect.X, this.FilterRect.Y, this.FilterRect.Width, this.FilterRect.Height + 2));

						OutlookListRow r = CreateNewRow();
						DrawFilterRow(g, FilterRect, r, FixedColumnsInternal);
					}

					DrawFixedColumns(g);
				}		

				// The clip is reset to the whole control so the shadows and overlays below can
				// draw anywhere.
				g.SetClip(new Rectangle(0, 0, this.Width, this.Height));

				//Draw appropriate shadow (depends on ShadowMode
				switch (this.ShadowMode)
				{
					// The FixedLine shadow runs down the right edge of the fixed area. It starts
					// just below the grid header, or at y = 2 when the header is hidden, and ends
					// at the last painted row.
					case OutlookListShadowMode.FixedLine:
						if (this.FixedColumnsWidth > 0)
						{
							if (this.ShowHeader)
							{
								this.DrawShadowVertical(g, this.FixedColumnsWidth + RowHeaderWidth + this.BorderPadding, this.HeaderRect.Height + 2, this.m_LastPaintedRowY - this.ColumnHeaderRect.Y - 2, Style.ListStyle.FixedShadowColor);
							}
							else
							{
								this.DrawShadowVertical(g, this.FixedColumnsWidth + RowHeaderWidth + this.BorderPadding, 2, this.m_LastPaintedRowY - this.ColumnHeaderRect.Y - 2, Style.ListStyle.FixedShadowColor);
							}
						}
						break;
					case OutlookListShadowMode.ColumnHeader:
						if (this.ShowColumnHeader)
						{
							// The column header shadow is shortened by the horizontal scroll
							// offset, so it ends where the scrolled columns end.
							this.DrawShadowHorizontal(g, this.ColumnHeaderRect.X + RowHeaderWidth, this.ColumnHeaderRect.Bottom, this.ColumnHeaderRect.Width - m_ScrollBarHValue, this.Style.ColumnHeaderStyle.ShadowColor);
						}
						break;
					case OutlookListShadowMode.GridHeader:
						if (this.ShowHeader)
						{
							this.DrawShadowHorizontal(g, this.HeaderRect.X, this.HeaderRect.Bottom, this.HeaderRect.Width, this.Style.GridHeaderStyle.ShadowColor);
						}
						break;
					case OutlookListShadowMode.None:
						break;
				}

				//Draw the fixed line
				if ((this.AllowFixedColumnChange || this.FixedColumns > 0))
				{
					if (this.Columns.Count > 0)
					{
						int posX = this.FixedColumnsWidth + RowHeaderWidth + this.BorderPadding - 3;
						int posY = this.HeaderRect.Height + 1;

						int posX2 = this.FixedColumnsWidth + RowHeaderWidth + this.BorderPadding - 3;
						int posY2 = this.HeaderRect.Height + this.m_LastPaintedRowY - this.ColumnHeaderRect.Y;

						if (this.FixedColumnsWidth == 0)
						{
							if ((this.RowHeaderWidth <= 0) || (this.ShowRowHeader == false))
							{
								posX = posX2 = posX2 + 2;
							}
						}

						// Without a grid header, both ends move up by the header height, so the
						// line starts near the top.
						if (this.ShowHeader == false)
						{
							posY -= this.HeaderRect.Height;
							posY2 -= this.HeaderRect.Height;
						}
					
						g.DrawLine(new Pen(this.m_Style.ListStyle.FixedLineColor), posX, posY, posX2, posY2);
						g.DrawLine(new Pen(this.m_Style.ListStyle.FixedLineColor), posX + 2, posY, posX2 + 2, posY2);
					}
				}
				// In the designer with no items, a hint is centred in the space left after the
				// visible bands are removed. For example, with Height 300, a 25-pixel grid header
				// and a 20-pixel column header, the height is 255, so y = 255 / 2 - 10 = 117, then
				// 117 + 45 = 162.
				if (this.Items.Count == 0 && DesignMode)
				{
					int expirePosX      = this.RowsInnerClientRect.X;
					int expirePosY      = this.Height / 2 - 10;
					int expireWidth     = this.RowsInnerClientRect.Width;
					int expireHeight    = this.Height;
					if (this.ShowHeader)
					{
						expireHeight -= this.Style.GridHeaderStyle.Height;
					}
					if (this.ShowColumnHeader)
					{
						expireHeight -= this.Style.ColumnHeaderStyle.Height;
					}
					if (this.ShowListNavigator)
					{
						expireHeight -= this.Style.ListNavigatorStyle.Height;
					}
					if (this.ShowStatusRow || this.ShowTotalRow)
					{
						expireHeight -= this.Style.StatusRowStyle.Height;
					}
					expirePosY      = expireHeight / 2 - 10;
					if (this.ShowHeader)
					{
						expirePosY      += this.Style.GridHeaderStyle.Height;
					}
					if (this.ShowColumnHeader)
					{
						expirePosY      += this.Style.ColumnHeaderStyle.Height;
					}
					StringFormat format = new StringFormat();
					format.Alignment    = StringAlignment.Center;
					e.Graphics.DrawString("Please, use right click mouse to add items.", new Font(FontFamily.GenericSansSerif, 8.25f), Brushes.WhiteSmoke, new RectangleF(expirePosX, expirePosY, expireWidth, expireHeight), format);
					format.Dispose();
				}

				//Draw the ListNavigator
				if (this.ShowListNavigator)
				{
					this.DrawListNavigatorRow(g);
				}

				//Draw the quick browse
				if ((this.m_QuickBrowseRect != Rectangle.Empty))
				{
					if (this.m_ScrollBarH != null && this.m_ScrollBarH.Visible)
					{
						Rectangle rrr = new Rectangle(this.m_QuickBrowseRect.X , this.m_QuickBrowseRect.Y, this.m_QuickBrowseRect.Width, this.m_QuickBrowseRect.Height + 2);
						this.DrawQuickBrowseBackground(g, rrr);
					}
				}
				if (this.m_QuickBrowseVisible)
				{
					this.DrawQuickBrowse(g);
				}
				
				if (this.ShowStatusRow)
				{
					this.DrawStatusRow(g);
				}
				if (this.ShowTotalRow)
				{
					this.DrawTotalRow(g);
				}
				
				// Draw if we are dragging
				if (this.m_DragDropColumnSrc != null)
				{
					g.Clip = new Region(new Rectangle(0, 0, Width - 1, Height));
					Pen p = new Pen(Color.Black);
					p.DashStyle = DashStyle.Dot;
					
                    Point mousePos = PointToClient(new Point(Control.MousePosition.X - m_DragDropColumnX, Control.MousePosition.Y - m_DragDropColumnY));                    
					g.DrawRectangle(p, mousePos.X, mousePos.Y, m_DragDropColumnSrc.Width, m_DragDropColumnSrc.Height);
					p.Dispose();
					p = null;

					// At most one scroll thread runs at a time; a new one starts only when the
					// previous one has ended. Making it a background thread means it never keeps
					// the process alive.
					if (m_DragColScrollThread == null || !m_DragColScrollThread.IsAlive)
					{
						m_DragColScrollThread = new Thread(new ThreadStart(MoveScrollbar));
						m_DragColScrollThread.IsBackground = true;
						m_DragColScrollThread.Start();
					}

					// Draw the arrows of the destination
					if (m_DragDropColumnDest != null)
					{
						if (this.m_ListRegion == OutlookListRegion.None)
						{
							if (m_DragDropColumnSrc != m_DragDropColumnDest)
							{
                                int lastFilterHeight = 0;
								if (this.AllowBanding)
								{
                                    lastFilterHeight = this.m_Style.ColumnHeaderStyle.Height;
								}
								switch (m_DragDropResult)
								{
									// Top and bottom drop markers appear only with banding. Each
									// is a pair of corner images at the ends of the band
									// rectangle, joined by a white, black, white line, shifted
									// down by one column header height.
									case DockMenuResult.BOTTOM:
										if (this.AllowBanding)
										{
											// The marker images are loaded from embedded resources
											// on every paint, with the given background colour
											// made transparent. They are disposed right after
											// drawing.
											m_DragDropImage1 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_BottomLeft.bmp");
											m_DragDropImage1.MakeTransparent(Color.FromArgb(233, 238, 238));

											m_DragDropImage2 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_BottomRight.bmp");
											m_DragDropImage2.MakeTransparent(Color.FromArgb(233, 238, 238));

											g.DrawImage(m_DragDropImage1, m_DragDropColumnDest.RectangleBand.X, m_DragDropColumnDest.Rectangle.Bottom - 5 + this.m_Style.ColumnHeaderStyle.Height, 6, 6);

											g.DrawImage(m_DragDropImage2, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Bottom - 5 + this.m_Style.ColumnHeaderStyle.Height, 6, 6);
											
											//Dragdrop line
											g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleBand.X + 6, m_DragDropColumnDest.Rectangle.Bottom + this.m_Style.ColumnHeaderStyle.Height, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Bottom + this.m_Style.ColumnHeaderStyle.Height);
											g.DrawLine(Pens.Black, m_DragDropColumnDest.RectangleBand.X + 6, m_DragDropColumnDest.Rectangle.Bottom - 1 + this.m_Style.ColumnHeaderStyle.Height, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Bottom - 1 + this.m_Style.ColumnHeaderStyle.Height);
											g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleBand.X + 6, m_DragDropColumnDest.Rectangle.Bottom - 2 + this.m_Style.ColumnHeaderStyle.Height, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Bottom - 2 + this.m_Style.ColumnHeaderStyle.Height);
										}
										break;
									case DockMenuResult.TOP:
										if (this.AllowBanding)
										{																			
											m_DragDropImage1 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_TopLeft.bmp");
											m_DragDropImage1.MakeTransparent(Color.FromArgb(233, 238, 238));

											m_DragDropImage2 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_TopRight.bmp");
											m_DragDropImage2.MakeTransparent(Color.FromArgb(233, 238, 238));

											g.DrawImage(m_DragDropImage1, m_DragDropColumnDest.RectangleBand.X, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height, 6, 6);

											g.DrawImage(m_DragDropImage2, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height, 6, 6);
											
											//Dragdrop line
											g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleBand.X + 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height);
											g.DrawLine(Pens.Black, m_DragDropColumnDest.RectangleBand.X + 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height + 1, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height + 1);
											g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleBand.X + 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height + 2, m_DragDropColumnDest.RectangleBand.Right - 6, m_DragDropColumnDest.Rectangle.Top + this.m_Style.ColumnHeaderStyle.Height + 2);
										}
										break;
									// A left or right drop marker is a vertical white, black,
									// white line on that edge of RectangleLastFilter, capped by
									// 9x5 images at its top and bottom.
									case DockMenuResult.LEFT:										
										m_DragDropImage1 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_Top.bmp");
										m_DragDropImage1.MakeTransparent(Color.FromArgb(233, 238, 238));

										m_DragDropImage2 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_Bottom.bmp");
										m_DragDropImage2.MakeTransparent(Color.FromArgb(233, 238, 238));

										g.DrawImage(m_DragDropImage1, m_DragDropColumnDest.RectangleLastFilter.X - 4, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight, 9, 5);
										g.DrawImage(m_DragDropImage2, m_DragDropColumnDest.RectangleLastFilter.X - 4, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight, 9, 5);
										
										//Dragdrop line
										g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleLastFilter.X - 1, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight + 5, m_DragDropColumnDest.RectangleLastFilter.X - 1, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight);
										g.DrawLine(Pens.Black, m_DragDropColumnDest.RectangleLastFilter.X, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight + 5, m_DragDropColumnDest.RectangleLastFilter.X, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight);
										g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleLastFilter.X + 1, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight + 5, m_DragDropColumnDest.RectangleLastFilter.X + 1, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight);

										break;
									case DockMenuResult.RIGHT:										
										m_DragDropImage1 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_Top.bmp");
										m_DragDropImage1.MakeTransparent(Color.FromArgb(233, 238, 238));

										m_DragDropImage2 = new Bitmap(typeof(OutlookList), "OutlookList.Images.DragDrop_Bottom.bmp");
										m_DragDropImage2.MakeTransparent(Color.FromArgb(233, 238, 238));

										g.DrawImage(m_DragDropImage1, m_DragDropColumnDest.RectangleLastFilter.Right - 4, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight, 9, 5);
										g.DrawImage(m_DragDropImage2, m_DragDropColumnDest.RectangleLastFilter.Right - 4, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight, 9, 5);
										
										//Dragdrop line
										g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleLastFilter.Right - 1, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight + 5, m_DragDropColumnDest.RectangleLastFilter.Right - 1, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight);
										g.DrawLine(Pens.Black, m_DragDropColumnDest.RectangleLastFilter.Right, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight + 5, m_DragDropColumnDest.RectangleLastFilter.Right, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight);
										g.DrawLine(Pens.White, m_DragDropColumnDest.RectangleLastFilter.Right + 1, m_DragDropColumnDest.Rectangle.Top + lastFilterHeight + 5, m_DragDropColumnDest.RectangleLastFilter.Right + 1, m_DragDropColumnDest.Rectangle.Bottom - 5 + lastFilterHeight);

										break;
								}
								if (m_DragDropImage1 != null)
								{
									m_DragDropImage1.Dispose();
									m_DragDropImage1 = null;
								}
								if (m_DragDropImage2 != null)
								{
									m_DragDropImage2.Dispose();
									m_DragDropImage2 = null;
								}
							}
						}
					}
				}
			
				// A pending activation of an embedded control runs only after the rows have been
				// painted; the flag is then cleared, so it runs once for each request.
				if (m_ActivateEmbeddedControl)
				{
					ActivateEmbeddedControl(m_ActivateEmbeddedControlColumnIndex, m_ActivateEmbeddedControlRow, m_ActivateEmbeddedControlCell);
					m_ActivateEmbeddedControl = false;
				}
								
				// The border is drawn last over the whole control, so no earlier layer can paint
				// over it.
				g.SetClip(new Rectangle(0, 0, this.Width, this.Height));

				//Draw Border
				this.DrawBorder(g);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Runs on the background thread started by OnPaint, polling about every 10 ms. The loop
		/// exits as soon as the drag state ends or the horizontal scrollbar is hidden. Because this
		/// thread cannot safely call PointToClient, it converts the mouse position through
		/// PointToClientEx instead.
		/// </summary>
		private void MoveScrollbar()
		{
			while (m_State == OutlookListState.ColumnDragDrop && m_ScrollBarH.Visible)
			{
				Point p = Control.MousePosition;
				Point loc = new Point(p.X - m_DragDropColumnX, Control.MousePosition.Y - m_DragDropColumnY);
				Point pt = this.PointToClientEx(loc);
				int maximum = 0;
				// RealMaximum is read from whichever concrete scrollbar type the current
				// ScrollbarTheme selects.
				if (ThemeStyle.ScrollbarTheme == ScrollbarTheme.Office)
				{
					maximum = ((OfficeHScrollBar)m_ScrollBarH).RealMaximum;
				}
				else
				{
					maximum = ((ObriRex.EntrySet.Controls.SystemHScrollBar)m_ScrollBarH).RealMaximum;
				}
				// If the dragged column's right edge passes the control's right edge, the view
				// scrolls right by 4 on the UI thread, clamped at the maximum. For example, a
				// value of 98 with maximum 100 becomes 102, which is clamped to 100.
				if ((pt.X + m_DragDropColumnSrcWidth) > this.Width && maximum > m_ScrollBarH.Value)
				{
					Invoke((MethodInvoker)delegate
					{
						m_ScrollBarHValue += 4;
						if (maximum < m_ScrollBarHValue)
						{
							m_ScrollBarHValue = maximum;
						}
						m_ScrollBarH.Value = m_ScrollBarHValue;
					});
					// Invalidate makes OnPaint redraw the drag rectangle and markers at the new
					// scroll offset.
					Invalidate();
					Thread.Sleep(10);
				}
				else if (pt.X < (FixedColumnsWidth + this.BorderPadding + RowHeaderWidth) && m_ScrollBarH.Value > 0)
				{
					Invoke((MethodInvoker)delegate
					{
						m_ScrollBarHValue -= 4;
						if (m_ScrollBarHValue < 0)
						{
							m_ScrollBarHValue = 0;
						}
						m_ScrollBarH.Value = m_ScrollBarHValue;
					});
					Invalidate();	
					Thread.Sleep(10);
				}
				else
				{
					Thread.Sleep(10);
				}
			}
		}

		/// <summary>
		/// Converts screen coordinates to client coordinates from any thread. Off the UI thread,
		/// the pointToClient delegate runs synchronously through Invoke, and the caller waits until
		/// the UI thread has processed it.
		/// </summary>
		protected Point PointToClientEx(Point target)			
		{
			if (InvokeRequired)
			{
				return (Point) Invoke(pointToClient, new Object[] { target });
			}
			return PointToClient(target);
		}
	}
}
