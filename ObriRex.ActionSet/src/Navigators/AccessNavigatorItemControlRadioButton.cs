/*
 * Draws and handles one radio-button item in a navigator: a glass radio sign showing its group's
 * CheckState, followed by the item text, shifted right by its nesting level. Painting, appearance
 * reload and clicks each walk up the Parent chain to find the hosting AccessNavigator or
 * AccessNavigatorPanel. A click first raises a cancelable selecting event and hands the host's
 * remembered selection to this control, then raises the click event. Unless the group is the
 * designer-selected object, it then unchecks every sibling radio item's group and checks its own.
 */
using System;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Navigators.Common;
using ObriRex.ActionSet.Navigators.Items;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.ActionSet.Navigators
{
    internal class AccessNavigatorItemControlRadioButton:AccessNavigatorItemControlBase
    {
        #region Private fields
        /// <summary>
        /// Nesting depth, fixed at construction and exposed through Level; each level moves the
        /// sign and text 15 pixels to the right.
        /// </summary>
        private int m_Level;
        #endregion

        #region Constructor
        public AccessNavigatorItemControlRadioButton(NavigatorGroupBase assignedNavigatorGroup, int level)
            :base(assignedNavigatorGroup)
        {
            m_Level = level;
            // Starting height of 19 pixels; OnReloadAppearance replaces it with the host's
            // ItemSize when an INavigatorStyle ancestor is found.
            Height = 19;


            // Marks the control as able to take focus; UpdateStyles applies the changed style bits
            // right away.
            SetStyle(ControlStyles.Selectable, true);

            UpdateStyles();
        }
        #endregion

        #region Overridden rendering methods
        internal override Background RetrieveBackground()
        {
            // The fill comes from the shared VisualManager entry for navigator items, so every
            // item of this kind shares one state-dependent look.
            StateDependentFill bg = VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.AccessNavigatorItem);
            return new StateDependentBackground(bg);
        }
        #endregion
        #region Overridden behavioral methods
        protected override void OnReloadAppearance()
        {
            base.OnReloadAppearance ();

            Control parent = Parent;
            // Stops at the first navigator-type ancestor or at null; if no such host exists,
            // parent ends as null and the height keeps its current value.
            while (!(parent is AccessNavigator || parent is SimpleNavigator || parent is AccessNavigatorPanel || parent == null))
            {
                parent = parent.Parent;
            }

            if (parent is INavigatorStyle)
            {
                INavigatorStyle defaultStyle = parent as INavigatorStyle;

                if (defaultStyle == null)
                    return;

                    // ItemSize is cast to int, so a fractional size is truncated.
                    Height = (int)defaultStyle.ItemSize;

            }

        }

        protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
        {
            base.OnPaintFace(e, faceIndex);

            NavigatorGroupItemRadio group = (NavigatorGroupItemRadio)AssociatedNavigatorGroup;

            // Left padding is 15 × Level: a level-2 item starts its content 30 pixels in from the
            // client area's left edge.
            Rectangle rect = new ObriRex.ActionSet.Common.Padding(15 * Level, 0, 0, 0).SubtractFromRect(ClientRectangle);

            // The sign box is a square whose side equals the row height. With height 19, width 200
            // and level 0, the box spans x 4 to 23, and the text starts at 21 with a width of 200
            // − 19 − 3 = 178.
            Rectangle box = new Rectangle(rect.Left + 4, rect.Top + 1, rect.Height, rect.Height);
            Rectangle rectText = new Rectangle(box.Right - 2, rect.Top, rect.Width - box.Width - 3, rect.Height);

            // Antialiasing is switched on only for the round sign and reset before the text is
            // drawn.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            RadioPainter.DrawSign(e.Graphics, System.Drawing.Color.FromArgb(115, 184, 237), System.Drawing.Color.White, System.Drawing.Color.DarkBlue, System.Drawing.Color.DimGray, RadioButtonTheme.Glass, box, group.CheckState, System.Drawing.Color.AliceBlue);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;



            Color c = Color.Black;
            Font f = null;
            FontStyle fontStyle = FontStyle.Regular;

            // A new Font built from the control's font in Regular style; it is disposed once the
            // text has been drawn.
            f = new Font(this.Font, fontStyle);
            if (Enabled == false)
            {
                c = Color.Gray;
            }

            CharacterFormat charInfo = new CharacterFormat(f, c, true);

            StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, rectText, charInfo, ParagraphFormat.CenterLeft);
            f.Dispose();

            // Draws a dotted rectangle when selected in designer
            Control designTop = Parent;
            // This walk, unlike the one in OnReloadAppearance, does not stop at SimpleNavigator,
            // so a frame is only drawn under the two host types tested below.
            while (!(designTop is AccessNavigator || designTop is AccessNavigatorPanel || designTop == null))
            {
                designTop = designTop.Parent;
            }
            if (designTop != null && designTop is AccessNavigator && (((AccessNavigator)designTop).DesignSelectedObject == AssociatedNavigatorGroup))
            {
                // A solid outer border along the control's edges, then a dotted border one pixel
                // inside it.
                e.Graphics.DrawRectangle(System.Drawing.Pens.Black, 0, 0, Width - 1, Height - 1);
                Pen p = new System.Drawing.Pen(Color.Black);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
                p.Dispose();
            }
            // Draws a dotted rectangle when selected in designer
            if (designTop != null && designTop is AccessNavigatorPanel && (((AccessNavigatorPanel)designTop).DesignSelectedObject == AssociatedNavigatorGroup))
            {
                e.Graphics.DrawRectangle(System.Drawing.Pens.Black, 0, 0, Width - 1, Height - 1);
                Pen p = new System.Drawing.Pen(Color.Black);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawRectangle(p, 1, 1, Width - 3, Height - 3);
                p.Dispose();
            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick (e);

            // Raise the "item clicked" event
            NavigatorGroupItemRadio group = (NavigatorGroupItemRadio)AssociatedNavigatorGroup;

            Control parent = Parent;
            while (!(parent is AccessNavigator || parent is AccessNavigatorPanel || parent == null))
            {
                parent = parent.Parent;
            }
            if (parent is AccessNavigator)
            {
                // Selection events fire only while this item is not already selected; clicking a
                // selected item still raises ItemClick.
                if (m_Selected == false)
                {
                    GroupCancelEventArgs ex = new GroupCancelEventArgs(AssociatedNavigatorGroup, false);
                    ((AccessNavigator)parent).InvokeItemSelecting(parent, ex);
                    // A cancel from a selecting handler returns before the selection changes,
                    // before ItemClick and before any check state is touched.
                    if (ex.Cancel == true)
                        return;

                    // Deselect the previously selected control
                    if (((AccessNavigator)parent).m_Selected != null)
                        ((AccessNavigator)parent).m_Selected.Selected = false;

                    // Remembers this control as the selected one
                    ((AccessNavigator)parent).m_Selected = this;

                    ((AccessNavigator)parent).InvokeItemSelected(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
                }
                ((AccessNavigator)parent).InvokeItemClick(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }
            else if (parent is AccessNavigatorPanel)
            {
                if (m_Selected == false)
                {
                    GroupCancelEventArgs ex = new GroupCancelEventArgs(AssociatedNavigatorGroup, false);
                    ((AccessNavigatorPanel)parent).InvokeItemSelecting(parent, ex);
                    if (ex.Cancel == true)
                        return;

                    // Deselect the previously selected control
                    if (((AccessNavigatorPanel)parent).m_SelectedControl != null)
                        ((AccessNavigatorPanel)parent).m_SelectedControl.Selected = false;

                    // Remembers this control as the selected one
                    ((AccessNavigatorPanel)parent).m_SelectedControl = this;

                    ((AccessNavigatorPanel)parent).InvokeItemSelected(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
                }
                ((AccessNavigatorPanel)parent).InvokeItemClick(parent, new GroupEventArgs(AssociatedNavigatorGroup, this));
            }

            // When the host's designer has this group selected, the click stops after the events,
            // so check states stay as they are.
            if (parent != null && parent is AccessNavigator && ((AccessNavigator)parent).DesignSelectedObject == AssociatedNavigatorGroup)
                return;
            if (parent != null && parent is AccessNavigatorPanel && ((AccessNavigatorPanel)parent).DesignSelectedObject == AssociatedNavigatorGroup)
                return;

            //Deselect all other radio buttons in group and select this
            foreach (Control c in this.Parent.Controls)
            {
                // Only sibling radio items under the same direct parent are visited; any other
                // controls are ignored.
                if (c is AccessNavigatorItemControlRadioButton)
                {
                    AccessNavigatorItemControlRadioButton radio = (AccessNavigatorItemControlRadioButton)c;
                    NavigatorGroupItemRadio g = (NavigatorGroupItemRadio)radio.AssociatedNavigatorGroup;
                    if (g.Checked)
                        g.Checked = false;
                }
            }

            // Set after the loop has cleared every checked sibling, including this one, so this
            // group ends as the only one the loop left checked.
            group.Checked = true;
        }

        #endregion

        #region Designer-accessible properties
        /// <summary>
        /// Read-only; the level can only be given through the constructor.
        /// </summary>
        public int Level
        {
            get
            {
                return m_Level;
            }
        }

        /// <summary>
        /// Always true for this item type; the value is read by the base class.
        /// </summary>
        protected override bool AllowAnimation
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
