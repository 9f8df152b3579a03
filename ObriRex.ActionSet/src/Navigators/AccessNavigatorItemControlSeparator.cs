/*
 * A fixed 5-pixel-high navigator item that cannot be selected and never animates; after the base
 * face painting it draws a gray horizontal line across its full width, acting as a divider between
 * items.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators
{
	internal class AccessNavigatorItemControlSeparator : AccessNavigatorItemControlBase
	{
        public AccessNavigatorItemControlSeparator( NavigatorGroupBase assignedNavigatorGroup, int level )
            : base( assignedNavigatorGroup )
        {
            this.Height = 5;
            SetStyle( ControlStyles.Selectable, false );
            UpdateStyles();
        }

        protected override void OnPaintFace( PaintEventArgs e, int faceIndex )
        {
            base.OnPaintFace( e, faceIndex );

            // Row 2 is the centre of the 5 rows (0 to 4) set by Height, so the line sits midway.
            int middle = 2;
            e.Graphics.DrawLine( Pens.Gray, 0, middle, this.Width, middle );
        }

        protected override bool AllowAnimation
        {
            get { return false; }
        }
	}
}
