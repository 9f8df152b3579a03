/*
 * Draws and drives the clickable header band of one navigator group inside an access-style
 * navigator. Every method that needs its container walks up the parent chain to the nearest
 * AccessNavigator, SimpleNavigator or AccessNavigatorPanel. Each click or double-click is
 * forwarded to that container as a GroupEventArgs carrying the group and this band. Painting draws
 * the group text in a bold font and an expand or collapse arrow. At design time it also draws a
 * selection frame when the group is the designer's selected object. The bold font is cached per
 * band and cleared whenever the appearance is reloaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Design;
using Cursors = System.Windows.Forms.Cursors;

namespace ObriRex.ActionSet.Navigators
{
	#region Access Band

	///<summary>
	/// Private class that represents an Access Band in the AccessNavigator
	///</summary>
	///<remarks>Do not create this object through code.  Create the NavigatorGroup objects, and add to a visual Group (Band, AccessNavigatorPanel
	/// or even SimpleNavigator) the NavigatorGroup object and the visual Container will create this object at runtime.</remarks>
	internal class AccessNavigatorGroup : AccessNavigatorItemControlBase
	{
		private Font m_Font;
		#region Constructors

		/// <summary>
		/// Constructor.  This class will be created Internally by the AccessNavigator.
		/// </summary>
		/// <param name="associatedNavigatorGroup">The NavigatorGroup that this class is associated with.</param>
		public AccessNavigatorGroup(NavigatorGroupBase associatedNavigatorGroup)
			:base(associatedNavigatorGroup)
		{
			// A fixed band height; the arrow drawn in OnPaintFace sits 5 pixels from the top of
			// this height.
			Height = 19;
			Cursor = Cursors.Hand;
		}

		#endregion

		#region protected Methods

		internal override Background RetrieveBackground()
		{
			Control parent = base.Parent;

			// Stops at the first navigator-type ancestor or at null; later checks treat a
			// SimpleNavigator ancestor as neither of the two types they test for.
			while (!(parent is AccessNavigator) && parent != null && !(parent is SimpleNavigator) && !(parent is AccessNavigatorPanel))
			{
				parent = parent.Parent;
			}

			// The first group in an AccessNavigator or AccessNavigatorPanel gets the distinct
			// first-band fill; every other band, and any band under a SimpleNavigator or with no
			// navigator ancestor, gets the ordinary band fill.
			if (parent is AccessNavigator && ((AccessNavigator)parent).Groups.IndexOf(this.AssociatedNavigatorGroup) == 0)
			{
                StateDependentFill fillBandFirst = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorBandFirst);
				return new StateDependentBackground(fillBandFirst);
			}
			else if (parent is AccessNavigatorPanel && ((AccessNavigatorPanel)parent).Groups.IndexOf(this.AssociatedNavigatorGroup) == 0)
			{
                StateDependentFill fillBandFirst = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorBandFirst);
				return new StateDependentBackground(fillBandFirst);
			}
			else
			{
                StateDependentFill fillBand = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorBand);
				return new StateDependentBackground(fillBand);
			}
		}
		#endregion

		#region protected Events

		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance();
			// Dropping the cached font makes the next Font access rebuild it from the container's
			// current font.
			this.m_Font = null;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			
			Control parent = base.Parent;

			while (!(parent is AccessNavigator) && parent != null && !(parent is SimpleNavigator) && !(parent is AccessNavigatorPanel))
			{
				parent = parent.Parent;
			}

			// Only these two container types raise item events; under a SimpleNavigator or with no
			// navigator ancestor the double-click goes nowhere beyond the base handling.
			if (parent is AccessNavigator)
				((AccessNavigator)parent).InvokeItemDoubleClick(parent, new GroupEventArgs(this.AssociatedNavigatorGroup, this));
			if (parent is AccessNavigatorPanel)
				((AccessNavigatorPanel)parent).InvokeItemDoubleClick(parent, new GroupEventArgs(this.AssociatedNavigatorGroup, this));
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);

			Control parent = base.Parent;

			while (!(parent is AccessNavigator) && parent != null && !(parent is SimpleNavigator) && !(parent is AccessNavigatorPanel))
			{
				parent = parent.Parent;
			}

			if (parent is AccessNavigator)
				((AccessNavigator)parent).InvokeItemClick(parent, new GroupEventArgs(this.AssociatedNavigatorGroup, this));
			if (parent is AccessNavigatorPanel)
				((AccessNavigatorPanel)parent).InvokeItemClick(parent, new GroupEventArgs(this.AssociatedNavigatorGroup, this));
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace (e, faceIndex);
			
			ObriRex.ActionSet.Common.Padding padding = new ObriRex.ActionSet.Common.Padding(5 ,0, 18, 0);
			Rectangle r = padding.SubtractFromRect(this.ClientRectangle);

			Color color = VisualManager.Instance.GetColor(ColorTarget.AccessNavigatorBandText);
			StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, r, 
				new CharacterFormat(Font, color), ParagraphFormat.CenterLeft);
			
			Image image;
			if (Expanded)
			{
				image = VisualManager.Instance.GetImage(ImageTarget.AccessNavigatorCollapseArrow);
			}
			else
			{
				image = VisualManager.Instance.GetImage(ImageTarget.AccessNavigatorExpandArrow);
			}

			// The arrow is placed a fixed 15 pixels in from the right edge, so with a Width of 200
			// it is drawn at x 185, y 5.
			e.Graphics.DrawImage(image, this.ClientRectangle.Width - 15, 5);

			#region Design Time Draw
			//Design time drawing
			if (DesignerHelper.IsDesignActive)
			{
				Control parent = base.Parent;

				while (!(parent is AccessNavigator) && parent != null && !(parent is SimpleNavigator) && !(parent is AccessNavigatorPanel))
				{
					parent = parent.Parent;
				}
				// For an AccessNavigator, selection is read from the ancestor found above; for a
				// panel, it is read from the associated group's Navigator. A selected band gets a
				// solid outer frame plus a dotted frame inset by one pixel.
				if (parent != null && parent is AccessNavigator)
				{
					if (((AccessNavigator)parent).DesignSelectedObject == this.AssociatedNavigatorGroup)
					{
						e.Graphics.DrawRectangle(Pens.Black, 0,0,Width -1 , Height - 1);
						Pen dashedPen = new Pen(Color.Black);
						dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
						e.Graphics.DrawRectangle(dashedPen, 1,1, Width -3 , Height - 3);
						dashedPen.Dispose();
					}
				}
				else if (parent != null && parent is AccessNavigatorPanel && ((AccessNavigatorPanel)this.AssociatedNavigatorGroup.Navigator).DesignSelectedObject == this.AssociatedNavigatorGroup) 
				{
					e.Graphics.DrawRectangle(Pens.Black, 0,0,Width -1 , Height - 1);
					Pen dashedPen = new Pen(Color.Black);
					dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					e.Graphics.DrawRectangle(dashedPen, 1,1, Width -3 , Height - 3);
					dashedPen.Dispose();
				}
			}
			#endregion
		}
		#endregion

		#region Public Fields

		public new Font Font
		{
			get
			{
				Control parent = base.Parent;
				
				while (!(parent is AccessNavigator) && parent != null && !(parent is SimpleNavigator) && !(parent is AccessNavigatorPanel))
				{
					parent = parent.Parent;
				}
				// With no navigator ancestor, a new bold copy of the control's own font is built
				// on every call and is not cached.
				if (parent == null)
				{
					return new Font(base.Font, FontStyle.Bold);
				}
				// The cached bold font is derived from the container's font at first use and kept
				// until OnReloadAppearance clears it.
				if (this.m_Font == null)
				{
					this.m_Font = new Font(parent.Font, FontStyle.Bold);
				}

				return this.m_Font;
			}
			// The setter writes the base font, which the getter reads only when no navigator
			// ancestor is found.
			set { base.Font = value; }
		}
		#endregion
	}

	#endregion
}
