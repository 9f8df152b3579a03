/*
 * Holds the error message for each kind of validation: compare, condition, data type, expression,
 * length, list, range and required. They are plain string properties with no side effects. Each
 * default is set in the constructor and repeated in the property's DefaultValue attribute, so the
 * designer writes only texts that were changed. Localizable lets the designer keep the texts in a
 * localized form's resources, and the converter makes the object expandable and constructible from
 * its parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
  [Serializable, 
    TypeConverter(typeof(GlobalErrorTextsConverter)),
    ToolboxItem(false),
    DesignTimeVisible(false)]
  public class GlobalErrorTexts
  {
    private string m_Compare;
    private string m_Condition;
    private string m_DataType;
    private string m_Expression;
    private string m_Length;
    private string m_List;
    private string m_Range;
    private string m_Required;

    /// <summary>
    /// Keep these strings identical to the DefaultValue attributes below. If one differed, a text
    /// equal to the attribute would not be written and would reload as the constructor's string.
    /// </summary>
    public GlobalErrorTexts()
    {
      m_Compare = "Compare validation error";
      m_Condition = "Condition validation error";
      m_DataType = "DataType validation error";
      m_Expression = "Expression validation error";
      m_Length = "Length validation error";
      m_List = "List validation error";
      m_Range = "Range validation error";
      m_Required = "Required validation error";
    }

    /// <summary>
    /// Returns empty so the object's text conversion shows nothing beside its expanded
    /// sub-properties.
    /// </summary>
    public override string ToString()
    {
      return String.Empty;
    }

    [DefaultValue("Compare validation error"),
      Localizable(true),
      Description("Gets/Sets error text for Compare validation.")]
    public string Compare
    {
      get { return m_Compare;}
      // Any value is stored, null included; null differs from the DefaultValue string, so the
      // designer writes it.
      set { m_Compare = value; }
    }

    [DefaultValue("Condition validation error"),
      Localizable(true),
      Description("Gets/Sets error text for Coondition validation.")]
    public string Condition
    {
      get { return m_Condition;}
      set { m_Condition = value; }
    }

    [DefaultValue("DataType validation error"),
      Localizable(true),
      Description("Gets/Sets error text for DataType validation.")]
    public string DataType
    {
      get { return m_DataType;}
      set { m_DataType = value; }
    }

    [DefaultValue("Expression validation error"),
      Localizable(true),
      Description("Gets/Sets error text for Expression validation.")]
    public string Expression
    {
      get { return m_Expression;}
      set { m_Expression = value; }
    }

    [DefaultValue("Length validation error"),
      Localizable(true),
      Description("Gets/Sets error text for Length validation.")]
    public string Length
    {
      get { return m_Length;}
      set { m_Length = value; }
    }

    [DefaultValue("List validation error"),
      Localizable(true),
      Description("Gets/Sets error text for List validation.")]
    public string List
    {
      get { return m_List;}
      set { m_List = value; }
    }

    [DefaultValue("Range validation error"),
      Localizable(true),
      Description("Gets/Sets error text for Range validation.")]
    public string Range
    {
      get { return m_Range;}
      set { m_Range = value; }
    }

    [DefaultValue("Required validation error"),
      Localizable(true),
      Description("Gets/Sets error text for Required validation.")]
    public string Required
    {
      get { return m_Required;}
      set { m_Required = value; }
    }
  }
}
