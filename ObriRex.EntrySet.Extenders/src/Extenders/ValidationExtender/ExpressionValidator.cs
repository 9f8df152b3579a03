/*
 * Validates a control by testing its value text against a regular expression and reports the
 * outcome through the owning extender's validating, error and validated events, in the same order
 * as CompareValidator.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Text.RegularExpressions;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Resources;
using System.ComponentModel;
using System.Reflection;
using System.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    /// <summary>
    /// Specifies settings for regular expression control validation. 
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(ExpressionValidatorConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class ExpressionValidator: ValidatorBase
    {
        private bool m_Enabled;
        /// <summary>
        /// Starts empty, and an empty pattern matches any text, so an unconfigured validator
        /// passes.
        /// </summary>
        private string m_RegEx = string.Empty;

        public ExpressionValidator():base()
        {
        }

        /// <summary>
        /// A cancel from Validating returns true without raising ValidateError or Validated.
        /// </summary>
        public override bool Validate()
        {
            CancelEventArgs e = new CancelEventArgs(false);
            Extender.InvokeOnControlValidating(Control , e);
            if (e.Cancel)
                return true;
            // The pattern is compiled on every call. A malformed or null pattern surfaces as an
            // InvalidOperationException that wraps the Regex error, not as a validation failure.
            Regex regex=null;
            try
            {
                regex = new Regex(m_RegEx);
            }
            catch(Exception ex)
            {
                throw new InvalidOperationException("Not a RegEx value.", ex);
            }
            // IsMatch succeeds on a match anywhere in the text, so the pattern \d+ accepts "ab1";
            // the pattern needs ^ and $ to require the whole value.
            bool result = regex.IsMatch(GetControlValueText());
            if (!result)
                Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));
            Extender.InvokeOnControlValidated(Control, EventArgs.Empty);
            return result;
        }
        public override string ToString()
        {
            return string.Empty;
        }
        /// <summary>
        /// Gets/Sets regular expression used to validate the input field data.
        /// </summary>
        [Description("Gets/Sets regular expression used to validate the input field data.")]
        public string RegEx
        {
            get
            {
                return m_RegEx;
            }
            set
            {
                m_RegEx = value;
            }
        }
        /// <summary>
        /// The pattern is written only when it is non-null and non-empty.
        /// </summary>
        private bool ShouldSerializeRegEx()
        {
            return m_RegEx != null && m_RegEx != string.Empty;
        }
        /// <summary>
        /// Gets/Sets whether the validator is enabled.
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets/Sets whether the validator is enabled.")]
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            // Unlike CompareValidator.Enabled, setting this raises no event.
            set
            {
                m_Enabled = value;
            }
        }
    }
}
