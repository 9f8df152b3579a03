/*
 * A grid cell editor that shows a boolean as a radio-style sign and flips it on each click.
 * InitializeControl stores the row, cell, column and grid, copies the cell's text and value, then
 * calls SetCheckState(GetCheckState(true)), so the editor opens with the inverse of the cell's
 * value: true becomes false, and false or an unreadable value becomes true. SetCheckState always
 * stores a bool in m_Value and sets Text from the grid's localized filter-menu strings, so the
 * grid must be known before it runs. Validate writes value and text back to the cell, or, when
 * there is no cell, the text to the column's FilteredValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;



namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// The attributes keep this control out of the toolbox and off the designer surface.
    /// </summary>
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal class LightGridEditControlRadioButton : System.Windows.Forms.Control, ILightGridEditControl
    {
        /// <summary>
        /// The edited value: taken from cell.Value in InitializeControl and then replaced by a bool
        /// in SetCheckState; GetCheckState reads it either as a bool or as the text "true"/"false"
        /// in any letter case.
        /// </summary>
        private object m_Value;


        private System.ComponentModel.Container components = null;

        public LightGridEditControlRadioButton()
        {
            // Double buffering smooths the repaint that OnClick requests after each toggle.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            SetStyle(ControlStyles.DoubleBuffer, true);

            BackColor = Color.White;

        }

        /// <summary>
        /// Sets only the shown text; m_Value is left alone, so callers such as SetCheckState assign
        /// it themselves first.
        /// </summary>
        public void SetValue(string text)
        {
            Text = text;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Private variables

        /// <summary>
        /// Contains the actual column the user is editing
        /// </summary>
        protected LightGridRow m_item;
        /// <summary>
        /// Contains the actual subitem the user is editing
        /// </summary>
        protected LightGridCell m_subItem;
        /// <summary>
        /// Contains the actual grid in which the user is editing controls
        /// </summary>
        protected LightGrid m_Parent;

        /// <summary>
        /// Read by GetCheckState for ThreeState and written by Validate when no cell is being
        /// edited, so it must be set whenever m_subItem is null.
        /// </summary>
        protected LightGridColumn m_Column;
        #endregion

        #region ILightGridEditControl Members
        /// <summary>
        /// Gets or sets the column the user is editing
        /// </summary>
        /// <value></value>
        public LightGridColumn Column
        {
            get
            {
                return m_Column;
            }
            set
            {
                m_Column = value;
            }
        }

        /// <summary>
        /// Gets or sets the row the user is editing
        /// </summary>
        public LightGridRow Row
        {
            get
            {
                return m_item;
            }
            set
            {
                m_item = value;
            }
        }
        /// <summary>
        /// Gets or sets the subitem the user is editing
        /// </summary>
        public LightGridCell Cell
        {
            get
            {
                return m_subItem;
            }
            set
            {
                m_subItem = value;
            }
        }
        /// <summary>
        /// Gets or sets the grid in which the user is editing
        /// </summary>
        public LightGrid LightGrid
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
        }

        /// <summary>
        /// Returns the shown text, which after SetCheckState is the localized True or False string,
        /// not the raw value.
        /// </summary>
        public string GetText()
        {
            return Text;
        }

        public object GetValue()
        {
            return m_Value;

        }

        /// <summary>
        /// Example: a cell whose Value is true gives GetCheckState(true) == Unchecked, so m_Value
        /// becomes false and Text the localized False string; a cell holding null becomes true.
        /// Always returns true.
        /// </summary>
        public bool InitializeControl(LightGridRow row, LightGridCell cell, LightGridColumn column, LightGrid grid)
        {
            m_item = row;
            m_subItem = cell;
            m_Parent = grid;
            m_Column = column;

            // With a null cell the previous Text and m_Value stay, and the check state is derived
            // from them.
            if (cell != null)
            {
                Text = cell.Text;
                this.m_Value = cell.Value;
            }
            SetCheckState(GetCheckState(true));

            return true;
        }

        /// <summary>
        /// Never rejects input: the message is empty and the result is always true.
        /// </summary>
        public bool Validate(out string errorValidationText)
        {
            errorValidationText = "";
             
            
            if (this.m_subItem != null)
            {
                // Value is written before Text, so the cell holds the bool and its matching
                // localized text.
                m_subItem.Value = m_Value;
                this.m_subItem.Text = this.Text;
            }
            else
            {
                // The no-cell path writes the localized text, not the bool, into the column's
                // filter value.
                m_Column.FilteredValue = GetText();
            }
           
                 

            

            return true;
        }


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // GetCheckState(false) only ever returns Checked or Unchecked, so each click simply
            // flips the stored bool and text.
            if (GetCheckState(false) == CheckState.Checked)
                SetCheckState(CheckState.Unchecked);
            else
                SetCheckState(CheckState.Checked);

            Invalidate();
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Width - 1 and Height - 1 keep the one-pixel border inside the client area.
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);


            // The sign box is 14 pixels high and centred around mid-height; for Height 20 its top
            // is at y = 4.
            Rectangle rect = new Rectangle(1, Height / 2 - 6 , Width - 1, 14);
            // Both branches read the grid's row fore color, so m_Parent must be set before the
            // first paint; they differ only in the state passed.
            if (GetCheckState(false) == CheckState.Checked)
                RadioPainter.DrawSign(e.Graphics, Color.RoyalBlue, m_Parent.Style.ListStyle.RowForeColor, m_Parent.Style.ListStyle.RowForeColor,  RadioButtonTheme.Glass, rect, CheckState.Checked);
            else
                RadioPainter.DrawSign(e.Graphics, Color.RoyalBlue, m_Parent.Style.ListStyle.RowForeColor, m_Parent.Style.ListStyle.RowForeColor, RadioButtonTheme.Glass, rect, CheckState.Unchecked);

        }

        /// <summary>
        /// Reads m_Value as a bool; with invertResult the readable result is flipped, and with no
        /// readable value the result is Checked when inverting and Unchecked otherwise.
        /// </summary>
        public CheckState GetCheckState(bool invertResult)
        {
            Boolean myState = false;
            Boolean valueSet = false;

            // assume bool value...
            if( m_Value is Boolean)
            {
                myState = (bool)m_Value;
                valueSet = true;
            }
         
            // assume text value..
            if( m_Value != null )
            {
              if( m_Value.ToString().ToLower() == Boolean.FalseString.ToLower() )
              {
                  myState = false;
                  valueSet = true;
              }
              else if( m_Value.ToString().ToLower() == Boolean.TrueString.ToLower() )
              {
                  myState = true;
                  valueSet = true;
              }
            }
                   
            if( invertResult )
            {
                if( valueSet )
                {
                    // With ThreeState or without, a stored false inverts to Checked; only a stored
                    // true gives Unchecked.
                    if( myState )
                        return CheckState.Unchecked;
                    else if(m_Column.ThreeState)
                        return CheckState.Checked;
                    else
                        return CheckState.Checked;           
                }
            }
            

            if (valueSet)
            {
                if( myState )
                    return CheckState.Checked; ;
                    
            
                if( !myState )
                    return CheckState.Unchecked;
            }


            // Reached only when m_Value is null or unreadable.
            if( invertResult )
              return CheckState.Checked;
             else
              return CheckState.Unchecked;
        }

        /// <summary>
        /// Indeterminate and every other non-Checked state store false, so m_Value is always a bool
        /// afterwards; m_Parent.Localization must be available.
        /// </summary>
        public void SetCheckState(CheckState checkState)
        {
            if (checkState == CheckState.Checked)
            {
                this.m_Value = true;
                this.SetValue(m_Parent.Localization.FilterMenu.True);
            }
            else if (checkState == CheckState.Indeterminate || checkState == CheckState.Unchecked)
            {
                this.m_Value = false;
                this.SetValue(m_Parent.Localization.FilterMenu.False);
      }
            else
            {
                this.m_Value = false;
                this.SetValue(m_Parent.Localization.FilterMenu.False);
            }
        }
#endregion
    }
}
