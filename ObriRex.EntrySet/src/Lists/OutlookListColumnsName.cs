/*
 * Holds the header text for eight mail-list columns, each starting at the English text that its
 * DefaultValue attribute also names. The properties are marked Localizable so the designer can
 * store per-culture values. Every property setter stores the new text and then raises
 * InvalidateStyle, so any subscriber hears of each single change. The nested converter makes the
 * object expand in the property grid and lets the designer's code serializer rebuild it. It emits
 * a call to the parameterless constructor, and the changed properties are then written as separate
 * assignments.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace ObriRex.EntrySet.Lists 
{
    ///<summary>
    /// Columns rename fro the different language.
    ///</summary>
    [Serializable, TypeConverter(typeof(OutlookListColumnsNameConverter)), DesignTimeVisible(false), ToolboxItem(false)]
    public class OutlookListColumnsName
    {
        #region Variables declaration

        /// <summary>
        /// Each starting value equals its property's DefaultValue, so an untouched name reads as
        /// the default and the designer does not write it out.
        /// </summary>
        private string _from = "From";
        private string _to = "To";
        private string _subject = "Subject";
        private string _received = "Received";
        private string _size = "Size";
        private string _cc = "Cc";
        private string _sent = "Sent";
        /// <summary>
        /// Unlike the other defaults this one holds a space; it must stay identical to the
        /// DefaultValue text on EmailAccount for that match to hold.
        /// </summary>
        private string _emailAccount = "Email Account";
        #endregion

        #region Constructor Destructor

        /// <summary>
        /// Constructor of OutlookListColumnsName.
        /// </summary>
        public OutlookListColumnsName()
        {
           
        }

        /// <summary>
        /// Raised when a column name changes.
        /// </summary>
        internal event EventHandler InvalidateStyle;


        /// <summary>
        /// Both arguments are ignored: the event always goes out with this object as sender and
        /// EventArgs.Empty.
        /// </summary>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            // With no subscriber, a setter only stores the value.
            if (InvalidateStyle != null)
                InvalidateStyle(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// ToString override for OutlookListColumnsName
        /// </summary>
        /// <returns>String message for ToString when class type.</returns>
        public override string ToString()
        {
            // An empty string keeps the property grid's value cell blank beside the expandable
            // node, while the members are listed beneath it.
            return string.Empty;
        }
        #region Properties
        /// <summary>
        /// Rename the Email Account  
        /// </summary>
        [Description("Gets or sets Email Account."), DefaultValue("Email Account"), Localizable(true)]
        public string EmailAccount
        {
            get
            {
                return _emailAccount;
            }
            set
            {
                // No comparison with the old text is made, so assigning the same text, or null,
                // still raises InvalidateStyle.
                _emailAccount = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rename the Sent column.
        /// </summary>
        [Description("Gets or sets Sent."), DefaultValue("Sent"), Localizable(true)]
        public string Sent
        {
            get
            {
                return _sent;
            }
            set
            {
                _sent = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rename the carbon copy column.
        /// </summary>
        [Description("Gets or sets Cc."), DefaultValue("Cc"), Localizable(true)]
        public string Cc
        {
            get
            {
                return _cc;
            }
            set
            {
                _cc = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rename the From column.
        /// </summary>
        [Description("Gets or sets from."),  DefaultValue("From"), Localizable(true)]
        public string From
        {
            get
            {
                return _from;
            }
            set
            {
                _from = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Rename the To column.
        /// </summary>
        [ DefaultValue("To"), Localizable(true)]
        public string To
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rename the Subject column.
        /// </summary>
        [DefaultValue("Subject"), Localizable(true)]
        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rename the Received column.
        /// </summary>
        [ DefaultValue("Received"), Localizable(true)]
        public string Received
        {
            get
            {
                return _received;
            }
            set
            {
                _received = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rename the Size column.
        /// </summary>
        [DefaultValue("Size"), Localizable(true)]
        public string Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        #endregion
    }

    /// <summary>
    /// Class for OutlookListColumnsNameConverter.
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    internal sealed class OutlookListColumnsNameConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Can to convert the destination Type.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Claiming InstanceDescriptor support is what lets the designer's code serializer ask
            // ConvertTo for a constructor description.
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Convert into the destination type.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The type is matched by its full name, so only an exact OutlookListColumnsName takes
            // this branch. Any other value, or any other destination type, goes to the base
            // converter.
            if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName == "ObriRex.EntrySet.Lists.OutlookListColumnsName")
            {
                ConstructorInfo ci = typeof(OutlookListColumnsName).GetConstructor(Type.EmptyTypes);
                // No arguments are passed, and isComplete false tells the serializer that the
                // constructor alone does not restore the object. The serializer then goes on to
                // write the property values that differ from their defaults.
                return new InstanceDescriptor(ci, null, false);
            }
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
