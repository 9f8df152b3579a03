/*
 * A check-box editor that a LightGrid places over either a cell or a column's filter box.
 * InitializeControl must run first, because painting, clicking and reading the state all go
 * through the grid's localization, its style and the column. The value is kept in m_Value and its
 * visible text in Text, and SetCheckState keeps the two in step. A click cycles Checked →
 * Unchecked → Indeterminate → Checked, and Validate writes the result back to the cell or to the
 * column's filter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Hidden from the toolbox and the designer, so it exists only when created by the grid.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class LightGridEditControlFilterCheckBox : Control ,ILightGridEditControl
    {
         #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        /// <summary>
        /// Double buffering avoids flicker as the sign is repainted after each click.
        /// </summary>
        public LightGridEditControlFilterCheckBox()
        {
           
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
          
            BackColor = Color.White;
        }

        public void SetValue(String text)
        {
            this.Text=text;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set by InitializeControl. m_subItem being null means the control edits the column filter
        /// rather than a cell.
        /// </summary>
        protected LightGridRow m_item = null;
        protected LightGridCell m_subItem = null;
        protected LightGrid m_Parent = null;
        protected object m_Value = null;
        protected LightGridColumn m_Column = null;

        #region ILightGridEditControl Members
        public LightGridColumn Column
        {
            set
            {
                this.m_Column = value;
            }
            get
            {
                return m_Column;
            }


        }


        public LightGridRow Row
        {
            set
            {
                m_item = value;
            }
            get
            {
                return m_item;
            }

        }
            

        public LightGridCell Cell
        {
            set
            {
                m_subItem = value;
            }
            get
            {
                return m_subItem;
            }


        }

        public LightGrid LightGrid
        {
            set
            {
                this.m_Parent = value;
            }
            get
            {
                return m_Parent;
            }

        }

        public string GetText()
        {
            return Text;

        }

        public object GetValue()
        {
            return m_Value;
        }

        /// <summary>
        /// Reads text and value from the cell, or from the column's filtered text and value when
        /// there is no cell. It then normalises the value through the inverted mapping, and always
        /// returns true.
        /// </summary>
        public bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid grid)
        {
      
            this.m_item = row;
            this.m_subItem = cell;
            this.m_Parent = grid;
            this.m_Column = column;

            if (cell != null)
            {   
                Text = cell.Text;
                m_Value = cell.Value;
            }
            else
            {
                SetValue(column.FilteredText);
                m_Value = column.FilteredValue;
            }
         
            // With inversion, a recognised true becomes Unchecked. A recognised false becomes
            // Indeterminate on a three-state column and Checked otherwise, and an unrecognised
            // value also becomes Checked. For example, a cell holding true ends up with m_Value
            // false and the localized False text.
            SetCheckState(GetCheckState(true));
            return true;
        }

        /// <summary>
        /// Never reports an error: the message is always empty and the result always true. The
        /// column filter receives the current text, so Indeterminate stores an empty string.
        /// </summary>
        public bool Validate(out string errorValidationText)
        {

            errorValidationText = "";
            if (m_subItem != null)
            {
                m_subItem.Value = m_Value;
                m_subItem.Text = Text;

            }
            else
                 if (GetText() == string.Empty)
                m_Column.FilteredValue = string.Empty;
            else
                m_Column.FilteredValue = GetText();
            return true;
        }

        #endregion

        /// <summary>
        /// Each branch reads the state afresh, but only one branch can match, so each click
        /// advances the state by exactly one step.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
      
            if (GetCheckState(false) == System.Windows.Forms.CheckState.Checked)
                this.SetCheckState(System.Windows.Forms.CheckState.Unchecked);
            else
                if (GetCheckState(false) == System.Windows.Forms.CheckState.Unchecked)
                    this.SetCheckState(System.Windows.Forms.CheckState.Indeterminate);
                else
                    if (GetCheckState(false) == System.Windows.Forms.CheckState.Indeterminate)
                        this.SetCheckState(System.Windows.Forms.CheckState.Checked);
            this.Invalidate();
        }

        /// <summary>
        /// The sign fills the client area less one pixel on the right and bottom, so its outline
        /// stays inside the control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (GetCheckState(false) == System.Windows.Forms.CheckState.Checked)
                CheckPainter.DrawSign(e.Graphics, Color.RoyalBlue, m_Parent.Style.FilterStyle.ForeColor, m_Parent.Style.FilterStyle.ForeColor, CheckBoxTheme.Glass, new Rectangle(0, 0, Width - 1, Height - 1), CheckState.Checked);
            else
                if (GetCheckState(false) == System.Windows.Forms.CheckState.Unchecked)
                    CheckPainter.DrawSign(e.Graphics, Color.RoyalBlue, m_Parent.Style.FilterStyle.ForeColor, m_Parent.Style.FilterStyle.ForeColor, CheckBoxTheme.Glass, new Rectangle(0, 0, Width - 1, Height - 1), CheckState.Unchecked);
                else
                    CheckPainter.DrawSign(e.Graphics, Color.RoyalBlue, m_Parent.Style.FilterStyle.ForeColor, m_Parent.Style.FilterStyle.ForeColor, CheckBoxTheme.Glass, new Rectangle(0, 0, Width - 1, Height - 1), CheckState.Indeterminate);

        }

        /// <summary>
        /// Matching lowercases both sides, so "TRUE", "true" and the localized word in any case are
        /// all recognised.
        /// </summary>
        public System.Windows.Forms.CheckState GetCheckState(bool invertResult)
        {
            bool v = false;
            bool v1 = false;
            
            // A bool, or any value whose text equals True or False or the localized word ignoring
            // case, counts as recognised (v1). A boxed bool also passes the string checks.
            if (m_Value is System.Boolean)
            {
                v = (bool)m_Value;
                v1 = true;
            }
       
            if (m_Value != null)
            {
                if (m_Value.ToString().ToLower() == System.Boolean.FalseString.ToLower() || m_Value.ToString().ToLower() == m_Parent.Localization.FilterMenu.False.ToLower())
                {
                    v = false;
                    v1 = true;
                }
                else
                    if (m_Value.ToString().ToLower() == System.Boolean.TrueString.ToLower() || m_Value.ToString().ToLower() == m_Parent.Localization.FilterMenu.True.ToLower())
                    {
                        v = true;
                        v1 = true;
                    }
            }


            // The inverted mapping is used only by InitializeControl. An unrecognised value falls
            // past this block and reaches the final return as Checked.
            if (invertResult)
            {
                if (v1)
                {
                    if (v)
                        return System.Windows.Forms.CheckState.Unchecked;
                    else
                        if (m_Column.ThreeState)
                            return System.Windows.Forms.CheckState.Indeterminate;
                        else
                            return System.Windows.Forms.CheckState.Checked;
                }


            }
            else
            {
                // Without inversion the mapping is direct: true is Checked, false is Unchecked,
                // and an unrecognised or null value is Indeterminate.
                if (v1)
                {
                    if (v)
                        return System.Windows.Forms.CheckState.Checked;
                    else
                        if (!v)
                            return System.Windows.Forms.CheckState.Unchecked;

                }
                else
                    return System.Windows.Forms.CheckState.Indeterminate;
            }

            return CheckState.Checked;

        }
        /// <summary>
        /// Checked stores true with the localized True word, Unchecked stores false with the
        /// localized False word, and anything else stores null with empty text.
        /// GetCheckState(false) then reads back the same state.
        /// </summary>
        public void SetCheckState(System.Windows.Forms.CheckState checkState)
        {
            if (checkState == System.Windows.Forms.CheckState.Checked)
            {
                this.m_Value = true;
                SetValue(m_Parent.Localization.FilterMenu.True);
            }
            else
                if (checkState == System.Windows.Forms.CheckState.Unchecked)
                {
                    this.m_Value = false;
                    SetValue(m_Parent.Localization.FilterMenu.False);
                }
                else
                {
                    this.m_Value = null;
                    SetValue("");
                }


        }
     }
}
