using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;

namespace ObriRex.ActionSet.Navigators.Design
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class NavigatorGroupItemContainerPanelDesigner : ParentControlDesigner
    {
        public NavigatorGroupItemContainerPanelDesigner()
        {
        }       
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);
            string[] unnecessaryProperties = new string[] { "Anchor", 
                    "BackgroundImage",
                    "BackgroundImageLayout",
                    "Font",
                    "ForeColor",
                    "RightToLeft",
                    "Text",
                    "DockPadding",
                    "Dock",
                    "DrawGrid",
                    "Location",
                    "Visible",
                    "MaximumSize",
                    "MinimumSize",
                    "Size" };
            // remove properties not necessary for this kind of edit window
            // otherwise properties editor appears confusing
            foreach (string unnecessaryProperty in unnecessaryProperties)
            {
                if (properties.Contains(unnecessaryProperty))
                {
                    properties.Remove(unnecessaryProperty);
                }
            }
        }
        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules result = (SelectionRules.Visible | SelectionRules.BottomSizeable);
                return result;
            }
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            //let's draw an edge around the borders
            Pen borderPen = new Pen(SystemBrushes.ControlDarkDark, 1.0F);
            borderPen.DashStyle = DashStyle.Dot;
            pe.Graphics.DrawRectangle(borderPen, 0, 0, this.Control.Width-1, this.Control.Height-1);
            pe.Graphics.DrawRectangle(borderPen, 1 , 1 , this.Control.Width - 3, this.Control.Height - 3);
        } 

        protected override bool DrawGrid
	    {
            // don't draw the grid for this panel
		    get 
		    { 
                return false;			
		    }
		    set 
		    { 
			    base.DrawGrid = value;
            }
	    }
    
    }

}
