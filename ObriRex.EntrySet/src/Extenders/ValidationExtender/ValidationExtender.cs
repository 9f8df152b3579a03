/*
 * Lets a Windows Forms designer attach validation and calculation settings to any non-form control
 * and applies them at run time. Each control gets a ValidationExtenderInfo record in a hashtable,
 * created on first access by GetInfo; the designer-visible Get/Set pairs read and write that
 * record. EndInit walks the hosting form's controls and subscribes change handlers, so later edits
 * trigger per-control validation and re-evaluation of dependent expressions when the modes are
 * Automatic. Validation runs each control's enabled validators, and reported failures become
 * ErrorProvider text or one combined message for a message box or tip window. Failed controls can
 * also flash their back color from a background thread, which marshals color changes onto each
 * control's UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;

using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;

using ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design;
using ObriRex.EntrySet.Extenders.ValidationExtender;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Extenders.NotifyWindow;
using ObriRex.EntrySet.Common.CalcEngine;
using LicenseKit;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    /// <summary>
    /// Each ProvideProperty entry names an extender property served by a matching Get/Set method
    /// pair on this class, such as GetItemId and SetItemId; the designer shows these properties on
    /// every control for which CanExtend returns true.
    /// </summary>
    [DesignerAttribute(typeof(ValidationExtenderDesigner)),
    ToolboxBitmap(typeof(ValidationExtender), "ValidationExtender.bmp"),
    ProvideProperty("ValueProperty", typeof(System.Windows.Forms.Control)),
    Serializable(),
    DefaultEvent(""),
    DefaultProperty(""),
    LicenseProviderAttribute(typeof(EncryptedLicenseProvider)),
    ProvideProperty("ItemName", typeof(System.Windows.Forms.Control)),
    ProvideProperty("ItemId", typeof(System.Windows.Forms.Control)),
    ProvideProperty("Validator",typeof(System.Windows.Forms.Control)),
    ProvideProperty("Evaluator", typeof(System.Windows.Forms.Control))]
    public class ValidationExtender : Component, IExtenderProvider, ISupportInitialize
    {
        /// <summary>
        /// Hosting form or root control; at design time it is found lazily through IDesignerHost,
        /// and at run time it can be assigned only once.
        /// </summary>
        private System.Windows.Forms.Control m_DesignHostingForm;
        /// <summary>
        /// Cached VisualExtender found in the container, filled in on first use by the
        /// VisualExtender property.
        /// </summary>
        private VisualExtender.VisualExtender m_VisualExtender;
        /// <summary>
        /// Container passed to the constructor; it stays null when the parameterless constructor is
        /// used, and VisualExtender then searches HostingForm.Container instead.
        /// </summary>
        private IContainer m_Container;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor for Validation Extender taking container as the property
        /// </summary>
        /// <param name="container"></param>
        ///
        public ValidationExtender(System.ComponentModel.IContainer container)
        {
            // The license check runs first, before the component joins the container or creates
            // any members.
            this.Initialize();

            // Joining the container ties this component's lifetime to the form's component
            // container, and the container is kept for the VisualExtender lookup.
            container.Add(this);
            m_Container = container;

            //initialize members
            m_RegionalSettings = new RegionalSettings();
            // Creates the private components container that Dispose releases.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for Validation Extender without parameters
        /// </summary>
        public ValidationExtender()
        {
            this.Initialize();

            //initialize members
            m_RegionalSettings = new RegionalSettings();
            InitializeComponent();
        }

        /// <summary>
        /// Hands this type and instance to RuntimeEngine.Run for the license check; the result
        /// isn't kept here, but several methods later test RuntimeEngine.EvalEnd.
        /// </summary>
        private void Initialize()
        {
            //check if the control is licensed
            RuntimeEngine.Run(typeof(ValidationExtender), this);
        }

        /// <summary>
        /// Disposes only the internal components container, and only on an explicit dispose, not
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null) )
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Runs the EndInit work again. Because RegisterValueChanged removes each handler before
        /// adding it, a repeated call does not double the subscriptions, but it does validate and
        /// evaluate again when the modes are Automatic.
        /// </summary>
        public void ReInit()
        {
            EndInit();
        }

        /// <summary>
        /// Clears the error given the whole controls
        /// </summary>
        public void ClearErrors()
        {
            // Iterates every mapped control. After EndInit this includes every control in the form
            // hierarchy, because RegisterValueChanged calls GetInfo for each one.
            foreach (System.Windows.Forms.Control control in m_MapControl2Info.Keys)
            {
                this.ClearError(control);
            }
            // Also empties the combined message text used by the MessageBox and AlertBox modes.
            m_ErrorTextMsg = string.Empty;
        }

        /// <summary>
        /// Clears the error given for a specified control
        /// </summary>
        /// <param name="ctrl"></param>
        public void ClearError(System.Windows.Forms.Control ctrl)
        {
            // Only the ErrorProvider text is reset here; the current ErrorMode is not consulted.
            this.ClearNotifyControlError(ctrl);
        }

        /// <summary>
        /// Evaluate the calculation
        /// </summary>
        /// <param name="ctrl"></param>
        public void Evaluate(System.Windows.Forms.Control ctrl)
        {
            // GetInfo creates an empty record if the control is new, so this line does not fail
            // for an unmapped control; the method stops if there is no evaluator or no expression.
            Evaluator evaluator = GetInfo(ctrl).Evaluator;

            if (evaluator == null)
                return;

            string expression = evaluator.Expression;

            if (expression == String.Empty || expression == null)
            {
                return;
            }

            // Each call builds a fresh evaluator, so no variable values carry over from an earlier
            // calculation.
            ExpressionEvaluator evalutor = new ExpressionEvaluator();

            // Collects a variable for every mapped control whose ItemId occurs in the expression.
            // For example, with expression "A+B", A showing "2" and B showing "x", the variables
            // become A=2 and B=0 before Calculate runs.
            foreach (System.Windows.Forms.Control control in m_MapControl2Info.Keys)
            {
                string itemId = GetInfo(control).ItemId;
                if (itemId == string.Empty || itemId == null)
                {
                    continue;
                }

                double val = 0.0d;
                // This is a plain substring search, so an ItemId that appears inside a longer
                // identifier in the expression also counts as a match.
                if (expression.IndexOf(itemId) != -1)
                {
                    if (Double.TryParse(control.Text, out val))
                    {
                        evalutor.Variables.Add(itemId, val);
                    }
                    else
                    {
                        // Text that does not parse as a double still defines the variable, with
                        // the value 0, so the expression can be calculated.
                        evalutor.Variables.Add(itemId, 0.0d);
                    }
                }                
            }

            // The formatted result replaces the target control's Text; any exception during
            // calculation leaves the control empty instead of passing the exception to the caller.
            try
            {
                ctrl.Text = evalutor.Calculate(evaluator.Expression, evaluator.Format);
            }
            catch
            {
                ctrl.Text = "";
            }
        }

        /// <summary>
        /// Evaluate the calculation
        /// </summary>
        public void Evaluate()
        {
            // Evaluates every mapped control; controls without an evaluator or expression return
            // early inside Evaluate(ctrl).
            foreach (System.Windows.Forms.Control control in m_MapControl2Info.Keys)
            {
                this.Evaluate(control);
            }
        }

        /// <summary>
        /// Called after a value change. It recalculates only those controls whose expression
        /// mentions the changed control's ItemId, and does nothing when the changed control has no
        /// ItemId.
        /// </summary>
        private void EvaluateByControl(System.Windows.Forms.Control ctrl)
        {
            ValidationExtenderInfo info = GetInfo(ctrl);
            if (info.ItemId == string.Empty || info.ItemId == null)
            {
                return;
            }

            foreach (System.Windows.Forms.Control control in m_MapControl2Info.Keys)
            {
                ValidationExtenderInfo cur_info = GetInfo(control);
                // The expression is checked for null before Contains is called; the substring test
                // matches the ItemId wherever it appears in the expression.
                if (cur_info.Evaluator != null && cur_info.Evaluator.Expression != null && cur_info.Evaluator.Expression.Contains(info.ItemId))
                {
                    this.Evaluate(control);
                }
            }
        }

        /// <summary>
        /// Perform validation on all the controls
        /// </summary>
        /// <returns>true if every control passes validation, false otherwise</returns>
        public bool Validate()
        {
            // Returns true without doing any work when RuntimeEngine.EvalEnd is set or validation
            // is disabled, so callers see "valid" in those states.
            if (RuntimeEngine.EvalEnd)
                return true;

            if (!m_Enabled)
                return true;

            //clear errors of all controls first
            foreach(System.Windows.Forms.Control control in m_MapControl2Info.Keys)
            {
                ClearNotifyControlError(control);
                m_ErrorTextMsg = string.Empty;
            }

            // Original back colors are forgotten only while no flash is running. If they were
            // cleared mid-flash, the red flash color could be recorded as a control's original
            // color.
            if (((m_flashThreadHandler == null) || (!m_flashThreadHandler.TickRunning)))
            {
                m_ControlErrorBackColorMap.Clear();
            }

            bool allValid = true;
            // Every control is validated even after one fails, so all error texts are collected
            // into the provider or the combined message.
            foreach (System.Windows.Forms.Control c in m_MapControl2Info.Keys)
            {
                if (!ValidateControl(c))
                {
                    allValid = false;
                }
            }

            // In MessageBox mode the combined text built by NotifyControlError is shown once,
            // after all controls have run.
            if ((this.ErrorMode.Mode == ErrorModeType.MessageBox) && (!allValid))
                MessageBox.Show(this.HostingForm, m_ErrorTextMsg, "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if ((this.ErrorMode.Mode == ErrorModeType.AlertBox) && (!allValid))
            {
                // Only one tip window is kept: the previous one is hidden and replaced, and
                // clicking its title or text opens the full message in a message box through
                // OnTipWindow.
                if (m_TipWindow != null)
                {
                    m_TipWindow.Hide();
                }

                m_TipWindow = new NotifyTipWindow("Validation Error", m_ErrorTextMsg);
                m_TipWindow.TextClicked += OnTipWindow;
                m_TipWindow.TitleClicked += OnTipWindow;
                //start showing the notify tip window
                m_TipWindow.Notify();
            }


            // A new flash starts only when none is ticking, so repeated validations during a flash
            // don't restart it.
            if (((m_flashThreadHandler == null) || (!m_flashThreadHandler.TickRunning)))
            {
                if ((!allValid) && FlashControl)
                {
                    // Any leftover thread and handler from an earlier flash are stopped and
                    // released first; exceptions during this cleanup are ignored.
                    if ((m_FlashThread != null))
                    {
                        try
                        {
                            if ((m_flashThreadHandler != null))
                            {
                                if ((m_flashThreadHandler.ThreadState == ThreadState.Running))
                                {
                                    m_flashThreadHandler.Abort(false);
                                }
                                m_flashThreadHandler = null;
                            }
                            if ((m_FlashThread.ThreadState == ThreadState.Running))
                            {
                                m_FlashThread.Abort();
                            }
                            m_FlashThread = null;
                        }
                        catch { }
                    }

                    // The static m_Flashing is reset so the first tick paints the flash color.
                    // Being static, it is shared by every ValidationExtender instance.
                    m_Flashing = true;
                    // The handler is constructed with the arguments 10 and 300. Its OnTick event
                    // alternates the colors, and OnTickEnd restores the originals.
                    m_flashThreadHandler = new NotifyThread(10, 300);
                    m_FlashThread = new Thread(new ThreadStart(m_flashThreadHandler.Start));
                    m_flashThreadHandler.OnTick += this.OnFlashThreadHandler;
                    m_flashThreadHandler.OnTickEnd += this.OnFlashThreadHandlerEnd;

                    // As a background thread, the flash thread does not keep the process alive
                    // when the application exits.
                    m_FlashThread.IsBackground = true;
                    m_FlashThread.Start();
                }
            }

            return allValid;
        }

        /// <summary>
        /// Perform validation on a control. If we validate individually, 
        /// we dont call the OnControlValidating( ) / OnControlValidated
        /// methods. Apps can use the events ControlValidating and ControlValidated
        /// they anyway fire even for individual controls
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public bool Validate(System.Windows.Forms.Control control)
        {
            // Validates a single control and reports its errors by the same modes as Validate(),
            // but never starts the flash and leaves the stored back colors alone.
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return true;

            if (!m_Enabled)
                return true;

            // Only this control's provider error and the combined message are reset, so errors
            // shown on other controls stay visible.
            ClearNotifyControlError(control);
            m_ErrorTextMsg = string.Empty;

            bool allValid = ValidateControl(control);

            if((this.ErrorMode.Mode == ErrorModeType.MessageBox) && (!allValid))
                MessageBox.Show(this.HostingForm, m_ErrorTextMsg, "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if((this.ErrorMode.Mode == ErrorModeType.AlertBox) && (!allValid))
            {
                if (m_TipWindow != null)
                {
                    m_TipWindow.Hide();
                }

                m_TipWindow = new NotifyTipWindow("Validation Error", m_ErrorTextMsg);
                m_TipWindow.TextClicked += OnTipWindow;
                m_TipWindow.TitleClicked += OnTipWindow;
                //start showing the notify tip window
                m_TipWindow.Notify();
            }

            return allValid;
        }

        /// <summary>
        /// Perform validation on a control. If we validate individually, 
        /// we dont call the OnControlValidating( ) / OnControlValidated
        /// methods. Apps can use the events ControlValidating and ControlValidated
        /// they anyway fire even for individual controls
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool ValidateControl(System.Windows.Forms.Control control)
        {
            // Runs each enabled validator of the control in list order and returns false if any of
            // them fails. A control with no info is treated as valid.
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return true;

            if (!m_Enabled)
                return true;

            ValidationExtenderInfo info = GetInfo(control);
            if (info == null)
            {
                return true;
            }

            bool isCtrlValid = true;

            ArrayList validators = info.EnabledValidators;

            foreach (ValidatorBase validator in validators)
            {
                // After a validator has failed, any later ConditionValidator in the list is
                // skipped, while the other validator types still run.
                if (!isCtrlValid)
                {
                    if (validator as ConditionValidator != null)
                    {
                        continue;
                    }
                    
                }

                // Each validator is rebound to this extender, its parent Validator and the current
                // control before it runs, so the same validator objects can be reused across
                // calls.
                validator.Extender = this;
                validator.ValidatorParent = info.Validator;
                validator.Initialize(control, info.ValueProperty);
                if (!validator.Validate())
                {
                    isCtrlValid = false;
                }
            }

            return isCtrlValid;
        }

        /// <summary>
        /// Returns a snapshot array of the mapped controls in hashtable order, so callers can
        /// change the map without disturbing the copy.
        /// </summary>
        internal System.Windows.Forms.Control[] GetControls()
        {
            System.Windows.Forms.Control[] list = new System.Windows.Forms.Control[m_MapControl2Info.Keys.Count];

            int i = 0;
            foreach (Control c in m_MapControl2Info.Keys)
            {
                list[i] = c;
                i++;
            }

            return list;
        }

        /// <summary>
        /// Lazily creates the per-control record, so this method does not return null for a control
        /// and every getter or setter call registers the control in the map.
        /// </summary>
        private ValidationExtenderInfo GetInfo(System.Windows.Forms.Control ctrl)
        {
            if (!m_MapControl2Info.Contains(ctrl))
            {
                m_MapControl2Info.Add(ctrl, new ValidationExtenderInfo(ctrl));
            }
            return m_MapControl2Info[ctrl] as ValidationExtenderInfo;
        }

        /// <summary>
        /// Builds the error text for one failed validator and shows it according to ErrorMode. It
        /// first records the control's current back color for flashing, but only the first time, so
        /// the original color survives later flashes.
        /// </summary>
        private void NotifyControlError(System.Windows.Forms.Control control,
            ControlValidateErrorEventArgs e)
        {
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;

            if (!m_ControlErrorBackColorMap.Contains(control))
            {
                m_ControlErrorBackColorMap.Add(control, control.BackColor);
            }

            ValidationExtenderInfo info = GetInfo(control);
            if (info == null)
            {
                return;
            }

            // The text is chosen by fallback: the validator's own ErrorText, then the parent
            // Validator's DefaultErrorText, then the global text for the validator's type.
            string errorText = e.Validator.ErrorText;
            if ((errorText == string.Empty) || (errorText == null))
            {
                errorText = e.Validator.ValidatorParent.DefaultErrorText;
            }
            // The global texts are chosen by testing each validator type in turn. If a validator
            // matches more than one test, the last matching assignment wins.
            if ((errorText == string.Empty) || (errorText == null))
            {
                if (e.Validator is CompareValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.Compare;
                if (e.Validator is DataTypeValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.DataType;
                if (e.Validator is ExpressionValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.Expression;
                if (e.Validator is LengthValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.Length;
                if (e.Validator is ListValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.List;
                if (e.Validator is RangeValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.Range;
                if (e.Validator is RequiredValidator)
                    errorText = e.Validator.Extender.GlobalErrorTexts.Required;
            }

            // Placeholders are filled from the control's record; for example "%ItemName% is
            // required" with ItemName "Age" becomes "Age is required".
            errorText = errorText.Replace("%ItemName%", info.ItemName);
            errorText = errorText.Replace("%ItemId%", info.ItemId);

            if (this.ErrorMode.Mode == ErrorModeType.ErrorProvider)
            {
                // The provider icon is replaced only when it differs from the configured icon and
                // that icon is not null.
                if (this.ErrorMode.Style.ErrorProvider.Provider.Icon != this.ErrorMode.Style.ErrorProvider.ErrorIcon)
                {
                    if (this.ErrorMode.Style.ErrorProvider.ErrorIcon != null)
                        this.ErrorMode.Style.ErrorProvider.Provider.Icon = this.ErrorMode.Style.ErrorProvider.ErrorIcon;
                }

                this.ErrorMode.Style.ErrorProvider.Provider.SetIconAlignment(control, this.ErrorMode.Style.ErrorProvider.ErrorIconAlignment);
                this.ErrorMode.Style.ErrorProvider.Provider.SetIconPadding(control, this.ErrorMode.Style.ErrorProvider.ErrorIconPadding);
                // A second failing validator on the same control appends its text on a new line
                // instead of overwriting the first error.
                string currentText = this.ErrorMode.Style.ErrorProvider.Provider.GetError(control);
                if ((currentText != null) && (currentText != String.Empty))
                {
                    this.ErrorMode.Style.ErrorProvider.Provider.SetError(control, currentText + "\r\n" + errorText);
                }
                else
                {
                    this.ErrorMode.Style.ErrorProvider.Provider.SetError(control, errorText);
                }
            }
            else if((this.ErrorMode.Mode == ErrorModeType.MessageBox) || (this.ErrorMode.Mode == ErrorModeType.AlertBox))
            {
                // In MessageBox and AlertBox modes, errors from all controls pile up in one string
                // separated by CRLF, which Validate shows after the loop.
                if ((m_ErrorTextMsg != null) && (m_ErrorTextMsg != String.Empty))
                {
                    m_ErrorTextMsg = m_ErrorTextMsg + "\r\n" + errorText;
                }
                else
                {
                    m_ErrorTextMsg = m_ErrorTextMsg + errorText;
                }
            }
        }

        /// <summary>
        /// Setting an empty string removes the error icon and text for this control from the
        /// ErrorProvider.
        /// </summary>
        private void ClearNotifyControlError(System.Windows.Forms.Control control)
        {
            this.ErrorMode.Style.ErrorProvider.Provider.SetError(control, String.Empty);
        }

        /// <summary>
        /// Gets the Item Id property of the control
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets id of the control.")]
        public string GetItemId(System.Windows.Forms.Control ctrl)
        {
            return this.GetInfo(ctrl).ItemId;
        }

        /// <summary>
        /// Following the designer's ShouldSerialize convention, an empty or null ItemId is left out
        /// of the generated form code.
        /// </summary>
        private bool ShouldSerializeItemId(System.Windows.Forms.Control ctrl)
        {
            string itemId = this.GetItemId(ctrl);
            return (itemId != String.Empty) && (itemId != null);
        }

        /// <summary>
        /// Sets the Item Id property of the control
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="value"></param>
        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets id of the control.")]
        public void SetItemId(System.Windows.Forms.Control ctrl, string value)
        {
            this.GetInfo(ctrl).ItemId = value;
        }

        /// <summary>
        /// Gets the Item Name property of the control
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets item name of the control.")]
        public string GetItemName(System.Windows.Forms.Control ctrl)
        {
            return this.GetInfo(ctrl).ItemName;
        }

        private bool ShouldSerializeItemName(System.Windows.Forms.Control ctrl)
        {
            string itemName = this.GetItemName(ctrl);
            return (itemName != String.Empty) && (itemName != null);
        }

        /// <summary>
        /// Sets the Item Name property of the control
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="value"></param>
        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets item name of the control.")]
        public void SetItemName(System.Windows.Forms.Control ctrl, string value)
        {
            this.GetInfo(ctrl).ItemName = value;
        }

        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets validator of the control.")]
        public Validator GetValidator(System.Windows.Forms.Control ctrl)
        {
            // Each call subscribes OnDataTypeChange on the returned Validator, so date and time
            // data type changes made in the designer raise the tip in OnDataTypeChange.
            Validator validator = this.GetInfo(ctrl).Validator;

            // bind datatype event
            validator.DataTypeChange += OnDataTypeChange;
            return validator;
        }

        /// <summary>
        /// The Validator is written to designer code only when it has at least one enabled
        /// validator.
        /// </summary>
        private bool ShouldSerializeValidator(System.Windows.Forms.Control ctrl)
        {
            Validator validator = this.GetValidator(ctrl);
            if ((validator.EnabledValidators != null) && (validator.EnabledValidators.Count > 0))
                return true;
            else
                return false;
        }

        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets evaluator of the control.")]
        public Evaluator GetEvaluator(System.Windows.Forms.Control ctrl)
        {
            Evaluator eval = this.GetInfo(ctrl).Evaluator;
            return eval;
        }

        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets validator of the control.")]
        public void SetValidator(System.Windows.Forms.Control ctrl, Validator value)
        {
            // A newly assigned Validator is subscribed to OnDataTypeChange, just as in
            // GetValidator.
            this.GetInfo(ctrl).Validator = value;

            // bind datatype event
            value.DataTypeChange += OnDataTypeChange;
        }

        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets evaluator of the control.")]
        public void SetEvaluator(System.Windows.Forms.Control ctrl, Evaluator value)
        {
            this.GetInfo(ctrl).Evaluator = value;
        }

        /// <summary>
        /// Design-time helper: when a DataType, Compare or Range validator switches to Date,
        /// DateTime or Time, it shows a tip pointing to the RegionalSettings formats. A new tip is
        /// created only if none is visible, so repeated changes don't stack windows.
        /// </summary>
        private void OnDataTypeChange(object sender, EventArgs e)
        {
            
            if (sender is DataTypeValidator)
            {
                DataTypeValidator validator = sender as DataTypeValidator;

                if (this.DesignMode &&
                    (validator.DataType == DataType.Date ||
                    validator.DataType == DataType.DateTime ||
                    validator.DataType == DataType.Time) &&
                    (m_TipWindow == null || m_TipWindow.Visible == false))
                {
                    m_TipWindow = new NotifyTipWindow("DataType property",
                        "DataType has been changed to time type, check ValidationExtender.RegionalSettings date/time formats.");
                    m_TipWindow.Notify();
                }
            }
            else if (sender is CompareValidator)
            {
                CompareValidator validator = sender as CompareValidator;
                if (this.DesignMode &&
                    (validator.DataType == DataType.Date ||
                    validator.DataType == DataType.DateTime ||
                    validator.DataType == DataType.Time) &&
                    (m_TipWindow == null || m_TipWindow.Visible == false))
                {
                    m_TipWindow = new NotifyTipWindow("DataType property",
                        "DataType has been changed to time type, check ValidationExtender.RegionalSettings date/time formats.");
                    m_TipWindow.Notify();
                }
            }
            else if (sender is RangeValidator)
            {
                RangeValidator validator = sender as RangeValidator;
                if (this.DesignMode)
                {
                    if (validator.DataType == DataType.Date ||
                    validator.DataType == DataType.DateTime ||
                    validator.DataType == DataType.Time)
                    {
                        if (m_TipWindow == null || m_TipWindow.Visible == false)
                        {
                            m_TipWindow = new NotifyTipWindow("DataType property",
                                "DataType has been changed to time type, check ValidationExtender.RegionalSettings date/time formats.");
                            m_TipWindow.Notify();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the Value Property of the control
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets value property of the control."),
        DefaultValue("Text")]
        public string GetValueProperty(System.Windows.Forms.Control ctrl)
        {
            // The value property names which member of the control holds its value;
            // RegisterValueChanged uses it to choose which change event to subscribe.
            return this.GetInfo(ctrl).ValueProperty;
        }

        /// <summary>
        /// "Text" is the default and is not serialized; any other name is written to designer code.
        /// </summary>
        private bool ShouldSerializeValueProperty(System.Windows.Forms.Control ctrl)
        {
            return this.GetValueProperty(ctrl) != "Text" ;
        }

        /// <summary>
        /// Sets the Value Property of the control
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="value"></param>
        [ExtenderProvidedProperty(),
        Category("EntrySet Validation Extender"),
        Description("Gets/Sets value property of the control."), 
        DefaultValue("Text")]
        public void SetValueProperty(System.Windows.Forms.Control ctrl, string value)
        {
            this.GetInfo(ctrl).ValueProperty = value;
        }

        /// <summary>
        /// Returns whether the extender can extend to the target
        /// </summary>
        /// <param name="extendee"></param>
        /// <returns></returns>
        public bool CanExtend(object extendee)
        {
            // When RuntimeEngine.EvalEnd is set, no control is extended, so the extender
            // properties don't appear.
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return false;

            // Forms are rejected before the Control test, because a Form is itself a Control;
            // every other control is accepted.
            if (extendee is Form) return false;
            if (extendee is Control) return true;
            
            return false;
        }

        /// <summary>
        /// Begin Initialization
        /// </summary>
        public void BeginInit()
        {
            
        }

        /// <summary>
        /// End Initialization. We register value changed event handlers 
        /// on the hosted controls and validate and evaluate them
        /// when the respective mode is automatic.
        /// </summary>
        public void EndInit()
        {
            // Called after the designer code has set all extender properties, so handlers are
            // subscribed using the final ValueProperty values.
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;

            // In the designer nothing is subscribed or validated; this work runs only at run time.
            if (DesignMode) return;
            // HostingForm must be set at run time by this point; RegisterValueChanged also
            // recurses into the children of each control.
            foreach (Control c in HostingForm.Controls)
            {
                this.RegisterValueChanged(c);
            }

            // Automatic mode validates the whole form once right after initialization, so
            // initially invalid values are reported at startup.
            if (ValidationMode == EntrySet.Extenders.ValidationExtender.ValidationMode.Automatic)
            {
                this.Validate();
            }

            if (EvaluationMode == EvaluationMode.Automatic)
            {
                this.Evaluate();
            }
        }

        /// <summary>
        /// Register value changed events handlers for automatic validation
        /// </summary>
        /// <param name="ctrl"></param>
        private void RegisterValueChanged(System.Windows.Forms.Control ctrl)
        {
            // Subscribes the change event that matches the control's ValueProperty, then recurses
            // into child controls. Each handler is removed before it is added, so calling this
            // again does not duplicate handlers.
            if (ObriRex.EntrySet.Common.RuntimeEngine.EvalEnd)
                return;

            string valueProp = this.GetInfo(ctrl).ValueProperty;
            if (valueProp == "Text")
            {
                // With the default "Text", any control's TextChanged triggers validation and
                // dependent evaluation.
                ctrl.TextChanged -= this.OnCtrlTextChanged;
                ctrl.TextChanged += this.OnCtrlTextChanged;
            }
            else if (valueProp == "Value")
            {
                // "Value" is supported only for NumericUpDown, TrackBar and DateTimePicker; other
                // controls with this setting get no handler.
                if (ctrl is NumericUpDown)
                {
                    ((NumericUpDown)ctrl).ValueChanged -= this.OnCtrlValueChanged;
                    ((NumericUpDown)ctrl).ValueChanged += this.OnCtrlValueChanged;
                }
                else if (ctrl is TrackBar)
                {
                    ((TrackBar)ctrl).ValueChanged -= this.OnCtrlValueChanged;
                    ((TrackBar)ctrl).ValueChanged += this.OnCtrlValueChanged;
                }
                else if (ctrl is DateTimePicker)
                {
                    ((DateTimePicker)ctrl).ValueChanged -= this.OnCtrlValueChanged;
                    ((DateTimePicker)ctrl).ValueChanged += this.OnCtrlValueChanged;
                }
            }
            else if (valueProp == "Checked")
            {
                if (ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).CheckedChanged -= this.OnCtrlCheckedChanged;
                    ((CheckBox)ctrl).CheckedChanged += this.OnCtrlCheckedChanged;
                }
            }
            else if (valueProp == "CheckState")
            {
                if (ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).CheckStateChanged -= this.OnCtrlCheckedChanged;
                    ((CheckBox)ctrl).CheckStateChanged += this.OnCtrlCheckedChanged;
                }
            }
            else if (valueProp == "SelectedIndex")
            {
                // Selection changes are routed to OnCtrlTextChanged, so they trigger both
                // validation and evaluation.
                if (ctrl is ListBox)
                {
                    ((ListBox)ctrl).SelectedIndexChanged -= this.OnCtrlTextChanged;
                    ((ListBox)ctrl).SelectedIndexChanged += this.OnCtrlTextChanged;
                }
                else if (ctrl is ListView)
                {
                    ((ListView)ctrl).SelectedIndexChanged -= this.OnCtrlTextChanged;
                    ((ListView)ctrl).SelectedIndexChanged += this.OnCtrlTextChanged;
                }
                else if (ctrl is ComboBox)
                {
                    ((ComboBox)ctrl).SelectedIndexChanged -= this.OnCtrlTextChanged;
                    ((ComboBox)ctrl).SelectedIndexChanged += this.OnCtrlTextChanged;
                }
            }

            // Child controls are registered even when the parent's ValueProperty matches no case,
            // so nested containers are handled too.
            foreach (Control child in ctrl.Controls)
            {
                this.RegisterValueChanged(child);
            }
        }
        
        /// <summary>
        /// In Automatic mode, validates only the sender and then recalculates the controls whose
        /// expressions reference the sender's ItemId.
        /// </summary>
        private void OnCtrlTextChanged(object sender, System.EventArgs e)
        {
            if (this.ValidationMode == EntrySet.Extenders.ValidationExtender.ValidationMode.Automatic)
            {
                this.Validate(sender as System.Windows.Forms.Control);
            }

            if (this.EvaluationMode == EvaluationMode.Automatic)
            {
                this.EvaluateByControl(sender as System.Windows.Forms.Control);
            }
        }

        /// <summary>
        /// Same behaviour as OnCtrlTextChanged, used for the ValueChanged events of numeric, slider
        /// and date pickers.
        /// </summary>
        private void OnCtrlValueChanged(object sender, System.EventArgs e)
        {
            if (this.ValidationMode == EntrySet.Extenders.ValidationExtender.ValidationMode.Automatic)
            {
                this.Validate(sender as System.Windows.Forms.Control);
            }

            if (this.EvaluationMode == EvaluationMode.Automatic)
            {
                this.EvaluateByControl(sender as System.Windows.Forms.Control);
            }
        }

        /// <summary>
        /// Check changes only trigger validation; dependent expressions are not re-evaluated here.
        /// </summary>
        private void OnCtrlCheckedChanged(object sender, System.EventArgs e)
        {
            if (this.ValidationMode == EntrySet.Extenders.ValidationExtender.ValidationMode.Automatic)
            {
                this.Validate(sender as System.Windows.Forms.Control);
            }
        }

        /// <summary>
        /// Closes the clicked tip window and shows the full combined error text in a modal message
        /// box owned by the hosting form.
        /// </summary>
        private void OnTipWindow(object sender, EventArgs e)
        {
            NotifyTipWindow tipWindow = sender as NotifyTipWindow;

            if (tipWindow != null)
                tipWindow.Close();

            MessageBox.Show(this.HostingForm, m_ErrorTextMsg, "Validation Error", 
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This property is responsible to flash the errorneous controls. 
        /// This functionality is integrated in the validation extender.
        /// A seperate C# internal class NotifyThread handles the flashing 
        /// thread of the errorneous controls.
        /// False by default.
        /// </summary>
        [Description("Defines whether the errorneous control should be flashed"),
        DefaultValue(false)]
        public bool FlashControl
        {
            // Validate() reads this value when it decides whether to start the flash thread after
            // a failed validation.
            get { return m_FlashControl; }
            set { m_FlashControl = value; }
        }

        private Thread m_FlashThread;
        private NotifyThread m_flashThreadHandler;
        private bool m_FlashControl = false;
        /// <summary>
        /// Delegate used with Control.Invoke so that back color changes requested from the flash
        /// thread run on the control's UI thread.
        /// </summary>
        private delegate void ColorDelegate(Color c, System.Windows.Forms.Control ctrl);
        /// <summary>
        /// Chooses whether the next tick paints the flash color (true) or the original color
        /// (false); each tick flips it.
        /// </summary>
        private static bool m_Flashing = true;

        /// <summary>
        /// This property holds the color the errorneous controls flash with. 
        /// The default color is Red. The background color of the errorneous control
        /// alternates between this color and its original color.
        /// This property works with the FlashControl property.
        /// </summary>
        [Description("Flashing color for errorneous control")]
        public Color FlashColor
        {
            get { return m_FlashColor; }
            set { m_FlashColor = value; }
        }

        private bool ShouldSerializeFlashColor()
        {
            // Red is the default and is not written to designer code.
            return this.m_FlashColor != Color.Red;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; an exception while setting the color is swallowed
        /// so one control cannot stop the flash.
        /// </summary>
        private void SetBackColor(Color c, System.Windows.Forms.Control ctrl)
        {
            try
            {
                ctrl.BackColor = c;
            }
            catch { }
        }

        private void OnFlashThreadHandler(object sender, System.EventArgs e)
        {
            // Copies the keys first, so the iteration does not run directly over the live
            // hashtable that Validate may clear or NotifyControlError may add to.
            ArrayList controls = new ArrayList(m_ControlErrorBackColorMap.Keys);
            System.Windows.Forms.Control[] ctrls = (System.Windows.Forms.Control[])controls.ToArray(typeof(System.Windows.Forms.Control));

            foreach (System.Windows.Forms.Control control in ctrls)
            {
                if (m_Flashing)
                {
                    try
                    {
                        // Invoke blocks the flash thread until the UI thread applies the color;
                        // failures, such as a control without a handle, are ignored.
                        control.Invoke(new ColorDelegate(SetBackColor), m_FlashColor, control);
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        control.Invoke(new ColorDelegate(SetBackColor), (Color)m_ControlErrorBackColorMap[control], control);
                    }
                    catch { }
                }
            }

            // Flipping after each tick alternates flash and original colors on every error
            // control.
            m_Flashing = !m_Flashing;
        }

        /// <summary>
        /// When ticking ends, every recorded control gets its stored original back color again, so
        /// no control is left showing the flash color.
        /// </summary>
        private void OnFlashThreadHandlerEnd(object sender, System.EventArgs e)
        {
            ArrayList controls = new ArrayList(m_ControlErrorBackColorMap.Keys);
            foreach (System.Windows.Forms.Control control in controls)
            {
                try
                {
                    control.Invoke(new ColorDelegate(SetBackColor), (Color)m_ControlErrorBackColorMap[control], control);
                }
                catch { }
            }
        }

        public event CancelEventHandler ControlValidating;
        /// <summary>
        /// Raises ControlValidating with the control as sender; handlers may set Cancel on the
        /// event args.
        /// </summary>
        protected virtual void OnControlValidating(System.Windows.Forms.Control control, CancelEventArgs e)
        {
            if (ControlValidating != null)
                ControlValidating(control, e);
        }

        /// <summary>
        /// Internal entry points let other classes in the assembly raise these events through the
        /// protected virtual methods.
        /// </summary>
        internal void InvokeOnControlValidating(Control control, CancelEventArgs e)
        {
            OnControlValidating(control, e);
        }

        public event System.EventHandler ControlValidated;
        protected virtual void OnControlValidated(System.Windows.Forms.Control control, System.EventArgs e)
        {
            if (ControlValidated != null)
                ControlValidated(control, e);
        }

        internal void InvokeOnControlValidated(Control control, EventArgs e)
        {
            OnControlValidated(control, e);
        }

        public event ControlValidateErrorEventHandler ControlValidateError;
        /// <summary>
        /// The error is first shown through NotifyControlError and then passed to subscribers, so
        /// handlers run after the error text is already set or queued.
        /// </summary>
        protected virtual void OnControlValidateError(System.Windows.Forms.Control control, ControlValidateErrorEventArgs e)
        {
            NotifyControlError(control, e);

            if (ControlValidateError != null)
                ControlValidateError(control, e);
        }

        internal void InvokeOnControlValidateError(Control control, ControlValidateErrorEventArgs e)
        {
            OnControlValidateError(control, e);
        }

        [Description("Flag defining whether the validation is enabled"),
        DefaultValue(true)]
        public bool Enabled
        {
            // When false, Validate, Validate(control) and ValidateControl all return true without
            // running any validators.
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        [Description("Error mode")]
        public ErrorMode ErrorMode
        {
            get { return this.m_ErrorMode; }
            set { this.m_ErrorMode = value; }
        }

        [Description("Global error texts being used when a validator does not have the validation error specified")]
        public GlobalErrorTexts GlobalErrorTexts
        {
            get { return this.m_GlobalErrorTexts; }
            set { this.m_GlobalErrorTexts = value; }
        }

        [Description("Validation mode"),
        DefaultValue(ValidationMode.Automatic)]
        public ValidationMode ValidationMode
        {
            get { return m_ValidationMode; }
            set { m_ValidationMode = value; }
        }

        [Description("Gets or sets the evaluation mode."),
        DefaultValue(EvaluationMode.Automatic)]
        public EvaluationMode EvaluationMode
        {
            get { return this.m_EvaluationMode; }
            set { this.m_EvaluationMode = value; }
        }

        [Description("Regional settings for ValidationExtender for parsing DateTime and Double")]
        public RegionalSettings RegionalSettings
        {
            get { return m_RegionalSettings; }
            set { m_RegionalSettings = value; }
        }

        [Browsable(false)]
        public System.Windows.Forms.Control HostingForm
        {
            get
            {
                // At design time the root component of the designer host is found once and cached;
                // at run time the value is just what was assigned.
                if ((this.m_DesignHostingForm == null) && this.DesignMode)
                {
                    // Search for host
                    IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
                    if (host != null)
                    {
                        this.m_DesignHostingForm = host.RootComponent as System.Windows.Forms.Control;
                    }
                }
                return this.m_DesignHostingForm;
            }
            set
            {
                // At run time the form may be set once or set again to the same value; assigning a
                // different form throws InvalidOperationException.
                if (!DesignMode && this.m_DesignHostingForm != null && this.m_DesignHostingForm != value)
                {
                    throw new InvalidOperationException("Can't set HostingForm at run time.");
                }
                this.m_DesignHostingForm = value;
            }
        }

        private VisualExtender.VisualExtender VisualExtender
        {
            get
            {
                // Searches the components of the stored container, or of HostingForm's container
                // if none was given, and caches the first VisualExtender found; it stays null if
                // none is present.
                if (m_VisualExtender == null)
                {                   
                    IContainer container = m_Container;
                    if (container == null)
                    {
                        container = this.HostingForm.Container;
                    }
                    
                    foreach (Object c in container.Components)
                    {
                        if (c is VisualExtender.VisualExtender)
                        {
                            m_VisualExtender = c as VisualExtender.VisualExtender;
                            break;
                        }
                    }                        
                }

                return m_VisualExtender;
            }
        }

        /// <summary>
        /// Maps each Control to its ValidationExtenderInfo. Iteration order is the hashtable's
        /// order, not the order on the form.
        /// </summary>
        private Hashtable m_MapControl2Info = new Hashtable();

        /// <summary>
        /// Map control to its back color
        /// </summary>
        private Hashtable m_ControlErrorBackColorMap = new Hashtable();

        private ErrorMode m_ErrorMode = new ErrorMode();
        private GlobalErrorTexts m_GlobalErrorTexts = new GlobalErrorTexts();
        private ValidationMode m_ValidationMode = ValidationMode.Automatic;
        private EvaluationMode m_EvaluationMode = EvaluationMode.Automatic;
        /// <summary>
        /// Combined error text for the MessageBox and AlertBox modes, built by NotifyControlError
        /// and reset before each validation.
        /// </summary>
        private string m_ErrorTextMsg = string.Empty;
        private bool m_Enabled = true;
        private Color m_FlashColor = Color.Red;
        /// <summary>
        /// The current tip window, shared by validation alerts and the design-time data type tip;
        /// it is replaced rather than stacked.
        /// </summary>
        NotifyTipWindow m_TipWindow = null;
        private RegionalSettings m_RegionalSettings;
    }
}
