using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;

namespace ObriRex.EntrySet.Lists
{
	public partial class LightGrid : Control, ISupportInitialize
	{
		#region Functions

		/// <summary>
		/// Sets the position of the horizontal bar for paging.
		/// </summary>
		private void StepScroll()
		{
			try
			{
				int intRight = 0;
				// The bar position is rebuilt from zero on every call. If no column matches the
				// old index, the bar goes back to 0.
				m_ScrollBarHValue = 0;
				int intLeft = 0;
				int intTempLeft = 0;
				// With no scrollable columns the step below would divide by zero, so the bar is
				// left where it is.
				if (VisibleColumns - FixedColumns == 0)
				{
					return;
				}

				int intRealMaximum = 0;
				if (ThemeStyle.ScrollbarTheme == LightGridScrollBarTheme.Office)
				{
					intRealMaximum = ((OfficeHScrollBar)m_ScrollBarH).RealMaximum;
				}
				else
				{
					intRealMaximum = ((ObriRex.EntrySet.Controls.SystemHScrollBar)m_ScrollBarH).RealMaximum;
				}

				// Each non-fixed column is given an equal share of the scroll range. For example,
				// a RealMaximum of 600 with 5 visible and 1 fixed column gives a step of 150, so a
				// bar value of 320 maps to column index 320 / 150 + 1 = 3.
				int intStep = (intRealMaximum) / (VisibleColumns - FixedColumns);
				// intOldIndex is a 1-based position that counts the fixed columns, matching
				// intTempLeft in the loops below.
				int intOldIndex = m_ScrollBarH.Value / intStep + FixedColumns;
				if (AllowBanding)
				{
					// With banding the step counts bands instead of columns, so the band count
					// must exceed FixedColumns or this divides by zero.
					intStep = (intRealMaximum) / (Columns.BandNames.Count - FixedColumns);
					intOldIndex = m_ScrollBarH.Value / intStep + FixedColumns;
					for (int j = 0; j < Columns.BandNames.Count; j++)
					{
						intTempLeft = intTempLeft + 1;
						// The width of the last band is never added, so the bar can stop at the
						// left edge of the last band.
						if (intTempLeft < Columns.BandNames.Count)
						{
							intLeft = intLeft + this.Columns.GetBandWidth(Columns.BandNames[j].ToString());
						}

						// intRight collects the width of the fixed bands. It is subtracted below
						// so the scrolled offset starts after them.
						if (FixedColumns >= intTempLeft)
						{
							intRight = intRight + this.Columns.GetBandWidth(Columns.BandNames[j].ToString());
						}

						if (intOldIndex == intTempLeft)
						{
							// The row header width is only added when nothing is fixed, because it
							// lies left of the first scrollable band.
							if ((intTempLeft == 1 && FixedColumns == 0))
							{
								m_ScrollBarHValue = intLeft - intRight + RowHeaderWidth;
							}
							else if (FixedColumns != 0)
							{
								m_ScrollBarHValue = intLeft - intRight;
							}
							else
							{
								m_ScrollBarHValue = intLeft + RowHeaderWidth;
							}
						}
					}
				}
				else
				{
					foreach (LightGridColumn column in this.Columns)
					{
						intTempLeft = intTempLeft + 1;
						// Same walk as the banded branch but per column. The last visible column's
						// width is never added to intLeft.
						if (intTempLeft < VisibleColumns)
						{
							intLeft = intLeft + column.InternalWidth;
						}

						if (FixedColumns >= intTempLeft)
						{
							intRight = intRight + column.InternalWidth;
						}

						if (intOldIndex == intTempLeft)
						{
							if ((intTempLeft == 1 && FixedColumns == 0))
							{
								m_ScrollBarHValue = intLeft - intRight + RowHeaderWidth;
							}
							else if (FixedColumns != 0)
							{
								m_ScrollBarHValue = intLeft - intRight;
							}
							else
							{
								m_ScrollBarHValue = intLeft + RowHeaderWidth;
							}
						}
					}
				}

				// This is assigned even when no column matched, which snaps the bar to a column
				// boundary or to 0.
				m_ScrollBarH.Value = m_ScrollBarHValue;
			}
			catch (System.Exception e)
			{
				// Errors go to the grid's error handler and are never thrown to the caller.
				ErrorProcessing(e);
			}
		}

		/// <summary>
		/// Calculates the fx text for total row.
		/// </summary>
		private void TotalRowProcessing()
		{
			m_TotalRowValue = TotalRowProcessing(m_TotalRowColumn, m_TotalRowFunctionValue);
		}

		/// <summary>
		/// Returns the result of the fx function.
		/// </summary>
		/// <param name="column">
		/// The lightgrid column for which to calculate the total row text.
		/// </param>
		/// <param name="function">
		/// The type of function to be applied on the lightgrid column.
		/// </param>
		internal double TotalRowProcessing(LightGridColumn column, LightGridTotalRowFunction function)
		{
			if (column == null)
			{
				// Double.MinValue is the "no result" sentinel throughout this method. Callers must
				// treat it as an empty total, not as a number.
				return Double.MinValue;
			}

			if (function == LightGridTotalRowFunction.Custom)
			{
				FxRowCustomCalculationEventArgs e = new FxRowCustomCalculationEventArgs(column);
				// For Custom, the handler is expected to store its result in column.FxRowValue,
				// which is returned unchanged without rounding.
				OnFxRowCustomCalculation(this, e);
				if (column == null)
				{
					return Double.MinValue;
				}
				else
				{
					return column.FxRowValue;
				}
			}

			// Hidden columns and children of a collapsed parent total to 0 rather than to the
			// sentinel.
			if ((!(column.Visible)) || (column.ParentColumn != null && (!(column.IsParentExpanded()))))
			{
				return 0;
			}

			double doubResult = Double.MinValue;
			try
			{
				if (function == LightGridTotalRowFunction.None)
				{
					return doubResult;
				}

				if (function == LightGridTotalRowFunction.Count)
				{
					// Count never returns the sentinel. With no table it is 0, otherwise the
					// number of filtered rows, whether or not rows are selected.
					if (doubResult == Double.MinValue)
					{
						doubResult = 0;
					}

					if (m_FilterDataView.Table == null)
					{
						return doubResult;
					}

					doubResult = m_FilterDataView.Count;
					return doubResult;
				}

				if (column == null)
				{
					return doubResult;
				}

				if (column != null && column.Index < 0)
				{
					return doubResult;
				}

				int intValues = 0;
				double doubValuesSum = 0;
				// When more than one row is selected, the total covers only the selected rows.
				// Otherwise it covers every row in the filtered view.
				if (this.SelectedRowsList.Count > 1)
				{
					foreach (LightGridRow row in this.SelectedRowsList)
					{
						m_RecordSearchTextBox.Visible = false;
						// we facilitate user by giving the ability to calculate fx on selected records
						double value = 0;

						if (function != LightGridTotalRowFunction.None && function != LightGridTotalRowFunction.Count)
						{
							if (row.Cells[column.Index].Value == null || !Double.TryParse(row.Cells[column.Index].Value.ToString(), out value) || row.Cells[column.Index].Value.ToString() == string.Empty)
							{
								continue;
							}
						}

						switch (function)
						{
							case LightGridTotalRowFunction.Average:
								// A non-numeric column stops at the first parsed row and returns
								// the sentinel.
								if ((column.DataType != LightGridColumnDataType.Number))
								{
									{
										return doubResult;
									}
								}

								intValues = intValues + 1;
								doubValuesSum = doubValuesSum + value;
								break;
							case LightGridTotalRowFunction.Count:
								if (doubResult == Double.MinValue)
								{
									doubResult = 0;
								}

								doubResult = doubResult + 1;
								break;
							case LightGridTotalRowFunction.Max:
								if ((column.DataType != LightGridColumnDataType.Number))
								{
									{
										return doubResult;
									}
								}

								// The sentinel check lets the first parsed value seed Max. The Min
								// case below works the same way.
								if (doubResult == Double.MinValue || doubResult < value)
								{
									doubResult = value;
								}

								break;
							case LightGridTotalRowFunction.Min:
								if ((column.DataType != LightGridColumnDataType.Number))
								{
									{
										return doubResult;
									}
								}

								if (doubResult == Double.MinValue || doubResult > value)
								{
									doubResult = value;
								}

								break;
							case LightGridTotalRowFunction.None:
								return doubResult;
							case LightGridTotalRowFunction.Sum:
								if ((column.DataType != LightGridColumnDataType.Number))
								{
									{
										return doubResult;
									}
								}

								// Sum starts from 0 only once a value is found. If no selected row
								// parses, the sentinel is returned.
								if (doubResult == Double.MinValue)
								{
									doubResult = 0;
								}

								doubResult = doubResult + value;
								break;
						}
					}

					// The average divides only by the rows that parsed. For example, values 4 and
					// 6 with one blank row give 10 / 2 = 5.
					if ((intValues > 0 && function == LightGridTotalRowFunction.Average))
					{
						doubResult = doubValuesSum / intValues;
						// used for average calculation
					}
				}
				else
				{
					if (m_FilterDataView.Table == null)
					{
						return doubResult;
					}

					DataTable recs = null;
					object objectValues = null;
					double doubValues = 0;
					switch (function)
					{
						case LightGridTotalRowFunction.Average:
							if ((column.DataType != LightGridColumnDataType.Number))
							{
								break;
							}

							// ToTable copies only the filtered rows, so Compute sees exactly what
							// the view shows.
							recs = m_FilterDataView.ToTable();

							// Columns are named by their GUID text inside brackets. An all-null
							// column yields DBNull, whose text fails TryParse and leaves the
							// sentinel.
							objectValues = recs.Compute("AVG([" + Columns[column.Index].GUIDToString + "])", string.Empty);
							if (!(Double.TryParse(objectValues.ToString(), out doubValues)))
							{
								break;
							}

							doubResult = doubValues;
							break;
						case LightGridTotalRowFunction.Count:
							if (doubResult == Double.MinValue)
							{
								doubResult = 0;
							}

							doubResult = m_FilterDataView.Count;
							break;
						case LightGridTotalRowFunction.Max:
							if ((column.DataType != LightGridColumnDataType.Number))
							{
								break;
							}

							recs = m_FilterDataView.ToTable();

							objectValues = recs.Compute("MAX([" + Columns[column.Index].GUIDToString + "])", string.Empty);
							if (!(Double.TryParse(objectValues.ToString(), out doubValues)))
							{
								break;
							}

							doubResult = doubValues;
							break;
						case LightGridTotalRowFunction.Min:
							if ((column.DataType != LightGridColumnDataType.Number))
							{
								break;
							}

							recs = m_FilterDataView.ToTable();

							objectValues = recs.Compute("MIN([" + Columns[column.Index].GUIDToString + "])", string.Empty);
							if (!(Double.TryParse(objectValues.ToString(), out doubValues)))
							{
								break;
							}

							doubResult = doubValues;
							break;
						case LightGridTotalRowFunction.None:
							return doubResult;
						case LightGridTotalRowFunction.Sum:
							if ((column.DataType == LightGridColumnDataType.Number))
							{
								recs = m_FilterDataView.ToTable();

								objectValues = recs.Compute("SUM([" + Columns[column.Index].GUIDToString + "])", string.Empty);

								if (Double.TryParse(objectValues.ToString(), out doubValues))
								{
									doubResult = doubValues;
								}
							}

							break;
					}
				}

				// Rounding applies to every non-Custom path, including the sentinel, which stays
				// at its own value when rounded.
				doubResult = System.Math.Round(doubResult, 2);
				return doubResult;
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}

			return doubResult;
		}

		/// <summary>
		/// Determines if a checkbox is checked, unchecked or indeterminate.
		/// </summary>
		/// <param name="checkValue">
		/// The value of the checkbox.
		/// </param>
		internal CheckState GetCheckState(object checkValue)
		{
			try
			{
				// A real Boolean is read directly. Other values are compared as text with the
				// localized True and False words, ignoring case.
				if (checkValue is Boolean)
				{
					if ((bool)checkValue)
					{
						return CheckState.Checked;
					}
					else
					{
						return CheckState.Unchecked;
					}
				}

				string strCheckValue = string.Empty;

				// A null value becomes empty text, which matches neither word unless a localized
				// word is empty, and so falls to Indeterminate.
				if (checkValue != null)
				{
					strCheckValue = checkValue.ToString();
				}

				if (strCheckValue.ToLower() == Localization.FilterMenu.True.ToLower())
				{
					return CheckState.Checked;
				}

				if (strCheckValue.ToLower() == Localization.FilterMenu.False.ToLower())
				{
					return CheckState.Unchecked;
				}

				return CheckState.Indeterminate;
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}

			return CheckState.Indeterminate;
		}

		/// <summary>
		/// Launches the RowSelected event.
		/// </summary>
		/// <param name="row">
		/// The row that is selected.
		/// </param>
		/// <param name="cell">
		/// The cell that is selected.
		/// </param>
		private void RowSelectedEvent(LightGridRow row, LightGridCell cell)
		{
			if (this.SelectionMode == LightGridSelectionMode.None)
			{
				return;
			}

			// we increase the speed by not returning it if  the row is the same
			if (((IList)this.m_LastSelectedRows).Contains(row))
			{
				return;
			}

			try
			{
				RowSelectedEventArgs e = new RowSelectedEventArgs(row, cell);
				RowSelectingEventArgs e1 = new RowSelectingEventArgs(row, cell);
				// Rows that disallow selection skip the Selecting event but still reach the cancel
				// branch below.
				if (row.AllowSelect)
				{
					OnRowSelecting(this, e1);
				}

				// A cancelled or disallowed selection also drops any pending in-cell editor, so
				// the editor is not opened on a row that was refused.
				if (m_CancelSelect == true || row.AllowSelect == false)
				{
					row.Selected = false;
					if (cell != null)
					{
						cell.Selected = false;
					}

					m_ActivateEmbeddedControl = false;
					m_ActivateEmbeddedControlColumnIndex = -1;
					m_ActivateEmbeddedControlCell = null;
					m_ActivateEmbeddedControlRow = null;
					return;
				}
				else
				{
					OnRowSelected(this, e);
				}
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// Launches the CellSelected event.
		/// </summary>
		/// <param name="cell">
		/// The cell that is selected.
		/// </param>
		private void CellSelectedEvent(LightGridCell cell)
		{
			if (this.SelectionMode == LightGridSelectionMode.None)
			{
				return;
			}

			// we increase the speed by not returning it if  the cell is the same
			if (m_LastSelectedCell == cell)
			{
				return;
			}

			try
			{
				CellSelectedEventArgs e = new CellSelectedEventArgs(cell);
				CellSelectingEventArgs e1 = new CellSelectingEventArgs(cell);
				if (cell.Row.AllowSelect)
				{
					OnCellSelecting(this, e1);
				}

				if (cell.Row.AllowSelect)
				{
					m_LastSelectedCell = cell;
					cell.Selected = true;
					OnCellSelected(this, e);
				}
				else
				{
					cell.Selected = false;
					m_ActivateEmbeddedControl = false;
					m_ActivateEmbeddedControlColumnIndex = -1;
					m_ActivateEmbeddedControlCell = null;
					m_ActivateEmbeddedControlRow = null;
				}

				// The cell is recorded as last selected even when its row disallows selection, so
				// a repeated click on it is ignored.
				m_LastSelectedCell = cell;
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// Launches the RowChecking event.
		/// </summary>
		/// <param name="control">
		/// The control associated with the cell that is checked.
		/// </param>
		private void RowCheckingEvent(ILightGridEditControl control)
		{
			try
			{
				RowCheckingEventArgs e = new RowCheckingEventArgs(control);
				OnRowChecking(this, e);
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// Launches the RowChecked event.
		/// </summary>
		/// <param name="control">
		/// The control associated with the cell that is checked.
		/// </param>
		private void RowCheckedEvent(ILightGridEditControl control)
		{
			try
			{
				RowCheckedEventArgs e = new RowCheckedEventArgs(control);
				OnRowChecked(this, e);

				if (e.Cell.Column.EditControlType == LightGridEditControlType.RadioButton)
				{
					// Checking a radio cell unchecks the same column in every other row, keeping
					// at most one True per column.
					if (e.Control.GetText() == "True")
					{
						DataView dv = new DataView(m_FilterDataTable);
						// The view sees only rows whose cell is 'True'. Setting one to "False"
						// drops it from the view, so the next row moves into the same index.
						dv.RowFilter = "[" + e.Cell.Column.GUIDToString + "] = 'True'";

						int intIndex = 0;
						while (dv.Count > intIndex)
						{
							LightGridRow row = this.Rows[((DataRowEx)dv[intIndex].Row).LightGridRow.Index];
							bool boolChanged = false;
							if (row.GUID != e.Cell.Row.GUID)
							{
								foreach (LightGridCell cell in row.Cells)
								{
									if (cell.Column.GUIDToString == e.Cell.Column.GUIDToString)
									{
										dv[intIndex][e.Cell.Column.GUIDToString] = "False";

										cell.Text = "False";
										cell.Value = "False";
										this.IsFilterChanged = true;
										boolChanged = true;
										break;
									}
								}
							}

							// The index only advances past rows left unchanged, such as the row
							// just checked. Otherwise the loop would skip the row that moved up.
							if (!boolChanged)
							{
								intIndex = intIndex + 1;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// Marks a row as selected.
		/// </summary>
		/// <param name="row">
		/// The row is being marked as selected.
		/// </param>
		internal void SelectProcessing(LightGridRow row)
		{
			if (row.Cells.Count == 0)
			{
				return;
			}

			// if no cell is selected then select the first cell
			if (this.FocusedCell == null)
			{
				// A focused cell is set first so the cell index used by the two-argument overload
				// points at a real column.
				SetFirstCell();
			}

			SelectProcessing(row, (LightGridCell)null);
		}

		/// <summary>
		/// Marks a row, cell as selected in the SelectionMode of the grid.
		/// </summary>
		/// <param name="row">
		/// The row being marked as selected.
		/// </param>
		/// <param name="cell">
		/// The cell being marked as selected.
		/// </param>
		internal void SelectProcessing(LightGridRow row, LightGridCell cell)
		{
			if (cell == null)
			{
				// Without a cell, nCellX is -1, so the stored selected cell index is reused and no
				// editor is opened.
				SelectProcessing(row, m_SelectedCellIndex, LightGridRegion.Client, row.Index, -1, RowHeaderWidth, LightGridState.Selecting);
				return;
			}

			// The x coordinate is one past the row header so the click counts as inside a cell,
			// not on the header.
			SelectProcessing(row, cell.Index, LightGridRegion.Client, row.Index, cell.Index, RowHeaderWidth + 1, LightGridState.Selecting);
		}

		/// <remarks>
		/// A function used to select a row and /or cell when a user clicks on a cell/row.
		/// </remarks>
		/// <param name="gridRow">
		/// The row that will be selected.
		/// </param>
		/// <param name="nColumn">
		/// The column of the row that will be selected.
		/// </param>
		/// <param name="listRegion">
		/// It is the LightGridRegion area of the grid.
		/// </param>
		/// <param name="row">
		/// The row index of the selected row.
		/// </param>
		/// <param name="nCellX">
		/// Left coordinate of the cell in the grid, it is -1 if there's no cell selected in the grid.
		/// </param>
		/// <param name="eX">
		/// The left coordinate of the mouse.
		/// </param>
		/// <param name="eState">
		/// The state in which the grid is into.
		/// </param>
		internal void SelectProcessing(LightGridRow gridRow, int nColumn, LightGridRegion listRegion, int row, int nCellX, int eX, LightGridState eState)
		{
			try
			{
				// The previous selection is captured before any early return, so RowSelectedEvent
				// can tell rows that were already selected.
				m_LastSelectedRows = this.m_SelectedRows.ToArray();
				if (!(eState == LightGridState.Selecting))
				{
					return;
				}

				if (gridRow == null)
				{
					return;
				}

				// In AfterFocus mode, a second click on the focused row (or the insert row) in the
				// same cell opens the editor instead of changing the selection.
				if (EditMode == LightGridEditMode.AfterFocus)
				{
					if (FocusedRow == gridRow || gridRow.IsInsertRow)
					{
						if (nColumn < Columns.Count && nColumn != -1 && nCellX >= 0)
						{
							if (m_LastSelectedCell == null || gridRow.IsInsertRow || (m_LastSelectedCell != null && nColumn == m_LastSelectedCell.Index))
							{
								if (listRegion == LightGridRegion.Client && nColumn < Columns.Count)
								{
									// Clicks on the row header never start editing.
									if (eX <= RowHeaderWidth)
									{
										return;
									}

									// keep track of the selected cells
									RowSelectedEvent(gridRow, gridRow.Cells[nColumn]);
									if (gridRow != null && nColumn > -1 && nColumn < gridRow.Cells.Count && m_SelectedRowIndex < Rows.Count && nCellX > 0)
									{
										ActivateEmbeddedControl(gridRow, nColumn);
									}
									return;
								}
							}
						}
					}
				}

				m_State = LightGridState.Selecting;
				this.FocusedRow = gridRow;

				// no control - multiselect
				if (((Keys.Control & Control.ModifierKeys) != Keys.Control && (Keys.Shift & Control.ModifierKeys) != Keys.Shift) || (((Keys.Control & Control.ModifierKeys) == Keys.Control && (Keys.Shift & Control.ModifierKeys) != Keys.Shift)))
				{
					if (gridRow.Selected == false)
					{
						if (AllowMultiselect == true && SelectionMode == LightGridSelectionMode.MultiExtended)
						{
							m_UnselectedRowMode = false; // used to inverse the operation
						}
					}
				}

				// control - multiselect last selected row is selected, select is only
				// on current row
				if ((Keys.Control & Control.ModifierKeys) == Keys.Control && (Keys.Shift & Control.ModifierKeys) != Keys.Shift)
				{
					if (gridRow.Selected == true)
					{
						if (AllowMultiselect == true && SelectionMode == LightGridSelectionMode.MultiExtended)
						{
							m_UnselectedRowMode = true; // used to inverse the operation 
						}
					}
				}

				// stop considering the last selected row and dont restore it as selected on new click
				if (((Keys.Control & Control.ModifierKeys) == Keys.Control && (Keys.Shift & Control.ModifierKeys) != Keys.Shift) || ((Keys.Control & Control.ModifierKeys) != Keys.Control && (Keys.Shift & Control.ModifierKeys) != Keys.Shift))
				{
					m_LastSelectedRowWithShiftAndControlKey = -1;
				}

				// find the index of the row in the current view as not to disturb the scrollbar values.
				if (Rows.Count > row)
				{
					int intHeight = m_Style.ListStyle.RowHeight;
					if (this.AllowBanding)
					{
						// A banded record spans one row height for each band row, so the height is
						// multiplied.
						intHeight = m_Style.ListStyle.RowHeight * Columns.BandRowsIndex.Count;
					}

					// The view index is the row's centre divided by row height, plus the scroll
					// offset. For example, with height 20, Y 105, client top 25 and scroll 10:
					// (105 + 10 - 25) / 20 + 10 = 14.
					m_SelectedRowViewIndex = ((Rows[row].RectRow.Y + intHeight / 2 - RowsInnerClientRect.Y) / intHeight) + m_ScrollBarV.Value;
				}

				if (Rows.Count > m_SelectedRowIndex)
				{
					int intHeight = m_Style.ListStyle.RowHeight;
					if (this.AllowBanding)
					{
						intHeight = m_Style.ListStyle.RowHeight * Columns.BandRowsIndex.Count;
					}

					// The same view index is taken for the previous selected row, which is the
					// other end of a Shift range.
					m_LastSelectedRowViewIndex = ((Rows[m_SelectedRowIndex].RectRow.Y + intHeight / 2 - RowsInnerClientRect.Y) / intHeight) + m_ScrollBarV.Value;
				}

				// control - multiselect with shift
				if ((Keys.Shift & Control.ModifierKeys) == Keys.Shift && AllowMultiselect == true && SelectionMode == LightGridSelectionMode.MultiExtended)
				{
					// by default all rows are unselected if there's no control key
					if (((Keys.Control & Control.ModifierKeys) != Keys.Control))
					{
						// Shift alone replaces the selection. Shift with Ctrl adds to it.
						Rows.ClearSelection();
					}

					// in case the user clicks somewhere else
					if (m_SelectedRowIndex >= 0)
					{
						// select the rows continuously starting from the last row selected to the current row
						// pass on the selection on the basis of the view index
						string strTempSortExpression = m_FilterDataView.Sort;
						// The view is sorted by glGUID only so Find can locate the anchor row. The
						// caller's sort is restored before walking the rows in display order.
						m_FilterDataView.Sort = "glGUID";
						int intFirstRowSelect = m_FilterDataView.Find(Rows[m_SelectedRowIndex].GUIDToString);

						if (intFirstRowSelect != -1)
						{
							m_FilterDataView.Sort = strTempSortExpression;

							// in case multiSelect is enabled than we select the rows for the left right counting
							bool boolSelect = false;
							bool boolCurrentRow = false;
							for (int i = 0; i <= m_FilterDataView.Count - 1; i++)
							{
								// this is specific to the scrolling of the grid case without multiselect
								if ((((m_SelectedRowViewIndex <= m_LastSelectedRowViewIndex && m_SelectedRowViewIndex == i))) || (((m_SelectedRowViewIndex > m_LastSelectedRowViewIndex && m_LastSelectedRowViewIndex == i))))
								{
									boolSelect = true;
								}

								// this is specific to ctrl+shift
								if (m_FilterDataView[i]["glGUID"].ToString() == Rows[m_SelectedRowIndex].GUIDToString)
								{
									boolCurrentRow = true;
									boolSelect = true;
								}

								// only unselect the rows in between the rows that were selected using only the control key
								// and not those selected by only the shift key
								if ((Keys.Control & Control.ModifierKeys) == Keys.Control)
								{
									// the first if is true for normal selection of rows in the direction top
									// to bottom.
									// the second if is true for normal selection of rows in the direction 
									// bottom to top.
									// the third if is true for selecting the rows between the selected rows.
									if (((m_LastSelectedRowViewIndex <= m_SelectedRowViewIndex && ((boolCurrentRow == true && m_LastSelectedRowViewIndex < m_LastSelectedRowWithShiftAndControlKey) || (boolCurrentRow == false))) || m_LastSelectedRowViewIndex >= m_SelectedRowViewIndex) || (boolSelect == false && m_LastSelectedRowWithShiftAndControlKey != -1))
									{
										if (boolSelect == false && m_LastSelectedRowWithShiftAndControlKey != -1)
										{
											// normal way of direction selection
											if ((((m_LastSelectedRowViewIndex <= m_SelectedRowViewIndex && ((boolCurrentRow == true && m_LastSelectedRowViewIndex < m_LastSelectedRowWithShiftAndControlKey) || (boolCurrentRow == false)) && ((((m_SelectedRowViewIndex < m_LastSelectedRowWithShiftAndControlKey) && i <= m_LastSelectedRowWithShiftAndControlKey && i >= m_LastSelectedRowViewIndex)) || ((m_LastSelectedRowWithShiftAndControlKey < m_LastSelectedRowViewIndex) && i >= m_LastSelectedRowWithShiftAndControlKey && i < m_LastSelectedRowViewIndex))) || (m_LastSelectedRowViewIndex >= m_SelectedRowViewIndex && ((((m_SelectedRowViewIndex > m_LastSelectedRowWithShiftAndControlKey) && i >= m_LastSelectedRowWithShiftAndControlKey && i <= m_LastSelectedRowViewIndex)) || ((m_LastSelectedRowWithShiftAndControlKey > m_LastSelectedRowViewIndex) && i <= m_LastSelectedRowWithShiftAndControlKey && i > m_LastSelectedRowViewIndex))))))
											{
												LightGridRow row1 = ((DataRowEx)m_FilterDataView[i].Row).LightGridRow;
												UnselectRow(row1);
											}
										}
									}
								}

								if (boolSelect == true)
								{
									LightGridRow row2 = ((DataRowEx)m_FilterDataView[i].Row).LightGridRow;

									// specific for CTRL key
									if (m_UnselectedRowMode == true && ((Keys.Control & Control.ModifierKeys) == Keys.Control))
									{
										UnselectRow(row2);
									}
									else
									{
										row2.Selected = true;
										if (!m_SelectedRows.Contains(row2))
										{
											m_SelectedRows.Add(row2);
										}

										m_Selected = row2;
										RowSelectedEvent(row2, null);
									}

									// The walk stops at the clicked row. With Ctrl held it keeps
									// going so the unselect pass can reach rows further down.
									if (boolCurrentRow == true && m_SelectedRowViewIndex == i)
									{
										boolSelect = false;
										if ((Keys.Control & Control.ModifierKeys) == Keys.Control)
										{
											continue;
										}
										else
										{
											break;
										}
									}
									else if (boolCurrentRow == true && m_SelectedRowViewIndex <= i)
									{
										boolSelect = false;
										if ((Keys.Control & Control.ModifierKeys) != Keys.Control)
										{
											break;
										}
									}
								}
							}
						}

						m_FilterDataView.Sort = strTempSortExpression;

						// specific to ctrl
						if ((m_UnselectedRowMode == false || ((Keys.Control & Control.ModifierKeys) != Keys.Control)))
						{
							Rows[m_SelectedRowIndex].Selected = true;
							m_Selected = Rows[m_SelectedRowIndex];
							if (m_SelectedRows.Contains(Rows[m_SelectedRowIndex]))
							{
								m_SelectedRows.Remove(Rows[m_SelectedRowIndex]);
							}

							m_SelectedRows.Add(Rows[m_SelectedRowIndex]);
							if (nCellX <= 0 && m_SelectedCellIndex != -1)
							{
								this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[m_SelectedCellIndex]);
							}
							else
							{
								this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[nColumn]);
							}

							LightGridCell cell = null;
							if (nCellX > 0 && EditMode == LightGridEditMode.FirstClick)
							{
								ActivateEmbeddedControl(gridRow, nColumn);
							}

							RowSelectedEvent(Rows[m_SelectedRowIndex], cell);
						}
					}

					TotalRowProcessing();
					if (((Keys.Control & Control.ModifierKeys) == Keys.Control))
					{
						// Remembering the view index here lets the next Ctrl+Shift click shrink or
						// move the previous range.
						m_LastSelectedRowWithShiftAndControlKey = m_SelectedRowViewIndex;
					}
					else
					{
						m_LastSelectedRowWithShiftAndControlKey = -1;
					}

					return;
				}

				// control - multiselect
				if ((Keys.Control & Control.ModifierKeys) == Keys.Control && SelectionMode == LightGridSelectionMode.MultiExtended)
				{
					// Ctrl-click toggles a single row and makes it the new anchor for a later
					// Shift range.
					m_SelectedRowIndex = row;
					if (gridRow.Selected == true)
					{
						UnselectRow(gridRow);
					}
					else
					{
						gridRow.Selected = true;
						if (m_SelectedRows.Contains(gridRow))
						{
							m_SelectedRows.Remove(gridRow);
						}

						m_SelectedRows.Add(gridRow);
						m_Selected = gridRow;
						if (nCellX <= 0 && m_SelectedCellIndex != -1)
						{
							this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[m_SelectedCellIndex]);
						}
						else
						{
							this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[nColumn]);
						}

						RowSelectedEvent(gridRow, Rows[m_SelectedRowIndex].Cells[nColumn]);
					}
					// specific to litegrid controls
					if (gridRow != null && nColumn > -1 && nColumn < gridRow.Cells.Count && m_SelectedRowIndex < Rows.Count && nCellX > 0 && EditMode == LightGridEditMode.FirstClick)
					{
						ActivateEmbeddedControl(gridRow, nColumn);
					}

					TotalRowProcessing();
				}
				else if (this.SelectionMode == LightGridSelectionMode.MultiSimple)
				{
					// multiselect without ctrl and shift keys
					if (gridRow.Selected == true)
					{
						UnselectRow(gridRow);
					}
					else
					{
						m_SelectedRowIndex = row;
						gridRow.Selected = true;
						if (m_SelectedRows.Contains(gridRow))
						{
							m_SelectedRows.Remove(gridRow);
						}

						m_SelectedRows.Add(gridRow);
						m_Selected = gridRow;
						if (Rows.Count > m_SelectedRowIndex)
						{
							if (nCellX <= 0 && m_SelectedCellIndex != -1)
							{
								this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[m_SelectedCellIndex]);
							}
							else
							{
								this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[nColumn]);
							}

							RowSelectedEvent(gridRow, Rows[m_SelectedRowIndex].Cells[nColumn]);
						}
					}

					// specific to litegrid controls
					if (gridRow != null && nColumn > -1 && nColumn < gridRow.Cells.Count && nCellX > 0 && EditMode == LightGridEditMode.FirstClick)
					{
						ActivateEmbeddedControl(gridRow, nColumn);
					}

					TotalRowProcessing();
				}
				else
				{
					// clear selection expect the current row
					Rows.ClearSelection(gridRow);

					if (m_SelectedRowIndex < Rows.Count && m_SelectedCellIndex < Columns.Count)
					{
						if (m_SelectedCellIndex != -1)
						{
							Rows[m_SelectedRowIndex].Cells[m_SelectedCellIndex].Selected = false;
						}
					}

					m_SelectedRowIndex = row;
					// specific to focuscell, selectedcell
					if (Rows.Count > m_SelectedRowIndex)
					{
						if (nCellX <= 0 && m_SelectedCellIndex != -1)
						{
							this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[m_SelectedCellIndex]);
						}
						else
						{
							this.SetSelectedCell(Rows[m_SelectedRowIndex].Cells[nColumn]);
						}
					}

					if (this.EditMode == LightGridEditMode.FirstClick && nColumn >= 0 && nColumn < Columns.Count)
					{
						if (listRegion == LightGridRegion.Client && nColumn < Columns.Count)
						{
							// added the current click cell
							if (eX <= RowHeaderWidth)
							{
								gridRow.Selected = true;
								if (m_SelectedRows.Contains(gridRow))
								{
									m_SelectedRows.Remove(gridRow);
								}

								m_SelectedRows.Add(gridRow);

								this.FocusedRow = gridRow;
								TotalRowProcessing();
								m_Selected = gridRow;
								RowSelectedEvent(gridRow, gridRow.Cells[nColumn]);
								return;
							}
							else
							{
								this.FocusedRow = gridRow;
								gridRow.Selected = true;
								if (m_SelectedRows.Contains(gridRow))
								{
									m_SelectedRows.Remove(gridRow);
								}

								m_SelectedRows.Add(gridRow);
								m_Selected = gridRow;
								TotalRowProcessing();

								// specific to litegrid controls
								if ((m_SelectedRowIndex < Rows.Count || gridRow.IsInsertRow))
								{
									if (nCellX > 0)
									{
										ActivateEmbeddedControl(gridRow, nColumn);
									}
								}

								RowSelectedEvent(gridRow, gridRow.Cells[nColumn]);
							}
						}
					}
					else
					{
						this.FocusedRow = gridRow;
						gridRow.Selected = true;
						if (!m_SelectedRows.Contains(gridRow))
						{
							m_SelectedRows.Add(gridRow);
						}

						TotalRowProcessing();
						m_Selected = gridRow;
						if (this.SelectionMode != LightGridSelectionMode.None)
						{
							this.RowSelectedEvent(gridRow, null);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorProcessing(ex);
			}
		}

		/// <summary>
		/// Unselect a selected row and its cells.
		/// </summary>
		/// <param name="gridRow">
		/// The LightGridRow that will be unselected.
		/// </param>
		private void UnselectRow(LightGridRow gridRow)
		{
			// Unselecting cells must not change which cell index is remembered, so the index is
			// saved here and put back at the end.
			int selectedCellIndex = this.m_SelectedCellIndex;
			gridRow.Selected = false;
			if (this.m_SelectedRows.Contains(gridRow))
			{
				this.m_SelectedRows.Remove(gridRow);
			}

			this.m_Selected = null;
			foreach (LightGridCell cell in gridRow.Cells)
			{
				if (cell.Selected)
				{
					cell.Selected = false;
				}
			}

			this.m_SelectedCellIndex = selectedCellIndex;
		}

		/// <summary>
		/// It is used to mark a cell as activated, so it send the cell editor on top of the lightgrid cell.
		/// </summary>
		/// <param name="gridRow">
		/// The grid row of the cell.
		/// </param>
		/// <param name="nColumn">
		/// The column index of the cell.
		/// </param>
		internal void ActivateEmbeddedControl(LightGridRow gridRow, int nColumn)
		{
			// The column is scrolled into view and the rectangles rebuilt before the editor is
			// marked, so the editor is placed over the cell where it now sits.
			this.ViewScrolledColumn(Columns[nColumn]);
			UpdateColumnsRectangle();
			// The insert row can always be edited, even when AllowEditing is off.
			if (AllowEditing || gridRow == m_InsertRow)
			{
				m_ActivateEmbeddedControl = true;
				m_ActivateEmbeddedControlColumnIndex = nColumn;
				m_ActivateEmbeddedControlCell = gridRow.Cells[nColumn];
				m_ActivateEmbeddedControlRow = gridRow;
			}
		}

		/// <summary>
		/// To process the error in the grid.
		/// </summary>
		/// <param name="ex">
		/// The error that occurs in the grid.
		/// </param>
		internal void ErrorProcessing(System.Exception ex)
		{
			// At design time the error is shown in a message box instead of raising the grid's
			// Error event.
			if (this.IsDesignMode)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
				return;
			}

			LightGridErrorEventArgs e = new LightGridErrorEventArgs(ex);
			this.OnError(this, e);
		}
		#endregion
	}
}
