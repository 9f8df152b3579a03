using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Reflection.Emit;
using ObriRex.ActionSet.Navigators;
using ObriRex.ActionSet.Navigators.Items;


namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Container of navigator groups. It is implemented as a
    /// separate class that inherits from base class just to
    /// decouple some things that just add complexity. But that's how it is...
    /// </summary>
    internal class AccessNavigatorInside : AccessNavigatorInsideBase
    {
        /// <summary>
        /// DoubleBuffer with AllPaintingInWmPaint paints off-screen in one pass. ResizeRedraw
        /// repaints the whole control on resize. UpdateStyles applies the styles.
        /// </summary>
        public AccessNavigatorInside(Control parent)
        {
            ParentControl = parent;
            Expanded = true;

            // optimization

            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw
                ,
                true);

            UpdateStyles();
        }

        /* Returns child inside associated with given navigator base. Actually,
         * associated navigator items are taken from given base.
         * Works less efficently than FindGroup.
         */
        public AccessNavigatorInsideBase GetChildInside(NavigatorGroupBase bi)
        {
            // Links the group to the parent control before the lookup, as CreateGroup does. The
            // direct cast throws if FindGroup returns another type.
            bi.Navigator = ParentControl;
            return ((AccessNavigatorItemControlBase)FindGroup(bi)).AssociatedInside
                as AccessNavigatorInsideBase;
        }

        internal override AbstractNavigatorGroup CreateGroup(NavigatorGroupBase bi)
        {
            bi.Navigator = ParentControl;

            AccessNavigatorGroup w = new AccessNavigatorGroup(bi);
            w.Dock = DockStyle.Top;
            return w;
        }

        protected override AccessNavigatorItemInside CreateItemInside(AbstractNavigatorGroup nb)
        {
            // Sharing ParentControl lets nested item insides reach the same navigator. The direct
            // cast throws for a group that is not a NavigatorGroup.
            return new AccessNavigatorItemInside(
                nb.AssociatedNavigatorGroup as NavigatorGroup,
                ((NavigatorGroup)nb.AssociatedNavigatorGroup).Items)
            {
                ParentControl = ParentControl
            };
        }

        /// <summary>
        /// When group text is changed, the (outside) control should change too.
        /// </summary>
        protected override void OnGroupTextChange(NavigatorGroupBase navigatorGroup)
        {
            // The base handling runs first. The title refreshes only when the parent is an
            // AccessNavigator.
            base.OnGroupTextChange(navigatorGroup);
            // refreshes the title
            if ((ParentControl != null) && (ParentControl is AccessNavigator))
            {
                AccessNavigator an = ParentControl as AccessNavigator;
                an.TitleControl.RefreshText();
            }
        }

        /// <summary>
        /// A new flat list is built on every read, with one GetChildInside lookup per group.
        /// </summary>
        public ArrayList GroupControlsInside
        {
            get
            {
                ArrayList al = new ArrayList();

                foreach (NavigatorGroupBase bi in Groups)
                {
                    AccessNavigatorInsideBase ani = GetChildInside(bi);
                    al.AddRange(ani.GroupControls);
                }
                return al;
            }
        }

    } // class AccessNavigatorInside
}
