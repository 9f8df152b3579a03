/*
 * Holds the settings of a screen tip as a designer-editable object shown as an expandable
 * property: title text, description, image, width and an on/off flag. Every ShouldSerialize method
 * returns the Active flag, so the designer writes out these properties only while the tip is
 * switched on, and an inactive tip leaves no assignments in generated code. The attached converter
 * describes an instance through its parameterless constructor, and the property values are then
 * serialized one by one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace ObriRex.ActionSet.Controls
{
	[Serializable]
	[DesignTimeVisible(false), ToolboxItem(false)]
	[TypeConverterAttribute(typeof(ObriRex.ActionSet.Controls.RibbonScreenTipConverter))]
	public class ActionScreenTip 
	{
		private string m_Text;
		private string m_Description;
		private Image m_Image;
		private bool m_Active;
		private int m_Width = 240;

		/// <summary>
		/// New tips start inactive with placeholder text and description, width 240 and no image.
		/// </summary>
		public ActionScreenTip()
		{
			m_Text = "ScreenTip";
			m_Description = "Some ScreenTip description, further informing about the action.";
			m_Active = false;
		}

		/// <summary>
		/// The base converter uses ToString for the property grid's summary text, so returning an
		/// empty string leaves the collapsed row blank.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}


		#region Properties

		[Description("Gets or sets the width of the ScreenTip control."), DefaultValue(240)]
		public int Width
		{
			get { return m_Width; }
			set	{m_Width = value;}
		}

		/// <summary>
		/// Width is saved only while the tip is active, even when it differs from the default of
		/// 240, because this method is used in place of DefaultValue.
		/// </summary>
		private bool ShouldSerializeWidth()
		{
			return this.m_Active;
		}

		[Description("Gets or sets whether the ScreenTip is applicable for the control or not. "
			+ "It switches the stip on or off.")]
		public bool Active
		{
			get { return m_Active; }
			set	{m_Active = value;}
		}

		private bool ShouldSerializeActive()
		{
			return this.m_Active;
		}

		[Description("Gets or sets the main text of the screen tip."), Localizable(true)]
		public string Text
		{
			get { return m_Text; }
			set	{m_Text = value;}
		}

		private bool ShouldSerializeText()
		{
			return this.m_Active;
		}

		[Description("Gets or sets the description text of the screen tip."), Localizable(true)]
		public string Description
		{
			get { return m_Description; }
			set	{m_Description = value;}
		}

		private bool ShouldSerializeDescription()
		{
			return this.m_Active;
		}

		[Description("Gets or sets the image of the screen tip."),
		Editor(typeof(ObriRex.ActionSet.RibbonUI.Design.RibbonImageEditor), typeof(UITypeEditor))]
		public Image Image
		{
			get { return m_Image; }
			set	{m_Image = value;}
		}

		private bool ShouldSerializeImage()
		{
			return this.m_Active;
		}

		/// <summary>
		/// Lets the property grid's Reset command clear the image back to null.
		/// </summary>
		private void ResetImage()
		{
			m_Image = null;
		}

		#endregion Properties
	}

	#region RibbonScreenTipConverter
	/// <summary>
	/// Adds InstanceDescriptor conversion on top of the expandable-object behaviour, so that code
	/// generation can recreate a tip.
	/// </summary>
	internal sealed class RibbonScreenTipConverter : ExpandableObjectConverter
	{
		override public bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
    
		/// <summary>
		/// The value is matched by its full type name, so a derived type gets no descriptor and
		/// goes to the base converter. The descriptor names the parameterless constructor with no
		/// arguments and is marked incomplete, so the remaining properties are serialized
		/// separately.
		/// </summary>
		override public object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
		{
			if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) &&
				(value.GetType().FullName == "ObriRex.ActionSet.Controls.ActionScreenTip")) 
			{
				return new 
					System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(ObriRex.
					ActionSet.Controls.ActionScreenTip).GetConstructor(Type.EmptyTypes), null, false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
}
