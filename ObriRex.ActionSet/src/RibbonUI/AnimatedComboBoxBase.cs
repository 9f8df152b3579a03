/*
 * Lays out a row of left buttons, an edit box and right buttons inside the bordered inner area of
 * a background container, and keeps the container's Text and the edit box text equal. Subclasses
 * supply the children through abstract factory methods. The constructor hooks handlers onto each
 * child, positions the children with RealignControls, then adds them to Controls in left-to-right
 * order. Every resize repeats the layout. Show-up panels registered with the control are hidden
 * when it loses focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI
{
    /// <summary>
    /// A base for combo boxes made of buttons around an embedded edit box.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class AnimatedComboBoxBase : ObriRex.ActionSet.Controls.ContainerWithBackground
    {
        protected Control m_editBox;
        internal RibbonUI.Helpers.EmbeddedEditBoxOptions m_editBoxOptions;
        protected Control[] m_leftButtons;
        protected Control[] m_rightButtons;
        /// <summary>
        /// Holds registered show-up panels, each at most once, so that HideAllPanels hides every
        /// one of them when focus is lost.
        /// </summary>
        protected ArrayList m_showUpPanels;

        protected abstract Control[] CreateLeftButtons();
        protected abstract Control[] CreateRightButtons();
        protected abstract Control CreateEditBox();

        public AnimatedComboBoxBase()
            : base()
        {
            // These overrides run from the base constructor, before the subclass constructor body,
            // so they cannot rely on fields that the subclass body sets.
            m_leftButtons = CreateLeftButtons();
            m_rightButtons = CreateRightButtons();
            m_editBox = CreateEditBox();
            m_editBoxOptions = GetEditBoxOptions();
            m_showUpPanels = new ArrayList();

            SuspendLayout();
            RealignControls();

            foreach (Control btn in LeftButtons)
                AlterButton(btn);
            foreach (Control btn in RightButtons)
                AlterButton(btn);
            AlterEditBox(EditBox);

            foreach (Control btn in LeftButtons)
                Controls.Add(btn);
            Controls.Add(EditBox);
            foreach (Control btn in RightButtons)
                Controls.Add(btn);
        }

        internal virtual RibbonUI.Helpers.EmbeddedEditBoxOptions GetEditBoxOptions()
        {
            return new RibbonUI.Helpers.EmbeddedEditBoxOptions();
        }

        /// <summary>
        /// The Contains check keeps a panel from being stored twice when it registers again.
        /// Unregistering a panel that was never added leaves the list unchanged.
        /// </summary>
        internal void RegisterShowUpPanel(RibbonUI.Windows.ShowUpPanel panel)
        {
            if (!m_showUpPanels.Contains(panel))
                m_showUpPanels.Add(panel);
        }
        internal void UnregisterShowUpPanel(RibbonUI.Windows.ShowUpPanel panel)
        {
            m_showUpPanels.Remove(panel);
        }
        protected virtual void HideAllPanels()
        {
            for (int i = 0; i < m_showUpPanels.Count; i++)
            {
                RibbonUI.Windows.ShowUpPanel panel = (RibbonUI.Windows.ShowUpPanel)m_showUpPanels[i];
                panel.Hide();
            }
        }

        /// <summary>
        /// Sums the widths of both button groups. For example, two 16-pixel left buttons and one
        /// 20-pixel right button give 52.
        /// </summary>
        protected virtual int GetTotalButtonsWidth()
        {
            int width = 0;
            foreach (Control btn in LeftButtons)
                width += btn.Width;
            foreach (Control btn in RightButtons)
                width += btn.Width;
            return width;
        }

        /// <summary>
        /// Places children from InnerRect.Left rightward. Example: InnerRect at x=2, width 100, one
        /// 16-pixel left button and one 20-pixel right button give a total of 36. With Padding 4,
        /// LeftPadding 2 and RightPadding 2, the edit box sits at x=20 with width 60, and the right
        /// button starts at 82.
        /// </summary>
        protected virtual void RealignControls()
        {
            int totalWidth = GetTotalButtonsWidth();

            int left = InnerRect.Left;
            foreach (Control btn in LeftButtons)
            {
                btn.Left = left;
                btn.Top = InnerRect.Top;
                left += btn.Width;
                btn.Height = InnerRect.Height;
            }

            Control cntr = EditBox;
            // If the space left after the buttons is no more than Padding, the edit box is hidden.
            // The right buttons then follow the left ones directly.
            if (InnerRect.Width - totalWidth > EditBoxOptions.Padding)
            {
                left += EditBoxOptions.LeftPadding;
                cntr.Left = left;
                cntr.Width = InnerRect.Width - totalWidth - EditBoxOptions.Padding;
                // Top, Bottom and Center keep the edit box's own height and only set its Top. Fill
                // also stretches it to the inner height. Any other value leaves Top unchanged.
                switch (EditBoxOptions.Position)
                {
                    case RibbonUI.Helpers.EmbeddedEditBoxPosition.Top:
                        cntr.Top = InnerRect.Top;
                        break;
                    case RibbonUI.Helpers.EmbeddedEditBoxPosition.Bottom:
                        cntr.Top = InnerRect.Bottom - cntr.Height;
                        break;
                    case RibbonUI.Helpers.EmbeddedEditBoxPosition.Center:
                        cntr.Top = InnerRect.Top + (InnerRect.Height - cntr.Height) / 2;
                        break;
                    case RibbonUI.Helpers.EmbeddedEditBoxPosition.Fill:
                        cntr.Top = InnerRect.Top;
                        cntr.Height = InnerRect.Height;
                        break;
                }
                cntr.Visible = true;
                left += cntr.Width;
                left += EditBoxOptions.RightPadding;
            }
            else
                cntr.Visible = false;

            foreach (Control btn in RightButtons)
            {
                btn.Left = left;
                btn.Top = InnerRect.Top;
                left += btn.Width;
                btn.Height = InnerRect.Height;
            }
        }

        /// <summary>
        /// Every button gets this handler. Pressing a button moves focus into the edit box, so
        /// keyboard input goes there.
        /// </summary>
        public virtual void AlterButton(Control btn)
        {
            btn.MouseDown += new MouseEventHandler(OnAnyButtonMouseDown);
        }
        public virtual void AlterEditBox(Control c)
        {
            c.KeyDown += new KeyEventHandler(OnEditBoxKeyDown);
            c.TextChanged += new EventHandler(EditBox_TextChanged);
        }
        
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            RealignControls();
            this.Invalidate(false);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            HideAllPanels();
        }
        protected virtual void OnKeyboardDropdownRequest(EventArgs e) { }
        /// <summary>
        /// Passes edit-box keys to the container's own OnKeyDown, so KeyDown handlers on the combo
        /// box see them. Masking KeyData with KeyCode drops the modifier bits, so Alt+Down matches
        /// and raises the dropdown request.
        /// </summary>
        protected virtual void OnEditBoxKeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Alt && (e.KeyData & Keys.KeyCode) == Keys.Down)
                OnKeyboardDropdownRequest(new EventArgs());
        }
        protected virtual void OnAnyButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (CanGetMouseFocus)
                EditBox.Focus();
        }
        /// <summary>
        /// This handler and EditBox_TextChanged copy the text in opposite directions. The
        /// inequality checks stop the copy once both sides match, instead of setting the text back
        /// and forth without end.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditBox.Text != Text)
                EditBox.Text = Text;
        }
        private void EditBox_TextChanged(object sender, EventArgs e)
        {
            if (EditBox.Text != Text)
                Text = EditBox.Text;
        }

        internal virtual ObriRex.ActionSet.Common.Padding Border
        {
            get { return Background.Border; }
        }
        protected virtual Rectangle InnerRect
        {
            // The client area minus the background border. All child placement is measured inside
            // it.
            get { return Border.SubtractFromRect(ClientRectangle); }
        }

        protected Control EditBox
        {
            get { return m_editBox; }
        }
        protected Control[] LeftButtons
        {
            get { return m_leftButtons; }
        }
        protected virtual bool CanGetMouseFocus
        {
            get { return true; }
        }
        protected Control[] RightButtons
        {
            get { return m_rightButtons; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal RibbonUI.Helpers.EmbeddedEditBoxOptions EditBoxOptions
        {
            get { return m_editBoxOptions; }
        }
    }
}
