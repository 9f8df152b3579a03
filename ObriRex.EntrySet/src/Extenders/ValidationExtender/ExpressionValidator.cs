/*
 * Checks a control's text against a regular expression and raises the extender's validating, error
 * and validated notifications around the check. Validate first lets handlers of the validating
 * notification cancel it. If they do, the regex is never built and the field counts as valid.
 * Otherwise the pattern is compiled on every call and matched against the control text.
 */
namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Text.RegularExpressions;

    [Serializable]
    [DesignTimeVisible (false), ToolboxItem (false), TypeConverter(typeof(ExpressionValidatorConverter))]
    public class ExpressionValidator : ValidatorBase
    {
        #region Data
        bool m_Enabled;
        string m_RegEx = String.Empty;
        #endregion

        #region Constructor and destructor
        public ExpressionValidator ()
        {            
        }
        #endregion
        
        #region Methods
        public override bool Validate()
        {
            // Starts uncancelled, so only a handler that sets Cancel skips the check.
            CancelEventArgs e = new CancelEventArgs(false);
            Extender.InvokeOnControlValidating(Control, e);

            if (e.Cancel)
            {
                // A cancelled validation reports success and raises neither the error notification
                // nor the validated notification.
                return true;
            }

            Regex regex = null;

            try
            {
                // Built on every call from the current RegEx value. An empty pattern matches any
                // text, while a malformed or null one fails here and surfaces as
                // InvalidOperationException.
                regex = new Regex(m_RegEx);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Not a RegEx value.", ex);
            }            

            bool valid = regex.IsMatch(GetControlValueText());

            if (!valid)
            {
                // Raised before the validated notification, so handlers see the error first.
                Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs (this));
            }

            // Raised for both matching and failing text.
            Extender.InvokeOnControlValidated(Control, EventArgs.Empty);

            return valid;
        }       

        public override string ToString()
        {
            return String.Empty;
        }
        #endregion

        #region Properties
        [Description("Gets/Sets regular expression used to validate the input field data."), Localizable(true)]
        public string RegEx
        {
            get { return m_RegEx; }
            set { m_RegEx = value; }
        }

        /// <summary>
        /// Keeps an empty or null pattern out of serialized designer output.
        /// </summary>
        bool ShouldSerializeRegEx()
        {
            return (m_RegEx != null && m_RegEx != String.Empty);
        }

        [Description("Gets/Sets whether the validator is enabled."), DefaultValue(false)]
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
        #endregion
    }
}
