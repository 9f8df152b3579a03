/*
 * Gives up its own input handling while its parent is a RibbonComboBox or RibbonTextBox in design
 * mode. The focus, mouse-focus, mouse-down and mouse-move handlers each check the parent's type
 * and its IsDesignMode flag. When the flag is set, mouse-focus is refused, GotFocus is not raised,
 * a click selects the parent through SelectDesignMode, and moving the mouse keeps the default
 * cursor, all without calling the base. With no parent, another parent type, or design mode off,
 * the base behavior runs.
 */
namespace ObriRex.ActionSet.RibbonUI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class RibbonInnerTextBox : FormattedTextBox
    {
        public RibbonInnerTextBox()
        {
            // Opaque is turned off and transparent back colors are allowed, so the control does
            // not paint a solid background of its own. Double buffering is enabled as well.
            base.BorderStyle = Border3DStyle.Adjust;
            this.WordWrap = false;
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.SetStyle(ControlStyles.Opaque, false);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override bool CanGetMouseFocus
        {
            get
            {
                if (this.Parent != null)
                {
                    // A RibbonComboBox parent that is not in design mode skips the RibbonTextBox
                    // test and falls through to the base.
                    if (this.Parent is RibbonComboBox)
                    {
                        if (((RibbonComboBox) this.Parent).IsDesignMode)
                        {
                            return false;
                        }
                    }
                    else if ((this.Parent is RibbonTextBox) && ((RibbonTextBox) this.Parent).IsDesignMode)
                    {
                        return false;
                    }
                }
                return base.CanGetMouseFocus;
            }
        }

        /// <summary>
        /// Returning early skips base.OnGotFocus, so GotFocus handlers are not raised. The window
        /// itself has already received focus, and only the event is suppressed.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent is RibbonComboBox)
                {
                    if (((RibbonComboBox) this.Parent).IsDesignMode)
                    {
                        return;
                    }
                }
                else if ((this.Parent is RibbonTextBox) && ((RibbonTextBox) this.Parent).IsDesignMode)
                {
                    return;
                }
            }
            base.OnGotFocus(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The Enter key arrives as '\r', and skipping the base keeps KeyPress handlers from
            // seeing it. Every other character is passed on unchanged.
            if (e.KeyChar != '\r')
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// In design mode a click is redirected to select the parent, and MouseDown handlers are
        /// not raised.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent is RibbonComboBox)
                {
                    if (((RibbonComboBox) this.Parent).IsDesignMode)
                    {
                        ((RibbonComboBox) this.Parent).SelectDesignMode();
                        return;
                    }
                }
                else if ((this.Parent is RibbonTextBox) && ((RibbonTextBox) this.Parent).IsDesignMode)
                {
                    ((RibbonTextBox) this.Parent).SelectDesignMode();
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent is RibbonComboBox)
                {
                    if (((RibbonComboBox) this.Parent).IsDesignMode)
                    {
                        // The cursor is reassigned only when it differs from the default, so most
                        // mouse moves cause no set.
                        if (Cursor.Current != Cursors.Default)
                        {
                            Cursor.Current = Cursors.Default;
                        }
                        return;
                    }
                }
                else if ((this.Parent is RibbonTextBox) && ((RibbonTextBox) this.Parent).IsDesignMode)
                {
                    if (Cursor.Current != Cursors.Default)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    return;
                }
            }
            base.OnMouseMove(e);
        }
    }
}
