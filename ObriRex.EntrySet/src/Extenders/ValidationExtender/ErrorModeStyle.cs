/*
 * Wraps one WinForms ErrorProvider as a settings object for the designer. The constructor creates
 * the provider, the ErrorProvider property reads or replaces it, and ToString returns an empty
 * string instead of the type name.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(ErrorModeStyleConverter))]
    [Serializable()]
    public class ErrorModeStyle
    {
        ErrorProvider m_ErrorProvider;

        #region Construction

        public ErrorModeStyle()
        {
            // Each instance starts with its own provider, so ErrorProvider is non-null until a
            // caller assigns null.
            m_ErrorProvider = new ErrorProvider();
        }
        #endregion Construction

        public override string ToString()
        {
            return string.Empty;
        }

        [Description("Gets/Sets error provider of the control.")]
        public ErrorProvider ErrorProvider
        {
            get { return m_ErrorProvider; }
            set { m_ErrorProvider = value; }
        }
    }
}
