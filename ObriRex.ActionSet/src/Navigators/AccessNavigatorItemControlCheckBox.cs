/*
 * A checkbox row in an access navigator, indented by its hierarchy level. It draws a glass-style
 * check sign and its text, toggles the associated NavigatorGroupItemCheck on click, and reports
 * selection and clicks to the enclosing AccessNavigator or AccessNavigatorPanel. A click runs in a
 * fixed order: a cancellable selecting event, deselection of the container's previous item, the
 * selected event, the click event, and finally the check toggle. The toggle is skipped when this
 * item is the container's design-selected object. Height starts at 19 and follows the navigator's
 * ItemSize whenever the appearance is reloaded.
 */
using System;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Common;
using System.Drawing;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Classa AccessNavigatorItemControl - Predstavuje straný element navigátorového panelu.
    /// </summary>
    internal class AccessNavigatorItemControlCheckBox : AccessNavigatorItemControlBase
    {
        private readonly int m_Level;

        /*
         * 
         * Contruktor
         * 
         */

        /// <summary>
        /// Contruktor - Vytvorí nový objekt.
        /// </summary>
        /// <param name="assignedNavigatorGroup">Priradená skupina navigátora.</param>
        /// <param name="level">Úroveò v hierarchii.</param>
        public AccessNavigatorItemControlCheckBox(NavigatorGroupBase assignedNavigatorGroup, int level)
            : base(assignedNavigatorGroup)
        {
            // The level is fixed for the control's lifetime and sets the painted indent at 15
            // pixels per level.
            m_Level = level;

            // This initial height applies only until OnReloadAppearance finds a styled navigator
            // and replaces it.
            Height = 19;

            // Marking the control Selectable lets it take focus. UpdateStyles applies the change
            // immediately.
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();
        }

        /*
         * Funkcie
         * 
         */


        internal override Background RetrieveBackground()
        {
            // The fill is state-dependent, so the background follows the control's hover and press
            // state.
            StateDependentFill normalstate = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorItem);
            return new StateDependentBackground(normalstate);
        }
        /*
         * Func
         * 
         */


        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance();
            Control parent = Parent;
            while ((!(parent is AccessNavigator)
                  && !(parent is SimpleNavigator)
                  && !(parent is AccessNavigatorPanel))
                  && (parent != null))
                parent = parent.Parent;
            if (parent is INavigatorStyle)
            {
                INavigatorStyle navStyle = parent as INavigatorStyle;
                if (navStyle == null) return;
                // The numeric value of the ItemSize enum is used directly as the pixel height.
                Height = (int)navStyle.ItemSize;
            }
        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            // The associated group must be a NavigatorGroupItemCheck; any other type makes this
            // cast throw during painting.
            NavigatorGroupItemCheck item = (NavigatorGroupItemCheck)AssociatedNavigatorGroup;

            // The left padding is 15 pixels per level and shrinks the client rectangle; at level 2
            // it is 30 pixels.
            ObriRex.ActionSet.Common.Padding p = new ObriRex.ActionSet.Common.Padding(15 * Level, 0, 0, 0);
            Rectangle rc = p.SubtractFromRect(ClientRectangle);

            // The check sign is nearly square and sized from the row height. With a row height of
            // 19, level 0 and a width of 200, checkRc is (4, 1, 17, 16). The text rectangle then
            // starts at x = 21 and is 178 wide.
            Rectangle checkRc = new Rectangle(rc.Left + 4, rc.Top + 1, rc.Height - 2, rc.Height - 3);
            Rectangle rcText = new Rectangle(checkRc.Right, rc.Top, rc.Width - checkRc.Width - 5, rc.Height);

            Color clrSign = Color.FromArgb(115, 184, 237);
            Color clrGlyph = Color.White;
            Color clrBorder = Color.DarkBlue;
            Color clrShadow = Color.DimGray;

            ObriRex.ActionSet.Navigators.Common.CheckPainter.DrawSign(e.Graphics, clrSign, clrGlyph, clrBorder, clrShadow, ObriRex.ActionSet.Navigators.Common.CheckBoxTheme.Glass, checkRc, item.CheckState, Color.AliceBlue);

            Color clrText = Color.Black;

            Font thisFont = null;
            FontStyle fs = FontStyle.Regular;
            // A regular-style copy of the control font is made for each paint and disposed once
            // the text is drawn.
            thisFont = new Font(Font, fs);

            if (!Enabled)
                clrText = Color.Gray;

            CharacterFormat thisCFormat = new CharacterFormat(thisFont, clrText, true);
            StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, rcText, thisCFormat, ParagraphFormat.CenterLeft);
            thisFont.Dispose();

            Control parent = Parent;
            // This walk stops only at an AccessNavigator or an AccessNavigatorPanel. Under a
            // SimpleNavigator it ends at null and no design frame is drawn.
            while (!(parent is AccessNavigator
                  || parent is AccessNavigatorPanel)
                  && (parent != null))
                parent = parent.Parent;

            // The design-selected item gets a solid outer frame and a dotted frame one pixel
            // inside it.
            if ((parent != null) && (parent is AccessNavigator) && (((AccessNavigator)parent).DesignSelectedObject == AssociatedNavigatorGroup))
            {
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);

                Pen Pen = new Pen(Color.Black);
                Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(Pen, 1, 1, Width - 3, Height - 3);
                Pen.Dispose();
            }
            if ((parent != null) && (parent is AccessNavigatorPanel) && (((AccessNavigatorPanel)parent).DesignSelectedObject == AssociatedNavigatorGroup))
            {
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);

                Pen Pen = new Pen(Color.Black);
                Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(Pen, 1, 1, Width - 3, Height - 3);
                Pen.Dispose();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            Control parent = Parent;
            while (!(parent is AccessNavigator)
                && !(parent is AccessNavigatorPanel)
                && (parent != null))
                parent = parent.Parent;

            if (parent is AccessNavigator)
            {
                // The selecting and selected events fire only when this item is not already
                // selected. A repeated click raises just the click event and then the toggle.
                if (!m_Selected)
                {

                    GroupCancelEventArgs args = new GroupCancelEventArgs(AssociatedNavigatorGroup, false);
                    ((AccessNavigator)parent).InvokeItemSelecting(parent, args);
                    // A cancelled selection returns before deselection, the click event and the
                    // toggle, so nothing changes.
                    if (args.Cancel) return;

                    // The previous selection is cleared through its Selected property so that it
                    // repaints. The container's reference then points at this control.
                    if (((AccessNavigator)parent).m_Selected != null)
                        ((AccessNavigator)parent).m_Selected.Selected = false;
                    ((AccessNavigator)parent).m_Selected = this;
                    ((AccessNavigator)parent).InvokeItemSelected(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
                }
                ((AccessNavigator)parent).InvokeItemClick(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }
            else if (parent is AccessNavigatorPanel)
            {
                if (!m_Selected)
                {
                    GroupCancelEventArgs args = new GroupCancelEventArgs(AssociatedNavigatorGroup, false);
                    ((AccessNavigatorPanel)parent).InvokeItemSelecting(parent, args);
                    if (args.Cancel) return;

                    if (((AccessNavigatorPanel)parent).m_SelectedControl != null)
                        ((AccessNavigatorPanel)parent).m_SelectedControl.Selected = false;
                    ((AccessNavigatorPanel)parent).m_SelectedControl = this;
                    ((AccessNavigatorPanel)parent).InvokeItemSelected(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
                }
                ((AccessNavigatorPanel)parent).InvokeItemClick(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }

            // At design time a click on the design-selected item only selects it and leaves its
            // check state unchanged.
            if (parent != null && parent is AccessNavigator && ((AccessNavigator)parent).DesignSelectedObject == AssociatedNavigatorGroup)
                return;
            if (parent != null && parent is AccessNavigatorPanel && ((AccessNavigatorPanel)parent).DesignSelectedObject == AssociatedNavigatorGroup)
                return;

            NavigatorGroupItemCheck item = (NavigatorGroupItemCheck)AssociatedNavigatorGroup;
            // Any state other than Checked, including Indeterminate, becomes checked. Only Checked
            // becomes unchecked.
            if (item.CheckState == CheckState.Checked)
                item.Checked = false;
            else
                item.Checked = true;
        }

        /*
         * Int properties
         * 
         */


        /// <summary>
        /// Level - Vracia úroveò v hierarchii.
        /// </summary>
        public int Level
        {
            get { return m_Level; }
        }

        protected override bool AllowAnimation
        {
            get { return true; }
        }
    }
}
