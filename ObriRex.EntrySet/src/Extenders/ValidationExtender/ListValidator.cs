/*
 * Checks that a control's current text is one of a configured set of strings. Validate first
 * raises the extender's validating notification, which can cancel the check. Otherwise it looks
 * the text up in the StringCollection and raises a validate-error notification carrying this
 * validator when the text is missing. It then raises validated. AddString, RemoveString and the
 * List property all edit the same collection that Validate reads.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(ListValidatorConverter))]
    [Serializable()]
    public class ListValidator : ValidatorBase
    {
        bool m_Enabled;

        StringCollection m_List;

        #region Construction

        public ListValidator()
        {
            m_List = new StringCollection();
        }

        #endregion

        public override bool Validate()
        {
            // Cancel starts false, so the check is skipped only when a handler sets it to true.
            CancelEventArgs v_Args = new CancelEventArgs(false);
            Extender.InvokeOnControlValidating(Control, v_Args);

            // If someone canceled on us we cancel validation and return true.
            if (v_Args.Cancel)
                return true;
            
            bool v_Valid = true;

            // StringCollection.Contains compares exactly and case-sensitively, so an empty list
            // makes every value invalid; for example, text "b" against {"a","c"} gives false.
            v_Valid = ContainsString(GetControlValueText());

            if (!v_Valid)
                Extender.InvokeOnControlValidateError(Control, new ControlValidateErrorEventArgs(this));

            // Validated is raised whether the value passed or failed, but not when a handler
            // cancelled validation above.
            Extender.InvokeOnControlValidated(Control, EventArgs.Empty);

            return v_Valid;
        }

        public void AddString(string listItem)
        {
            m_List.Add(listItem);
        }

        public void RemoveString(string listItem)
        {
            // Remove drops only the first matching entry, so a string added twice needs two
            // removals; a string not in the list is ignored.
            m_List.Remove(listItem);
        }

        public bool ContainsString(string value)
        {
            return m_List.Contains(value);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        [DefaultValue(false), Description("Gets/Sets whether the validation is enabled.")]
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        [Editor(typeof(StringCollectionUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Gets/Sets List of items in the validator.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StringCollection List
        {
            get { return m_List; }
            set { m_List = value; }
        }
    }
}
