/*
 * Holds twelve column widths in pixels for an Outlook-style list, with one property per column.
 * Text-like columns start at 100 and the Importance, Attachment, IconState and Flag columns start
 * at 16. Every setter stores the value and then raises InvalidateStyle, so an owner subscribed to
 * that event can restyle or repaint after any width change. Values are not range-checked, so zero
 * or negative widths are stored as given.
 */
using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Defines the widths of Outlook list columns.
    /// </summary>
   [Serializable]
    [TypeConverter(typeof(OutlookListColumnsWidthConverter))]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    public class OutlookListColumnsWidth
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookListColumnsWidth"/> class.
        /// </summary>
        public OutlookListColumnsWidth()
        { }
        #endregion

        #region Methods and Events
        /// <summary>
        /// Raised after every property set, even when the new width equals the old one. Only code
        /// in this assembly can subscribe.
        /// </summary>
        internal event EventHandler InvalidateStyle;

        /// <summary>
        /// Used to invalidate style.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            // The incoming sender and e are ignored: subscribers always receive this instance and
            // EventArgs.Empty.
            if (InvalidateStyle != null)
                InvalidateStyle(this, EventArgs.Empty);
        }

        /// <summary>
        /// Represents this control as a string.
        /// </summary>
        /// <returns>A light weight string</returns>
        public override string ToString()
        {
            // Returns an empty string instead of the type name, so any display of this object as
            // text shows nothing.
            return string.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each DefaultValue must match its field initializer below, because the designer compares
        /// against this attribute to decide whether a value needs serializing or can be reset.
        /// </summary>
        [DefaultValue(100)]
        public int EmailAccount
        {
            get { return _emailAccount; }
            set
            {
                _emailAccount = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int Sent
        {
            get { return _sent; }
            set
            {
                _sent = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int Cc
        {
            get { return _cc; }
            set
            {
                _cc = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int From
        {
            get { return _from; }
            set
            {
                _from = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int To
        {
            get { return _to; }
            set
            {
                _to = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int Subject
        {
            get { return _subject; }
            set
            {
                _subject = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int Received
        {
            get { return _received; }
            set
            {
                _received = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int Size
        {
            get { return _size; }
            set
            {
                _size = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The field behind this property is _important, not _importance.
        /// </summary>
        [DefaultValue(16)]
        public int Importance
        {
            get { return _important; }
            set
            {
                _important = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(16)]
        public int Attachment
        {
            get { return _attachment; }
            set
            {
                _attachment = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        [DefaultValue(16)]
        public int IconState
        {
            get { return _iconState; }
            set
            {
                _iconState = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Internal, so this width can only be read or set from inside this assembly.
        /// </summary>
        [DefaultValue(16)]
        internal int Flag
        {
            get { return _flag; }
            set
            {
                _flag = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// These initial widths are the defaults that the DefaultValue attributes above repeat.
        /// </summary>
        private int _from = 100;
        private int _to = 100;
        private int _subject = 100;
        private int _received = 100;
        private int _size = 100;
        private int _important = 16;
        private int _attachment = 16;
        private int _iconState = 16;
        private int _flag = 16;
        private int _cc = 100;
        private int _sent = 100;
        private int _emailAccount = 100;
        #endregion
    }
}
