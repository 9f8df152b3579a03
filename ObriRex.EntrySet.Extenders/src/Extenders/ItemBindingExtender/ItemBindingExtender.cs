/*
 * Fills Windows Forms controls from a data source and reads them back, matching each control's Id
 * extender property to a column, property or key name. The designer properties Id, Format,
 * DefaultValue, UseDefaultValue and NullText are kept per control in m_MapControl2Info, which
 * GetInfo fills on demand and GetControl scans to resolve names. Each SetItemValues overload
 * clears m_Nulls and passes every matched value to BindControl, which raises ItemChanging and
 * ItemChanged and records database nulls. Each GetItemValues overload converts the controls'
 * current state back to the target type and skips controls that m_Nulls still marks as null, so it
 * relies on the most recent fill. Most public members return at once when the licence state shared
 * through static fields of VisualExtender shows no licence and an ended evaluation.
 */
using ObriRex.EntrySet.Common;
namespace ObriRex.EntrySet.Extenders.ItemBindingExtender
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Collections;
	using System.Threading;
	using System.Data;
	using ObriRex.EntrySet.Extenders.Design;
	using System.Collections.Specialized;
	using System.Reflection;
using LicenseKit;

	/// <summary>
	/// Each ProvideProperty entry makes the designer show one property on every object for which
	/// CanExtend returns true, backed by the GetX and SetX pair of the same name further down, so a
	/// renamed method must be renamed here as well.
	/// </summary>
	[
	Serializable(),
	Designer(typeof(ItemBindingExtenderDesigner)),
	ProvideProperty("Id", typeof(Control)),
	ProvideProperty("Format", typeof(Control)),
	ProvideProperty("DefaultValue", typeof(Control)),
	ProvideProperty("UseDefaultValue", typeof(Control)),
	ProvideProperty("NullText", typeof(Control)),
	LicenseProviderAttribute(typeof(EncryptedLicenseProvider)),
	DefaultEvent(""),
	DefaultProperty("")
	]
	public class ItemBindingExtender : System.ComponentModel.Component,System.ComponentModel.IExtenderProvider, ISupportInitialize
	{
		/// <summary>
		/// Backing field for HostingForm; at design time the getter can fill it from the designer
		/// host as a side effect of being read.
		/// </summary>
		private Control m_DesignHostingForm;

		/// <summary>
		/// Maps each Control instance to its ItemBindingExtenderInfo. In this class entries are
		/// only added, by GetInfo, and never removed, so a control stays here, and keeps being
		/// cleared and matched, after it leaves the form.
		/// </summary>
		Hashtable m_MapControl2Info = new Hashtable();
		
		/// <summary>
		/// Holds the controls whose last bound value was DBNull.Value. BindControl adds to it,
		/// every SetItemValues overload clears it first, and the GetItemValues overloads and
		/// nothing else read it; Contains is a linear search, so its cost grows with the number of
		/// null items.
		/// </summary>
		ArrayList m_Nulls = new ArrayList();

		/// <summary>
		/// Because the licence result lives in static fields of VisualExtender, the outcome reached
		/// here decides for every instance whether the guards in ClearItems, the SetItemValues and
		/// GetItemValues overloads, CanExtend and the other members take effect.
		/// </summary>
		public ItemBindingExtender()
		{
			// The licence is checked once per process and shared through VisualExtender's static
			// fields by all extender instances.
			if(VisualExtender.VisualExtender.m_License == null && !VisualExtender.VisualExtender.m_LicenseTested)
			{
				// The tested flag is set before the check runs, so a failed or cancelled check is
				// not repeated by later instances even when m_License is still null.
				VisualExtender.VisualExtender.m_LicenseTested = true;
				// The parameters must be in place before IsValid is called, since IsValid uses the
				// license provider declared on the VisualExtender type passed to it, not on this
				// class.
				EncryptedLicenseProvider.SetParameters(VisualExtender.VisualExtender.m_LicenseParams);
				// The out argument writes straight into the shared static field, so a successful
				// check sets the licence for all instances at once.
				if(!LicenseManager.IsValid(typeof(VisualExtender.VisualExtender),this, out VisualExtender.VisualExtender.m_License))
				{
					// At run time no dialog is shown; the evaluation period is only checked, and a
					// message appears only once it has run out.
					if(LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)
					{
						if(VisualExtender.VisualExtender.m_License == null)
						{
							// Initialize Evaluation Monitor			
							EvaluationMonitor m = new EvaluationMonitor("EntrySetExtenders15.1");
							// The date is clamped to the last recorded use, so setting the clock
							// back does not lengthen the remaining days.
							DateTime now = DateTime.Now.Date;
							if(now < m.LastUseDate.Date )
								now = m.LastUseDate.Date;
							TimeSpan t = new TimeSpan(now.Ticks-m.FirstUseDate.Date.Ticks);
							// For example, a first use ten days ago leaves 20 days.
							int	daysLeft = 30-(int)t.TotalDays;
							// The evaluation ends only when daysLeft is negative: with a first use
							// thirty days back daysLeft is 0 and use continues, and at thirty-one
							// days it is -1.
							if(daysLeft<0)
							{
								MessageBox.Show("ObriRex EntrySet Extenders Evaluation has expired.", "Evaluation period",  MessageBoxButtons.OK , MessageBoxIcon.Information);
								// This flag, together with a null licence, is the condition that
								// every guard in this class tests.
								VisualExtender.VisualExtender.m_EvalEnd = true;
							}
						}
						// Only the first unlicensed run-time construction reaches this block, and
						// the null test keeps a single instance in the shared field.
						if(VisualExtender.VisualExtender.m_LF==null)
						{
							VisualExtender.VisualExtender.m_LF = new LF();
							VisualExtender.VisualExtender.m_LF.StartThread();
						}
					}
					else
					{

						// At design time an unlicensed user is shown the install dialog before
						// falling back to the evaluation.
						LicenseInstallForm f = new LicenseInstallForm();
						// The dialog's result becomes the shared licence; a null result sends
						// control into the evaluation path below.
						VisualExtender.VisualExtender.m_License = f.ShowDialog("ObriRex EntrySet Extenders",typeof(VisualExtender.VisualExtender));
						// Pending messages are processed so the dialog closes before any further
						// message box appears.
						System.Windows.Forms.Application.DoEvents();
						if(VisualExtender.VisualExtender.m_License == null)
						{
						
							// Initialize Evaluation Monitor			
							EvaluationMonitor m = new EvaluationMonitor("EntrySetExtenders15.1");
							DateTime now = DateTime.Now.Date;
							if(now < m.LastUseDate.Date )
								now = m.LastUseDate.Date;
							TimeSpan t = new TimeSpan(now.Ticks-m.FirstUseDate.Date.Ticks);
							// The same day count as in the run-time branch is made here, with the
							// same clamp to the last recorded use.
							int	daysLeft = 30-(int)t.TotalDays;	
							//inform user of evaluation
							if(daysLeft>=0)
							{	
								// At design time the remaining days are announced each time this
								// block runs, which is at most once per process because of the
								// tested flag.
								MessageBox.Show("ObriRex EntrySet Extenders, evaluation " + System.Convert.ToString(daysLeft)+ " days left.", "Evaluation period" ,
									MessageBoxButtons.OK , MessageBoxIcon.Information);
							}
							else
							{
								// Once this branch sets the flag, CanExtend returns false for
								// every object, so the designer stops offering the provided
								// properties.
								MessageBox.Show("ObriRex EntrySet Extenders Evaluation has expired, design features will be disabled.", "Evaluation period" ,
									MessageBoxButtons.OK , MessageBoxIcon.Information);
								// From here on every guarded member returns early for all
								// instances in the process.
								VisualExtender.VisualExtender.m_EvalEnd = true;							
							}
						}
					}
				}
		
			}
			// This runs on every construction, after the shared licence state has been set.
			InitializeComponent();
		}
		/// <summary>
		/// Compares the public key token of the executing assembly, as reported by ArrayEqual, with
		/// a fixed byte sequence. On a mismatch it clears the shared licence and marks the
		/// evaluation ended, which switches on the guards in the public members even when the check
		/// in the constructor succeeded.
		/// </summary>
		void InitializeComponent()
		{
			byte[] b = new Byte[] {194, 232, 174, 136, 135, 238, 155, 163};
			byte[] b2 = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
			if(!EncryptedLicenseProvider.ArrayEqual(b, b2))
			{
				VisualExtender.VisualExtender.m_License = null;
				VisualExtender.VisualExtender.m_EvalEnd = true;
			}
		}
		/// <summary>
		/// Empties the Text of every registered control, including controls without an Id, check
		/// boxes and group boxes, and raises no ItemChanging or ItemChanged events. m_Nulls is left
		/// as it was, so a control filled from a null and then cleared is still skipped by
		/// GetItemValues.
		/// </summary>
		public void ClearItems()
		{
			// The same guard starts most public members. When it applies, the call does nothing,
			// returns null or false, and leaves the controls as they are.
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			// Only controls the extender has seen through GetInfo are cleared.
			foreach(Control ctrl in m_MapControl2Info.Keys)
			{
				ctrl.Text = string.Empty;
			}

		}
		/// <summary>
		/// Reads only the row the reader is positioned on, so the caller must have called Read and
		/// got true. Columns without a matching Id are skipped, and controls whose Id matches no
		/// column keep their contents.
		/// </summary>
		public void SetItemValues(IDataReader dataReader)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			// Each fill starts a fresh null list, so only nulls from this source affect later
			// GetItemValues calls.
			m_Nulls.Clear();
			// Columns are visited by ordinal; if two columns share a name, both bind to the same
			// control and the later one decides what it shows.
			for(int i=0;i<dataReader.FieldCount;i++)
			{
				string columnName = dataReader.GetName(i);
				// GetControl compares Ids with exact, case-sensitive string equality, so a column
				// named "name" does not match an Id of "Name".
				Control ctrl = GetControl(columnName);
				if(ctrl!=null)
				{
					object o = null;
					try
					{
						// A database null comes back from the reader as DBNull.Value rather than
						// null, which is what lets BindControl record it in m_Nulls.
						o = dataReader[i];
					}
					catch (Exception ex)
					{
						// An indexer failure here usually means the reader is not positioned on a
						// row, so it is reported as such.
						throw new InvalidOperationException("Cannot read from the reader class. Probably Read method has not been called yet or reader advanced behind the last record.", ex);
					}
					// A null value has no type, so string is assumed; DBNull values keep their own
					// type.
					Type t = typeof(string);
					if(o!=null) t = o.GetType();
					// BindControl traces and swallows its own exceptions, so a value that cannot
					// be shown leaves that control as it was and the loop continues with the next
					// column.
					BindControl(ctrl,o,t);	
				}
			}
		}
		/// <summary>
		/// Passes the column's declared DataType rather than the value's runtime type. DBNull is
		/// handled in BindControl before the type is looked at, so the type only picks the
		/// formatting branch for non-null values.
		/// </summary>
		public void SetItemValues(DataRow dataRow)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			m_Nulls.Clear();
			// A null row, or a row with no table, throws NullReferenceException here, after the
			// guard has run.
			foreach(DataColumn dc in dataRow.Table.Columns)
			{
				Control ctrl = GetControl(dc.ColumnName);
				if(ctrl!=null)
				{
					object o = dataRow[dc];
					BindControl(ctrl,o,dc.DataType);							
				}
			}
		}
		/// <summary>
		/// Writes the controls back into the row one column at a time; columns without a control
		/// keep their values. Each value is converted by control kind first and column type second,
		/// and the first conversion or assignment failure stops the loop with
		/// InvalidOperationException, leaving the columns already handled written.
		/// </summary>
		public void GetItemValues(DataRow dataRow)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			// These checks come after the guard, so when the guard applies a null row is ignored
			// instead of rejected.
			if(dataRow==null) throw new ArgumentException("DataRow cannot be null.");
			if(dataRow.Table==null) throw new ArgumentException("DataRow table cannot be null.");
			if(dataRow.Table.Columns==null) throw new ArgumentException("DataRow table columns cannot be null.");
			
			foreach(DataColumn dc in dataRow.Table.Columns)
			{
				Control ctrl = GetItem(dc.ColumnName);
				if(ctrl!=null)
				{
					// A control that was filled from a null is skipped, so the target keeps its
					// null. It is written only after the user enters text that is neither empty
					// nor the null text. m_Nulls is reset only by SetItemValues, so this check
					// relies on the most recent fill.
					if(!m_Nulls.Contains(ctrl) || (m_Nulls.Contains(ctrl) && (ctrl.Text != string.Empty && ctrl.Text != GetNullText(ctrl))))
					{
						// o stays null unless one of the branches below sets it, and a null o is
						// written as DBNull.Value, so an int column read from an option group with
						// nothing checked becomes null.
						object o = null;
						try
						{
							// An option group is read only for int or long columns; for any other
							// column type o stays null and DBNull is written.
							if(ctrl is GroupBox)
							{
								if(dc.DataType == typeof(int) || dc.DataType == typeof(long)) // only accept int data types
								{
									GroupBox gb = (GroupBox)ctrl;
									ArrayList rbc = new ArrayList();
									ArrayList chkBc = new ArrayList();
									// Only direct children of the group box are collected, so
									// buttons inside a panel nested in the group are not found.
									foreach(Control c in gb.Controls)
									{
										if(c is RadioButton)
										{
											rbc.Add(c);
										}
										if(c is CheckBox)
										{
											chkBc.Add(c);
										}
							
									}
									// Sorting by tab order fixes which button gets which bit. The
									// order must match the one BindControl uses on the way in, or
									// the values will not round-trip. The check box list is
									// collected and sorted but never read.
									rbc.Sort(new TabOrderComparer());
									chkBc.Sort(new TabOrderComparer());
									RadioButton[] rb = ((RadioButton[])rbc.ToArray(typeof(RadioButton)));
									
									// Radio buttons are encoded as powers of two by tab position.
									// Checking the third button yields 4. If no button is checked,
									// the value stays null and null is written to the column. If
									// several buttons are checked, the last one in tab order wins.
									for(int i=0;i<rb.Length;i++)
									{
										if(rb[i].Checked)
										{
											// Math.Pow returns a double that is turned into text
											// and parsed back; the first button gives 2 to the
											// power 0, which is 1. A checked thirty-second button
											// gives 2147483648, which int.Parse cannot hold, and
											// the overflow surfaces as the
											// InvalidOperationException below.
											if (dc.DataType == typeof(int)) o = int.Parse(Math.Pow(2,i).ToString());
											if (dc.DataType == typeof(long)) o = long.Parse(Math.Pow(2,i).ToString());
										}

									}
								}
							}
							else if(ctrl is System.Windows.Forms.DateTimePicker)
							{
								// Value is a DateTime on the standard picker, so it is never null
								// and the Text fallback is not reached; Convert.ChangeType then
								// turns it into the column type, and a string column receives the
								// date's default text in the current culture.
								System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
								o = piDp.GetValue(ctrl,null);
								if(o==null)
									o = Convert.ChangeType(ctrl.Text, dc.DataType);
								else
									o = Convert.ChangeType(o, dc.DataType);
							}
							else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.DatePicker")
							{
								// The custom picker's Value is read by reflection; a null Value
								// falls back to converting the displayed text to the column type.
								System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
								o = piDp.GetValue(ctrl,null);
								if(o==null)
									o = Convert.ChangeType(ctrl.Text, dc.DataType);
								else
									o = Convert.ChangeType(o, dc.DataType);
							}
							else if(ctrl is ComboBox || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.ComboBox" || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RichComboBox")
							{
								// SelectedValue is preferred. An unbound standard ComboBox reports
								// a null SelectedValue, so its Text is converted instead, and an
								// empty Text then fails for every non-string column type.
								System.Reflection.PropertyInfo piVal = ctrl.GetType().GetProperty("SelectedValue");
								o = piVal.GetValue(ctrl,null);
								if(o==null)
									o = Convert.ChangeType(ctrl.Text, dc.DataType);
								else
									o = Convert.ChangeType(o, dc.DataType);
							}
							else
							{
								// Format is applied on the way back only for DateTime columns.
								// Numeric columns parse the raw text with the current culture, so
								// text shown with a Format of "N2", such as 1,234.00, does not
								// parse back into an int column.
								string format = GetFormat(ctrl);
								
								if( dc.DataType == typeof(int) )
								{
									// Empty text throws FormatException here; a control filled
									// from a null only reaches this point after the user has typed
									// text that is neither empty nor the null text.
									o=int.Parse(ctrl.Text);
								}
								else if( dc.DataType == typeof(long) )
								{
									o=long.Parse(ctrl.Text);
								}
								// This is a separate if rather than an else-if. After the int and
								// long branches, the chain below is still tested against the same
								// type and does not match it.
								if(dc.DataType == typeof(bool))
								{
									
									// The named control types are tested before the standard ones
									// and read through reflection, so they work whether or not
									// they derive from the standard CheckBox and RadioButton.
									if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.CheckBox")
									{
										PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
										object propValue = propInfo.GetValue(ctrl,null);
										o = (bool)propValue;
									}
									else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RadioButton")
									{
										PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
										object propValue = propInfo.GetValue(ctrl,null);
										o = (bool)propValue;
									}
									else if(ctrl is CheckBox)
									{
										o = ((CheckBox)ctrl).Checked;
									}
									else if(ctrl is RadioButton)
									{
										o = ((RadioButton)ctrl).Checked;
									}
									else
									{
										// Any other control must show "True" or "False";
										// bool.Parse ignores letter case and surrounding white
										// space.
										o = bool.Parse(ctrl.Text);
									}
								}
								else if( dc.DataType == typeof(float) )
								{
									o=float.Parse(ctrl.Text);	
								}
								else if( dc.DataType == typeof(decimal) )
								{
									o=decimal.Parse(ctrl.Text);	
								}
								else if( dc.DataType == typeof(double) )
								{
									o=double.Parse(ctrl.Text);	
								}
								else if( dc.DataType == typeof(byte) )
								{
									// Text above 255 or below 0 throws OverflowException, wrapped
									// below like any other parse failure.
									o=byte.Parse(ctrl.Text);	
								}
								else if( dc.DataType == typeof(DateTime) )
								{
									// With a Format set, the text must match that pattern exactly
									// under the invariant culture. Without one, DateTime.Parse
									// uses the current culture.
									if(format==null || format == string.Empty)
										o=DateTime.Parse(ctrl.Text);	
									else
										o=DateTime.ParseExact(ctrl.Text, format, System.Globalization.CultureInfo.InvariantCulture);
								}
								else if( dc.DataType == typeof(string) )
								{
									// A column type with no branch, such as short or Guid, leaves
									// o null, so DBNull is written for it.
									o=ctrl.Text;	
								}
							}
							
						}
						catch(Exception ex2)
						{
							// The message includes o, which is still null when the parse itself
							// failed, so the Value part of the text is then empty.
							throw new InvalidOperationException("Error parsing the input data at the control with Id=" + dc.ColumnName + " and Value" + o + "the control's data type is " + dc.DataType.Name + ".\n\rPlease ensure that the input data are in the correct format. See inner exception for more detail." ,ex2);
						}
						try
						{
							// DataRow needs DBNull.Value rather than null; a column that disallows
							// nulls, or a read-only column, makes this assignment throw, and that
							// is wrapped as well.
							dataRow[dc.ColumnName] = (o == null) ? (object)System.DBNull.Value : o;
						}
						catch(Exception ex3)
						{
							throw new InvalidOperationException("Error setting the value of " + o + " to the column " + dc.ColumnName ,ex3);
						}
					}
				}
			}

		}
		/// <summary>
		/// Matches public instance properties of the object to control Ids by name and binds each
		/// match using the runtime type of the property's current value.
		/// </summary>
		public void SetItemValues(object dataObject)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			// A null object leaves the controls as they are.
			if(dataObject == null) return;
			m_Nulls.Clear();
			// Only public instance properties are matched to control Ids by name.
			PropertyInfo[] pis = dataObject.GetType().GetProperties(System.Reflection.BindingFlags.Public |System.Reflection.BindingFlags.Instance );
			foreach(PropertyInfo pi in pis)
			{
				Control ctrl = GetControl(pi.Name);
				if(ctrl!=null)
				{
					// A matched property must be readable and take no index parameters, or
					// GetValue throws out of this method unwrapped.
					object o = pi.GetValue(dataObject,null);
					Type t = typeof(string);
					// A null property value is passed on as null, not DBNull, so it is not
					// recorded in m_Nulls; for a text control the ToString call in BindControl
					// then throws, is traced, and leaves the control as it was.
					if(o!=null) t = o.GetType();
					BindControl(ctrl,o,t);							
				}	
			}	

		}
		/// <summary>
		/// Converts each matched control back to the property type and assigns it with pi.SetValue.
		/// A null dataObject throws NullReferenceException at the GetProperties call, and a null
		/// result, such as from an unchecked option group, is passed to SetValue as it stands.
		/// </summary>
		public void GetItemValues(object dataObject)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			PropertyInfo[] pis = dataObject.GetType().GetProperties(System.Reflection.BindingFlags.Public |System.Reflection.BindingFlags.Instance );
			foreach(PropertyInfo pi in pis)
			{
				Control ctrl = GetItem(pi.Name);
				if(ctrl!=null)
				{
				// Same null rule as the DataRow overload: a control filled from a null is written
				// back only after the user enters real text.
				if(!m_Nulls.Contains(ctrl) || (m_Nulls.Contains(ctrl) && (ctrl.Text != string.Empty && ctrl.Text != GetNullText(ctrl))))
				{
					object o = null;
					try
					{
						if(ctrl is GroupBox)
						{
							// Same option-group decoding as the DataRow overload, typed by the
							// property instead of the column.
							if(pi.PropertyType == typeof(int) || pi.PropertyType == typeof(long)) // only accept int data types
							{
								GroupBox gb = (GroupBox)ctrl;
								ArrayList rbc = new ArrayList();
								ArrayList chkBc = new ArrayList();
								foreach(Control c in gb.Controls)
								{
									if(c is RadioButton)
									{
										rbc.Add(c);
									}
									if(c is CheckBox)
									{
										chkBc.Add(c);
									}
							
								}
								rbc.Sort(new TabOrderComparer());
								chkBc.Sort(new TabOrderComparer());
								RadioButton[] rb = ((RadioButton[])rbc.ToArray(typeof(RadioButton)));
								for(int i=0;i<rb.Length;i++)
								{
									if(rb[i].Checked)
									{
										if (pi.PropertyType == typeof(int)) o = int.Parse(System.Math.Pow(2,i).ToString());
										if (pi.PropertyType == typeof(long)) o = long.Parse(System.Math.Pow(2,i).ToString());
									}

								}
							}
						}
						else if(ctrl is System.Windows.Forms.DateTimePicker)
						{
							System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
							o = piDp.GetValue(ctrl,null);
							if(o==null)
								o = Convert.ChangeType(ctrl.Text, pi.PropertyType);
							else
								o = Convert.ChangeType(o, pi.PropertyType);
						}
						else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.DatePicker")
						{
							System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
							o = piDp.GetValue(ctrl,null);
							if(o==null)
								o = Convert.ChangeType(ctrl.Text, pi.PropertyType);
							else
								o = Convert.ChangeType(o, pi.PropertyType);
						}
						else if(ctrl is ComboBox || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.ComboBox" || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RichComboBox")
						{
							System.Reflection.PropertyInfo piVal = ctrl.GetType().GetProperty("SelectedValue");
							o = piVal.GetValue(ctrl,null);
							if(o==null)
								o = Convert.ChangeType(ctrl.Text, pi.PropertyType);
							else
								o = Convert.ChangeType(o, pi.PropertyType);
						}
						else
						{
							// Here too Format is used only for DateTime properties.
							string format = GetFormat(ctrl);
							
							// Nullable properties such as int? match none of these typeof checks,
							// so outside the picker and combo branches their result stays null.
							if( pi.PropertyType == typeof(int) )
							{
								o=int.Parse(ctrl.Text);
							}
							else if( pi.PropertyType == typeof(long) )
							{
								o=long.Parse(ctrl.Text);
							}
							
							if(pi.PropertyType == typeof(bool))
							{
								
								if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.CheckBox")
								{
									PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
									object propValue = propInfo.GetValue(ctrl,null);
									o = (bool)propValue;
								}
								else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RadioButton")
								{
									PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
									object propValue = propInfo.GetValue(ctrl,null);
									o = (bool)propValue;
								}
								else if(ctrl is CheckBox)
								{
									o = ((CheckBox)ctrl).Checked;
								}
								else if(ctrl is RadioButton)
								{
									o = ((RadioButton)ctrl).Checked;
								}
								else
								{
									o = bool.Parse(ctrl.Text);
								}
							}
							else if( pi.PropertyType == typeof(float) )
							{
								o=float.Parse(ctrl.Text);	
							}
							else if( pi.PropertyType == typeof(decimal) )
							{
								o=decimal.Parse(ctrl.Text);	
							}
							else if( pi.PropertyType == typeof(double) )
							{
								o=double.Parse(ctrl.Text);	
							}
							else if( pi.PropertyType == typeof(byte) )
							{
								o=byte.Parse(ctrl.Text);	
							}
							else if( pi.PropertyType == typeof(DateTime) )
							{
								if(format==null || format == string.Empty)
									o=DateTime.Parse(ctrl.Text);	
								else
									o=DateTime.ParseExact(ctrl.Text, format, System.Globalization.CultureInfo.InvariantCulture);
							}
							else if( pi.PropertyType == typeof(string) )
							{
								o=ctrl.Text;	
							}
						}
						
					}
					catch(Exception ex2)
					{
						throw new InvalidOperationException("Error parsing the input data at the control with Id=" + pi.Name + " and Value" + o + "the control's data type is " + pi.PropertyType.Name + ".\n\rPlease ensure that the input data are in the correct format. See inner exception for more detail." ,ex2);
					}
					// An exception thrown by the setter is not wrapped in
					// InvalidOperationException like the conversion failures above; reflection
					// reports it as a TargetInvocationException.
					pi.SetValue(dataObject,o,null);		
			
				}
				}	
			}
				
		}
		/// <summary>
		/// Keys are turned into Ids with ToString, so a non-string key matches the control whose Id
		/// equals its text; for example the key 5 matches the Id "5".
		/// </summary>
		public void SetItemValues(Hashtable hashtable)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			m_Nulls.Clear();
			foreach(object o in hashtable.Keys)
			{
				Control ctrl = GetControl(o.ToString());
				if(ctrl!=null)
				{
					object v = hashtable[o];
					Type t = typeof(string);
					if(v!=null) t = v.GetType();
					BindControl(ctrl,v,t);
				}
			}
	
		}
		/// <summary>
		/// Entries whose key matches no control keep their values. Each matched entry is replaced
		/// by its converted value, or by null when nothing converts, and a matched entry that is
		/// null makes GetType throw NullReferenceException out of this method.
		/// </summary>
		public void GetItemValues(Hashtable hashtable)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			
			// The keys are copied first because assigning hashtable[o] while enumerating Keys
			// would invalidate the enumerator.
			ArrayList al = new ArrayList();
			foreach(object o in hashtable.Keys)
				al.Add(o);
			foreach(object o in al)
			{
				Control ctrl = GetItem(o.ToString());
				if(ctrl!=null)
				{
				// Same null rule as the DataRow overload: a control filled from a null is written
				// back only after the user enters real text.
				if(!m_Nulls.Contains(ctrl) || (m_Nulls.Contains(ctrl) && (ctrl.Text != string.Empty && ctrl.Text != GetNullText(ctrl))))
				{
				object v = null;
				try
				{
					if(ctrl is GroupBox)
					{
						// The target type comes from the value currently stored under the key, so
						// each entry must hold a value of the intended type before this call.
						if(hashtable[o].GetType() == typeof(int) || hashtable[o].GetType() == typeof(long)) // only accept int data types
						{
							GroupBox gb = (GroupBox)ctrl;
							ArrayList rbc = new ArrayList();
							ArrayList chkBc = new ArrayList();
							foreach(Control c in gb.Controls)
							{
								if(c is RadioButton)
								{
									rbc.Add(c);
								}
								if(c is CheckBox)
								{
									chkBc.Add(c);
								}
							
							}
							// Same tab-order sort as the other overloads, so the bit assigned to
							// each button matches what BindControl uses.
							rbc.Sort(new TabOrderComparer());
							chkBc.Sort(new TabOrderComparer());
							RadioButton[] rb = ((RadioButton[])rbc.ToArray(typeof(RadioButton)));
							for(int i=0;i<rb.Length;i++)
							{
								if(rb[i].Checked)
								{
									if (hashtable[o].GetType() == typeof(int)) v = int.Parse(System.Math.Pow(2,i).ToString());
									if (hashtable[o].GetType() == typeof(long)) v = long.Parse(System.Math.Pow(2,i).ToString());
								}
							}
						}
					}
					else if(ctrl is System.Windows.Forms.DateTimePicker)
					{
						System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
						v = piDp.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, hashtable[o].GetType());
						else
							v = Convert.ChangeType(v, hashtable[o].GetType());
					}
					else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.DatePicker")
					{
						System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
						v = piDp.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, hashtable[o].GetType());
						else
							v = Convert.ChangeType(v, hashtable[o].GetType());
					}
					else if(ctrl is ComboBox || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.ComboBox" || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RichComboBox")
					{
						System.Reflection.PropertyInfo piVal = ctrl.GetType().GetProperty("SelectedValue");
						v = piVal.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, hashtable[o].GetType());
						else
							v = Convert.ChangeType(v, hashtable[o].GetType());
					}
					else
					{
						string format = GetFormat(ctrl);
						
						// Both the int check and the chain below test the type of the stored
						// value, so a boxed short entry matches nothing and is replaced by null.
						if( hashtable[o].GetType() == typeof(int) )
						{
							v=int.Parse(ctrl.Text);
						}
						else if( hashtable[o].GetType() == typeof(long) )
						{
							v=long.Parse(ctrl.Text);
						}
						
						if(hashtable[o].GetType() == typeof(bool))
						{
							
							if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.CheckBox")
							{
								PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
								object propValue = propInfo.GetValue(ctrl,null);
								v = (bool)propValue;
							}
							else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RadioButton")
							{
								PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
								object propValue = propInfo.GetValue(ctrl,null);
								v = (bool)propValue;
							}
							else if(ctrl is CheckBox)
							{
								v = ((CheckBox)ctrl).Checked;
							}
							else if(ctrl is RadioButton)
							{
								v = ((RadioButton)ctrl).Checked;
							}
							else
							{
								v = bool.Parse(ctrl.Text);
							}
						}
						else if( hashtable[o].GetType() == typeof(float) )
						{
							v=float.Parse(ctrl.Text);	
						}
						else if( hashtable[o].GetType() == typeof(decimal) )
						{
							v=decimal.Parse(ctrl.Text);	
						}
						else if( hashtable[o].GetType() == typeof(double) )
						{
							v=double.Parse(ctrl.Text);	
						}
						else if( hashtable[o].GetType() == typeof(byte) )
						{
							v=byte.Parse(ctrl.Text);	
						}
						else if( hashtable[o].GetType() == typeof(DateTime) )
						{
							if(format==null || format == string.Empty)
								v=DateTime.Parse(ctrl.Text);	
							else
								v=DateTime.ParseExact(ctrl.Text, format, System.Globalization.CultureInfo.InvariantCulture);
						}
						else if( hashtable[o].GetType() == typeof(string) )
						{
							v=ctrl.Text;	
						}
					}
					
				}
				catch(Exception ex2)
				{
					throw new InvalidOperationException("Error parsing the input data at the control with Id=" + o.ToString() + " and Value" + v + "the control's data type is " + hashtable[o].GetType() + ".\n\rPlease ensure that the input data are in the correct format. See inner exception for more detail." ,ex2);
				}
				// Assigning to an existing key replaces its value without adding an entry, so the
				// key list copied above stays in step with the table.
				hashtable[o]=v;
			}
				}	
			}
		}
		/// <summary>
		/// Keys are visited in the list's sort order, which is also the order in which ItemChanging
		/// and ItemChanged are raised for the matched controls.
		/// </summary>
		public void SetItemValues(SortedList sortedList)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			m_Nulls.Clear();
			foreach(object o in sortedList.Keys)
			{
				Control ctrl = GetControl(o.ToString());
				if(ctrl!=null)
				{
					object v = sortedList[o];
					Type t = typeof(string);
					if(v!=null) t = v.GetType();
					BindControl(ctrl,v,t);
				}
			}
	
		}
		/// <summary>
		/// Applies the same conversion rules as the Hashtable overload, with the stored value's
		/// runtime type as the target type for each key.
		/// </summary>
		public void GetItemValues(SortedList sortedList)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			// The keys are copied first because assigning sortedList[o] inside the loop would
			// invalidate the enumerator over Keys.
			ArrayList al = new ArrayList();
			foreach(object o in sortedList.Keys)
				al.Add(o);
			foreach(object o in al)
			{
				Control ctrl = GetItem(o.ToString());
				if(ctrl!=null)
				{
				// Same null rule as the DataRow overload: a control filled from a null is written
				// back only after the user enters real text.
				if(!m_Nulls.Contains(ctrl) || (m_Nulls.Contains(ctrl) && (ctrl.Text != string.Empty && ctrl.Text != GetNullText(ctrl))))
				{
				object v = null;
				try
				{
					if(ctrl is GroupBox)
					{
						if(sortedList[o].GetType() == typeof(int) || sortedList[o].GetType() == typeof(long)) // only accept int data types
						{
							GroupBox gb = (GroupBox)ctrl;
							ArrayList rbc = new ArrayList();
							ArrayList chkBc = new ArrayList();
							foreach(Control c in gb.Controls)
							{
								if(c is RadioButton)
								{
									rbc.Add(c);
								}
								if(c is CheckBox)
								{
									chkBc.Add(c);
								}
							
							}
							rbc.Sort(new TabOrderComparer());
							chkBc.Sort(new TabOrderComparer());
							RadioButton[] rb = ((RadioButton[])rbc.ToArray(typeof(RadioButton)));
							for(int i=0;i<rb.Length;i++)
							{
								if(rb[i].Checked)
								{
									if (sortedList[o].GetType() == typeof(int)) v = int.Parse(System.Math.Pow(2,i).ToString());
									if (sortedList[o].GetType() == typeof(long)) v = long.Parse(System.Math.Pow(2,i).ToString());
								}
							}
						}
					}
					else if(ctrl is System.Windows.Forms.DateTimePicker)
					{
						System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
						v = piDp.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, sortedList[o].GetType());
						else
							v = Convert.ChangeType(v, sortedList[o].GetType());
					}
					else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.DatePicker")
					{
						System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
						v = piDp.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, sortedList[o].GetType());
						else
							v = Convert.ChangeType(v, sortedList[o].GetType());
					}
					else if(ctrl is ComboBox || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.ComboBox" || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RichComboBox")
					{
						System.Reflection.PropertyInfo piVal = ctrl.GetType().GetProperty("SelectedValue");
						v = piVal.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, sortedList[o].GetType());
						else
							v = Convert.ChangeType(v, sortedList[o].GetType());
					}
					else
					{
						string format = GetFormat(ctrl);
						
						if( sortedList[o].GetType() == typeof(int) )
						{
							v=int.Parse(ctrl.Text);
						}
						else if( sortedList[o].GetType() == typeof(long) )
						{
							v=long.Parse(ctrl.Text);
						}
						
						if(sortedList[o].GetType() == typeof(bool))
						{
							
							if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.CheckBox")
							{
								PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
								object propValue = propInfo.GetValue(ctrl,null);
								v = (bool)propValue;
							}
							else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RadioButton")
							{
								PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
								object propValue = propInfo.GetValue(ctrl,null);
								v = (bool)propValue;
							}
							else if(ctrl is CheckBox)
							{
								v = ((CheckBox)ctrl).Checked;
							}
							else if(ctrl is RadioButton)
							{
								v = ((RadioButton)ctrl).Checked;
							}
							else
							{
								v = bool.Parse(ctrl.Text);
							}
						}
						else if( sortedList[o].GetType() == typeof(float) )
						{
							v=float.Parse(ctrl.Text);	
						}
						else if( sortedList[o].GetType() == typeof(decimal) )
						{
							v=decimal.Parse(ctrl.Text);	
						}
						else if( sortedList[o].GetType() == typeof(double) )
						{
							v=double.Parse(ctrl.Text);	
						}
						else if( sortedList[o].GetType() == typeof(byte) )
						{
							v=byte.Parse(ctrl.Text);	
						}
						else if( sortedList[o].GetType() == typeof(DateTime) )
						{
							if(format==null || format == string.Empty)
								v=DateTime.Parse(ctrl.Text);	
							else
								v=DateTime.ParseExact(ctrl.Text, format, System.Globalization.CultureInfo.InvariantCulture);
						}
						else if( sortedList[o].GetType() == typeof(string) )
						{
							v=ctrl.Text;	
						}
					}
					
				}
				catch(Exception ex2)
				{
					throw new InvalidOperationException("Error parsing the input data at the control with Id=" + o.ToString() + " and Value" + v + "the control's data type is " + sortedList[o].GetType() + ".\n\rPlease ensure that the input data are in the correct format. See inner exception for more detail." ,ex2);
				}
				// Setting an existing key replaces its value in place and leaves the sort order
				// unchanged.
				sortedList[o]=v;
			}
				}	
			}
		}
		/// <summary>
		/// Every value read from a NameValueCollection is a string, and a key with several values
		/// yields them joined by commas. So valueType is string here: no Format is applied, check
		/// boxes and option groups stay unchanged because they need bool or int, and a standard
		/// date picker throws inside BindControl and is left as it was.
		/// </summary>
		public void SetItemValues(NameValueCollection nameValueCollection)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			m_Nulls.Clear();
			foreach(string s in nameValueCollection.Keys)
			{
				Control ctrl = GetControl(s.ToString());
				if(ctrl!=null)
				{
					object v = nameValueCollection[s];
					Type t = typeof(string);
					if(v!=null) t = v.GetType();
					BindControl(ctrl,v,t);
				}
			}
	
		}
		/// <summary>
		/// Each stored value is a string, so the type tested below is string for every non-null
		/// entry: option groups set their entry to null, pickers and combo boxes are converted to
		/// text, and every other control copies its Text. A null value makes GetType throw out of
		/// this method.
		/// </summary>
		public void GetItemValues(NameValueCollection nameValueCollection)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			// The keys are copied first so that the assignments inside the loop do not disturb
			// enumeration of Keys.
			ArrayList al = new ArrayList();
			foreach(string s in nameValueCollection.Keys)
				al.Add(s);
			foreach(string s in al)
			{
				Control ctrl = GetItem(s.ToString());
				if(ctrl!=null)
				{
				// Same null rule as the DataRow overload: a control filled from a null is written
				// back only after the user enters real text.
				if(!m_Nulls.Contains(ctrl) || (m_Nulls.Contains(ctrl) && (ctrl.Text != string.Empty && ctrl.Text != GetNullText(ctrl))))
				{
				object v = null;
				try
				{
					if(ctrl is GroupBox)
					{
						// For string entries this test is false, so the option group's entry
						// becomes null.
						if(nameValueCollection[s].GetType() == typeof(int) || nameValueCollection[s].GetType() == typeof(long)) // only accept int data types
						{
							GroupBox gb = (GroupBox)ctrl;
							ArrayList rbc = new ArrayList();
							ArrayList chkBc = new ArrayList();
							foreach(Control c in gb.Controls)
							{
								if(c is RadioButton)
								{
									rbc.Add(c);
								}
								if(c is CheckBox)
								{
									chkBc.Add(c);
								}							
							}
							rbc.Sort(new TabOrderComparer());
							chkBc.Sort(new TabOrderComparer());
							RadioButton[] rb = ((RadioButton[])rbc.ToArray(typeof(RadioButton)));
							for(int i=0;i<rb.Length;i++)
							{
								if(rb[i].Checked)
								{
									if (nameValueCollection[s].GetType() == typeof(int)) v = int.Parse(System.Math.Pow(2,i).ToString());
									if (nameValueCollection[s].GetType() == typeof(long)) v = long.Parse(System.Math.Pow(2,i).ToString());
								}
							}
						}
					}
					else if(ctrl is System.Windows.Forms.DateTimePicker)
					{
						System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
						v = piDp.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, nameValueCollection[s].GetType());
						else
							v = Convert.ChangeType(v, nameValueCollection[s].GetType());
					}
					else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.DatePicker")
					{
						System.Reflection.PropertyInfo piDp = ctrl.GetType().GetProperty("Value");
						v = piDp.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, nameValueCollection[s].GetType());
						else
							v = Convert.ChangeType(v, nameValueCollection[s].GetType());
					}
					else if(ctrl is ComboBox || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.ComboBox" || ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RichComboBox")
					{
						System.Reflection.PropertyInfo piVal = ctrl.GetType().GetProperty("SelectedValue");
						v = piVal.GetValue(ctrl,null);
						if(v==null)
							v = Convert.ChangeType(ctrl.Text, nameValueCollection[s].GetType());
						else
							v = Convert.ChangeType(v, nameValueCollection[s].GetType());
					}
					else
					{
						string format = GetFormat(ctrl);
						
						if( nameValueCollection[s].GetType() == typeof(int) )
						{
							v=int.Parse(ctrl.Text);
						}
						else if( nameValueCollection[s].GetType() == typeof(long) )
						{
							v=long.Parse(ctrl.Text);
						}
						
						if(nameValueCollection[s].GetType() == typeof(bool))
						{
							
							if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.CheckBox")
							{
								PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
								object propValue = propInfo.GetValue(ctrl,null);
								v = (bool)propValue;
							}
							else if(ctrl.GetType().FullName == "ObriRex.EntrySet.Controls.RadioButton")
							{
								PropertyInfo propInfo = ctrl.GetType().GetProperty("Checked");
								object propValue = propInfo.GetValue(ctrl,null);
								v = (bool)propValue;
							}
							else if(ctrl is CheckBox)
							{
								v = ((CheckBox)ctrl).Checked;
							}
							else if(ctrl is RadioButton)
							{
								v = ((RadioButton)ctrl).Checked;
							}
							else
							{
								v = bool.Parse(ctrl.Text);
							}
						}
						else if( nameValueCollection[s].GetType() == typeof(float) )
						{
							v=float.Parse(ctrl.Text);	
						}
						else if( nameValueCollection[s].GetType() == typeof(decimal) )
						{
							v=decimal.Parse(ctrl.Text);	
						}
						else if( nameValueCollection[s].GetType() == typeof(double) )
						{
							v=double.Parse(ctrl.Text);	
						}
						else if( nameValueCollection[s].GetType() == typeof(byte) )
						{
							v=byte.Parse(ctrl.Text);	
						}
						else if( nameValueCollection[s].GetType() == typeof(DateTime) )
						{
							if(format==null || format == string.Empty)
								v=DateTime.Parse(ctrl.Text);	
							else
								v=DateTime.ParseExact(ctrl.Text, format, System.Globalization.CultureInfo.InvariantCulture);
						}
						else if( nameValueCollection[s].GetType() == typeof(string) )
						{
							// Every control that misses the earlier branches lands here, so a
							// check box entry receives its caption text, not its checked state.
							v=ctrl.Text;	
						}
					}
					
				}
				catch(Exception ex2)
				{
					throw new InvalidOperationException("Error parsing the input data at the control with Id=" + s.ToString() + " and Value" + v + "the control's data type is " + nameValueCollection[s].GetType() + ".\n\rPlease ensure that the input data are in the correct format. See inner exception for more detail." ,ex2);
				}
				// NameValueCollection stores only strings, so the converted value is written back
				// as text.
				nameValueCollection[s]=(v == null) ? null : v.ToString();
			}
				}	
			}
		}
		/// <summary>
		/// Sets any instance property of the control with that Id by reflection, passing value
		/// without conversion, so its type must suit the property. An unknown Id or property name
		/// throws InvalidOperationException.
		/// </summary>
		public void SetItemProperty(string id, string propertyName, object value)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			Control ctrl = GetControl(id);
			if(ctrl==null)
			{
				throw new InvalidOperationException("No control with ID " + id + " found.");
			}
			// The search includes non-public properties and matches the name exactly, with case.
			PropertyInfo[] pis = ctrl.GetType().GetProperties(System.Reflection.BindingFlags.Public |System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.NonPublic);
			PropertyInfo p = null;
			foreach(PropertyInfo pi in pis)
			{
				if(pi.Name == propertyName)
				{
					p = pi;
					break;
				}
			}
			if(p==null)
			{
				throw new InvalidOperationException("Cannot find property " + propertyName + " for control " + id);
			}
			// A property without a setter, or a value of the wrong type, makes SetValue throw
			// ArgumentException.
			p.SetValue(ctrl,value,null);

		}
		/// <summary>
		/// Returns null both when the guard applies and when the property's value is null, so a
		/// null result does not tell the two cases apart.
		/// </summary>
		public object GetItemProperty(string id, string propertyName)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return null;
			Control ctrl = GetControl(id);
			if(ctrl==null)
			{
				throw new InvalidOperationException("No control with ID " + id + " found.");
			}
			PropertyInfo[] pis = ctrl.GetType().GetProperties(System.Reflection.BindingFlags.Public |System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.NonPublic);
			PropertyInfo p = null;
			foreach(PropertyInfo pi in pis)
			{
				if(pi.Name == propertyName)
				{
					p = pi;
					break;
				}
			}
			if(p==null)
			{
				throw new InvalidOperationException("Cannot find property " + propertyName + " for control " + id);
			}
			return p.GetValue(ctrl,null);

		}		
		public Control GetItem(string id)
		{
			// This is a public alias of GetControl.
			return GetControl(id);

		}
		/// <summary>
		/// An unknown Id throws here, unlike the SetItemValues overloads, which skip names that
		/// match no control.
		/// </summary>
		public void SetItemVisible(string ID, bool visible)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			Control ctrl =  GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			ctrl.Visible = visible;
		}
		/// <summary>
		/// This getter and GetItemEnabled and GetItemText have no guard, unlike their setters, so
		/// they keep answering when the guard would apply.
		/// </summary>
		public bool GetItemVisible(string ID)
		{
			Control ctrl = GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			return ctrl.Visible;
		}
		public void SetItemEnabled(string ID, bool enabled)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			Control ctrl = GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			ctrl.Enabled = enabled;
		}
		public bool GetItemEnabled(string ID)
		{
			Control ctrl = GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			return ctrl.Enabled;
		}
		/// <summary>
		/// Returns the raw Text, which for a control filled from a null is the NullText or
		/// DefaultValue that BindControl put there.
		/// </summary>
		public string GetItemText(string ID)
		{
			Control ctrl = GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			return ctrl.Text;
		}
		/// <summary>
		/// Text is changed directly, without ItemChanging or ItemChanged and without touching
		/// m_Nulls, so a control filled from a null and given text here is written back only if
		/// that text is neither empty nor the NullText.
		/// </summary>
		public void SetItemText(string ID, string text)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			Control ctrl = GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			ctrl.Text = text;
		}
		/// <summary>
		/// Control.Focus returns false when the control cannot take focus, for example when it is
		/// hidden or disabled, and that result is discarded.
		/// </summary>
		public void FocusItem(string ID)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return;
			Control ctrl = GetItem(ID);
			if(ctrl==null)
			{
				throw new InvalidOperationException("Item with ID:" + ID + " not found.");
			}
			ctrl.Focus();
		}
		/// <summary>
		/// Shows one source value in one control, choosing by control kind first and value type
		/// second. Each branch that changes text or checked state raises ItemChanging, returns if a
		/// handler sets Cancel, then assigns and raises ItemChanged; pickers and the named check
		/// box and radio types are assigned without events. Any exception, including one thrown by
		/// a handler, is traced and swallowed here, so callers never see a binding failure.
		/// </summary>
		void BindControl(Control oControl, object bindValue, Type valueType)
		{	
			try
			{
				// A null from the source is recorded in m_Nulls, which is what the GetItemValues
				// overloads consult. The control then shows either the DefaultValue or the
				// NullText.
				if(bindValue == System.DBNull.Value)
				{
					// The control is added before the ItemChanging handlers run, so it counts as
					// null even if a handler cancels the change.
					m_Nulls.Add(oControl);
					
					// DefaultValue is a string and goes into Text for every control kind, so a
					// check box shows it as its caption instead of being checked.
					if(GetUseDefaultValue(oControl))
					{
						string cv = GetDefaultValue(oControl);
						// ItemChangingEventArgs takes the current text first and the proposed text
						// second, while ItemChangedEventArgs takes the new value first and the old
						// value second.
						ItemChangingEventArgs args = new ItemChangingEventArgs(oControl.Text,cv,GetId(oControl),false);
						OnItemChanging(oControl,args);
						if(args.Cancel)
						{
							return;
						}
						string oldValue = oControl.Text;
						oControl.Text = cv;
						OnItemChanged(oControl, new ItemChangedEventArgs(oControl.Text, oldValue, GetId(oControl)));

					}
					else
					{
						
						string nullText = GetNullText(oControl);

						ItemChangingEventArgs args = new ItemChangingEventArgs(oControl.Text,nullText,GetId(oControl),false);
						OnItemChanging(oControl,args);
						if(args.Cancel)
						{
							return;
						}						
						string oldValue = oControl.Text;
						oControl.Text = nullText;
						OnItemChanged(oControl, new ItemChangedEventArgs(nullText, oldValue, GetId(oControl)));
					}
				}
				else
				{
					// A check box or radio button is changed only for a bool value. Any other type
					// leaves it untouched.
					if( oControl is System.Windows.Forms.CheckBox )
					{
						System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox) oControl;
						if(valueType == typeof(bool))
						{
							// The value goes through its text; since valueType is already bool,
							// the round trip through "True" or "False" cannot fail.
							bool newValue = bool.Parse(bindValue.ToString());
							ItemChangingEventArgs args2 = new ItemChangingEventArgs(chk.Checked,newValue,GetId(oControl),false);
							OnItemChanging(oControl,args2);
							if(args2.Cancel)
							{
								return;
							}	
							bool oldValue = chk.Checked;
							// Setting Checked raises the check box's own CheckedChanged before
							// ItemChanged is raised.
							chk.Checked = newValue;
							OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
						}
					}
					else if( oControl is System.Windows.Forms.RadioButton )
					{
						System.Windows.Forms.RadioButton chk = (System.Windows.Forms.RadioButton) oControl;
						if(valueType == typeof(bool))
						{
							// Only this button is set; for an AutoCheck radio button, checking it
							// unchecks its siblings in the same container, and setting false
							// checks no other button.
							bool newValue = bool.Parse(bindValue.ToString());
							ItemChangingEventArgs args2 = new ItemChangingEventArgs(chk.Checked,newValue,GetId(oControl),false);
							OnItemChanging(oControl,args2);
							if(args2.Cancel)
							{
								return;
							}	
							bool oldValue = chk.Checked;
							chk.Checked = newValue;
							OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
						}
					}
					else if( oControl is System.Windows.Forms.GroupBox )
					{
						// Only int and long values reach this point; any other type, such as short
						// or a string from a NameValueCollection, leaves the group untouched.
						if(valueType == typeof(int) || valueType == typeof(long)) // only accept int data types
						{
							GroupBox gb = (GroupBox)oControl;
							
							// A value of 0 or below checks nothing and does not uncheck the
							// current choice.
							long i = long.Parse(bindValue.ToString());
							if(i>0)
							{
								ArrayList ac = new ArrayList();
								// As on the way back, only direct children of the group box are
								// collected.
								foreach(Control c in gb.Controls)
								{
									if(c is RadioButton)
									{
										ac.Add(c);
									}
								}
								ac.Sort(new TabOrderComparer());
								RadioButton[] rb = ((RadioButton[])ac.ToArray(typeof(RadioButton)));
								
								// Bit j-1 maps to the radio button at tab position j-1. Only exact
								// powers of two select a button; for example a value of 4 checks
								// the third button, and a value of 6 matches no button and leaves
								// the group unchanged. Only the first 32 positions are tested.
								for(int j=1;j<=32;j++)
								{
									// For a value of 8 the match is at j = 4, so rb[3], the fourth
									// button in tab order, is checked; if the group has fewer
									// buttons than that position, nothing is checked.
									if(i==Math.Pow(2,j-1) && rb.Length>j-1)
									{
										bool newValue = true;
										ItemChangingEventArgs args2 = new ItemChangingEventArgs(rb[j-1].Checked,newValue,GetId(oControl),false);
										OnItemChanging(oControl,args2);
										// A cancelled change here skips only this button and does
										// not return, unlike the other branches.
										if(args2.Cancel)
										{
										}
										else
										{
											bool oldValue = rb[j-1].Checked;
											// For AutoCheck buttons in the same group box this
											// unchecks the previous choice.
											rb[j-1].Checked = true;
											OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
										}

									}

								}

							}
						}
					}
					else if(oControl is System.Windows.Forms.DateTimePicker)
					{
						// Date pickers receive the value through reflection without any
						// ItemChanging or ItemChanged events.
						System.Reflection.PropertyInfo piDp = oControl.GetType().GetProperty("Value");
						// The standard picker needs bindValue to be a DateTime within its MinDate
						// and MaxDate; any other value throws, is traced, and leaves the picker as
						// it was.
						piDp.SetValue(oControl,bindValue,null);		
					}
					else if(oControl.GetType().FullName == "ObriRex.EntrySet.Controls.DatePicker")
					{
						System.Reflection.PropertyInfo piDp = oControl.GetType().GetProperty("Value");
						piDp.SetValue(oControl,bindValue,null);		
					}
					else if(oControl.GetType().FullName == "ObriRex.EntrySet.Controls.CheckBox")
					{
						// These controls are set through reflection with the raw value, and no
						// change events are raised.
						System.Reflection.PropertyInfo pi = oControl.GetType().GetProperty("Checked");
						pi.SetValue(oControl,bindValue,null);		
					}
					else if(oControl.GetType().FullName == "ObriRex.EntrySet.Controls.RadioButton")
					{
						System.Reflection.PropertyInfo pi = oControl.GetType().GetProperty("Checked");
						pi.SetValue(oControl,bindValue,null);		
					}
					else if(oControl is ComboBox || oControl.GetType().FullName == "ObriRex.EntrySet.Controls.ComboBox" || oControl.GetType().FullName == "ObriRex.EntrySet.Controls.RichComboBox")
					{
						System.Reflection.PropertyInfo piDs = oControl.GetType().GetProperty("DataSource");
						System.Reflection.PropertyInfo piValue = oControl.GetType().GetProperty("SelectedValue");
						System.Reflection.PropertyInfo piSelected = oControl.GetType().GetProperty("SelectedItem");
						System.Reflection.PropertyInfo piItems = oControl.GetType().GetProperty("Items");
						
						// DataSource and Items are read by reflection so the three combo types
						// share one path, which needs each of them to expose all four properties
						// by these names.
						object o = piDs.GetValue(oControl,null);
						object od = piItems.GetValue(oControl,null);
						
						ICollection ic = od as ICollection;
						
						
						// The method used depends on the combo box. A bound DataSource is matched
						// by SelectedValue. A filled Items list is matched by SelectedItem. An
						// empty combo box just receives the text.
						if(o != null)
						{
							object newValue = bindValue;						
							ItemChangingEventArgs args2 = new ItemChangingEventArgs(piValue.GetValue(oControl,null), newValue, GetId(oControl),false);
							OnItemChanging(oControl,args2);
							if(args2.Cancel)
							{
								return;
							}
							// The old value is read again after the handlers have run, so a
							// selection changed by a handler is what ItemChanged reports as old.
							object oldValue2 = piValue.GetValue(oControl,null);
							piValue.SetValue(oControl,newValue,null);
							OnItemChanged(oControl, new ItemChangedEventArgs(newValue,oldValue2,GetId(oControl)));
						}
						else if(o==null && ic!=null && ic.Count != 0)
						{
							object newValue = bindValue;						
							ItemChangingEventArgs args2 = new ItemChangingEventArgs(piValue.GetValue(oControl,null), newValue, GetId(oControl),false);
							OnItemChanging(oControl,args2);
							if(args2.Cancel)
							{
								return;
							}
							object oldValue2 = piValue.GetValue(oControl,null);
							// The value is assigned to SelectedItem, so it has to equal one of the
							// Items entries; the old value reported still comes from
							// SelectedValue, which an unbound standard ComboBox reports as null.
							piSelected.SetValue(oControl,newValue,null);
							OnItemChanged(oControl, new ItemChangedEventArgs(newValue,oldValue2,GetId(oControl)));
						}
						else if(o==null && (ic==null || ic.Count==0))
						{
							// An empty combo box just shows the value's text, as a text box would.
							string newValue = bindValue.ToString();						
							ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text, newValue, GetId(oControl),false);
							OnItemChanging(oControl,args2);
							if(args2.Cancel)
							{
								return;
							}
							string oldValue2 = oControl.Text;
							oControl.Text = newValue;
							OnItemChanged(oControl, new ItemChangedEventArgs(newValue,oldValue2,GetId(oControl)));
						}
					}
					else
					{
						// use format
						string format = GetFormat(oControl);

						// Format is applied only to the listed numeric and date types. Other types
						// use ToString, and the cast in each branch requires bindValue to be
						// exactly that type.
						if(format!=null && format!=string.Empty)
						{
							// For example, an int of 1234 with a Format of "N2" is shown as
							// 1,234.00 under a culture that groups with commas.
							if( valueType == typeof(int) )
							{
								string newValue = ((int)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text = newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else if( valueType == typeof(long) )
							{
								string newValue = ((long)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text = newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else if( valueType == typeof(float) )
							{
								string newValue = ((float)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text = newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else if( valueType == typeof(decimal) )
							{
								string newValue = ((decimal)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text = newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else if( valueType == typeof(double) )
							{
								string newValue = ((double)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text =  newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else if( valueType == typeof(byte) )
							{
								string newValue = ((byte)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text =  newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else if( valueType == typeof(DateTime) )
							{
								// ToString applies the pattern in the current culture, while
								// GetItemValues parses it back with ParseExact under the invariant
								// culture, so patterns with culture-dependent parts such as month
								// names only round-trip when the two cultures agree.
								string newValue = ((DateTime)bindValue).ToString(format);
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text = newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
							else
							{
								// Other types, such as string or bool shown in a plain text box,
								// ignore the Format and use ToString.
								string newValue = bindValue.ToString();
								ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
								OnItemChanging(oControl,args2);
								if(args2.Cancel)
								{
									return;
								}						
								string oldValue = oControl.Text;
								oControl.Text = newValue;
								OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
							}
						}
						else
						{
							// Without a Format every value, DateTime included, is shown with
							// ToString in the current culture.
							string newValue = bindValue.ToString();
							ItemChangingEventArgs args2 = new ItemChangingEventArgs(oControl.Text,newValue,GetId(oControl),false);
							OnItemChanging(oControl,args2);
							if(args2.Cancel)
							{
								return;
							}						
							string oldValue = oControl.Text;
							oControl.Text = newValue;
							OnItemChanged(oControl, new ItemChangedEventArgs(newValue, oldValue, GetId(oControl)));
						}
					}
				}
			}

			catch(Exception ex)
			{
				// The exception is only written to trace listeners; the control and any events
				// already raised stay as they are, and the caller's loop goes on to the next item.
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return;
		}
		#region Design Code
		/// <summary>
		/// The designer calls this getter for every extended control, which is how controls enter
		/// m_MapControl2Info at design time; at run time the serialized SetId calls in the form's
		/// setup code register them.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the id of the control.")
		]
		public string GetId(Control ctrl)
		{
			return GetInfo(ctrl).Id;
		}
		/// <summary>
		/// Only an Id that is neither null nor empty is written into the form's designer code.
		/// </summary>
		private bool ShouldSerializeId(Control ctrl)
		{
			string s = GetId(ctrl);
			return s!=string.Empty && s!=null;
		}
		/// <summary>
		/// No check is made for empty or repeated Ids; an Id set here is found by GetControl only
		/// through exact, case-sensitive equality.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the id of the control.")
		]
		public void SetId(Control ctrl, string value)
		{
			GetInfo(ctrl).Id = value;
		}

		/// <summary>
		/// The same Format serves both directions: number and date display in BindControl, and
		/// ParseExact for DateTime targets in the GetItemValues overloads.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the format of the control.")
		]
		public string GetFormat(Control ctrl)
		{
			return GetInfo(ctrl).Format;
		}
		/// <summary>
		/// Format is serialized only for controls that also have an Id.
		/// </summary>
		private bool ShouldSerializeFormat(Control ctrl)
		{
			string s = GetId(ctrl);
			string f = GetFormat(ctrl);
			return s!=string.Empty && s!=null && f!=string.Empty && f!=null;
		}
		/// <summary>
		/// A null or empty value turns formatting off for the control in both directions.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the format of the control.")
		]
		public void SetFormat(Control ctrl, string value)
		{
			GetInfo(ctrl).Format = value;
		}


		/// <summary>
		/// The default is held as text and shown only when UseDefaultValue is true and the source
		/// value is DBNull.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the default value of the control.")
		]
		public string GetDefaultValue(Control ctrl)
		{
			return GetInfo(ctrl).Default;
		}
		/// <summary>
		/// DefaultValue is serialized only when UseDefaultValue is on and an Id is set.
		/// </summary>
		private bool ShouldSerializeDefaultValue(Control ctrl)
		{
			string s = GetId(ctrl);
			string d = GetDefaultValue(ctrl);
			bool ud = GetUseDefaultValue(ctrl);
			return ud && s!=string.Empty && s!=null && d!=string.Empty && d!=null;
		}
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the default value of the control.")
		]
		public void SetDefaultValue(Control ctrl, string value)
		{
			GetInfo(ctrl).Default = value;
		}

		/// <summary>
		/// NullText is both shown for DBNull values and compared with the current Text in
		/// GetItemValues to decide whether the user has replaced a null.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the null text of the control.")
		]
		public string GetNullText(Control ctrl)
		{
			return GetInfo(ctrl).NullText;
		}
		/// <summary>
		/// Any value other than the empty string is serialized, so a null value counts as set.
		/// </summary>
		private bool ShouldSerializeNullText(Control ctrl)
		{
			return GetNullText(ctrl)!=string.Empty;
		}
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the null text of the control.")
		]
		public void SetNullText(Control ctrl, string value)
		{
			GetInfo(ctrl).NullText = value;
		}

		/// <summary>
		/// When true, DBNull values show DefaultValue instead of NullText.
		/// </summary>
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the usedefault of the control.")
		]
		public bool GetUseDefaultValue(Control ctrl)
		{
			return GetInfo(ctrl).UseDefault;
		}
		/// <summary>
		/// Only true is written to the designer code, so false is what an unserialized control
		/// gets.
		/// </summary>
		private bool ShouldSerializeUseDefaultValue(Control ctrl)
		{
			return GetUseDefaultValue(ctrl);
		}
		[
		ExtenderProvidedProperty(),
		Category("EntrySet Item Binding Extender"),
		Description("Gets/Sets the usedefault of the control.")
		]
		public void SetUseDefaultValue(Control ctrl, bool value)
		{
			GetInfo(ctrl).UseDefault = value;
		}
		
		
		/// <summary>
		/// Info is created on demand, so calling any getter for a control registers it with the
		/// extender.
		/// </summary>
		ItemBindingExtenderInfo GetInfo(Control ctrl)
		{
			// The table is keyed by the control instance, so each control gets exactly one info
			// object however often its getters and setters are called.
			if(!m_MapControl2Info.Contains(ctrl))
			{
				m_MapControl2Info.Add (ctrl,new ItemBindingExtenderInfo (ctrl));
			}
			return m_MapControl2Info[ctrl] as ItemBindingExtenderInfo;

		}	
		/// <summary>
		/// This is a linear scan. If two controls share an Id, the first in the hashtable's
		/// enumeration order wins, and that order is not defined.
		/// </summary>
		Control GetControl(string id)
		{
			// The scan's cost grows with the number of registered controls, and it runs once for
			// every column, property or key in each SetItemValues or GetItemValues call.
			foreach(ItemBindingExtenderInfo info in m_MapControl2Info.Values)
			{
				// A null id matches an info whose Id is null.
				if(info.Id == id)
				{
					return info.Control;
				}
			}
			return null;
		}
		#endregion
		#region ItemChanging Event code
		/// <summary>
		/// Raised by BindControl before each change it makes; setting Cancel on the args stops that
		/// change, and in most branches the rest of the binding for that control.
		/// </summary>
		[Category("Item Events")]
		public event ItemChangingEventHandler ItemChanging;

		/// <summary>
		/// The control, not the extender, is passed as the sender.
		/// </summary>
		protected virtual void OnItemChanging(Control control, ItemChangingEventArgs args)
		{
			// Handlers run synchronously inside BindControl's try block, so an exception from a
			// handler is traced there and not passed to the caller of SetItemValues.
			if(ItemChanging != null)
				ItemChanging(control, args);
		}
		#endregion
		#region ItemChanged Event code
		/// <summary>
		/// Raised after the new value has been assigned; it is not raised by the picker branches,
		/// the named check box and radio branches, ClearItems or SetItemText.
		/// </summary>
		[Category("Item Events")]
		public event ItemChangedEventHandler ItemChanged;

		/// <summary>
		/// The control, not the extender, is passed as the sender.
		/// </summary>
		protected virtual void OnItemChanged(Control control, ItemChangedEventArgs args)
		{
			if(ItemChanged != null)
				ItemChanged(control, args);
		}
		#endregion	
		#region Design Property
		[Browsable(false)]
		public Control HostingForm
		{
			get
			{
				// At design time the root component of the designer host is used when no value has
				// been set.
				if(m_DesignHostingForm==null)
					if(DesignMode)
					{
						// GetService goes through the component's Site, so this works only once
						// the component is sited; without a site h is null and the field stays
						// null.
						IDesignerHost h = GetService(typeof(IDesignerHost)) as IDesignerHost;
						if(h!=null)
						{
							m_DesignHostingForm = h.RootComponent as Control;
						}
					}
				return m_DesignHostingForm;
			}
			set
			{
				// At run time the value can be set once, or set again to the same control.
				if(!DesignMode && m_DesignHostingForm!=null && m_DesignHostingForm!=value)
					throw new InvalidOperationException("Can't set HostingForm at run time.");
				m_DesignHostingForm = value;
			}
		}
		#endregion
		#region IExtenderProvider Members
		/// <summary>
		/// The designer calls this for each component on the design surface; returning false hides
		/// all five provided properties for that object.
		/// </summary>
		public bool CanExtend(object extendee)
		{
			if(VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd) return false;
			// Forms are excluded, so only child controls get the extender properties.
			if(extendee is Form)
				return false;
			if(extendee is Control)
				return true;
			return false;
		}
		#endregion
		#region ISupportInitialize Members
		/// <summary>
		/// The designer wraps the generated property assignments in BeginInit and EndInit; both are
		/// empty, so every SetX call takes effect as soon as it runs.
		/// </summary>
		public void BeginInit()
		{
		}
		public void EndInit()
		{
		}
		#endregion
	}

}
