/*
 * Shows a scrollable popup menu listing the total row functions of an OutlookList, with the
 * currently selected function marked by an image. InitializeControl builds the items from the
 * OutlookListTotalRowFunction enum names and opens a PopupContainer sized to this control, so the
 * control must already have an OutlookList parent and its final size. The popup's paint handler
 * draws the visible window of items and stores each item's Top and Left, and the mouse handlers
 * hit-test against those stored bounds. Clicking an item reports it to the parent list, then asks
 * the parent to destroy the menu.
 */
using ObriRex.EntrySet.Common;
namespace ObriRex.EntrySet.Lists {
	
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	internal class OutlookListTotalRowFunctionsMenu: Control {
		private PopupContainer m_PopupContainer;
		private System.ComponentModel.Container components;
		private Font m_Font;
		/// <summary>
		/// Item under the mouse, set on each mouse move and drawn highlighted; null when the
		/// pointer is over no item.
		/// </summary>
		private OutlookListMenuItem m_HotTrackItem;
		private ObriRex.EntrySet.Controls.SystemScrollBar m_ScrollBar;
		private OutlookListMenuItemCollection m_MenuItemCollection = new OutlookListMenuItemCollection();
		private OutlookListTotalRowFunction m_SelectedFunction;
		/// <summary>
		/// Vertical pitch of each row in pixels; with six visible rows the item area is 132 pixels
		/// tall.
		/// </summary>
		private int m_itemHeight = 22;
		private int m_visibleItems = 6;
		private OutlookListLocalizationTotalRow m_Localization;
		
		//constructor
		public OutlookListTotalRowFunctionsMenu(OutlookListTotalRowFunction selectedFunction) {
			// Buffered user painting is set up here, but the visible menu is drawn on the popup
			// container.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			m_SelectedFunction = selectedFunction;
		}

		//clean up any resources being used
		protected override void Dispose(bool disposing) {
			// The popup is hidden and disposed before the base dispose runs; DestroyPopupContainer
			// clears the field, so calling it again does nothing.
			this.DestroyPopupContainer();
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		//destroy
		public void DestroyPopupContainer() {
			if (m_PopupContainer != null) {
				m_PopupContainer.Hide();
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
		}
		
		public void InitializeControl() {
			// Casts Parent to OutlookList, so calling this before the control is parented to a
			// list fails.
			m_Localization = ((OutlookList)Parent).Localization.TotalRow;
			m_Font = new Font(this.Font.FontFamily, 8);

			//create popupcontent for the panels
			m_PopupContainer = new PopupContainer();
			m_PopupContainer.Size = new Size(this.Width, this.Height);
			m_PopupContainer.BackColor = Color.FromArgb(250, 250, 250);
			m_PopupContainer.ParentControl = this;
			m_PopupContainer.Paint += new PaintEventHandler(m_PopupContainer_Paint);
			m_PopupContainer.MouseMove += new MouseEventHandler(m_PopupContainer_MouseMove);
			m_PopupContainer.MouseDown += new MouseEventHandler(m_PopupContainer_MouseDown);

			//scrollbar
			this.m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
			this.m_ScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_ScrollBar_Scroll);

			this.m_ScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_ScrollBar.CausesValidation = false;
			this.m_ScrollBar.Width = 17;
			// Placed flush with the right edge at full height, then moved into the popup by the
			// Controls.Add call below.
			this.m_ScrollBar.Location = new System.Drawing.Point(this.Width - m_ScrollBar.Width, 0);
			this.m_ScrollBar.Height = this.Height;
			this.m_ScrollBar.Name = "PanelScrollBar";
			this.m_ScrollBar.Parent = this;

			//create data
			OutlookListMenuItem item;
			foreach (string strValue in Enum.GetNames(typeof(OutlookListTotalRowFunction))) {
				item = new OutlookListMenuItem();

				switch (strValue) {
					case "Average":
						item.Text = m_Localization.Average;
						item.Value = OutlookListTotalRowFunction.Average;
						break;
					case "Count":
						item.Text = m_Localization.Count;
						item.Value = OutlookListTotalRowFunction.Count;
						break;
					case "Max":
						item.Text = m_Localization.Max;
						item.Value = OutlookListTotalRowFunction.Max;
						break;
					case "Min":
						item.Text = m_Localization.Min;
						item.Value = OutlookListTotalRowFunction.Min;
						break;
					case "None":
						item.Text = m_Localization.None;
						item.Value = OutlookListTotalRowFunction.None;
						break;
					case "Sum":
						item.Text = m_Localization.Sum;
						item.Value = OutlookListTotalRowFunction.Sum;
						break;
					default:
						break;
				}

				// The selected function's position, taken as the item count before it is added,
				// becomes the first visible row, and the item gets the marker image.
				if (m_SelectedFunction == (OutlookListTotalRowFunction)item.Value) {
					m_ScrollBar.Value = m_MenuItemCollection.Count;
					item.Image =   new Bitmap(typeof(OutlookList), "OutlookList.Images.Filtered.bmp");
					item.Image.MakeTransparent(Color.FromArgb(233, 238, 238));
				}

				m_MenuItemCollection.Add(item);
			}
			
			// Pulls the first row back so the window of six stays full. For example, with eight
			// items and the selection at index 7, the value becomes 2 and items 2 to 7 show.
			if (m_ScrollBar.Value > m_MenuItemCollection.Count - m_visibleItems) {
				m_ScrollBar.Value = m_MenuItemCollection.Count - m_visibleItems;
			}


			//scroll bar data
			m_ScrollBar.Maximum = m_MenuItemCollection.Count - 1;
			m_ScrollBar.LargeChange = m_visibleItems;

			m_PopupContainer.Controls.Add(m_ScrollBar);

			m_PopupContainer.Hidden += new EventHandler(m_PopupContainer_Hidden);
			
			//show it at the point of invocation
			m_PopupContainer.ShowUp(this.Parent, new Point(this.Left, this.Top), true);
		}
		
		//detect which item the user has hit
		private OutlookListMenuItem InterpretCoords(int x, int y) {
			int YCount = 1;
			int FirstIndex = 0; //multiple of ItemHeight
			
			// Hit testing starts at the first visible row. Each candidate's stored bounds span the
			// control's width and one row height, inclusive at both ends.
			if (m_ScrollBar.Visible) {
				FirstIndex = m_ScrollBar.Value;
			}
			
			for (int i = FirstIndex; i < m_ScrollBar.Value + m_visibleItems; i++) {
				if (m_MenuItemCollection.Count <= i) {
					break;
				} else {
					OutlookListMenuItem rItem = m_MenuItemCollection[i];
					if (rItem.Left <= x && rItem.Left +  this.Width >= x && rItem.Top <= y && rItem.Top + m_itemHeight >= y) {
						return rItem;
					}
				}

				YCount = YCount + m_itemHeight;
			}
			
			return null;
		}

		protected override void WndProc(ref Message m) {
			base.WndProc(ref m);
		}

		private void m_PopupContainer_Hidden(object sender, EventArgs e) {
			this.Hide();
		}
		
		private void m_PopupContainer_Paint(object sender, PaintEventArgs e) {
			SolidBrush p_BottomBrush = new SolidBrush(Color.FromArgb(233, 238, 238));
			// Grey icon gutter 24 pixels wide, with a silver separator at x = 25; item text starts
			// at x = 29 to clear it.
			e.Graphics.FillRectangle(p_BottomBrush, 0, 0, 24, m_PopupContainer.Height);
			p_BottomBrush.Dispose();
			
			Pen p_BottomLine = new Pen(Color.Silver, 1);
			e.Graphics.DrawLine(p_BottomLine, 25, 0, 25, m_PopupContainer.Height);

			this.PaintMenuItem(e.Graphics, p_BottomLine);

			p_BottomLine.Dispose();
			p_BottomLine = null;
		}

		private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e) {
			// Every move repaints, so the highlight follows the pointer.
			m_HotTrackItem = this.InterpretCoords(e.X, e.Y);
			m_PopupContainer.Invalidate();
		}

		private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e) {
			OutlookListMenuItem rItem = this.InterpretCoords(e.X, e.Y);
			
			if (rItem == null) {
				return;
			}


			((OutlookList)this.Parent).TotalRowFunctionSelected((OutlookListTotalRowFunction)rItem.Value);
			((OutlookList)this.Parent).DestroyTotalRowFunctionsMenu();
		}

		private void m_ScrollBar_Scroll(object sender, ScrollEventArgs e) {
			// Keeps the value from going below zero and caps it at Count + 6, then repaints so the
			// rows redraw from the new first index.
			if (this.m_ScrollBar.Value < 0) {
				this.m_ScrollBar.Value = 0;
			} else if (this.m_ScrollBar.Value >= this.m_MenuItemCollection.Count + m_visibleItems) {
				this.m_ScrollBar.Value = m_MenuItemCollection.Count + m_visibleItems;
			}

			m_PopupContainer.Invalidate();
		}

		private void PaintMenuItem(Graphics g, Pen p) {
			//check if scrollbar is necessary
			if (m_MenuItemCollection.Count > m_visibleItems) {
				m_ScrollBar.Visible = true;
			} else {
				m_ScrollBar.Visible = false;
			}


			int YCount = 1;
			int XCount = 0;
			int ItemWidth = this.Width - 2;
			int FirstIndex = 0; //multiple of ItemHeight

			if (m_ScrollBar.Visible) {
				ItemWidth = ItemWidth - m_ScrollBar.Width;
				FirstIndex = m_ScrollBar.Value;
			}


			// Rows are laid out from y = 1 in steps of 22. With value 2, items 2 to 7 are drawn at
			// y = 1, 23, 45, 67, 89 and 111, and drawing stops early once the list runs out.
			for (int i = FirstIndex; i < m_ScrollBar.Value + m_visibleItems; i++) {
				if (m_MenuItemCollection.Count <= i) {
					return;
				}

				OutlookListMenuItem rItem = m_MenuItemCollection[i];
				if (rItem == m_HotTrackItem) {
					AreaPainter.PaintRectangle(g, XCount + 1, YCount, this.Width - 2, 20, Shape.Vista, FillStyle.VistaFading, Color.FromArgb(255, 215, 112), Color.White, ObriRex.EntrySet.BorderStyle.Solid, Color.FromArgb(219, 206, 153));
				}

				if (rItem.Image != null) {
					g.DrawImage(rItem.Image, XCount + 6, YCount + 3, 15, 15);
				}

				//store the bounds of the item
				rItem.Top = YCount;
				rItem.Left = XCount;

				Rectangle rect = new Rectangle(XCount + 29, YCount + 5, this.Width, 20);
				SolidBrush redBrush = new SolidBrush(Color.Black);
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Near;
				stringFormat.FormatFlags = StringFormatFlags.NoWrap;
				stringFormat.LineAlignment = StringAlignment.Near;

				g.DrawString(rItem.Text, m_Font, redBrush, rect, stringFormat);
				if (rItem.Divider) {
					// Divider items get a line along the bottom pixel of their row, starting right
					// of the gutter.
					g.DrawLine(p, XCount + 32, YCount + m_itemHeight - 1, this.Width, YCount + m_itemHeight - 1);
				}

				YCount = YCount + m_itemHeight;
			}
		}
	}
}
