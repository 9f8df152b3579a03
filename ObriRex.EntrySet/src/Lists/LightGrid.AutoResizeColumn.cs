/*
 * Spreads a change in the grid's width evenly over the columns that allow automatic resizing. It
 * compares the width recorded in m_LastWidth with the current Width, adds the same share to each
 * eligible column, advances m_LastWidth and refreshes the scrollbars, and passes any exception to
 * ErrorProcessing.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;

using ObriRex.EntrySet.Lists.Design;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Lists
{  
  public partial class LightGrid : Control, ISupportInitialize
  {
    #region public members
    internal void AutoResizeColumn()
    {
      try
      {
        if (!this.AllowAutomaticColumnResizing)
          return;

        List<LightGridColumn> lstColumns = new List<LightGridColumn>(); 
        if (this.AllowAutomaticColumnResizing)
        {
          foreach (LightGridColumn c in this.Columns)
          {
            if (c.AllowAutomaticColumnResizing)
              lstColumns.Add(c);
          }
        }

        if (lstColumns.Count > 0)
        {
          // Positive when the grid shrank, negative when it grew.
          int widthDifference = this.m_LastWidth - this.Width;
          // Changes no larger than the column count are held back until they build up, so each
          // column moves at least one pixel.
          if (Math.Abs(widthDifference) > lstColumns.Count)
          {
            // Example: last width 500, current 531, three columns: -31 / 3 truncates to -10,
            // giving 30, and the odd pixel is left for a later call.
            int roundedWidthDifference = widthDifference / lstColumns.Count;

            roundedWidthDifference = Math.Abs(roundedWidthDifference * lstColumns.Count);
            if (roundedWidthDifference > Math.Abs(widthDifference))
              return;

            widthDifference = roundedWidthDifference;

            if (Math.Abs(widthDifference) % lstColumns.Count == 0)
            {
              int onePartWidth = Math.Abs(widthDifference) / lstColumns.Count;
              if (this.m_LastWidth > this.Width)
                onePartWidth *= -1;

              bool bChange = false;
              foreach (LightGridColumn c in lstColumns)
              {
                int minWidth = c.MinWidth;
                if (minWidth < 0) minWidth = 0;
                // A column moves only if it stays above its minimum (a negative minimum counts as
                // zero) and the grid is wider than where it last stopped.
                if ((c.InternalWidth + onePartWidth) > minWidth && c.MinWidth_LastGridWidth < this.Width)
                {
                  c.InternalWidth += onePartWidth;
                  c.MinWidth_LastGridWidth = int.MinValue;
                  bChange = true;
                }
                else if (c.MinWidth_LastGridWidth == int.MinValue)
                {
                  // Records the grid width at which the column reached its minimum, freezing it
                  // until the grid grows past that width.
                  c.MinWidth_LastGridWidth = this.Width;
                }
              }
              if (bChange)
              {
                // Advances by the share for every eligible column, including skipped ones.
                this.m_LastWidth += (onePartWidth * lstColumns.Count);
                UpdateScrollbars();
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        ErrorProcessing(ex);
      }
    }
    #endregion
  }
}
