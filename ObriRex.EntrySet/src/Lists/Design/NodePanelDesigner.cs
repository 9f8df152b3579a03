/*
 * Gives design-time behaviour to a container control. It hides layout and appearance properties
 * from the property grid, allows resizing only from the bottom edge, turns the snap grid off and
 * outlines the control with a dotted double border.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Design
{
	[ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
	internal sealed class NodePanelDesigner : ParentControlDesigner
	{
		public NodePanelDesigner()
		{
		}
		#region Properties
		protected override void PostFilterProperties(IDictionary properties)
		{
			base.PostFilterProperties(properties);
			// Each name is removed only if base filtering left it in the dictionary, so absent
			// names are skipped.
			string[] removeProperties = new string[11] {	"Anchor", "BackgroundImage", "Font", 
									    "ForeColor","RightToLeft", "Text","DockPadding",
										"Dock", "DrawGrid", "Location", "Visible" };
			foreach( string propName in removeProperties ) 
			{
				if( properties.Contains(propName) ) 
				{
					properties.Remove(propName);
				}
			}
		}
		#endregion
		#region Selection
		public override SelectionRules SelectionRules
		{
			// With no Moveable or other sizing flags, the user can only drag the bottom edge to
			// change the height.
			get { return  SelectionRules.Visible | SelectionRules.BottomSizeable; }
		}
		#endregion
		#region Adornments
		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			Pen p = new Pen(SystemBrushes.ControlDarkDark, 1);
			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			// The two dotted rectangles are one pixel apart. Width - 1 and Width - 3 keep both of
			// them inside the control's bounds.
			pe.Graphics.DrawRectangle(p, 0, 0, Control.Width - 1, Control.Height - 1);
			pe.Graphics.DrawRectangle(p, 1, 1, Control.Width - 3, Control.Height - 3);
		}
		#endregion

		protected override bool DrawGrid
		{
			get
			{
				// The getter always returns false, so the grid is never drawn whatever value was
				// set.
				return false;
			}
			set{ base.DrawGrid = value;}
		}
	}
}
