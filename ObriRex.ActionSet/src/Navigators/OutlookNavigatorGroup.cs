/*
 * An Outlook-style band header, 32 pixels high with a hand cursor. It tracks default, hovered and
 * pushed states from mouse input, paints an image and a bold caption, and forwards selection,
 * click, hover and menu events to the nearest OutlookNavigator ancestor. A left click raises a
 * cancellable group-selecting event before base click handling and the selected and click events.
 * Releasing the right button opens a NavigatorMenuWin filled from the group's menu items, and its
 * item clicks are tagged with this group and passed to the parent navigator. The bold font is
 * cached from the navigator's font and dropped on appearance reload.
 */
using System;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using ObriRex.ActionSet.Common;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Navigators
{
    internal class OutlookNavigatorGroup : AbstractNavigatorGroup
    {
        /// <summary>
        /// Cached bold font; null means the next Font read builds it again.
        /// </summary>
        private Font m_Font;

        public OutlookNavigatorGroup(NavigatorGroupBase bi) : base(bi)
        {
            Height = GroupHeight;
            // The initial state is applied with false as the second argument, whereas the mouse
            // handlers pass true.
            SetState(CurrentState, false);

            Cursor = Cursors.Hand;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any mouse button press puts the band into the pushed state.
            SetState(ControlState.Pushed, true);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The right-button branch returns early, so the pushed-state update further down is
            // not run for it.
            if (e.Button == MouseButtons.Right)
            {
                NavigatorMenuItemCollection mics = null;

                int width = 150;
                mics = AssociatedNavigatorGroup.MenuItems;
                // The menu width comes from the group's MenuWidth setting.
                width = AssociatedNavigatorGroup.MenuWidth;

                // A null or empty menu collection shows no menu, but base handling still runs.
                if (mics != null && mics.Count > 0)
                {
                    Helpers.NavigatorMenuWin mw = null;

                    mw = new Helpers.NavigatorMenuWin();
                    mw.MenuItemClick += this.OnMenuItemClick;
                    mw.Width = width;

                    mw.LoadTopLevelItems(mics, true);
                    // Repainting when the menu hides redraws the band under it.
                    mw.Hidden += this.OnMenuWin_Hidden;


                    // The anchor is the band's bottom-right corner in screen coordinates, moved
                    // left by the menu width and up by one pixel. For a band at screen (100, 200)
                    // sized 180 by 32 with a width of 150, (280, 232) becomes (130, 231).
                    Point visir = PointToScreen(new Point(Width, Height));
                    visir.X-=width;
                    visir.Y-=1;

                    mw.ShowUp(null, visir, false);
                }

                base.OnMouseUp(e);

                return;
            }

            Point mousePoint = new Point(e.X, e.Y);
            // The mask strips extra state flags so only the basic pushed state is compared. On
            // release, the state becomes hovered if the pointer is still inside the band and
            // default otherwise.
            if ((CurrentState & ControlState.BasicStatesMask) == ControlState.Pushed)
            {
                if (ClientRectangle.Contains(mousePoint))
                {
                    SetState(ControlState.Hovered, true);
                }
                else
                {
                    SetState(ControlState.Default, true);
                }
            }

            base.OnMouseUp(e);
        }

        private void OnMenuWin_Hidden(object sender, EventArgs e)
        {
            Refresh();
        }

        private void OnMenuItemClick(NavigatorMenuItem item)
        {
            // The item is tagged with this group before the navigator handles it, so the handler
            // can tell which band the menu came from.
            item.SetAssociatedGroup(AssociatedNavigatorGroup);

            Control parent = Parent;

            // Only the direct parent is checked here, unlike the ancestor walks elsewhere.
            if (parent is OutlookNavigator)
                ((OutlookNavigator)parent).InvokeMenuItemClick(item);
        }

        internal override Background RetrieveBackground()
        {
            return new StateDependentBackground(VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.OutlookNavigatorBand));
        }

        protected override void OnClick(EventArgs e)
        {
            // Without an OutlookNavigator ancestor nothing runs, not even base.OnClick.
            Control parent = Parent;
            while (!(parent is OutlookNavigator) && (parent != null))
                parent = parent.Parent;

            if (parent is OutlookNavigator)
            {
                GroupCancelEventArgs args = new GroupCancelEventArgs(AssociatedNavigatorGroup, false);
                ((OutlookNavigator)parent).InvokeGroupSelecting(parent, args);
                // A cancelled selection returns before base.OnClick, so Click subscribers and the
                // selected and click events are not notified.
                if (args.Cancel) return;

                base.OnClick(e);
                ((OutlookNavigator)parent).InvokeGroupSelected(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
                ((OutlookNavigator)parent).InvokeGroupClick(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The hovered state is set before the navigator's mouse-enter event is raised.
            SetState(ControlState.Hovered, true);
            base.OnMouseEnter(e);

            Control parent = Parent;
            while (!(parent is OutlookNavigator) && (parent != null))
                parent = parent.Parent;

            if ((parent is OutlookNavigator) && (parent != null))
            {
                ((OutlookNavigator)parent).InvokeGroupMouseEnter(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetState(ControlState.Default, true);
            base.OnMouseLeave(e);

            Control parent = Parent;
            while (!(parent is OutlookNavigator) && (parent != null))
                parent = parent.Parent;

            if ((parent is OutlookNavigator) && (parent != null))
            {
                ((OutlookNavigator)parent).InvokeGroupMouseLeave(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }
        }

        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            // Clearing the cache makes the Font getter rebuild the font from the navigator's
            // current font.
            m_Font = null;
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            Rectangle rc = ClientRectangle;
            Rectangle imgRc =  Rectangle.Empty;

            // The image area is as wide as the image, or square when there is no image, and inset
            // 2 pixels. With a height of 32 and no image it is 28 by 28 at (2, 2).
            if (Image != null)
                imgRc = (ParentMinimalized) ? new Rectangle(2, 2, Image.Width, Height - 4) : new Rectangle(2, 2, Image.Width, Height - 4);
            else
                imgRc = (ParentMinimalized) ? new Rectangle(2, 2, Height - 4, Height - 4) : new Rectangle(2, 2, Height - 4, Height - 4);

            if (Image != null)
                e.Graphics.DrawImage(Image, CommonProcs.CenterRectInRect(imgRc, Image.Size));

            if (!ParentMinimalized)
            {
                // The caption starts 2 pixels right of the image area. With a width of 200 and a
                // 28-pixel image area, it starts at x = 32 and is 170 wide.
                Rectangle txtRc = new Rectangle(imgRc.Right + 2, 0, rc.Width - imgRc.Width - 2, rc.Height);
                // Expanded bands use the active text color; all other bands use the inactive one.
                Color clrText = VisualManager.Instance.GetColor((Expanded) ? ColorTarget.OutlookNavigatorBandActiveText : ColorTarget.OutlookNavigatorBandInactiveText);
                CharacterFormat thisCFormat = new CharacterFormat(Font, clrText);
                StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, txtRc, thisCFormat, ParagraphFormat.CenterLeft);
            }

            Control parent = Parent;
            while (!(parent is OutlookNavigator) && (parent != null))
                parent = parent.Parent;

            // The design-selected band gets a solid outer frame and a dotted inner frame.
            if ((parent != null) && (parent is OutlookNavigator) && (((OutlookNavigator)parent).DesignSelectedObject == AssociatedNavigatorGroup))
            {
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);

                Pen dotPen = new Pen(Color.Black);
                dotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(dotPen, 1, 1, Width - 3, Height - 3);
                dotPen.Dispose();
            }
        }

        /// <summary>
        /// Font - Nastavuje aktuálny font pri navigátoroch hasNavigatorìek
        /// </summary>
        public Font Font
        {
            get
            {
                // With a navigator, a bold copy of its font is cached. Without one, a new bold
                // font is built from base.Font on every read and is not cached.
                if (Navigator != null)
                {
                    if (m_Font == null)
                        m_Font = new Font(Navigator.Font, FontStyle.Bold);

                    return m_Font;
                }
                return new Font(base.Font, FontStyle.Bold);
            }
            set
            {
                // The setter writes base.Font, which the getter ignores while a navigator is
                // present.
                base.Font = value;
            }
        }

        /*
         * 
         * 
         * Int a Read only properties
         * 
         * 
         */

        /// <summary>
        /// Navigator - Vráti Navigátor
        /// </summary>
        internal OutlookNavigator Navigator
        {
            get
            {
                Control parent = Parent;
                // The walk goes up any number of levels, whereas ParentMinimalized looks only at
                // the direct Parent.
                while (!(parent is OutlookNavigator) && (parent != null))
                    parent = parent.Parent;

                return parent as OutlookNavigator;
            }
        }

        protected bool ParentMinimalized
        {
            get
            {
                // Minimalized is read only when the direct Parent is an OutlookNavigator;
                // otherwise the result is false.
                return Parent != null && Parent is OutlookNavigator && ((OutlookNavigator)Parent).Minimalized;
            }
        }

        public static int GroupHeight
        {
            get
            {
                // This fixed height is used for every band at construction.
                return 32;
            }
        }
    }
}
