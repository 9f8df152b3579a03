/*
 * Holds the validation settings attached to one control: an item name and id, the name of the
 * property whose value is checked (Text by default), and a Validator and Evaluator created new for
 * each instance. EnabledValidators turns the Validator's sub-validators into a list holding only
 * those that are switched on, in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    [Serializable]
    internal class ValidationExtenderInfo
    {
        /// <summary>
        /// Set only by the constructor, since the Control property has no setter.
        /// </summary>
        private Control m_Control;
        private string m_ItemId;
        private string m_ItemName;
        /// <summary>
        /// Name of the control property that holds the value to validate; defaults to Text.
        /// </summary>
        private string m_ValueProperty;
        private Validator m_Validator;
        private Evaluator m_Evaluator;

        public ValidationExtenderInfo(Control ctrl)
        {
            m_Control = ctrl;
            m_ValueProperty = "Text";
            m_ItemName = string.Empty;
            m_ItemId = string.Empty;
            m_Validator = new Validator();
            m_Evaluator = new Evaluator();
        }

        public override string ToString()
        {
            return string.Empty;
        }

        [Description("Gets/Sets Control associated with the validation data.")]
        public Control Control
        {
            get
            {
                return m_Control;
            }
        }
        [Description("Gets/Sets Validation data item name.")]
        public string ItemName
        {
            get
            {
                return m_ItemName;
            }
            set
            {
                m_ItemName = value;
            }
        }
        [Description("Gets/Sets Validation data item Id.")]
        public string ItemId
        {
            get
            {
                return m_ItemId;
            }
            set
            {
                m_ItemId = value;
            }
        }
        [Description("Gets/Sets Validation data settings.")]
        public Validator Validator
        {
            get
            {
                return m_Validator;
            }
            set
            {
                m_Validator = value;
            }
        }

        [Description("Gets or sets the evaluator.")]
        public Evaluator Evaluator
        {
            get { return m_Evaluator; }
            set { m_Evaluator = value; }
        }
        [Description("Gets/Sets Validation data value property.")]
        public string ValueProperty
        {
            get
            {
                return m_ValueProperty;
            }
            set
            {
                m_ValueProperty = value;
            }
        }

        /// <summary>
        /// Builds a new list on every access, so callers can change it without affecting this
        /// object. The order is fixed: Compare, DataType, Expression, Length, List, Range,
        /// Required, Condition. Required is included by its IsRequired flag, and every other entry
        /// by its Enabled flag. With only Range enabled and Required set, the list holds Range
        /// followed by Required.
        /// </summary>
        internal ArrayList EnabledValidators
        {
            get
            {
                ArrayList results = new ArrayList();
                if (this.Validator.Compare.Enabled)
                {
                    results.Add(this.Validator.Compare);
                }
                if (this.Validator.DataType.Enabled)
                {
                    results.Add(this.Validator.DataType);
                }
                if (this.Validator.Expression.Enabled)
                {
                    results.Add(this.Validator.Expression);
                }
                if (this.Validator.Length.Enabled)
                {
                    results.Add(this.Validator.Length);
                }
                if (this.Validator.List.Enabled)
                {
                    results.Add(this.Validator.List);
                }
                if (this.Validator.Range.Enabled)
                {
                    results.Add(this.Validator.Range);
                }
                if (this.Validator.Required.IsRequired)
                {
                    results.Add(this.Validator.Required);
                }
                if (this.Validator.Condition.Enabled)
                {
                    results.Add(this.Validator.Condition);
                }
                return results;
            }
        }
    }
}
