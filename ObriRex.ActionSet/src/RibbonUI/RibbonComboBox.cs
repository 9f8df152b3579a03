/*
 * Implements a ribbon combo box as an edit box with one drop-down button and a popup list. The
 * ComboBoxListBox is built in the constructor, but the OfficePopupContainer that holds it is
 * created on the first ShowDropDown and registered as a show-up panel. The button, or a keyboard
 * drop-down request, opens the popup; a mouse-up on an item hides it and sets SelectedIndex.
 * Setting SelectedIndex copies the item's text into the box and raises SelectedIndexChanged.
 * Dispose unregisters and disposes the popup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LicenseKit;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.RibbonUI.Helpers;
using ObriRex.ActionSet.RibbonUI.Windows;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A ribbon combo box: a text box with a button that drops down a list of its items;
	/// choosing an item puts its text in the box.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonComboBox), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonComboBoxDesigner))]
	public class RibbonComboBox : AnimatedComboBoxBase
	{
		/// <summary>
		/// Width in pixels of the drop-down button on the right.
		/// </summary>
		private const int DropDownButtonWidth = 14;
		/// <summary>
		/// The popup grows to at most this many rows; longer lists need the list's own scrolling.
		/// </summary>
		private const int MaxDropDownItems = 8;

		private RibbonComboBoxDesigner m_Designer;
		private ComboBoxListBox m_List;
		private OfficePopupContainer m_DropDown;
		/// <summary>
		/// -1 means no item is chosen.
		/// </summary>
		private int m_SelectedIndex = -1;

		/// <summary>
		/// Occurs when another item has been chosen.
		/// </summary>
		[Category("Behavior")]
		public event EventHandler SelectedIndexChanged;

		public RibbonComboBox()
		{
			// The list lives for the control's lifetime; it fills the popup and chooses an item on
			// mouse up.
			m_List = new ComboBoxListBox();
			m_List.Dock = DockStyle.Fill;
			m_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
			m_List.MouseUp += new MouseEventHandler(List_MouseUp);
			ResumeLayout();
		}

		protected override Control[] CreateLeftButtons()
		{
			// No buttons on the left, so only the drop-down button sits beside the edit box.
			return new Control[0];
		}

		protected override Control[] CreateRightButtons()
		{
			ComboBoxDropDownButton button = new ComboBoxDropDownButton();
			button.Width = DropDownButtonWidth;
			// Clicking this button opens the same popup as the keyboard request.
			button.Image = VisualManager.Instance.GetImage(ImageTarget.GalleryDropDown);
			button.Click += new EventHandler(DropDownButton_Click);
			return new Control[] { button };
		}

		protected override Control CreateEditBox()
		{
			return new RibbonInnerTextBox();
		}

		internal override EmbeddedEditBoxOptions GetEditBoxOptions()
		{
			EmbeddedEditBoxOptions options = new EmbeddedEditBoxOptions();
			// The edit box fills the space left by the buttons, with 1 pixel of padding on each
			// side.
			options.Position = EmbeddedEditBoxPosition.Fill;
			options.LeftPadding = 1;
			options.RightPadding = 1;
			return options;
		}

		internal override Background RetrieveBackground()
		{
			return new RibbonComboBoxBackground();
		}

		private void DropDownButton_Click(object sender, EventArgs e)
		{
			ShowDropDown();
		}

		protected override void OnKeyboardDropdownRequest(EventArgs e)
		{
			base.OnKeyboardDropdownRequest(e);
			ShowDropDown();
		}

		/// <summary>
		/// Drops the list of the items down under the box.
		/// </summary>
		public void ShowDropDown()
		{
			// The popup is built on first use and registered once; Dispose undoes both steps.
			if (m_DropDown == null)
			{
				m_DropDown = new OfficePopupContainer();
				m_DropDown.Controls.Add(m_List);
				RegisterShowUpPanel(m_DropDown);
			}
			// Highlights the current choice, or nothing when the index is -1.
			m_List.SelectedIndex = m_SelectedIndex;
			// Row count is clamped to 1..8: 0 items give 1 row, 3 items give 3, and 20 items give
			// 8.
			int rows = Math.Max(1, Math.Min(MaxDropDownItems, m_List.Items.Count));
			// The popup matches the box's width; for example, with an item height of 15, 3 rows
			// give a height of 3*15+4 = 49.
			m_DropDown.Size = new Size(Width, rows * m_List.ItemHeight + 4);
			// Shown at (0, Height) relative to the box, directly under it.
			m_DropDown.ShowUp(this, new Point(0, Height), false);
		}

		private void List_MouseUp(object sender, MouseEventArgs e)
		{
			int index = m_List.IndexFromPoint(e.Location);
			// A release outside any item leaves the popup open and the choice unchanged.
			if (index < 0)
				return;
			// The popup is hidden before the choice is applied, so SelectedIndexChanged handlers
			// run with it closed.
			m_DropDown.Hide();
			SelectedIndex = index;
		}

		/// <summary>
		/// The items listed in the drop-down.
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public ListBox.ObjectCollection Items
		{
			get { return m_List.Items; }
		}

		/// <summary>
		/// Index of the chosen item, -1 for none; choosing one puts its text in the box.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set
			{
				// Valid values run from -1 to Items.Count-1; anything else throws, including 0
				// when the list is empty.
				if (value < -1 || value >= Items.Count)
					throw new ArgumentOutOfRangeException("value");
				if (value == m_SelectedIndex)
					return;
				m_SelectedIndex = value;
				// Choosing -1 leaves the box's current text unchanged.
				if (value >= 0)
					Text = Items[value].ToString();
				// Raised only when the index really changes, because an unchanged value returns
				// early above.
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		internal RibbonComboBoxDesigner Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }
		}

		internal bool IsDesignMode
		{
			// The combo box counts as being in design mode exactly when a designer has been
			// attached.
			get { return m_Designer != null; }
		}

		internal void SelectDesignMode()
		{
			if (m_Designer != null)
				m_Designer.SelectDesignMode();
		}

		protected override bool CanGetMouseFocus
		{
			// In the designer, clicks do not give the combo box focus.
			get { return !IsDesignMode; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_DropDown != null)
			{
				// Unregistered before being disposed, so the registration never points at a
				// disposed panel.
				UnregisterShowUpPanel(m_DropDown);
				m_DropDown.Dispose();
				m_DropDown = null;
			}
			base.Dispose(disposing);
		}

		protected override Size DefaultSize
		{
			get { return new Size(120, 21); }
		}
	}
}
