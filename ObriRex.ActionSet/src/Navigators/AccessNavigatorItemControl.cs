/*
 * Draws and drives one row of a navigator tree: it indents the row by its level, shows an expand
 * box, image, flag and text, and turns mouse and keyboard input into expand/collapse, selection,
 * context menus and in-place renaming. Most handlers first walk up the parent chain to the nearest
 * AccessNavigator, SimpleNavigator or AccessNavigatorPanel and forward events to that host. The
 * host holds the state shared between rows: the selected row and the single active in-place edit
 * box. Selection and text edits ask the host first through cancellable "-ing" events, and only act
 * and raise the matching "-ed" event when not cancelled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Helpers;

using ObriRex.ActionSet.RibbonUI.Collections;
using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators
{
	/// <summary>
	/// A row control bound to one navigator group (an item or a subitem) at a given nesting depth.
	/// </summary>
	internal class AccessNavigatorItemControl : AccessNavigatorItemControlBase
	{
		/// <summary>
		/// Nesting depth; each level indents the expand box and image by m_LevelStep pixels.
		/// </summary>
		readonly int m_Level;
		/// <summary>
		/// Context menu window, created lazily on the first right-click that finds menu items, then
		/// reused.
		/// </summary>
		NavigatorMenuWin m_MenuWin;
		/// <summary>
		/// Width in pixels of one indentation slot; the expand box is drawn inside slot Level and
		/// clicks in that slot toggle expansion.
		/// </summary>
		readonly int m_LevelStep = 18;

		public AccessNavigatorItemControl (NavigatorGroupBase assignedNavigatorGroup, int level) : 
			base(assignedNavigatorGroup)
		{
			m_Level = level;
			// Default row height; OnReloadAppearance replaces it with the host's ItemSize when the
			// host provides one.
			Height = 19;
			// Selectable lets Focus() succeed, so the row can receive key presses such as F2 and
			// Escape.
			SetStyle (ControlStyles.Selectable,true);
			UpdateStyles ();
		}

		#region Properties
		public int Level
		{
			get {return m_Level;}
		}
		protected override bool AllowAnimation
		{
			get { return true;}
		}
		/// <summary>
		/// Null when the group is a subitem or any other type; the paint code null-checks it before
		/// use.
		/// </summary>
		protected NavigatorGroupItem AssociatedNavigatorItem
		{
			get
			{
				return this.AssociatedNavigatorGroup as NavigatorGroupItem;
			}
		}
		/// <summary>
		/// Null when the group is not a NavigatorGroupSubitem.
		/// </summary>
		protected NavigatorGroupSubitem AssociatedNavigatorSubitem
		{
			get
			{
				return this.AssociatedNavigatorGroup as NavigatorGroupSubitem;
			}
		}
		#endregion

		#region Overrides


		/// <summary>
		/// Chooses the fill by looking only for a SimpleNavigator ancestor; any other host, or
		/// none, gets the plain AccessNavigatorItem fill.
		/// </summary>
		internal override ObriRex.ActionSet.RibbonUI.Elements.Background RetrieveBackground()
		{
			Control oControl = this.Parent;
			while (oControl != null && !(oControl is SimpleNavigator))
			{
				oControl = oControl.Parent;
			}

			StateDependentFill fill = null;
			if (oControl is SimpleNavigator)
			{
				fill =  VisualManager.Instance.GetStateDependentFill (
					StateDependentFillTarget.AccessNavigatorItemSimple);
			}
			else
			{
				fill =  VisualManager.Instance.GetStateDependentFill (
					StateDependentFillTarget.AccessNavigatorItem);
			}
			return new StateDependentBackground(fill);
			
		}

		
		
		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance ();
		
			// Stops at the nearest host of any of the three kinds, so a nested host takes
			// precedence over an outer one.
			Control oControl = this.Parent;
			while (oControl != null && !(oControl is AccessNavigator) 
			&& !(oControl is SimpleNavigator)
			&& !(oControl is AccessNavigatorPanel))
			{
				oControl = oControl.Parent;
			}
			
			// Hosts that do not implement INavigatorStyle, or no host at all, leave the current
			// height unchanged.
			if (oControl is INavigatorStyle)
			{
				INavigatorStyle oSource = oControl as INavigatorStyle;
				Height = (int) oSource.ItemSize;
			}
			
			

				
		}

		/// <summary>
		/// Lays out image and text rectangles from the level and flags, then paints in order:
		/// selection background, flag, expand box, image, text and finally design-time borders.
		/// </summary>
		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace (e, faceIndex);

			Rectangle recBackground 	= new Rectangle (0,0,Width, Height);

			// Image slot sits one indentation slot past the expand box. Example: Level 1, Height
			// 19 gives X = 18 * 2 = 36, Y = 1, size 19 by 18.
			Rectangle recImage					= new Rectangle (
				recBackground.Left + m_LevelStep * (Level + 1),
				1,
				Height,
				Height-1) ;

			// Text starts right after the image. Example: Width 200, Level 1, Height 19 gives X =
			// 55 and width 200 - 19 - 20 = 161.
			Rectangle recText		= new Rectangle 
				(recImage.Right, 
				recBackground.Top,
				recBackground.Width - recImage.Width - 20,
				recBackground.Height) ;
			// ---------------------------- calulating positions 
			if (!this.ShowPlusMinus)
			{
				recImage.Offset(-this.m_LevelStep,0);
				recText.Offset(-this.m_LevelStep,0);
				recText.Width += this.m_LevelStep;
			}
			else if ((this.AssociatedNavigatorItem != null) &&
				!this.AssociatedNavigatorItem.ShowPlusMinus)
			{
				recImage.Offset(-this.m_LevelStep,0);
				recText.Offset(-this.m_LevelStep,0);
				recText.Width += this.m_LevelStep;
				
				// At level 0 the row is nudged 4 pixels back right so the image does not touch the
				// left edge. Example: image X goes 18 to 0 to 4, text width 161 + 18 - 4 = 175.
				if (this.Level == 0)
				{
					recText.Offset(4,0);
					recImage.Offset(4,0);
					recText.Width -= 4;
				}
			}
			else if ((this.AssociatedNavigatorSubitem != null) &&
				!this.AssociatedNavigatorSubitem.ShowPlusMinus)
			{
				recImage.Offset(-this.m_LevelStep,0);
				recText.Offset(-this.m_LevelStep,0);
				recText.Width += this.m_LevelStep;
			}

			// Without images the text also takes over the image's place; with Level 1 and
			// plus/minus shown, text X becomes 55 - 18 = 37 and width 179.
			if (!this.ShowImages)
			{
				recText.Offset(-this.m_LevelStep,0);
				recText.Width += this.m_LevelStep;
			}

			// ---------------------------- painting background 
			if (m_Selected)
			{
				this.Background.Paint (e.Graphics, this.ClientRectangle,
					ObriRex.ActionSet.Common.ControlState.Pushed);
			}

			#region Paint the flag
			// The flag sits 16 pixels from the right edge, and the text is shortened by 18 so it
			// does not run under it.
			if ((this.AssociatedNavigatorItem != null) && (this.AssociatedNavigatorItem.Flag != null))
			{
				if (AssociatedNavigatorItem.ShowFlag)
				{
					recText.Width -= 18;
					
					// Vertically centres a flag of about 14 pixels; Height 19 gives Y = 2.
					int nFlagY = (this.Height / 2) - 7;
					DrawUtils.PaintFlag(e, AssociatedNavigatorItem.Flag, Width - 16, nFlagY);
				}

			}
			
			if ((this.AssociatedNavigatorSubitem != null) && (this.AssociatedNavigatorSubitem.Flag != null))
			{
				if (AssociatedNavigatorSubitem.ShowFlag)
				{
					recText.Width -= 18;

					int nFlagY = (this.Height / 2) - 7;
					DrawUtils.PaintFlag(e, AssociatedNavigatorSubitem.Flag, Width - 16, nFlagY);
				}

				
			}
			
			#endregion
			#region Paint the Expand/Collaps box
			// The expand box only appears for groups that have children, so leaf rows never show
			// it.
			if ((AssociatedNavigatorGroup is NavigatorGroupItem &&
				((NavigatorGroupItem)AssociatedNavigatorGroup).Items.Count >0) ||
				(AssociatedNavigatorGroup is NavigatorGroupSubitem &&
				((NavigatorGroupSubitem)AssociatedNavigatorGroup).Items.Count >0))
			{

				{
					if (ShowPlusMinus)
					{
						// Centres the 10-pixel box: Height 19 gives Y = 4. X = 4 + 18 * Level puts
						// it inside slot Level, the same range the click hit tests use.
						int nY = (this.Height / 2) - 5;
						PaintExpandBox (e.Graphics, 4 + m_LevelStep * Level,
							nY, AssociatedNavigatorGroup.Expanded);						
					}
				}	
			}
			#endregion

			#region Paint the Image
			if (this.Image != null)
			{
				Image oImage = this.Image;
				// Disabled rows draw an altered copy of the image; when ShowImages is off the
				// image is still checked but not drawn.
				if (!this.Enabled)
				{
					oImage = DrawUtils.AlterImage(oImage ,0,0);
				}

				if (ShowImages)
				{
					// Centring uses the image's own size, so a larger image can spill outside
					// recImage.
					e.Graphics.DrawImage (oImage , 
						CommonProcs.CenterRectInRect(recImage
						,this.Image.Size));
				}
				
			}
			#endregion
			
			#region calculate various values
			// Black is the fallback when the group is neither an item nor a subitem.
			Color cText = Color.Black;
			if ((this.AssociatedNavigatorGroup != null) &&
				this.AssociatedNavigatorGroup is NavigatorGroupItem)
			{
				cText = ((NavigatorGroupItem)this.AssociatedNavigatorGroup).ForeColor;
			}
			else if ((this.AssociatedNavigatorGroup != null) &&
				this.AssociatedNavigatorGroup is NavigatorGroupSubitem)
			{
				cText = ((NavigatorGroupSubitem)this.AssociatedNavigatorGroup).ForeColor;
			}
					
			Font			oFont = null;
			FontStyle fs	= FontStyle.Regular;
			if ((this.AssociatedNavigatorGroup != null) &&
				this.AssociatedNavigatorGroup is NavigatorGroupItem)
			{
				fs = ((NavigatorGroupItem)this.AssociatedNavigatorGroup).FontStyle;
			}
			else if ((this.AssociatedNavigatorGroup != null) &&
				this.AssociatedNavigatorGroup is NavigatorGroupSubitem)
			{
				fs = ((NavigatorGroupSubitem)this.AssociatedNavigatorGroup).FontStyle;
			}
		
      
			if (Selected)
			{
				// Selection adds bold on top of the group's own style, for example Italic becomes
				// Bold | Italic.
				oFont = new Font (Font, FontStyle.Bold | fs);
			}
			else
			{

				oFont = new Font (Font, fs);
			}


			// Disabled overrides any colour set on the group.
			if (!Enabled)
			{
				cText = Color.Gray;
			}
			#endregion

			#region draw text
			CharacterFormat cf = new CharacterFormat(oFont,cText,true);
			StringDrawUtils.Instance.DrawStringInRectangle
				(e.Graphics, Text, recText, cf ,
				ParagraphFormat.CenterLeft);
				

			// The font is created for each paint and disposed once the text is drawn.
			oFont.Dispose();
			// ---------------------------- Paint design borders

			Control oControl = Parent;
			while (oControl != null && !(oControl is AccessNavigator) 
				&& !(oControl is SimpleNavigator)
				&& !(oControl is AccessNavigatorPanel))
			{
				oControl = oControl.Parent;
			}

			if (oControl != null 
				&& oControl is AccessNavigator
				&& ((AccessNavigator)oControl).DesignSelectedObject ==
				this.AssociatedNavigatorGroup)
			{
				e.Graphics.DrawRectangle(Pens.Black,0,0,Width-1, Height-1);
				Pen pen = new Pen(Color.Black);

				pen.DashStyle = DashStyle.Dot;
				e.Graphics.DrawRectangle(pen,1,1,Width-3, Height-3);
				pen.Dispose();
			}
			
			if (oControl != null 
				&& oControl is AccessNavigatorPanel
				&& ((AccessNavigatorPanel)oControl).DesignSelectedObject ==
				this.AssociatedNavigatorGroup)
			{
				e.Graphics.DrawRectangle(Pens.Black,0,0,Width-1, Height-1);
				Pen pen = new Pen(Color.Black);

				pen.DashStyle = DashStyle.Dot;
				e.Graphics.DrawRectangle(pen,1,1,Width-3, Height-3);
				pen.Dispose();
			}
			
			if (oControl != null 
				&& oControl is SimpleNavigator
				&& ((SimpleNavigator)oControl).DesignSelectedObject ==
				this.AssociatedNavigatorGroup)
			{
				e.Graphics.DrawRectangle(Pens.Black,0,0,Width-1, Height-1);
				Pen pen = new Pen(Color.Black);

				pen.DashStyle = DashStyle.Dot;
				e.Graphics.DrawRectangle(pen,1,1,Width-3, Height-3);
				pen.Dispose();
			}
			#endregion

		}	


        /// <summary>
        /// Draws a 10 by 10 box at (nX, nY): a white-to-sky-blue gradient, solid black bottom and
        /// right edges, half-transparent top and left edges, then a plus when collapsed or a minus
        /// when expanded.
        /// </summary>
        private static void PaintExpandBox(Graphics oGraphics, int nX, int nY, bool expanded)
        {
            Rectangle recBounds = new Rectangle(nX, nY, 10, 10);

            if (expanded == false)
            {
                Pen pen = null;
                // Inner square inset one pixel from the bounds; example: nX 22, nY 4 gives (23, 5,
                // 8, 8).
                Rectangle recInner = new Rectangle(recBounds.Left + 1, recBounds.Top + 1, recBounds.Width - 2, recBounds.Height - 2);

                LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(recInner.Left, recInner.Top, recInner.Width, recInner.Height), Color.White, Color.SkyBlue, LinearGradientMode.Vertical);
                oGraphics.FillRectangle(lgb, new Rectangle(recInner.Left + 1, recInner.Top + 1, recInner.Width - 1, recInner.Height - 1));
                lgb.Dispose();

                pen = new Pen(Color.Black, 1);
                oGraphics.DrawLine(pen, recInner.Left + 1, recInner.Bottom, recInner.Right - 1, recInner.Bottom);
                oGraphics.DrawLine(pen, recInner.Right, recInner.Top + 1, recInner.Right, recInner.Bottom - 1);

                // Keeps black but at alpha 128, so the top and left edges look lighter than the
                // bottom and right.
                pen.Color = Color.FromArgb(128, pen.Color);
                oGraphics.DrawLine(pen, recInner.Left + 1, recInner.Top, recInner.Right - 1, recInner.Top);
                oGraphics.DrawLine(pen, recInner.Left, recInner.Top + 1, recInner.Left, recInner.Bottom - 1);

                pen.Color = Color.Black;
                // Plus sign: a horizontal stroke through the box centre plus a vertical stroke
                // from nY + 7 up to nY + 3.
                oGraphics.DrawLine(pen, nX + 3, nY + 5, nX + 7, nY + 5);
                oGraphics.DrawLine(pen, nX + 5, nY + 7, nX + 5, nY + 3);

                pen.Dispose();
            }
            else
            {
                Pen pen = null;

                Rectangle recInner = new Rectangle(recBounds.Left + 1, recBounds.Top + 1, recBounds.Width - 2, recBounds.Height - 2);

                LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(recInner.Left, recInner.Top, recInner.Width, recInner.Height), Color.White, Color.SkyBlue, LinearGradientMode.Vertical);
                oGraphics.FillRectangle(lgb, new Rectangle(recInner.Left + 1, recInner.Top + 1, recInner.Width - 1, recInner.Height - 1));
                lgb.Dispose();

                pen = new Pen(Color.Black, 1);
                oGraphics.DrawLine(pen, recInner.Left + 1, recInner.Bottom, recInner.Right - 1, recInner.Bottom);
                oGraphics.DrawLine(pen, recInner.Right, recInner.Top + 1, recInner.Right, recInner.Bottom - 1);

                pen.Color = Color.FromArgb(128, pen.Color);
                oGraphics.DrawLine(pen, recInner.Left + 1, recInner.Top, recInner.Right - 1, recInner.Top);
                oGraphics.DrawLine(pen, recInner.Left, recInner.Top + 1, recInner.Left, recInner.Bottom - 1);

                pen.Color = Color.Black;
                // Minus sign only, shorter than the plus's horizontal stroke.
                oGraphics.DrawLine(pen, nX + 4, nY + 5, nX + 6, nY + 5);

                pen.Dispose();
            }


        }

		


	    /// <summary>
	    /// Sets the hover look, then tells the host so it can raise its item mouse-enter event with
	    /// this row and its group.
	    /// </summary>
	    protected override void OnMouseEnter (EventArgs e)
		{
			SetState (ControlState.Hovered,true);

			base.OnMouseEnter (e);
			Control oParent = Parent;
			while (oParent != null && !(oParent is AccessNavigator) 
				&& !(oParent is SimpleNavigator)
				&& !(oParent is AccessNavigatorPanel))
			{
				oParent = oParent.Parent;
			}

			if (oParent is SimpleNavigator)
			{
				((SimpleNavigator)oParent).InvokeItemMouseEnter (oParent,
					new GroupEventArgs (AssociatedNavigatorGroup,this));
			}
			else if (oParent is AccessNavigator)
			{
				((AccessNavigator)oParent).InvokeItemMouseEnter (oParent,
					new GroupEventArgs (AssociatedNavigatorGroup,this));
			}
			else if (oParent is AccessNavigatorPanel)
			{
				((AccessNavigatorPanel)oParent).InvokeItemMouseEnter (oParent,
					new GroupEventArgs (AssociatedNavigatorGroup,this));
			}

		}

		/// <summary>
		/// Resets to the default look on leave and forwards the matching event to the host.
		/// </summary>
		protected override void OnMouseLeave (EventArgs e)
		{
			SetState (ControlState.Default,true);
			
			base.OnMouseLeave (e);
			Control oParent = Parent;
			while (oParent != null && !(oParent is AccessNavigator) 
				&& !(oParent is SimpleNavigator)
				&& !(oParent is AccessNavigatorPanel))
			{
				oParent = oParent.Parent;
			}

			if (oParent is SimpleNavigator)
			{
				((SimpleNavigator)oParent).InvokeItemMouseLeave  (oParent,
					new GroupEventArgs (AssociatedNavigatorGroup,this));
			}
			else if (oParent is AccessNavigator)
			{
				((AccessNavigator)oParent).InvokeItemMouseLeave (oParent,
					new GroupEventArgs (AssociatedNavigatorGroup,this));
			}
			else if (oParent is AccessNavigatorPanel)
			{
				((AccessNavigatorPanel)oParent).InvokeItemMouseLeave (oParent,
					new GroupEventArgs (AssociatedNavigatorGroup,this));
			}

		}

		/// <summary>
		/// Ends a press: a Pushed row returns to Hovered if released inside and Default if outside.
		/// In run mode a right click then shows the group's context menu.
		/// </summary>
		protected override void OnMouseUp (MouseEventArgs e)
		{
			Point pt = new Point (e.X, e.Y);
			if ((CurrentState & ControlState.BasicStatesMask)
				== ControlState.Pushed)
			{
				if (this.ClientRectangle.Contains (pt))
				{
					SetState (ControlState.Hovered, true);
				}
				else
				{
					SetState (ControlState.Default, true);
				}
			}
			base.OnMouseUp (e);

			Control oParent = Parent;



			while (oParent != null && !(oParent is AccessNavigator) 
				&& !(oParent is SimpleNavigator)
				&& !(oParent is AccessNavigatorPanel))
			{
				oParent = oParent.Parent;
			}

			// In design mode no context menu is shown.
			if (oParent is BaseControl && ((BaseControl)oParent).IsDesignMode)
			{

				return;
			}

			if (e.Button == MouseButtons.Right)
			{
				NavigatorMenuItemCollection oItems = null;
				int nMenuWidth = 150;
				if (this.AssociatedNavigatorGroup is NavigatorGroupItem)
				{
					oItems = this.AssociatedNavigatorGroup.MenuItems;
					nMenuWidth = this.AssociatedNavigatorGroup.MenuWidth;
					// When the group has no menu items, the parent chain is searched upward and
					// the first group with a non-empty menu supplies both items and width.
					if (oItems == null || oItems.Count==0)
					{
                        if (this.AssociatedNavigatorGroup.Parent != null)
                        {
                            for (NavigatorGroupBase oParentGroup = this.AssociatedNavigatorGroup.Parent;
                                oParentGroup != null; oParentGroup = oParentGroup.Parent)
                            {
                                oItems = oParentGroup.MenuItems;
                                nMenuWidth = oParentGroup.MenuWidth;
                                if (oItems != null && oItems.Count > 0)
                                {
                                    break;
                                }
                            }
                        }
					}
				}
				else if (this.AssociatedNavigatorGroup is NavigatorGroupSubitem)
				{
					oItems = this.AssociatedNavigatorGroup.MenuItems;
					nMenuWidth = this.AssociatedNavigatorGroup.MenuWidth;
					if (oItems == null || oItems.Count==0)
					{
						for (NavigatorGroupBase oParentGroup = this.AssociatedNavigatorGroup.Parent;
							oParentGroup != null; oParentGroup = oParentGroup.Parent)
						{
							oItems = oParentGroup.MenuItems;
							nMenuWidth = oParentGroup.MenuWidth;
							if (oItems != null && oItems.Count>0)
							{
								break;
							}
						}
					}
				}

			
				// No menu found anywhere in the chain means no menu window is created or shown.
				if (oItems == null || oItems.Count==0)
					return;

				// Width is applied only when the window is first created; later right-clicks reuse
				// the first width even if another group's menu is loaded.
				if (m_MenuWin == null)
				{
					m_MenuWin = new NavigatorMenuWin();
					m_MenuWin.MenuItemClick += new MenuItemClickEventHandler (this.OnMenuItemClick);
					m_MenuWin.Width = nMenuWidth;
				}

				m_MenuWin.LoadTopLevelItems (oItems,true);
				m_MenuWin.Hidden +=new EventHandler(OnMenuWin_Hidden);
				// Shows the menu at the screen cursor position.
				m_MenuWin.ShowUp (null,Cursor.Position,false);
				
			}
			
			
			
			
		}

        private static void OnMenuWin_Hidden(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Tags the clicked menu item with this row's group before forwarding it, so host handlers
		/// can tell which row the menu was opened on.
		/// </summary>
		void OnMenuItemClick (NavigatorMenuItem item)
		{
			item.SetAssociatedGroup(this.AssociatedNavigatorGroup);

			Control oParent = Parent;
			while (oParent != null && !(oParent is AccessNavigator) 
				&& !(oParent is SimpleNavigator)
				&& !(oParent is AccessNavigatorPanel))
			{
				oParent = oParent.Parent;
			}

			if (oParent is SimpleNavigator)
			{
				((SimpleNavigator)oParent).InvokeMenuItemClick (item);
			}
			else if (oParent is AccessNavigator)
			{
				((AccessNavigator)oParent).InvokeMenuItemClick (item);
			}
			else if (oParent is AccessNavigatorPanel)
			{
				((AccessNavigatorPanel)oParent).InvokeMenuItemClick (item);
			}
		}

		/// <summary>
		/// Records the click position; a press inside the expand-box slot of an expandable row
		/// returns early, so the row is not shown pressed and base.OnMouseDown is not called.
		/// </summary>
		protected override void OnMouseDown (MouseEventArgs e)
		{
			m_LastMouse = this.PointToClient(Cursor.Position);  

			if (this.ShowPlusMinus)
			{
				if ((AssociatedNavigatorGroup is NavigatorGroupItem &&
					((NavigatorGroupItem)AssociatedNavigatorGroup).Items.Count >0) ||
					(AssociatedNavigatorGroup is NavigatorGroupSubitem &&
					((NavigatorGroupSubitem)AssociatedNavigatorGroup).Items.Count >0))
				{

					// Strict bounds: for Level 1 the slot is 18 < X < 36, so X exactly 18 or 36
					// counts as a press on the row body.
					if (this.m_LastMouse.X < this.m_LevelStep * (this.Level+1) &&
						this.m_LastMouse.X > this.m_LevelStep * (this.Level+1) - m_LevelStep)
					{
						return;
					}
				}
			}

			SetState (ControlState.Pushed,true);

			base.OnMouseDown (e);

		}
		
		/// <summary>
		/// Double-click toggles expansion wherever the row is hit, unlike a single click, then
		/// focuses the row, closes any in-place edit and forwards the double-click to the host. Any
		/// exception is caught and discarded.
		/// </summary>
		protected override void OnDoubleClick (EventArgs e)
		{	
			try
			{
			
				
				base.OnDoubleClick (e);

				m_LastMouse = this.PointToClient(Cursor.Position);  

			
				// Toggling only happens when plus/minus is shown and the group has children;
				// otherwise only the focus and host notification steps run.
				if (this.ShowPlusMinus)
				{
					if ((AssociatedNavigatorGroup is NavigatorGroupItem &&
						((NavigatorGroupItem)AssociatedNavigatorGroup).Items.Count >0) ||
						(AssociatedNavigatorGroup is NavigatorGroupSubitem &&
						((NavigatorGroupSubitem)AssociatedNavigatorGroup).Items.Count >0))
					{
						if (this.Expanded == true)
						{
							OnCollapseRequest();
						}
						else
						{
							OnExpandRequest();
						}
					}


				}
			

				this.Focus ();

				this.EndInplaceEdit ();

				Control oParent = this.Parent;
				while (oParent != null && !(oParent is AccessNavigator) 
					&& !(oParent is SimpleNavigator)
					&& !(oParent is AccessNavigatorPanel))
				{
					oParent = oParent.Parent;
				}
				if (oParent == null)
				{
					return;
				}
				if (oParent is AccessNavigator)
				{
					((AccessNavigator)oParent).InvokeItemDoubleClick (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup, this));
				}
				else if (oParent is SimpleNavigator)
				{
					((SimpleNavigator)oParent).InvokeItemDoubleClick (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup,this));
				}
				else if (oParent is AccessNavigatorPanel)
				{
					((AccessNavigatorPanel)oParent).InvokeItemDoubleClick (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup,this));
				}
				// Repaints so the new expand state is drawn.
				Invalidate();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Single click: a hit in the expand-box slot only toggles expansion, and any other hit
		/// selects the row and raises click events on the host. Any exception is caught and
		/// discarded.
		/// </summary>
		protected override void OnClick (EventArgs e)
		{
			try
			{
				
				// m_ProcessExpandCollapse is set to the opposite of ShowPlusMinus before
				// base.OnClick runs, so it holds the right value for this click.
				if (this.ShowPlusMinus)
				{
					m_ProcessExpandCollapse = false;

				}
				else
				{
					m_ProcessExpandCollapse = true;
				}
				
				base.OnClick (e);

				m_LastMouse = this.PointToClient(Cursor.Position);  
			
				if (this.ShowPlusMinus)
				{
					if ((AssociatedNavigatorGroup is NavigatorGroupItem &&
						((NavigatorGroupItem)AssociatedNavigatorGroup).Items.Count >0) ||
						(AssociatedNavigatorGroup is NavigatorGroupSubitem &&
						((NavigatorGroupSubitem)AssociatedNavigatorGroup).Items.Count >0))
					{

						// Same strict slot test as OnMouseDown; returning here leaves selection
						// unchanged and raises no click event.
						if (this.m_LastMouse.X < this.m_LevelStep * (this.Level+1) &&
							this.m_LastMouse.X > this.m_LevelStep * (this.Level+1) - m_LevelStep)
						{
							if (this.Expanded == true)
							{
								OnCollapseRequest();
							}
							else
							{
								OnExpandRequest();
							}

							return;
						}
					}
				}

				this.Focus ();

				this.EndInplaceEdit ();

				Control oParent = this.Parent;
				while (oParent != null && !(oParent is AccessNavigator) 
					&& !(oParent is SimpleNavigator)
					&& !(oParent is AccessNavigatorPanel))
				{
					oParent = oParent.Parent;
				}
				// With no host, the row is not marked selected.
				if (oParent == null)
				{
					return;
				}
				if (oParent is AccessNavigator)
				{
					// Selection happens only for a row not yet selected: the host's ItemSelecting
					// event may cancel it, which also suppresses ItemClick. Otherwise the host's
					// previous row is deselected, this row is stored and ItemSelected is raised.
					if (m_Selected == false)
					{
						GroupCancelEventArgs oNWArgs = new GroupCancelEventArgs  (this.AssociatedNavigatorGroup,false);
						((AccessNavigator)oParent).InvokeItemSelecting (oParent,oNWArgs);
						if (oNWArgs.Cancel == true)
							return;
					

						if (((AccessNavigator)oParent).m_Selected != null)
						{
							((AccessNavigator)oParent).m_Selected.Selected = false;
						}
						((AccessNavigator)oParent).m_Selected = this;
						((AccessNavigator)oParent).InvokeItemSelected (oParent,
							new GroupEventArgs (this.AssociatedNavigatorGroup, this));
					}
					((AccessNavigator)oParent).InvokeItemClick (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup, this));
				}
				else if (oParent is SimpleNavigator)
				{
					if (m_Selected == false)
					{
						GroupCancelEventArgs oNWArgs = new GroupCancelEventArgs  (this.AssociatedNavigatorGroup,false);
						((SimpleNavigator)oParent).InvokeItemSelecting (oParent,oNWArgs);

						if (oNWArgs.Cancel == true)
							return;
					

						if (((SimpleNavigator)oParent).m_SelectedControl!= null)
						{
							((SimpleNavigator)oParent).m_SelectedControl.Selected = false;
						}
						

						((SimpleNavigator)oParent).m_SelectedControl = this;
						((SimpleNavigator)oParent).InvokeItemSelected (oParent,
							new GroupEventArgs (this.AssociatedNavigatorGroup, this));
					}
					((SimpleNavigator)oParent).InvokeItemClick (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup, this));
				}
				else if (oParent is AccessNavigatorPanel)
				{
					if (m_Selected == false)
					{
						GroupCancelEventArgs oNWArgs = new GroupCancelEventArgs  (this.AssociatedNavigatorGroup,false);
						((AccessNavigatorPanel)oParent).InvokeItemSelecting (oParent,oNWArgs);

						if (oNWArgs.Cancel == true)
							return;

						if (((AccessNavigatorPanel)oParent).m_SelectedControl != null)
						{
							((AccessNavigatorPanel)oParent).m_SelectedControl.Selected = false;
						}
						((AccessNavigatorPanel)oParent).m_SelectedControl = this;
						((AccessNavigatorPanel)oParent).InvokeItemSelected (oParent,
							new GroupEventArgs (this.AssociatedNavigatorGroup, this));
					}
					((AccessNavigatorPanel)oParent).InvokeItemClick (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup,this));
				}
				// Set after the host bookkeeping so the row is selected only once the host has
				// recorded it.
				m_Selected =true;
				Invalidate();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// F2 opens the in-place editor and Escape closes any open one, after the base handler has
		/// run.
		/// </summary>
		protected override void OnKeyDown (KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if (e.KeyCode == Keys.F2)
			{
				this.StartInplaceEdit ();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.EndInplaceEdit();
			}
		}
		
		/// <summary>
		/// Return commits the edit: the host's ItemTextChanging event may cancel it, leaving the
		/// box open; otherwise the row text is replaced, ItemTextChanged is raised and the box is
		/// removed. Escape removes the box and discards the typed text.
		/// </summary>
		private void box_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{

				Control oParent = this.Parent;
				while (oParent != null && !(oParent is AccessNavigator) 
					&& !(oParent is SimpleNavigator)
					&& !(oParent is AccessNavigatorPanel))
				{
					oParent = oParent.Parent;
				}

				GroupCancelEventArgs oNIArgs = new GroupCancelEventArgs  (this.AssociatedNavigatorGroup);
				oNIArgs.Cancel = false;
				if (oParent is SimpleNavigator)
				{
					((SimpleNavigator)oParent).InvokeItemTextChanging (oParent,oNIArgs);
				}
				else if (oParent is AccessNavigator)
				{
					((AccessNavigator)oParent).InvokeItemTextChanging (oParent,oNIArgs);
				}
				else if (oParent is AccessNavigatorPanel)
				{
					((AccessNavigatorPanel)oParent).InvokeItemTextChanging (oParent,oNIArgs);
				}

				if (oNIArgs.Cancel == true)
				{
					return;
				}


				// The new text is applied before ItemTextChanged is raised, so handlers see the
				// updated Text.
				Text = m_TextBox.Text;

				if (oParent is SimpleNavigator)
				{
					((SimpleNavigator)oParent).InvokeItemTextChanged (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup, this));
				}
				else if (oParent is AccessNavigator)
				{
					((AccessNavigator)oParent).InvokeItemTextChanged (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup, this));
				}
				else if (oParent is AccessNavigatorPanel)
				{
					((AccessNavigatorPanel)oParent).InvokeItemTextChanged (oParent,
						new GroupEventArgs (this.AssociatedNavigatorGroup, this));
				}

				// Removal errors are caught and ignored.
				try
				{
					this.Controls.Remove (m_TextBox);
				}
				catch
				{
					
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				try
				{
					this.Controls.Remove (m_TextBox);
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Losing focus closes the editor without applying its text.
		/// </summary>
		private void m_TextBox_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.Controls.Remove (m_TextBox);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Closes whichever edit box the host currently tracks, which may belong to another row, by
		/// clearing every child control of that box's parent, then clears the host's reference.
		/// </summary>
		private void EndInplaceEdit()
		{
			Control oParent = this.Parent;
			while (oParent != null && !(oParent is AccessNavigator) 
				&& !(oParent is SimpleNavigator)
				&& !(oParent is AccessNavigatorPanel))
			{
				oParent = oParent.Parent;
			}

			if (oParent is SimpleNavigator)
			{
				if (((SimpleNavigator)oParent).InplaceEditBox != null)
				{
					try
					{
						((SimpleNavigator)oParent).InplaceEditBox.Parent.Controls.Clear();
					}
					catch
					{
					}
				}
				((SimpleNavigator)oParent).InplaceEditBox = null;
			}
			else if (oParent is AccessNavigator)
			{
				if (((AccessNavigator)oParent).InplaceEditBox != null)
				{
					try
					{
						((AccessNavigator)oParent).InplaceEditBox.Parent.Controls.Clear();
					}
					catch
					{
					}
				}
				((AccessNavigator)oParent).InplaceEditBox = null;
			}
			else if (oParent is AccessNavigatorPanel)
			{
				if (((AccessNavigatorPanel)oParent).InplaceEditBox != null)
				{
					try
					{
						((AccessNavigatorPanel)oParent).InplaceEditBox.Parent.Controls.Clear();
					}

					catch
					{
					}
				}
				((AccessNavigatorPanel)oParent).InplaceEditBox = null;
			}

		}
		
		/// <summary>
		/// Opens the editor only if this row has no child controls yet, so a second F2 does
		/// nothing. It closes any other row's editor first, because the host tracks just one box.
		/// </summary>
		private void StartInplaceEdit()
		{
			if (this.Controls.Count >0)
			{
				return;
			}

			this.EndInplaceEdit();
			
			m_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(m_TextBox);
			// Seeds the box with the current row text and selects it all, so typing replaces it.
			m_TextBox.Text = Text;
			m_TextBox.Focus();
			m_TextBox.SelectAll();
			// Handlers are removed before being added, so reopening the same reused box never
			// subscribes them twice.
			m_TextBox.KeyDown -=new KeyEventHandler(this.box_KeyDown);
			m_TextBox.KeyDown +=new KeyEventHandler(this.box_KeyDown);
			m_TextBox.LostFocus -=new EventHandler(this.m_TextBox_LostFocus);
			m_TextBox.LostFocus +=new EventHandler(this.m_TextBox_LostFocus);
			// Inset 2 pixels from the row's left and top edges, and 4 pixels narrower than the
			// row.
			m_TextBox.Location = new Point(2, 2);
			m_TextBox.Width = Width -4;

			Control oParent = Parent;
			while (oParent != null && !(oParent is AccessNavigator) 
				&& !(oParent is SimpleNavigator)
				&& !(oParent is AccessNavigatorPanel))
			{
				oParent = oParent.Parent;
			}

			// Registers the box with the host so EndInplaceEdit from any row can find and close
			// it.
			if (oParent is SimpleNavigator)
			{
				((SimpleNavigator)oParent).InplaceEditBox = m_TextBox;
			}
			else if (oParent is AccessNavigator)
			{
				((AccessNavigator)oParent).InplaceEditBox = m_TextBox;
			}
			else if (oParent is AccessNavigatorPanel)
			{
				((AccessNavigatorPanel)oParent).InplaceEditBox = m_TextBox;
			}
		}

		#endregion

		/// <summary>
		/// One text box per row, created with the row and reused for every edit session.
		/// </summary>
		readonly TextBox m_TextBox = new TextBox();
	}
}
