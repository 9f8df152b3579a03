/*
 * Wraps one BackgroundStyle together with an on/off switch, and reports every change through a
 * single InvalidateStyle event. The wrapper subscribes to its style's own event and re-raises it,
 * and setting Visible raises the same event. Replacing or disposing the style always unhooks the
 * old handler first. BackgroundsConverter lets the designer write the object out as a call to the
 * parameterless constructor, followed by its properties one by one.
 */
using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	/// <summary>
	/// Implements background styles for the Visual Extender component
	/// </summary>
	[TypeConverter(typeof(BackgroundsConverter))]
	[Serializable]
	[DesignTimeVisible(false)]
	public class Backgrounds : IDisposable
	{
		#region Private members
		
		private BackgroundStyle	m_Style;
		private bool m_Visible;
		/// <summary>
		/// Only ToString reads this flag in this class.
		/// </summary>
		internal bool DesignMode = false;
		#endregion
					
		public Backgrounds()
		{
			// The style is created and hooked before any caller can reach it, so its changes are
			// forwarded from the start.
			this.m_Style = new BackgroundStyle();
			this.m_Style.InvalidateStyle += new EventHandler(this.OnInvalidateStyle);
			this.m_Visible = true;
		}
		~Backgrounds()
		{
            Dispose();
            GC.SuppressFinalize(this);
        }
		
		#region Events

		internal event EventHandler	InvalidateStyle;
		
		/// <summary>
		/// Passes the original sender on. Listeners therefore see the BackgroundStyle as sender for
		/// style changes and this object for Visible changes.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			if (this.InvalidateStyle != null) this.InvalidateStyle(sender, e);
		}

		#endregion

		public override string ToString()
		{
			// In design mode the text is empty; otherwise the base returns the type's full name.
			if (this.DesignMode) return String.Empty;
			return base.ToString ();
		}

		#region Style

		[Description("Gets/sets style of the background")]
		public BackgroundStyle Style
		{
			set
			{
				// Removing with a fresh delegate works because delegates compare equal by target
				// and method. Assigning the same instance unhooks and rehooks it without disposing
				// it. Assigning null disposes the old style and leaves the field null.
				if (this.m_Style != null)
				{
					this.m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
					if (!ReferenceEquals(this.m_Style, value))
						this.m_Style.Dispose();
					this.m_Style = null;
				}

				this.m_Style = value;

				if (this.m_Style != null)
				{
					this.m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				}
			}
			get
			{
				return m_Style;
			}
		}

		#endregion

		#region Visible

		[Description("Gets/sets general visibility of the background for all controls. When this is set to False, no background is painted.")]
		public bool Visible
		{
			set
			{
				this.m_Visible = value;
				// The event is raised even when the value is unchanged.
				this.OnInvalidateStyle(this, EventArgs.Empty);
			}
			get
			{
				return m_Visible;
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Unhooking before disposing stops the style from calling back into this object.
			// Nulling the field makes a second call do nothing.
			if (this.m_Style != null)
			{
				this.m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
				this.m_Style.Dispose();
				this.m_Style = null;
			}
		}

		#endregion
	}

	#region converter

	[Serializable]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class BackgroundsConverter : System.ComponentModel.ExpandableObjectConverter
	{
		/// <summary>
		/// Reporting InstanceDescriptor support is what makes the code serializer ask ConvertTo for
		/// a constructor call.
		/// </summary>
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			else
				return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			// Only an exact Backgrounds passes the full-name check, so a subclass falls through to
			// the base converter. The descriptor has isComplete set to false, so the serializer
			// still writes each property after the constructor call.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) &&
				value.GetType().FullName == "ObriRex.EntrySet.Extenders.VisualExtender.Backgrounds")
			{
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(ObriRex.EntrySet.Extenders.VisualExtender.Backgrounds).GetConstructor(System.Type.EmptyTypes), null, false);
			}
			else
			{
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
	}

	#endregion
}
