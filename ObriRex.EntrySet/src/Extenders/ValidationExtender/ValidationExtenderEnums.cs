using System;
using System.Drawing.Design;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.Design;
using ObriRex.EntrySet.Extenders.ItemBindingExtender;


namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
    #region Enums
    /// <summary>
    /// Specifies how a control is to be validated.
    /// </summary>
    [Serializable()]
    public enum ValidationMode
    {
        /// <summary>
        /// The automatic validation mode for a control.
        /// </summary>
        Automatic = 1,
        /// <summary>
        /// The manual validation mode for a control.
        /// </summary>
        Manual = 2
    }
    /// <summary>
    /// Describes the mode used for handling validation errors.
    /// </summary>
    [Serializable()]
    public enum ErrorModeType
    {
        /// <summary>
        /// Validation errors are not displayed.
        /// </summary>
        None = 0,
        /// <summary>
        /// Validation errors are presented to the user with ErrorProviders.
        /// </summary>
        ErrorProvider = 1,
        /// <summary>
        /// Validation errors are presented to the user in MessageBoxes.
        /// </summary>
        MessageBox = 2,
        /// <summary>
        /// Validation errors are presented to the user in an AlertBox.
        /// </summary>
        AlertBox = 3,
    }
    /// <summary>
    /// Defines the possible values for the compare operator of a CompareValidator.
    /// </summary>
    [Serializable()]
    public enum CompareValidatorOperator
    {
        /// <summary>
        /// Equals operator.
        /// </summary>
        Equals = 0,
        /// <summary>
        /// Non equals operator.
        /// </summary>
        NonEquals = 1,
        /// <summary>
        /// Less than operator.
        /// </summary>
        LessThan = 2,
        /// <summary>
        /// Higher than operator.
        /// </summary>
        HigherThan=3,
        /// <summary>
        /// Less than or equals operator.
        /// </summary>
        LessThanOrEquals=4,
        /// <summary>
        /// Higher than or equals operator.
        /// </summary>
        HigherThanOrEquals=5,
    }
    /// <summary>
    /// Defines the possible values for the mode of a CompareValidator.
    /// </summary>
    [Serializable()]
    public enum CompareValidatorMode
    {
        /// <summary>
        /// Value mode.
        /// </summary>
        Value=0,
        /// <summary>
        /// Control mode.
        /// </summary>
        Control=1,
        /// <summary>
        /// Value or control mode.
        /// </summary>
        ValueOrControl=2,
    }
    /// <summary>
    /// Defines the possible values for the DataType property of a CompareValidator used in Value and ValueOrControl mode.
    /// </summary>
    [Serializable()]
    public enum DataType
    {
        /// <summary>
        /// String data type.
        /// </summary>
        String=0,
        /// <summary>
        /// Integer data type.
        /// </summary>
        Integer=1,
        /// <summary>
        /// Single data type.
        /// </summary>
        Single=2,
        /// <summary>
        /// Double data type.
        /// </summary>
        Double=3,
        /// <summary>
        /// Date data type.
        /// </summary>
        Date=4,
        /// <summary>
        /// Time data type.
        /// </summary>
        Time=5,
        /// <summary>
        /// DateTime data type.
        /// </summary>
        DateTime=6
    }

    #endregion

    #region Events
    /// <summary>
    /// Represents the method that handles the ControlValidateError events of a ValidationExtender component.
    /// </summary>
    public delegate void ControlValidateErrorEventHandler(Control control, ControlValidateErrorEventArgs e);
    #endregion

}
