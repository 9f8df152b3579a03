/*
 * A tab header button in the ribbon. Its Active flag drives both the reported text color and the
 * Selected bit in its visual state. Painting can add a vertical tint in the color of the tab's
 * context when that context is active or in design mode. The text area is adjusted to sit lower
 * than the inner rectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ObriRex.ActionSet.RibbonUI.Design;

using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
    [
    ToolboxItem( false ),
    DesignTimeVisible( false )
    ]
    internal class RibbonTabButton : RibbonButton
    {
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override Color ForeColor
        {
            // The getter ignores any stored value and picks a VisualManager color from Active
            // alone; the setter still writes to the base property.
            get
            {
                if( Active )
                {
                    return ObriRex.ActionSet.Common.VisualManager.Instance.ControlForeColor;
                }
                else
                {
                    return ObriRex.ActionSet.Common.VisualManager.Instance.ForeColor;
                }
            }
            set
            {
                base.ForeColor = value;
            }
        }

        private bool m_active;

        public bool Active
        {
            get
            {
                return this.m_active;
            }
            set
            {
                m_active = value;

                // The order matters: the text color is refreshed first, then the current state is
                // re-applied so the override below adds or removes Selected to match the new flag.
                RefreshForeColor();
                SetState( CurrentState, false );
            }
        }

        private RibbonTab m_AssignedTab;

        public RibbonTab AssignedTab 
        {
            get 
            {
                return m_AssignedTab;
            }
            set 
            {
                m_AssignedTab = value; 
            } 
        }

        public RibbonTabButton()
        {
            m_active = false;
        }

        internal override Background RetrieveBackground()
        {
            return new TabButtonBackground();
        }

        internal override void SetState( ControlState s, bool animated )
        {
            // For example, with Active true, passing Hovered results in Hovered|Selected. With
            // Active false, Selected is stripped from whatever is passed.
            if( Active )
            {
                base.SetState( s | ControlState.Selected, animated );
            }
            else
            {
                base.SetState( s & ( ~ControlState.Selected ), animated );
            }
        }

        internal bool IsDesignMode = false;

        protected override void OnPaintFace( PaintEventArgs e, int faceIndex )
        {
            // && binds tighter than ||, so the tint is used when the tab and its context exist and
            // either the context is active or IsDesignMode is set.
            if( AssignedTab != null && 
                AssignedTab.TabCntx != null && 
                AssignedTab.TabCntx.Active || (AssignedTab != null && AssignedTab.TabCntx != null && IsDesignMode))
            {
                Rectangle r = InnerRect;
                // The gradient runs top to bottom over InnerRect, from the context color at alpha
                // 96 to fully transparent. It is assigned before the base paint runs.
                FilterBrush = new LinearGradientBrush( r, Color.FromArgb( 96, AssignedTab.TabCntx.Color ), Color.Transparent, LinearGradientMode.Vertical );
            }
            else
            {
                FilterBrush = null;
            }
            
            base.OnPaintFace( e, faceIndex );

            if( RuntimeEngine.EvalEnd )
            {
                // When RuntimeEngine.EvalEnd is set, a red outline is drawn around the whole
                // client area after the normal face.
                DrawUtils.FrameRegion( e.Graphics, new Region( ClientRectangle ), Color.Red );
            }
        }

        protected override Rectangle GetTextRect()
        {
            Rectangle rr = InnerRect;

            // The offset moves the rectangle down by 2, and the inflate then grows it by 2 on both
            // top and bottom. For InnerRect (5,3,60,18) the result is (5,3,60,22): the top stays
            // put and the bottom extends by 4.
            rr.Offset( 0, 2 );
            rr.Inflate( 0, 2 );

            return rr;
        }

        private void RefreshForeColor()
        {
            if( Active )
            {
                // This goes through the ForeColor setter into the base property; the getter above
                // still reports VisualManager's control or fore color.
                ForeColor = VisualManager.Instance.GetColor( ColorTarget.RibbonPageButtonActiveText );
            }
            else
            {
                ForeColor = VisualManager.Instance.GetColor( ColorTarget.RibbonPageButtonInactiveText );
            }
        }

        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();

            // Called after the base reload so the text color follows the newly loaded appearance.
            RefreshForeColor();
        }
    }
}
