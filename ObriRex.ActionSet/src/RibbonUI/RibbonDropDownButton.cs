using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Windows;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A ribbon button with a drop-down mark; pressing it opens a menu of its menu items under
	/// it (or its associated context menu) and reports the item chosen through MenuItemClick.
	/// </summary>
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[ToolboxBitmap(typeof(RibbonDropDownButton), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonButtonDesigner))]
	public class RibbonDropDownButton : RibbonButton
	{
		private RibbonMenuItemCollection m_MenuItems = new RibbonMenuItemCollection();
		private ContextMenuStrip m_AssociatedMenu;
		private RibbonDropDownMenu m_Menu;

		/// <summary>
		/// Occurs when an item of the button's menu is clicked.
		/// </summary>
		[Category("Action")]
		public event RibbonMenuItemEventHandler MenuItemClick;

		public RibbonDropDownButton()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Menu != null)
			{
				m_Menu.Dispose();
				m_Menu = null;
			}
			base.Dispose(disposing);
		}

		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(RibbonMenuTopLevelItemCollectionEditor), typeof(UITypeEditor))]
		public RibbonMenuItemCollection MenuItems
		{
			get { return m_MenuItems; }
		}

		/// <summary>
		/// A context menu opened in place of the menu items.
		/// </summary>
		[Category("Behavior"), DefaultValue(null)]
		public ContextMenuStrip AssociatedMenu
		{
			get { return m_AssociatedMenu; }
			set { m_AssociatedMenu = value; }
		}

		/// <summary>
		/// Which menu the button opens.
		/// </summary>
		[Browsable(false)]
		public RibbonDropDownButtonType ButtonType
		{
			get { return m_AssociatedMenu != null ? RibbonDropDownButtonType.AssociatedMenu : RibbonDropDownButtonType.MenuItems; }
		}

		protected override void OnClick(EventArgs e)
		{
			// Like the Click event, the menu opens only for a press released on the button.
			bool pressed = (CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed;
			base.OnClick(e);
			if (pressed && !DesignMode)
				ShowMenu();
		}

		/// <summary>
		/// Opens the button's menu under it.
		/// </summary>
		public void ShowMenu()
		{
			if (ButtonType == RibbonDropDownButtonType.AssociatedMenu)
			{
				m_AssociatedMenu.Show(this, new Point(0, Height));
				return;
			}
			if (m_MenuItems.Count == 0)
				return;
			if (m_Menu == null)
			{
				m_Menu = new RibbonDropDownMenu();
				m_Menu.ItemClick += new RibbonMenuItemEventHandler(Menu_ItemClick);
			}
			m_Menu.LoadItems(m_MenuItems);
			m_Menu.ShowUp(this, new Point(0, Height), false);
		}

		private void Menu_ItemClick(object sender, RibbonMenuItemEventArgs e)
		{
			OnMenuItemClick(e);
		}

		protected virtual void OnMenuItemClick(RibbonMenuItemEventArgs e)
		{
			if (MenuItemClick != null)
				MenuItemClick(this, e);
		}

		protected override Rectangle GetTextRect()
		{
			Rectangle rect = base.GetTextRect();
			// The drop-down mark takes the bottom of a large button and the right end of a small
			// one.
			if (rect.Height > rect.Width / 3)
				rect.Height -= 8;
			else
				rect.Width -= 10;
			return rect;
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			if (RuntimeEngine.EvalEnd)
				return;
			Image mark = VisualManager.Instance.GetImage(ImageTarget.MenuButtonDropDown);
			if (mark == null)
				return;
			Rectangle text = GetTextRect();
			Rectangle inner = InnerRect;
			Point at = text.Bottom < inner.Bottom - 4
				? new Point(inner.Left + (inner.Width - mark.Width) / 2, inner.Bottom - mark.Height - 1)
				: new Point(inner.Right - mark.Width - 2, inner.Top + (inner.Height - mark.Height) / 2);
			e.Graphics.DrawImage(mark, at);
		}
	}
}
