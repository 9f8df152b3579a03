/*
 * Draws and runs a navigator item that opens a drop-down command menu. The control walks up its
 * parent chain to find the nearest AccessNavigator, SimpleNavigator or AccessNavigatorPanel, and
 * passes mouse enter and leave, selection, click and menu-item clicks on to whichever one it
 * finds. Painting indents the item by its level, lays out an icon, the text and a down arrow, and
 * adds a dotted frame when the navigator's design selection is this item's group. A left mouse-up
 * outside design mode creates one NavigatorMenuWin on first use, reloads it with the group's menu
 * items and shows it. Hiding the menu clears the selection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Helpers;
using Padding = ObriRex.ActionSet.Common.Padding;

namespace ObriRex.ActionSet.Navigators
{
	/// <summary>
	/// Navigator item control that shows a drop-down command menu.
	/// </summary>
	internal class AccessNavigatorItemControlCommandBox : AccessNavigatorItemControlBase
	{
		#region Private Fields

		/// <summary>
		/// Set once at construction. Each level indents the painted content by 15 pixels.
		/// </summary>
		private readonly int					m_Level;
		/// <summary>
		/// Created on the first left mouse-up that has menu items, then reused. Its Width is set
		/// only when it is created.
		/// </summary>
		private NavigatorMenuWin			    m_MenuWin;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AccessNavigatorItemControlCommandBox"/> class.
		/// </summary>
		/// <param name="assignedNavigatorGroup">The assigned navigator group.</param>
		/// <param name="level">The level.</param>
		public AccessNavigatorItemControlCommandBox( NavigatorGroupBase assignedNavigatorGroup, int level) : base( assignedNavigatorGroup)
		{
			m_Level = level;
			// Default height. OnReloadAppearance replaces it with the navigator's ItemSize when
			// such a navigator is found.
			Height = 24;
			// Makes the control selectable so the Focus call in OnClick can give it keyboard
			// focus. UpdateStyles applies the change.
			SetStyle( ControlStyles.Selectable, true);
			UpdateStyles();
			Cursor = System.Windows.Forms.Cursors.Hand;
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Retrieves the background.
		/// </summary>
		/// <returns></returns>
		internal override Background RetrieveBackground()
		{
			// The fill is looked up per state from the shared VisualManager. OnPaintFace paints it
			// in the Pushed state while the item is selected.
			StateDependentFill stateFill = VisualManager.Instance.GetStateDependentFill( StateDependentFillTarget.AccessNavigatorCommandItem); 
			return new StateDependentBackground( stateFill);
		}

		/// <summary>
		/// Reloads the appearance.
		/// </summary>
		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance();
			// retrieve height from navigator
			Control	parent = this.Parent;
			// Stops at the first of the three navigator types, or at null when none is an
			// ancestor.
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is SimpleNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 

			// The height changes only if the navigator found implements INavigatorStyle. Otherwise
			// the current height stays.
			if (parent is INavigatorStyle)
			{
				INavigatorStyle parentNavigator = parent as INavigatorStyle;
				if (parentNavigator == null)
					return;
				Height = (int) parentNavigator.ItemSize;
			}
		}
		
		/// <summary>
		/// Raises the PaintFace event.
		/// </summary>
		/// <remarks>Override to provide custom painting of NavigatorGroup.</remarks>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="faceIndex">The face index.</param>
		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);

			// Example with Level 2 and a 200x24 client area: rcItem starts at x=30 and is 170
			// wide. iconRect is (31,1,24,23). textRect starts at 55 and is 145 wide. The arrow
			// then starts at 184, which cuts the text width to 129.
			Rectangle rcItem = new Padding( 15 * Level, 0, 0, 0).SubtractFromRect( ClientRectangle);
			Rectangle iconRect = new Rectangle( rcItem.Left + 1, rcItem.Top + 1, rcItem.Height, rcItem.Height - 1);		
			Rectangle textRect = new Rectangle( iconRect.Right, rcItem.Top, rcItem.Width - iconRect.Width - 1, rcItem.Height);

			// A selected item repaints the whole client area in the Pushed state, whatever its
			// hover state is.
			if (m_Selected)
				Background.Paint( e.Graphics, ClientRectangle, ControlState.Pushed);

			Rectangle arrowRect = new Rectangle( textRect.Right - 16, textRect.Top, 11, textRect.Height);
			textRect.Width = arrowRect.Left - textRect.Left;

			// draw arrow
			Image arrowImage = VisualManager.Instance.GetImage( ImageTarget.ScrollBarDown);
			// The arrow is centred in its 11-pixel column using the image size reduced by 2x1
			// pixels.
			e.Graphics.DrawImage( arrowImage, CommonProcs.CenterRectInRect( arrowRect, Size.Add( arrowImage.Size, new Size( - 2, - 1))));

			// draw image
			if (Image != null)
			{
				Image normalImage = this.Image;
				// A disabled item draws the copy returned by DrawUtils.AlterImage instead of the
				// image itself. Centring still uses the original image size.
				if (Enabled == false)
					normalImage = DrawUtils.AlterImage( normalImage, 0.0, 0.0);
				e.Graphics.DrawImage( normalImage, CommonProcs.CenterRectInRect( iconRect, Image.Size));
			}

			// draw text
			Color textColor = Color.Black;
			Font textFont = null;
			FontStyle style = FontStyle.Regular;

			// A new Font is made on every paint and disposed right after the text is drawn.
			textFont = new Font( this.Font, style);
			if (Enabled == false)
				textColor = Color.Gray;
				
			CharacterFormat charFormat = new CharacterFormat( textFont, textColor, true);
			StringDrawUtils stringDrawer = StringDrawUtils.Instance;
			stringDrawer.DrawStringInRectangle(e.Graphics, this.Text, textRect, charFormat, ParagraphFormat.CenterLeft);
			textFont.Dispose();	

			// show selected item
			Control parent = this.Parent;
			// This walk does not stop at a SimpleNavigator. So the design frame can appear only
			// when an AccessNavigator or AccessNavigatorPanel ancestor has this group as its
			// design selection.
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 
			if ((parent != null) && (parent is AccessNavigator) && (((AccessNavigator) parent).DesignSelectedObject == this.AssociatedNavigatorGroup))
			{
				// A solid outer rectangle with a dotted rectangle inset one pixel inside it.
				e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
				Pen p = new Pen(Color.Black);
				p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
				p.Dispose();
			}
			if ((parent != null) && (parent is AccessNavigatorPanel) && (((AccessNavigatorPanel) parent).DesignSelectedObject == this.AssociatedNavigatorGroup))
			{
				e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
				Pen p = new Pen(Color.Black);
				p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
				p.Dispose();
			}
		}

		/// <summary>
		/// Raises the MouseEnter event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			// Tells the nearest navigator, passing a GroupEventArgs that carries this item's group
			// and this control.
			SetState( ControlState.Hovered, true);
			base.OnMouseEnter(e);
	
			Control parent = this.Parent;
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is SimpleNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 

			if (parent is SimpleNavigator)
				((SimpleNavigator) parent).InvokeItemMouseEnter( parent, new GroupEventArgs( this.AssociatedNavigatorGroup, this));
			else if (parent is AccessNavigator)
				(parent as AccessNavigator).InvokeItemMouseEnter( parent, new GroupEventArgs( this.AssociatedNavigatorGroup, this));
			else if (parent is AccessNavigatorPanel)
				(parent as AccessNavigatorPanel).InvokeItemMouseEnter( parent, new GroupEventArgs( this.AssociatedNavigatorGroup, this));
		}
		
		/// <summary>
		/// Raises the MouseLeave event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving always resets the state to Default, even while the button is still pushed.
			SetState( ControlState.Default, true);
			base.OnMouseLeave(e);
			
			Control parent = this.Parent;
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is SimpleNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 

			if (parent is SimpleNavigator)
				((SimpleNavigator) parent).InvokeItemMouseLeave( parent, new GroupEventArgs( this.AssociatedNavigatorGroup, this));
			else if (parent is AccessNavigator)
				(parent as AccessNavigator).InvokeItemMouseLeave( parent, new GroupEventArgs( this.AssociatedNavigatorGroup, this));
			else if (parent is AccessNavigatorPanel)
				(parent as AccessNavigatorPanel).InvokeItemMouseLeave( parent, new GroupEventArgs( this.AssociatedNavigatorGroup, this));
		}

		/// <summary>
		/// Raises the MouseDown event.
		/// </summary>
		/// <param name="e">A MouseEventArgs containing event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			SetState( ControlState.Pushed, true);
			base.OnMouseDown(e);
		}
		
		/// <summary>
		/// Raises the MouseUp event.
		/// </summary>
		/// <param name="e">A MouseEventArgs containing event data.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			Point pt = new Point( e.X, e.Y);
			// Only a pushed state is resolved here. The state becomes Hovered if the pointer is
			// released inside the item and Default if outside. Flags outside BasicStatesMask are
			// ignored by the test.
			if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
			{
				if (this.ClientRectangle.Contains(pt))
					SetState( ControlState.Hovered, true);
				else
					SetState( ControlState.Default, true);
			}

			base.OnMouseUp(e);
			Control parent = this.Parent;
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is SimpleNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 

			// In design mode the menu never opens.
			if ((parent != null) && (parent is BaseControl) && ((BaseControl) parent).IsDesignMode)
				return;
				
			if (e.Button == MouseButtons.Left)
			{
				NavigatorMenuItemCollection items = null;
				int			width = 150;
				// Only a NavigatorGroupItemCommand group supplies items and a width. For any other
				// group, items stays null and the method returns.
				if (this.AssociatedNavigatorGroup is NavigatorGroupItemCommand)
				{
					items = AssociatedNavigatorGroup.MenuItems;
					width = AssociatedNavigatorGroup.MenuWidth;
				}
				if ((items == null) || (items.Count == 0))
					return;
				
				// The handlers are attached only when the menu is created, so reusing the menu
				// does not subscribe them twice.
				if (m_MenuWin == null )
				{
					m_MenuWin = new NavigatorMenuWin();
					m_MenuWin.MenuItemClick += new MenuItemClickEventHandler( this.OnMenuItemClick);
					m_MenuWin.Hidden +=new EventHandler(this.OnMenuWin_Hidden);
					m_MenuWin.Width = width;
				}
				// Reloaded on every open, so changes to the group's item collection show up.
				m_MenuWin.LoadTopLevelItems( items, true);
			
				// The menu's point is the item's bottom-right corner on screen, shifted left by
				// the menu width and up one pixel. Example: a corner at (500,300) with width 150
				// gives (350,299).
				Point location = this.PointToScreen( new Point(this.Width, this.Height));
				location.X -= width;
				location.Y -= 1;
				m_MenuWin.ShowUp( null, location, false);
			}
		}

		private void OnMenuWin_Hidden(Object sender, EventArgs e)
		{
			// Once the menu closes, the item drops its selected look. Refresh repaints it at once.
			Selected = false;
			SetState( ControlState.Default, false);
			this.Refresh();
		}

		private void OnMenuItemClick( NavigatorMenuItem item)
		{
			// The clicked item is tagged with this group before it is passed on, so the
			// navigator's handlers can tell which group it came from.
			item.SetAssociatedGroup( AssociatedNavigatorGroup);

			Control parent = this.Parent;
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is SimpleNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 

			if (parent is SimpleNavigator)
				((SimpleNavigator) parent).InvokeMenuItemClick( item);
			else if (parent is AccessNavigator)
				(parent as AccessNavigator).InvokeMenuItemClick( item);
			else if (parent is AccessNavigatorPanel)
				(parent as AccessNavigatorPanel).InvokeMenuItemClick( item);
		}

		/// <summary>
		/// Raises the Click event.
		/// </summary>
		/// <param name="e">An EventArgs containing event data.</param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
	
			this.Focus();
			Control parent = this.Parent;
			// A SimpleNavigator is not a stop here. Selection bookkeeping happens only for an
			// AccessNavigator or AccessNavigatorPanel ancestor.
			while ((parent != null) && (!( parent is AccessNavigator) && !( parent is AccessNavigatorPanel)))
				parent = parent.Parent; 
				
			if (parent is AccessNavigator)
			{
				if (m_Selected == false)
				{
					// Selection can be cancelled. A cancel returns before m_Selected is set and
					// before the Click event is raised.
					GroupCancelEventArgs ea = new GroupCancelEventArgs( AssociatedNavigatorGroup, false);
					((AccessNavigator) parent).InvokeItemSelecting( parent, ea);
					if (ea.Cancel == true)
						return;
					// Clears the navigator's previously selected item and records this one
					// instead, so through this path each navigator holds at most one selected
					// item.
					if (((AccessNavigator)parent).m_Selected != null)
						((AccessNavigator)parent).m_Selected.Selected = false;
					((AccessNavigator)parent).m_Selected = this;
					((AccessNavigator)parent).InvokeItemSelected( parent, new GroupEventArgs( AssociatedNavigatorGroup, this));
				}
				((AccessNavigator)parent).InvokeItemClick( parent, new GroupEventArgs( AssociatedNavigatorGroup, this));
			}
			else if (parent is AccessNavigatorPanel)
			{
				if (m_Selected == false)
				{
					// Same cancel and replace steps as for AccessNavigator, using the panel's
					// m_SelectedControl.
					GroupCancelEventArgs ea = new GroupCancelEventArgs( AssociatedNavigatorGroup, false);
					((AccessNavigatorPanel) parent).InvokeItemSelecting( parent, ea);
					if (ea.Cancel == true)
						return;
					if (((AccessNavigatorPanel)parent).m_SelectedControl != null)
						((AccessNavigatorPanel)parent).m_SelectedControl.Selected = false;
					((AccessNavigatorPanel)parent).m_SelectedControl = this;
					((AccessNavigatorPanel)parent).InvokeItemSelected( parent, new GroupEventArgs( AssociatedNavigatorGroup, this));
				}
				((AccessNavigatorPanel)parent).InvokeItemClick( parent, new GroupEventArgs( AssociatedNavigatorGroup, this));
			}				
				
			// Set even when the item was already selected, and when no navigator ancestor was
			// found.
			m_Selected = true;
			this.Invalidate();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Represents the indentation level.
		/// </summary>
		public int Level
		{
			get { return m_Level; }
		}

		/// <summary>
		/// Gets a value indicating whether [allow animation].
		/// </summary>
		/// <value><c>true</c> if [allow animation]; otherwise, <c>false</c>.</value>
		protected override bool AllowAnimation
		{
			// Command boxes always report that animation is allowed.
			get { return true; }
		}

		#endregion
	}
}
