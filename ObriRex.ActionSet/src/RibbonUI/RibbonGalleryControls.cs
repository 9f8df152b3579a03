/*
 * Shows image items in a scrolling area with a column of up, down and drop-down buttons at the
 * right. The gallery owns the items and the selection, while a RibbonGalleryInside child shows
 * them and takes its scroll position and row height from them. The up and down buttons move that
 * position by one row. The drop-down button copies the items into a lazily created
 * RibbonGalleryDropDown shown in a panel; a choice there becomes this gallery's selection and
 * closes the panel. RibbonGalleryDropDown is the same gallery without the button column, scrolled
 * by a vertical scroll bar placed to the right of its items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using LicenseKit;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.RibbonUI.Collections;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A gallery of image items laid out in rows; the buttons at its right scroll the rows up and
	/// down and open all the items in a drop-down. Clicking an item selects it.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonGallery), "Toolbox_ActionSetRibbon.bmp")]
	public class RibbonGallery : ContainerWithBackground, IRibbonGallery, ISupportInitialize
	{
		/// <summary>
		/// Width of the button column; ItemsRect subtracts it from the items area.
		/// </summary>
		private const int ControlButtonWidth = 15;

		private RibbonGalleryItemCollection m_Items = new RibbonGalleryItemCollection();
		private RibbonGalleryItem m_SelectedItem;
		private RibbonGalleryItem m_HoveredItem;
		private Size m_ButtonSize = new Size(48, 48);
		/// <summary>
		/// Internal so that RibbonGalleryDropDown can read the scroll values from it and set its
		/// scroll position.
		/// </summary>
		internal RibbonGalleryInside m_Inside;
		private ControlButton m_UpButton;
		private ControlButton m_DownButton;
		private ControlButton m_DropButton;
		private GalleryPanel m_DropPanel;
		private RibbonGalleryDropDown m_DropDown;

		public event EventHandler SelectionChanged;

		public event EventHandler HoveredChanged;

		public RibbonGallery()
		{
			SuspendLayout();
			m_Inside = new RibbonGalleryInside(this);
			Controls.Add(m_Inside);
			// A virtual call from the constructor: RibbonGalleryDropDown's override returns false,
			// so its button fields stay null, and each use of them is behind this same check.
			if (HasControlButtons)
			{
				m_UpButton = new ControlButton(ImageTarget.GalleryUp);
				m_UpButton.Click += new EventHandler(UpButton_Click);
				m_DownButton = new ControlButton(ImageTarget.GalleryDown);
				m_DownButton.Click += new EventHandler(DownButton_Click);
				m_DropButton = new ControlButton(ImageTarget.GalleryDropDown);
				m_DropButton.Click += new EventHandler(DropButton_Click);
				Controls.Add(m_UpButton);
				Controls.Add(m_DownButton);
				Controls.Add(m_DropButton);
			}
			ResumeLayout(false);
		}

		/// <summary>
		/// A small button at the gallery's right.
		/// </summary>
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		private class ControlButton : ControlWithBackground
		{
			private ImageTarget m_Image;

			public ControlButton(ImageTarget image)
			{
				m_Image = image;
			}

			internal override Background RetrieveBackground()
			{
				return new StateDependentBackground(StateDependentFillTarget.GalleryControlButton);
			}

			protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
			{
				base.OnPaintFace(e, faceIndex);
				if (RuntimeEngine.EvalEnd)
					return;
				Image img = VisualManager.Instance.GetImage(m_Image);
				if (img != null)
					e.Graphics.DrawImage(img, CommonProcs.CenterRectInRect(ClientRectangle, img.Size));
			}
		}

		internal override Background RetrieveBackground()
		{
			return new GalleryBackground();
		}

		/// <summary>
		/// Whether the up, down and drop-down buttons are shown.
		/// </summary>
		internal virtual bool HasControlButtons
		{
			get { return true; }
		}

		/// <summary>
		/// The area the items are shown in.
		/// </summary>
		internal virtual Rectangle ItemsRect
		{
			get
			{
				// The border padding is removed first, then the button column when it is shown.
				Rectangle inner = Background.Border.SubtractFromRect(ClientRectangle);
				if (HasControlButtons)
					inner.Width -= ControlButtonWidth;
				return inner;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			m_Inside.Bounds = ItemsRect;
			if (HasControlButtons)
			{
				int x = Width - ControlButtonWidth - 1;
				// The height is split into thirds, and the last button takes the remainder.
				// Example with a height of 60: h is 19, so the buttons start at y 1, 20 and 39,
				// and the drop-down button is 20 high.
				int h = (Height - 2) / 3;
				m_UpButton.SetBounds(x, 1, ControlButtonWidth, h);
				m_DownButton.SetBounds(x, 1 + h, ControlButtonWidth, h);
				m_DropButton.SetBounds(x, 1 + 2 * h, ControlButtonWidth, Height - 2 - 2 * h);
			}
			m_Inside.RefreshButtons();
		}

		/// <summary>
		/// Scrolls the rows by the given number of rows, staying within the items.
		/// </summary>
		internal void ScrollRows(int rows)
		{
			// The highest scroll position is the content height minus one page, never below 0.
			// Example: ScrollMax 144, ScrollPage 48 and RowHeight 48 give a maximum of 96, so
			// scrolling down from 96 stays at 96.
			int max = Math.Max(0, m_Inside.ScrollMax - m_Inside.ScrollPage);
			m_Inside.ScrollTop = CommonProcs.Constraint(m_Inside.ScrollTop + rows * m_Inside.RowHeight, 0, max);
		}

		private void UpButton_Click(object sender, EventArgs e)
		{
			ScrollRows(-1);
		}

		private void DownButton_Click(object sender, EventArgs e)
		{
			ScrollRows(1);
		}

		private void DropButton_Click(object sender, EventArgs e)
		{
			ShowDropDown();
		}

		/// <summary>
		/// Opens all the items in a drop-down over the gallery; choosing one there selects it
		/// here.
		/// </summary>
		public void ShowDropDown()
		{
			// The panel and the drop-down are created on the first open and reused by later opens.
			if (m_DropPanel == null)
			{
				m_DropDown = new RibbonGalleryDropDown();
				m_DropDown.SelectionChanged += new EventHandler(DropDown_SelectionChanged);
				m_DropPanel = new GalleryPanel(m_DropDown);
			}
			m_DropDown.ButtonSize = m_ButtonSize;
			// The items are copied again on each open, so items added since the last open appear.
			m_DropDown.Items.Clear();
			foreach (RibbonGalleryItem item in m_Items)
				m_DropDown.Items.Add(item);
			m_DropPanel.Text = Text;
			m_DropPanel.Width = Width;
			// The panel is at least four items high; with 48-pixel items that is 192 pixels, even
			// for a 60-pixel gallery.
			m_DropPanel.Height = Math.Max(Height, 4 * m_ButtonSize.Height);
			// Point.Empty opens the panel at the gallery's own top left corner, over it.
			m_DropPanel.ShowUp(this, Point.Empty, false);
		}

		private void DropDown_SelectionChanged(object sender, EventArgs e)
		{
			// A change to no selection is ignored; only an actual choice is taken over and closes
			// the panel.
			if (m_DropDown.SelectedItem == null)
				return;
			SelectedItem = m_DropDown.SelectedItem;
			m_DropPanel.Hide();
		}

		#region IRibbonGallery Members

		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonGalleryItemCollection Items
		{
			get { return m_Items; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RibbonGalleryItem SelectedItem
		{
			get { return m_SelectedItem; }
			set
			{
				// Setting the current item again raises no event and does not refresh.
				if (m_SelectedItem == value)
					return;
				m_SelectedItem = value;
				m_Inside.RefreshButtons();
				if (SelectionChanged != null)
					SelectionChanged(this, EventArgs.Empty);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RibbonGalleryItem HoveredItem
		{
			get { return m_HoveredItem; }
			set
			{
				if (m_HoveredItem == value)
					return;
				m_HoveredItem = value;
				if (HoveredChanged != null)
					HoveredChanged(this, EventArgs.Empty);
			}
		}

		[Category("Appearance")]
		[Description("Gets or sets the size of the items.")]
		public Size ButtonSize
		{
			get { return m_ButtonSize; }
			set
			{
				// PerformLayout ends in m_Inside.RefreshButtons through OnLayout, so the new size
				// takes effect.
				m_ButtonSize = value;
				PerformLayout();
			}
		}

		#endregion

		#region ISupportInitialize Members

		public void BeginInit()
		{
			// The flag on the inside control is cleared between BeginInit and EndInit, and EndInit
			// sets it again and refreshes the items.
			m_Inside.m_Initialized = false;
		}

		public void EndInit()
		{
			m_Inside.m_Initialized = true;
			m_Inside.RefreshButtons();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_DropPanel != null)
			{
				// The panel is created lazily, so it is disposed only if it was ever opened.
				m_DropPanel.Dispose();
				m_DropPanel = null;
			}
			base.Dispose(disposing);
		}

		protected override Size DefaultSize
		{
			get { return new Size(160, 60); }
		}
	}

	/// <summary>
	/// A gallery showing all its items at once, scrolled with a scroll bar; it is what a gallery's
	/// drop-down shows. AssociatedObject tells who opened it.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonGalleryDropDown), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonGalleryDropDownDesigner))]
	public class RibbonGalleryDropDown : RibbonGallery
	{
		private RibbonVScrollBar m_ScrollBar;
		private object m_AssociatedObject;

		public RibbonGalleryDropDown()
		{
			m_ScrollBar = new RibbonVScrollBar();
			m_ScrollBar.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			Controls.Add(m_ScrollBar);
		}

		internal override bool HasControlButtons
		{
			get { return false; }
		}

		internal override Rectangle ItemsRect
		{
			get
			{
				Rectangle rect = base.ItemsRect;
				// Before the scroll bar exists, nothing is subtracted. Once it does, its width is
				// subtracted even while it is hidden.
				rect.Width -= m_ScrollBar == null ? 0 : m_ScrollBar.Width;
				return rect;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Rectangle rect = ItemsRect;
			// The scroll bar sits directly to the right of the items area and is as tall as that
			// area.
			m_ScrollBar.SetBounds(rect.Right, rect.Top, m_ScrollBar.Width, rect.Height);
			m_ScrollBar.Maximum = m_Inside.ScrollMax;
			m_ScrollBar.LargeChange = Math.Max(1, m_Inside.ScrollPage);
			// The step sizes are kept at 1 or more, even when the page or the row height is 0.
			m_ScrollBar.SmallChange = Math.Max(1, m_Inside.RowHeight);
			// The bar is shown only when the content is taller than one page.
			m_ScrollBar.Visible = m_Inside.ScrollMax > m_Inside.ScrollPage;
		}

		private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// The scroll bar's value goes straight into the scroll position, in the same units as
			// ScrollMax.
			m_Inside.ScrollTop = e.NewValue;
		}

		/// <summary>
		/// Whoever opened the drop-down last.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object AssociatedObject
		{
			get { return m_AssociatedObject; }
			set { m_AssociatedObject = value; }
		}
	}
}
