/*
 * Draws the round button at the ribbon's top left and opens the application menu when it is
 * pressed. A left mouse press outside design mode calls ShowMenu, which creates the
 * RibbonApplicationMenu on first use and reuses it after that. Hovering switches the painted face
 * between the normal and hover circle images. The menu reports clicks back through the internal
 * On...Click methods, and each one forwards a matching event to the owning Ribbon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ObriRex.ActionSet.Collections;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Windows;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// The round button at the top left of the ribbon; pressing it opens the application menu
	/// with its menu items, the recent files and the Options and Exit buttons.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class RibbonApplicationButton : MultiFaceControl
	{
		/// <summary>
		/// Owner that receives every click forwarded from the menu.
		/// </summary>
		private Ribbon m_Ribbon;
		private Image m_Icon;
		private RibbonMenuItemCollection m_MenuItems = new RibbonMenuItemCollection();
		private StringCollection m_RecentFiles = new StringCollection();
		private bool m_OptionsButtonVisible;
		private string m_RecentFilesText = "Recent Documents";
		/// <summary>
		/// Created by the first ShowMenu call and kept until Dispose.
		/// </summary>
		private RibbonApplicationMenu m_Menu;

		internal RibbonApplicationButton(Ribbon ribbon)
		{
			m_Ribbon = ribbon;
			// Fixed 40 by 40 size; the circle image is stretched over the whole client area.
			Size = new Size(40, 40);
		}

		protected override void Dispose(bool disposing)
		{
			// The menu is disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && m_Menu != null)
			{
				m_Menu.Dispose();
				m_Menu = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);
			// When RuntimeEngine.EvalEnd is set, only the base face is painted, with no circle and
			// no icon.
			if (RuntimeEngine.EvalEnd)
				return;
			// Face 0 gets the normal circle and any other face gets the hover circle; the mouse
			// enter and leave handlers switch between faces 1 and 0.
			Image circle = VisualManager.Instance.GetImage(faceIndex == 0 ? ImageTarget.IconCircle : ImageTarget.IconCircleHover);
			if (circle != null)
				e.Graphics.DrawImage(circle, ClientRectangle);
			if (m_Icon != null)
				e.Graphics.DrawImage(m_Icon, CommonProcs.CenterRectInRect(ClientRectangle, m_Icon.Size));
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			SetFaceIndex(1);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetFaceIndex(0);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Right and middle presses, and any press in the designer, do not open the menu.
			if (e.Button == MouseButtons.Left && !DesignMode)
				ShowMenu();
		}

		/// <summary>
		/// Opens the application menu.
		/// </summary>
		public void ShowMenu()
		{
			if (m_Menu == null)
				m_Menu = new RibbonApplicationMenu(this);
			m_Menu.ShowMenu();
		}

		/// <summary>
		/// Closes the application menu.
		/// </summary>
		public new void Hide()
		{
			// Closes the menu only; despite hiding Control.Hide, the button itself stays visible.
			if (m_Menu != null && m_Menu.Shown)
				m_Menu.Hide();
		}

		internal void OnMenuItemClick(RibbonMenuItem item)
		{
			m_Ribbon.OnRibbonApplicationMenuItemClick(new RibbonMenuItemEventArgs(item));
		}

		internal void OnRecentFileClick(string fileName, int index)
		{
			m_Ribbon.OnRecentFileClick(new RibbonRecentFileClickEventArgs(fileName, index));
		}

		internal void OnOptionsButtonClick()
		{
			m_Ribbon.OnRibbonApplicationMenuOptionsButtonClick(EventArgs.Empty);
		}

		internal void OnExitButtonClick()
		{
			m_Ribbon.OnRibbonApplicationMenuExitButtonClick(EventArgs.Empty);
		}

		/// <summary>
		/// The image shown in the button's circle.
		/// </summary>
		[Category("Appearance"), DefaultValue(null)]
		[Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
		public Image Icon
		{
			get { return m_Icon; }
			set
			{
				m_Icon = value;
				// Repaints so the new icon appears in the circle.
				Invalidate();
			}
		}

		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(RibbonMenuTopLevelItemCollectionEditor), typeof(UITypeEditor))]
		public RibbonMenuItemCollection MenuItems
		{
			get { return m_MenuItems; }
		}

		/// <summary>
		/// The files listed in the menu while no item with subitems is under the mouse.
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public StringCollection RecentFiles
		{
			get { return m_RecentFiles; }
		}

		[Category("Appearance"), DefaultValue("Recent Documents")]
		[Localizable(true)]
		public string RecentFilesText
		{
			get { return m_RecentFilesText; }
			set { m_RecentFilesText = value; }
		}

		[Category("Appearance"), DefaultValue(false)]
		public bool OptionsButtonVisible
		{
			get { return m_OptionsButtonVisible; }
			set { m_OptionsButtonVisible = value; }
		}
	}
}
