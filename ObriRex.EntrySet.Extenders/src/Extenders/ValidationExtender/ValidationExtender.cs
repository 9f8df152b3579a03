/*
 * Extends every non-Form control with the ItemName, ItemId, Validator and ValueProperty properties
 * and keeps them per control in a Hashtable of ValidationExtenderInfo entries that are created on
 * first access. Validate runs each control's enabled validators. Failing validators report back
 * through InvokeOnControlValidateError, which reaches NotifyControlError to work out the error
 * text. That text is put on the ErrorProvider or collected into one message, which is shown as a
 * message box or tip window after the pass. EndInit hooks change events across the hosting form's
 * control tree, so in Automatic mode each edit revalidates that control. Optional flashing runs a
 * NotifyThread on a background thread that toggles the back colours of failed controls through
 * Control.Invoke. A static license state shared with VisualExtender gates most entry points: once
 * it marks the evaluation as ended without a license, validation reports success and no control is
 * extended.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using ObriRex.EntrySet.Extenders.Design;
using ObriRex.EntrySet.Extenders.VisualExtender;
using LicenseKit;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	/// <summary>
	/// The main element of the validation framework
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[DefaultProperty("")]
	[DefaultEvent("")]	
	[ProvideProperty("ItemName", typeof(System.Windows.Forms.Control))]
	[ProvideProperty("ItemId", typeof(System.Windows.Forms.Control))]
	[ProvideProperty("Validator", typeof(System.Windows.Forms.Control))]
	[ProvideProperty("ValueProperty", typeof(System.Windows.Forms.Control))]
	[Designer(typeof(ValidationExtenderInternal.Design.ValidationExtenderDesigner))]
	[Serializable]
	public class ValidationExtender : Component, IExtenderProvider, ISupportInitialize
	{
		/// <summary>
		/// Signature passed to Control.Invoke so that back colour changes requested from the flash
		/// thread run on each control's own UI thread.
		/// </summary>
		private delegate void ColorDelegate(Color c, Control ctrl);

		/// <summary>
		/// Backing field for HostingForm: at design time it is filled lazily from the designer
		/// host's root component, and at run time it is set from outside.
		/// </summary>
		private Control m_DesignHostingForm = null;

		/// <summary>
		/// Cache for the VisualExtender property; it stays null until a container holding a
		/// VisualExtender is found.
		/// </summary>
		private VisualExtender.VisualExtender m_VisualExtender = null;

		/// <summary>
		/// Container given to the constructor; it is null with the parameterless constructor, and
		/// the VisualExtender lookup then falls back to HostingForm.Container.
		/// </summary>
		private IContainer m_Container;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Static, so the on/off phase of flashing is shared by every ValidationExtender in the
		/// process; each flash tick flips it.
		/// </summary>
		private static bool m_Flashing = true;

		private bool m_FlashControl = false;

		/// <summary>
		/// Control to ValidationExtenderInfo. GetInfo adds entries on any get or set of an extender
		/// property, and nothing here removes them, so the keys define the scope of Validate and
		/// ClearErrors.
		/// </summary>
		private Hashtable m_MapControl2Info = new Hashtable();		

		private ErrorMode m_ErrorMode = new ErrorMode();

		private GlobalErrorTexts m_GlobalErrorTexts = new GlobalErrorTexts();

		private ValidationMode m_ValidationMode = ValidationMode.Automatic;

		/// <summary>
		/// Failure texts of the current pass joined with CRLF; only MessageBox and AlertBox modes
		/// fill it, and the tip window's click handler shows it.
		/// </summary>
		private string m_ErrorTextMsg = string.Empty;

        private Thread m_FlashThread = null;

        /// <summary>
        /// The TickRunning flag of this handler decides whether Validate may clear the colour map
        /// and whether a new flash may start.
        /// </summary>
        private NotifyThread m_FlashThreadHandler = null;

        /// <summary>
        /// Last tip window shown, either for validation errors or for design-time DataType hints; a
        /// new alert replaces it.
        /// </summary>
        private ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow m_TipWindow = null;

        private bool m_Enabled = true;

        private Color m_FlashColor = Color.Red;		

		/// <summary>
		/// Control to the BackColor it had before its first recorded failure; flashing alternates
		/// with this colour and restores it at the end.
		/// </summary>
		private Hashtable m_ControlErrorBackColorMap = new Hashtable();		

		private RegionalSettings m_RegionalSettings;

		#region Constructors and Initialization

        /// <summary>
        /// Runs the shared license check before the component joins the container, then keeps the
        /// container for the VisualExtender lookup.
        /// </summary>
        public ValidationExtender(IContainer container)
		{
			Initialize();
			container.Add(this);			
			m_Container = container;
			m_RegionalSettings = new RegionalSettings();
			InitializeComponent();
		}

        /// <summary>
        /// Used without a container, so the VisualExtender property has to reach the components
        /// through HostingForm.
        /// </summary>
        public ValidationExtender()
		{
			Initialize();
			m_RegionalSettings = new RegionalSettings();
			InitializeComponent();
		}

		/// <summary>
		/// The check runs once per process. m_LicenseTested is set before LicenseManager is asked,
		/// so later instances skip the check whatever it found. The result stays in the static
		/// m_License and m_EvalEnd fields on VisualExtender, which the other methods here read.
		/// </summary>
		private void Initialize()
		{
            // License checking
			if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && !ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LicenseTested)
			{
                ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LicenseTested = true;

                EncryptedLicenseProvider.SetParameters(ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LicenseParams);

                if (!LicenseManager.IsValid(typeof(VisualExtender.VisualExtender),
					this, out ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License))
				{
					// At run time without a license, the evaluation period is counted, and
					// m_EvalEnd switches off validation and extension once it has run out.
					if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)
					{
						if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null)
						{
							EvaluationMonitor evm = new EvaluationMonitor("EntrySetExtenders15.1");
							// Today is raised to the last recorded use, so the day count cannot
							// shrink when the clock is set back; with a last use on day 20 and the
							// clock showing day 5, dtnow becomes day 20.
							DateTime dtnow = DateTime.Now.Date;							
							if (dtnow < evm.LastUseDate.Date)
							{
								dtnow = evm.LastUseDate.Date;
							}					
							TimeSpan span = new TimeSpan(dtnow.Ticks - evm.FirstUseDate.Date.Ticks);
							// Days left of a 30-day period: a first use 30 days ago gives 0 and
							// still passes, while 31 days ago gives -1 and ends the evaluation.
							int nDays = 30 - (int)span.TotalDays;
							if (nDays < 0)
							{
								MessageBox.Show("ObriRex EntrySet Extenders Evaluation has expired.",
									"Evaluation period",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
								ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd = true;
							}
						}
						// Created and started only once per process, whatever the evaluation
						// outcome.
						if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LF == null)
						{
							ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LF = new LF();
							ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_LF.StartThread();
						}
					}
					else if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime)
					{
						// At design time the install dialog is offered first; if it returns no
						// license, the evaluation count follows and also reports the days
						// remaining.
						LicenseInstallForm licensedForm = new LicenseInstallForm();
						ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License = licensedForm.ShowDialog("ObriRex EntrySet Extenders",
							typeof(VisualExtender.VisualExtender));
						// Lets pending window messages be processed after the modal dialog closes,
						// before any message box that may follow.
						Application.DoEvents();
						if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null)
						{
							EvaluationMonitor evm = new EvaluationMonitor("EntrySetExtenders15.1");
							DateTime dtnow = DateTime.Now.Date;
							if (dtnow < evm.LastUseDate.Date)
							{
								dtnow = evm.LastUseDate.Date;
							}					
							TimeSpan span = new TimeSpan(dtnow.Ticks - evm.FirstUseDate.Date.Ticks);
							int nDays = 30 - (int)span.TotalDays;
							if (nDays >= 0)
							{
								MessageBox.Show(String.Format("ObriRex EntrySet Extenders, evaluation {0} days left.",
									nDays),
									"Evaluation period",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}
							else
							{
								MessageBox.Show("ObriRex EntrySet Extenders Evaluation has expired, design features will be disabled.",
									"Evaluation period",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
								ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd = true;
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Only the inner components container is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			AssemblyName asmName= asm.GetName();   
			byte[] publicKeyToken = asmName.GetPublicKeyToken();
			// Expected public key token of the assembly (placeholder)
            byte[] expectedPublicKeyToken = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			if (!EncryptedLicenseProvider.ArrayEqual(expectedPublicKeyToken, publicKeyToken))
			{
				ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License = null;
				ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd = true;
			}
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion

		#region Public methods and properties
        /// <summary>
        /// Re-initializes the extender
        /// </summary>
        public void ReInit()
        {
            // Repeats EndInit, so change events are hooked again (the -=/+= pairs in
            // RegisterValueChanged keep handlers from doubling) and, in Automatic mode, a full
            // Validate runs.
            EndInit();
        }

        /// <summary>
        /// Clears info about all controls and errors
        /// </summary>
        public void ClearErrors()
		{
			// Clears the error-provider text of every registered control and drops the collected
			// message; saved back colours and any running flash are left as they are.
			foreach (Control ctrl in m_MapControl2Info.Keys)
			{
				ClearError(ctrl);
			}
			m_ErrorTextMsg = string.Empty;			
		}

        /// <summary>
        /// Clears error of a control
        /// </summary>
        /// <param name="ctrl"></param>
        public void ClearError(Control ctrl)
		{
			// Only the ErrorProvider text is cleared, whatever ErrorMode is set, so in MessageBox
			// or AlertBox mode nothing visible changes on the control.
			ClearNotifyControlError(ctrl);
		}

        /// <summary>
        /// Validates all controls in validation scope
        /// </summary>
        /// <returns>validation has been succesfull for all controls</returns>
        public bool Validate()
        {
            // Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                // With no license after the evaluation has ended, every validation reports success
                // without checking anything.
                return true;
            }

            if (Enabled == false)
			{
				return true;
			}

            // The provider text of each control is wiped before the pass, because
            // NotifyControlError appends to text already set and would otherwise keep the previous
            // pass's errors.
            foreach (Control ctrl in m_MapControl2Info.Keys)
			{
				ClearNotifyControlError(ctrl);
				m_ErrorTextMsg = string.Empty;
			}
			// The saved back colours are dropped so that NotifyControlError records the current
			// colours again. Only controls that fail in this pass are flashed. While a flash is
			// running the map still holds the true colours, so it is kept.
			if ((m_FlashThreadHandler == null) || !m_FlashThreadHandler.TickRunning)
			{
				m_ControlErrorBackColorMap.Clear();
			}
			bool bInternRetVal = true;
			foreach (Control ctrl in m_MapControl2Info.Keys)
			{
				// don't return at once - this gives us the chance to notify all the errors
				if (ValidateControl(ctrl) == false)
				{
					bInternRetVal = false;
				}
			}
			
			// The message box is owned by HostingForm and lists every failure that
			// NotifyControlError collected during this pass.
			if ((ErrorMode.Mode == ErrorModeType.MessageBox) && (bInternRetVal == false))
			{
				MessageBox.Show(HostingForm, m_ErrorTextMsg,
					"Validation Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else if ((ErrorMode.Mode == ErrorModeType.AlertBox) && (bInternRetVal == false))
			{
                // An earlier alert is hidden before the new one carries the new message; clicking
                // its text or title opens the full message in a message box through OnTipWindow.
                if (m_TipWindow != null)
                {
                    m_TipWindow.Hide();
                }
                m_TipWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("Validation Error", m_ErrorTextMsg);
                m_TipWindow.TextClicked += new EventHandler(OnTipWindow);
                m_TipWindow.TitleClicked += new EventHandler(OnTipWindow);
                m_TipWindow.Notify();
			}
			// Flashing starts whenever FlashControl is set and no flash is running, even after a
			// successful pass. In that case the colour map is empty and nothing changes.
			if (FlashControl && ((m_FlashThreadHandler == null) || !m_FlashThreadHandler.TickRunning))
			{
                // A fresh NotifyThread is made for each flash: its OnTick toggles colours and its
                // OnTickEnd restores them.
                NotifyThread nt = new NotifyThread(10, 300);
                m_FlashThreadHandler = nt;
				if (m_FlashThread != null)
				{
					// An earlier flash thread, whose handler is no longer ticking at this point,
					// is aborted with any error ignored before it is replaced.
					try { m_FlashThread.Abort(); } catch { }
				}
				m_FlashThread = new Thread(new ThreadStart(nt.Start));
				// Both handlers are attached before Start, so no tick can fire before they are in
				// place.
				nt.OnTick +=new EventHandler(OnFlashThreadHandler);
				nt.OnTickEnd +=new EventHandler(OnFlashThreadHandlerEnd);
				// A background thread does not keep the process alive when the application exits.
				m_FlashThread.IsBackground = true;
				m_FlashThread.Start();
			}
            return bInternRetVal;
        }

        /// <summary>
        /// Validates a single control
        /// </summary>
        /// <param name="control"></param>
        /// <returns>validation has been succesfull for the control</returns>
        public bool Validate(Control control)
        {
            // Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                return true;
            }

            if (Enabled == false)
			{
				return true;
			}
			// Only this control's provider text and the shared message are reset. Errors shown on
			// other controls stay, the colour map is not cleared, and no flash starts from this
			// overload.
			ClearNotifyControlError(control);
			m_ErrorTextMsg = string.Empty;
			// A control that is not yet in the map gets an empty info from GetInfo and passes.
			bool bInternRetVal = ValidateControl(control);
			
			if ((ErrorMode.Mode == ErrorModeType.MessageBox) && (bInternRetVal == false))
			{
				MessageBox.Show(HostingForm, m_ErrorTextMsg,
					"Validation Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else if ((ErrorMode.Mode == ErrorModeType.AlertBox) && (bInternRetVal == false))
			{
                if (m_TipWindow != null)
                {
                    m_TipWindow.Hide();
                }
                m_TipWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("Validation Error", m_ErrorTextMsg);
                m_TipWindow.TextClicked += new EventHandler(OnTipWindow);
                m_TipWindow.TitleClicked += new EventHandler(OnTipWindow);
                m_TipWindow.Notify();
			}
            return bInternRetVal;
        }

		/// <summary>
		/// Binds each enabled validator to this extender, to its parent Validator and to the
		/// control with its value property, then runs it. Validators report their own failures
		/// through the Invoke methods below; this method only combines their results into one
		/// boolean.
		/// </summary>
		private bool ValidateControl(Control control)
        {
            // Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                return true;
            }

            if (Enabled == false)
			{
				return true;
			}

			ValidationExtenderInfo valInfo = GetInfo(control);
			if (valInfo == null)
			{
				return true;
			}

			bool bInternRetVal = true;
            ArrayList validators = valInfo.EnabledValidators;
            foreach (ValidatorBase val in validators)
            {
                // Once any validator has failed, later ConditionValidator entries are skipped
                // while other validators still run; for [Required fails, Condition, Range],
                // Required returns false, Condition is skipped and Range runs.
                if (bInternRetVal || !(val is ConditionValidator))
                {
				    val.Extender = this;
				    val.ValidatorParent = valInfo.Validator;
				    val.Initialize(control, valInfo.ValueProperty);
				    if (val.Validate() == false)
				    {
					    bInternRetVal = false;
				    }
                }
            }
			return bInternRetVal;
		}

		/// <summary>
		/// Snapshot of the registered controls in Hashtable enumeration order, which need not match
		/// the order they were added.
		/// </summary>
		internal Control[] GetControls()
		{
			Control[] retVal = new Control[m_MapControl2Info.Keys.Count];
			int i = 0;
			foreach (Control ctrl in m_MapControl2Info.Keys)
			{
				retVal[i] = ctrl;
				i++;
			}
			return retVal;
		}

		/// <summary>
		/// Any lookup registers the control, so merely reading one of its extender properties, even
		/// in the designer, puts it in the validation scope.
		/// </summary>
		private ValidationExtenderInfo GetInfo(Control ctrl)
		{
			if (m_MapControl2Info.Contains(ctrl) == false)
			{
				m_MapControl2Info.Add(ctrl, new ValidationExtenderInfo(ctrl));
			}
			return m_MapControl2Info[ctrl] as ValidationExtenderInfo;
		}		

		/// <summary>
		/// Called once for each failing validator through OnControlValidateError: it records the
		/// control's colour, resolves the error text, fills in placeholders and delivers the text
		/// as ErrorMode asks.
		/// </summary>
		private void NotifyControlError(Control control, ControlValidateErrorEventArgs e)
		{
            // Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                return;
            }
            
			// Only the first failure since the map was last cleared records the colour, so a later
			// failure, possibly while the control shows the flash colour, cannot overwrite the
			// saved original.
			if (!m_ControlErrorBackColorMap.Contains(control))
			{
				m_ControlErrorBackColorMap.Add(control, control.BackColor);
			}

			ValidationExtenderInfo valInfo = GetInfo(control);
			if (valInfo == null)
			{
				return;
			}
			// Fallback order for the text: the validator's own ErrorText, then its parent's
			// DefaultErrorText, then the GlobalErrorTexts entry for the validator's type.
			string sErrorText = e.Validator.ErrorText;
			if ((sErrorText == string.Empty) || (sErrorText == null))
			{
				sErrorText = e.Validator.ValidatorParent.DefaultErrorText;
			}
				if ((sErrorText == string.Empty) || (sErrorText == null))
				{
					if (e.Validator is CompareValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.Compare;
					}
					if (e.Validator is DataTypeValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.DataType;
					}
					if (e.Validator is ExpressionValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.Expression;
					}
					if (e.Validator is LengthValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.Length;
					}
					if (e.Validator is ListValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.List;
					}
					if (e.Validator is RangeValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.Range;
					}
					if (e.Validator is RequiredValidator)
					{
						sErrorText = e.Validator.Extender.GlobalErrorTexts.Required;
					}
				}
			
			// Placeholders take the control's extender values: "%ItemName% is required" with
			// ItemName "Age" becomes "Age is required".
			sErrorText = sErrorText.Replace("%ItemName%", valInfo.ItemName);
			sErrorText = sErrorText.Replace("%ItemId%", valInfo.ItemId);
			if (ErrorMode.Mode == ErrorModeType.ErrorProvider)
			{
				// The configured icon is put on the provider only when it is set and differs from
				// the current one, so the same icon is not reassigned on every failure.
				if ((!object.ReferenceEquals(ErrorMode.Style.ErrorProvider.Provider.Icon, ErrorMode.Style.ErrorProvider.ErrorIcon))
					&& (ErrorMode.Style.ErrorProvider.ErrorIcon != null))
				{
					ErrorMode.Style.ErrorProvider.Provider.Icon = ErrorMode.Style.ErrorProvider.ErrorIcon;
				}
				ErrorMode.Style.ErrorProvider.Provider.SetIconAlignment(control, ErrorMode.Style.ErrorProvider.ErrorIconAlignment);
				ErrorMode.Style.ErrorProvider.Provider.SetIconPadding(control, ErrorMode.Style.ErrorProvider.ErrorIconPadding);
				// Several failures on one control in a pass stack up in its provider tooltip, one
				// per line, because Validate blanked the text before the pass.
				string sCurrentErrorText = ErrorMode.Style.ErrorProvider.Provider.GetError(control);
				if ((sCurrentErrorText != null) && (sCurrentErrorText != string.Empty))
				{
					ErrorMode.Style.ErrorProvider.Provider.SetError(control, sCurrentErrorText + "\r\n" + sErrorText);
				}
				else
				{
					ErrorMode.Style.ErrorProvider.Provider.SetError(control, sErrorText);
				}
			}
			else if ((ErrorMode.Mode == ErrorModeType.MessageBox) || (ErrorMode.Mode == ErrorModeType.AlertBox))
			{
				// Failures are joined line by line: "A required" followed by "B too long" gives "A
				// required\r\nB too long".
				if ((m_ErrorTextMsg != null) && (m_ErrorTextMsg != string.Empty))
				{
					m_ErrorTextMsg = m_ErrorTextMsg + "\r\n" + sErrorText;
				}
				else
				{
					m_ErrorTextMsg += sErrorText;
				}
			}            
        }

        /// <summary>
        /// SetError with an empty string removes the provider icon and tooltip from the control.
        /// </summary>
        private void ClearNotifyControlError(Control control)
		{
			ErrorMode.Style.ErrorProvider.Provider.SetError(control, string.Empty);
		}

        #region Extender properties
        /// <summary>
        /// Each Get/Set pair forms one extender property named in the ProvideProperty attributes,
        /// and every pair goes through GetInfo.
        /// </summary>
        [Category("EntrySet Validation Extender")]
        [Description("Gets/Sets id of the control.")]
        [ExtenderProvidedProperty()]
        public string GetItemId(Control ctrl)
        {
            return GetInfo(ctrl).ItemId;
        }

        /// <summary>
        /// The designer writes ItemId into generated code only when it is non-empty.
        /// </summary>
        private bool ShouldSerializeItemId(Control ctrl)
        {
            string s = GetItemId(ctrl);
            return s != string.Empty && s != null;
        }

        [Description("Gets/Sets id of the control.")]
        [ExtenderProvidedProperty()]
        [Category("EntrySet Validation Extender")]
        public void SetItemId(Control ctrl, string value)
        {
            GetInfo(ctrl).ItemId = value;
        }

        [Category("EntrySet Validation Extender")]
        [Description("Gets/Sets item name of the control.")]
        [ExtenderProvidedProperty()]
        public string GetItemName(Control ctrl)
        {
            return GetInfo(ctrl).ItemName;
        }

        /// <summary>
        /// ItemName is serialized only when it is non-empty.
        /// </summary>
        private bool ShouldSerializeItemName(Control ctrl)
        {
            string s = GetItemName(ctrl);
            return s != string.Empty && s != null;
        }

        [ExtenderProvidedProperty()]
        [Category("EntrySet Validation Extender")]
        [Description("Gets/Sets item name of the control.")]
        public void SetItemName(Control ctrl, string value)
        {
            GetInfo(ctrl).ItemName = value;
        }

        [Description("Gets/Sets validator of the control.")]		
		[ExtenderProvidedProperty()]		
		[Category("EntrySet Validation Extender")]
        public Validator GetValidator(Control ctrl)
		{
			// OnDataTypeChange is attached so that DataType changes on this control's validators
			// can raise the design-time date/time hint.
			Validator validator = GetInfo(ctrl).Validator;
			validator.DataTypeChange += new EventHandler(OnDataTypeChange);
			return validator;
		}

        /// <summary>
        /// The Validator is serialized only when it holds at least one enabled validator.
        /// </summary>
        private bool ShouldSerializeValidator(Control ctrl)
		{
			Validator val = GetValidator(ctrl);
			if ((val.EnabledValidators != null) && (val.EnabledValidators.Count > 0))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        [Category("EntrySet Validation Extender")]
		[ExtenderProvidedProperty()]		
		[Description("Gets/Sets validator of the control.")]
		public void SetValidator(Control ctrl, Validator value)
		{
			GetInfo(ctrl).Validator = value;
			value.DataTypeChange += new EventHandler(OnDataTypeChange);
		}

		/// <summary>
		/// At design time, shows a hint when a DataTypeValidator, CompareValidator or
		/// RangeValidator changes to Date, DateTime or Time. A new hint is not opened while an
		/// earlier tip window is still visible.
		/// </summary>
		private void OnDataTypeChange(object sender, EventArgs e)
		{
			// At design time, hint to check date/time formats if DataType is DateTime, Date or Time.
			if (sender is DataTypeValidator)
			{
				DataTypeValidator validator = sender as DataTypeValidator;
				if (DesignMode && ((validator.DataType == DataType.Date)
					|| (validator.DataType == DataType.DateTime)
					|| (validator.DataType == DataType.Time)))
				{
					if ((m_TipWindow == null) || (!m_TipWindow.Visible))
					{
                        m_TipWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("DataType property",
							"DataType has been changed to time type, check ValidationExtender.RegionalSettings date/time formats.");
						m_TipWindow.Notify();
					}
				}
			}
			else if (sender is CompareValidator)
			{
				CompareValidator validator = sender as CompareValidator;
				if (DesignMode && ((validator.DataType == DataType.Date)
					|| (validator.DataType == DataType.DateTime)
					|| (validator.DataType == DataType.Time)))
				{
					if ((m_TipWindow == null) || (!m_TipWindow.Visible))
					{
                        m_TipWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("DataType property",
							"DataType has been changed to time type, check ValidationExtender.RegionalSettings date/time formats.");
						m_TipWindow.Notify();
					}
				}
			}
			else if (sender is RangeValidator)
			{
				RangeValidator validator = sender as RangeValidator;
				if (DesignMode)
				{
					if ((validator.DataType == DataType.Date)
						|| (validator.DataType == DataType.DateTime)
						|| (validator.DataType == DataType.Time))
					{
						if ((m_TipWindow == null) || (!m_TipWindow.Visible))
						{
                            m_TipWindow = new ObriRex.EntrySet.Extenders.NotifyWindow.NotifyTipWindow("DataType property",
								"DataType has been changed to time type, check ValidationExtender.RegionalSettings date/time formats.");
							m_TipWindow.Notify();
						}
					}					
				}
			}
		}

		/// <summary>
		/// ValueProperty names the control property that validators read. RegisterValueChanged also
		/// uses it to pick which change event to hook. "Text" is the default and is not serialized.
		/// </summary>
		[Category("EntrySet Validation Extender")]
		[ExtenderProvidedProperty()]
		[Description("Gets/Sets value property of the control.")]
		[DefaultValue("Text")]
		public string GetValueProperty(Control ctrl)
		{
			return GetInfo(ctrl).ValueProperty;
		}
		
		private bool ShouldSerializeValueProperty(Control ctrl)
		{
			return GetValueProperty(ctrl) != "Text";				
		}

		[DefaultValue("Text")]
		[Category("EntrySet Validation Extender")]
		[ExtenderProvidedProperty()]
		[Description("Gets/Sets value property of the control.")]
		public void SetValueProperty(Control ctrl, string value)
		{
			GetInfo(ctrl).ValueProperty = value;
		}
        #endregion
        #endregion

        #region IExtenderProvider Members

        /// <summary>
        /// Every Control except a Form is extended; after the evaluation has ended without a
        /// license nothing is, so the extender properties disappear from the designer.
        /// </summary>
        public bool CanExtend(object extendee)
		{
			// Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                return false;
            }

            if (extendee is Form)
			{
				return false;
			}
			if (extendee is Control)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region ISupportInitialize Members
        public void BeginInit()
		{			
		}

        /// <summary>
        /// Runs after designer code has set all properties. At run time it walks HostingForm's
        /// control tree hooking change events, then in Automatic mode validates everything once, so
        /// errors show as soon as the form loads. HostingForm must already be set at run time.
        /// </summary>
        public void EndInit()
		{
			// Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                return;
            }
            
            if (DesignMode)
			{
				return;
			}

			foreach (Control ctrl in HostingForm.Controls)
			{
				this.RegisterValueChanged(ctrl);
			}

			if (ValidationMode == ValidationMode.Automatic)
			{
				this.Validate();
			}
		}

		/// <summary>
		/// Picks the change event that matches each control's ValueProperty; the -= before += keeps
		/// repeated calls from EndInit or ReInit from attaching a handler twice. It recurses into
		/// child controls, and its GetInfo call puts every nested control into the map, with
		/// defaults if none were set.
		/// </summary>
		private void RegisterValueChanged(Control ctrl)
		{
			// Licensing
            if (ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_License == null && ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender.m_EvalEnd)
            {
                return;
            }
            
            string sValuePropertyName = GetInfo(ctrl).ValueProperty;
			if (sValuePropertyName == "Text")
			{
				ctrl.TextChanged -= this.OnCtrlTextChanged;
				ctrl.TextChanged += this.OnCtrlTextChanged;
			}
			else if (sValuePropertyName == "Value")
			{
				// For "Value", only NumericUpDown, TrackBar and DateTimePicker are hooked; other
				// controls with that value property are not revalidated on change.
				if (ctrl is NumericUpDown)
				{
					(ctrl as NumericUpDown).ValueChanged -= this.OnCtrlValueChanged;
					(ctrl as NumericUpDown).ValueChanged += this.OnCtrlValueChanged;
				}
				if (ctrl is TrackBar)
				{
					(ctrl as TrackBar).ValueChanged -= this.OnCtrlValueChanged;
					(ctrl as TrackBar).ValueChanged += this.OnCtrlValueChanged;
				}
				if (ctrl is DateTimePicker)
				{
					(ctrl as DateTimePicker).ValueChanged -= this.OnCtrlValueChanged;
					(ctrl as DateTimePicker).ValueChanged += this.OnCtrlValueChanged;
				}
			}
			else if (sValuePropertyName == "Checked")
			{
				if (ctrl is CheckBox)
				{
					(ctrl as CheckBox).CheckedChanged -= this.OnCtrlCheckedChanged;
					(ctrl as CheckBox).CheckedChanged += this.OnCtrlCheckedChanged;
				}
			}
			else if (sValuePropertyName == "CheckState")
			{
				if (ctrl is CheckBox)
				{
					(ctrl as CheckBox).CheckStateChanged -= this.OnCtrlCheckedChanged;
					(ctrl as CheckBox).CheckStateChanged += this.OnCtrlCheckedChanged;
				}
			}
			else if (sValuePropertyName == "SelectedIndex")
			{
				// The SelectedIndexChanged events route to OnCtrlTextChanged, which behaves the
				// same as the other change handlers.
				if (ctrl is ListBox)
				{
					(ctrl as ListBox).SelectedIndexChanged -= this.OnCtrlTextChanged;
					(ctrl as ListBox).SelectedIndexChanged += this.OnCtrlTextChanged;
				}
				else if (ctrl is ListView)
				{
					(ctrl as ListView).SelectedIndexChanged -= this.OnCtrlTextChanged;
					(ctrl as ListView).SelectedIndexChanged += this.OnCtrlTextChanged;
				}
				else if (ctrl is ComboBox)
				{
					(ctrl as ComboBox).SelectedIndexChanged -= this.OnCtrlTextChanged;
					(ctrl as ComboBox).SelectedIndexChanged += this.OnCtrlTextChanged;
				}
			}
			foreach (Control c in ctrl.Controls)
			{
				this.RegisterValueChanged(c);
			}
		}
		#endregion

		#region ValueChanged events handling
		/// <summary>
		/// Each change handler revalidates only the sender, and only in Automatic mode; switching
		/// to Manual after EndInit silences them without unhooking.
		/// </summary>
		private void OnCtrlTextChanged(object sender, EventArgs e)
		{
			if (ValidationMode != ValidationMode.Automatic)
			{
				return;
			}
			this.Validate(sender as Control);
        }
        
        private void OnCtrlValueChanged(object sender, EventArgs e)
		{
			if (ValidationMode != ValidationMode.Automatic)
			{
				return;
			}
			this.Validate(sender as Control);
        }
        
        private void OnCtrlCheckedChanged(object sender, EventArgs e)
		{
			if (ValidationMode != ValidationMode.Automatic)
			{
				return;
			}
			this.Validate(sender as Control);
		}       
		#endregion

		#region Flashing
		/// <summary>
		/// Clicking the alert closes it and shows the collected message in a modal box owned by
		/// HostingForm; the text is whatever the latest pass left in m_ErrorTextMsg.
		/// </summary>
		private void OnTipWindow(object sender, EventArgs e)
		{
            NotifyWindow.NotifyTipWindow tw = sender as NotifyWindow.NotifyTipWindow;
			if (tw != null)
			{
				tw.Close();
			}
			MessageBox.Show(HostingForm, m_ErrorTextMsg,
				"Validation Error",
				MessageBoxButtons.OK,
				MessageBoxIcon.Error);
		}

		/// <summary>
		/// Exceptions from setting BackColor are swallowed, so a control that rejects the colour
		/// does not break the flash loop.
		/// </summary>
		private void SetBackColor(Color c, Control ctrl)
		{
			try
			{
				ctrl.BackColor = c;
			}
			catch{}
		}

		/// <summary>
		/// Runs on the flash thread for each tick and sends each recorded control either FlashColor
		/// or its saved colour, depending on the shared m_Flashing phase.
		/// </summary>
		private void OnFlashThreadHandler(object sender, EventArgs e)
		{
			// The keys are copied first, because a new Validate can add to the map while this
			// runs on the flash thread.
			ArrayList Cols = new ArrayList(m_ControlErrorBackColorMap.Keys);
			Control[] aCols = (Control[])Cols.ToArray(typeof(Control));

            foreach (Control c in aCols)
			{
				try
				{
					if (m_Flashing)
					{
						// Invoke waits until the control's UI thread has applied the colour; a
						// disposed control, or one without a handle, raises one of the caught
						// exceptions and is skipped.
						c.Invoke(new ColorDelegate(SetBackColor), m_FlashColor, c);
					}
					else
					{
						c.Invoke(new ColorDelegate(SetBackColor), m_ControlErrorBackColorMap[c], c);
					}
				}
				catch (ObjectDisposedException) { }
				catch (InvalidOperationException) { }
			}
			// m_Flashing is static, so two extenders flashing at the same time flip one shared
			// phase.
			m_Flashing = !m_Flashing;
		}

		/// <summary>
		/// When ticking ends, every recorded control gets its saved colour back, so the flash ends
		/// on the original colour whatever phase the last tick left.
		/// </summary>
		private void OnFlashThreadHandlerEnd(object sender, EventArgs e)
		{
			// Keys are copied first, as in OnFlashThreadHandler, because Validate can add to the
			// map on the UI thread meanwhile.
			ArrayList Ctrls = new ArrayList(m_ControlErrorBackColorMap.Keys);
			foreach (Control ctrl in Ctrls)
			{
				try
				{
					ctrl.Invoke(new ColorDelegate(SetBackColor), m_ControlErrorBackColorMap[ctrl], ctrl);
				}
				catch (ObjectDisposedException) { }
				catch (InvalidOperationException) { }
			}
		}
		#endregion

		#region Events
        /// <summary>
        /// ControlValidating
        /// </summary>
        public event CancelEventHandler ControlValidating;

        /// <summary>
        /// OnControlValidating
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        protected virtual void OnControlValidating(Control control, CancelEventArgs e)
        {
            // Raised with the control as sender; validators reach it through
            // InvokeOnControlValidating.
            if (ControlValidating != null)
            {
                ControlValidating(control, e);
            }
        }    

        /// <summary>
        /// Trigger event only from Validator (to satisfy default mechanism)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        internal void InvokeOnControlValidating(Control control, CancelEventArgs e)
        {
            OnControlValidating(control, e);
        }

        /// <summary>
        /// ControlValidated
        /// </summary>
        public event EventHandler ControlValidated;

        /// <summary>
        /// OnControlValidated
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        protected virtual void OnControlValidated(Control control, EventArgs e)
        {
            if (ControlValidated != null)
            {
                ControlValidated(control, e);
            }
        }

        /// <summary>
        /// Trigger event only from Validator (to satisfy default mechanism)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        internal void InvokeOnControlValidated(Control control, EventArgs e)
        {
            OnControlValidated(control, e);
        }

        /// <summary>
        /// ControlValidateError
        /// </summary>
        public event ControlValidateErrorEventHandler ControlValidateError;

        /// <summary>
        /// OnControlValidateError
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        protected virtual void OnControlValidateError(Control control, ControlValidateErrorEventArgs e)
        {
            // NotifyControlError runs before subscribers are called, so the error text is already
            // on the provider or in the collected message when their handlers run.
            NotifyControlError(control, e);
            if (ControlValidateError != null)
            {
                ControlValidateError(control, e);
            }
        }

        /// <summary>
        /// Trigger event only from Validator (to satisfy default mechanism)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        internal void InvokeOnControlValidateError(Control control, ControlValidateErrorEventArgs e)
        {
            OnControlValidateError(control, e);
        }
		#endregion

		#region More public properties
        /// <summary>
        /// Enabled property, defines whether the validation is enabled
        /// </summary>
        [Description("Flag defining whether the validation is enabled")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }        

        /// <summary>
        /// FlashControl
        /// </summary>
        [Description("Defines whether the errorneous control should be flashed")]
        [DefaultValue(false)]
        public bool FlashControl
		{
			get
			{
				return m_FlashControl;
			}
			set
			{
				m_FlashControl = value;
			}
		}

        /// <summary>
        /// Flashing color
        /// </summary>
        [Description("Flashing color for errorneous control")]
        public Color FlashColor
		{
			get
			{
				return m_FlashColor;
			}
			set
			{
				m_FlashColor = value;
			}
		}

        private bool ShouldSerializeFlashColor()
		{
			// FlashColor is serialized only when it differs from the default Red.
			return m_FlashColor != Color.Red;
		}

        /// <summary>
        /// Error mode - default errorprovider
        /// </summary>
        [Description("Error mode")]
        public ErrorMode ErrorMode
		{
			get
			{
				return m_ErrorMode;
			}
			set
			{
				m_ErrorMode = value;
			}
		}

        /// <summary>
        /// Global error texts
        /// </summary>
        [Description("Global error texts being used when a validator does not have the validation error specified")]
        public GlobalErrorTexts GlobalErrorTexts
		{
			get
			{
				return m_GlobalErrorTexts;
			}
			set
			{
				m_GlobalErrorTexts = value;
			}
		}
        /// <summary>
        /// Validation mode - automatic (default) / manual
        /// </summary>
        [Description("Validation mode")]
        [DefaultValue(ValidationMode.Automatic)]
        public ValidationMode ValidationMode
		{
			get
			{
				return m_ValidationMode;
			}
			set
			{
				m_ValidationMode = value;
			}
		}

        /// <summary>
        /// Gets/Sets RegionalSettings for parsing a DateTime and Double
        /// </summary>
        [Description("Regional settings for ValidationExtender for parsing DateTime and Double")]
        public RegionalSettings RegionalSettings
		{
			get
			{
				return m_RegionalSettings;
			}
			set
			{
				m_RegionalSettings = value;
			}
		}

        /// <summary>
        /// Gets/Sets HostingForm of the Visual Extender
        /// </summary>
        [Browsable(false)]
        public Control HostingForm
		{
			get
			{
				// At design time, a missing value is resolved from the designer host's root
				// component; at run time the getter returns whatever was set, which is null until
				// then.
				if ((m_DesignHostingForm == null)
					&& (DesignMode))
				{
					System.ComponentModel.Design.IDesignerHost host = GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
					if (host != null)
						m_DesignHostingForm = host.RootComponent as Control;
				}

				return m_DesignHostingForm;
			}
			set
			{
				// At run time it can be set once: setting it again to a different control throws,
				// while repeating the same reference, or any set at design time, is allowed.
				if (!DesignMode &&
					(m_DesignHostingForm != null) &&
					(!object.ReferenceEquals(m_DesignHostingForm, value)))
				{
					throw new InvalidOperationException("Can't set HostingForm at run time.");
				}
				m_DesignHostingForm = value;
			}
		}
		
		/// <summary>
		/// VisualExtender, if used with one
		/// </summary>
		private VisualExtender.VisualExtender VisualExtender
		{			
			get
			{
				// Finds the first VisualExtender among the components of the owning container, or
				// of HostingForm's container when there is none, and caches it; the result stays
				// null when none exists.
				if (m_VisualExtender == null)
				{
					IContainer cont = m_Container;
					if (cont == null)
					{
						cont = HostingForm.Container;
					}

					foreach (object obj in cont.Components)
					{
						if (obj is VisualExtender.VisualExtender)
						{
							m_VisualExtender = obj as VisualExtender.VisualExtender;
							break;
						}
					}
				}
				return m_VisualExtender;
			}
		}
		#endregion

	}
}
