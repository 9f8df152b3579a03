/*
 * StickyLabel keeps the appearance settings for a label control that is attached to another
 * control: alignment, border, automatic sizing and a fixed size. Each setter raises the internal
 * Invalidate event so that the owner can repaint. Assigning LabelControl either announces the new
 * label through LabelControlSet or, when it is cleared, has StickyLabelManager detach the previous
 * label from its holder. Alignment is also pushed straight onto an attached Label or RichLabel.
 * StickyLabelConverter makes the object expandable in the property grid and lets the designer
 * recreate it through its parameterless constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents the label that is placed above the control.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false),Serializable,TypeConverter(typeof(StickyLabelConverter))]
	public class StickyLabel:IDisposable
	{
		/// <summary>
		/// Initializes an instance of the StickyLabel class.
		/// </summary>
		public StickyLabel()
		{
			// MiddleLeft matches the DefaultValue attribute on Alignment, so a fresh instance
			// serializes no alignment.
			m_Alignment=ContentAlignment.MiddleLeft;
		}
		/// <summary>
		/// Finalize the StickyLabel class.
		/// </summary>
		~StickyLabel()
		{
			// Dispose only drops the label reference, so the finalizer releases nothing else.
			Dispose();
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// This can still point at a control that has since been disposed; the LabelControl getter
		/// reports such a control as null.
		/// </summary>
		private Control m_LabelControl;
		private ContentAlignment m_Alignment;
		private bool m_Border=false;
		private bool m_AutoSize=true;
		private int m_Size=100;
		/// <summary>
		/// Converts this object to a string.
		/// </summary>
		/// <returns>String that represents this object.</returns>
		public override string ToString()
		{
			// An empty string keeps the property grid's summary cell blank for this expandable
			// object.
			return string.Empty;
		}
		/// <summary>
		/// Invalidate is raised by every setter; LabelControlSet is raised only when a non-null
		/// label is assigned through LabelControl.
		/// </summary>
		internal event EventHandler Invalidate;
		internal event EventHandler LabelControlSet;
		
				
		//Properties
		[Description("Gets or sets whether the border is painted for the control."),DefaultValue(false)]
		public bool Border
		{
			get
			{
				return m_Border;
			}
			set
			{
				m_Border=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the label control associated with the control.
		/// </summary>
		[Category("Appearance"),DefaultValue(null),Description("Gets or sets the label control associated with the control.")]
		public Control LabelControl
		{
			get
			{
				if(m_LabelControl!=null && m_LabelControl.IsDisposed)
					return null;
				return m_LabelControl;
			}
			set
			{
				// The previous label is captured before it is overwritten, with a disposed one
				// treated as null, so the clearing branch can still hand it to the manager.
				Control c=m_LabelControl;
				if(c!=null && c.IsDisposed)
					c=null;
				m_LabelControl=value;
				if(m_LabelControl!=null)
				{
					if(LabelControlSet!=null)
						LabelControlSet(this,EventArgs.Empty);
				}
				else if(m_LabelControl==null)
				{
					// When the label is cleared, the manager looks up the control that held the
					// old label. If that control implements IStickyLabelControl its handlers are
					// cleared, and then the label is removed from the manager.
					Control holder=StickyLabelManager.Instance.GetHolder(c);
					if(holder is IStickyLabelControl)
						((IStickyLabelControl)holder).ClearStickyHandlers();
					StickyLabelManager.Instance.RemoveLabel(c);
				}
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		/// <summary>
		/// LabelControl follows the designer's Reset naming pattern and goes through the setter, so
		/// the manager cleanup and Invalidate still run.
		/// </summary>
		private void ResetLabelControl()
		{
			LabelControl=null;
		}
		/// <summary>
		/// This bypasses the LabelControl setter: no events are raised and the manager is not
		/// involved.
		/// </summary>
		internal void SetLabelControl(Control label)
		{
			m_LabelControl=label;
		}
		
		/// <summary>
		/// Gets or sets the alignment of the caption control.
		/// </summary>
		[Category("Appearance"),DefaultValue(ContentAlignment.MiddleLeft),Description("Gets or sets the alignment of the caption control.")]
		public ContentAlignment Alignment
		{
			get
			{
				return m_Alignment;
			}
			set
			{
				m_Alignment=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
				if(LabelControl!=null)
				{
					if(LabelControl is Label)
					{
						// A Label cannot keep MiddleCenter, and the replacement is stored. After
						// setting MiddleCenter with a Label attached, Alignment reads MiddleLeft.
						// With no label attached it still reads MiddleCenter.
						if(m_Alignment==ContentAlignment.MiddleCenter)
							m_Alignment=ContentAlignment.MiddleLeft;
						((Label)LabelControl).SetTextAlign(m_Alignment);
					}
					
					else if(LabelControl is RichLabel)
					{
						// Each ContentAlignment is split into a vertical and a horizontal
						// paragraph alignment. MiddleCenter maps to Center and Left, the same as
						// MiddleLeft. A label of any other type is left unchanged.
						if(m_Alignment==ContentAlignment.BottomCenter)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Center);
						}
						else if(m_Alignment==ContentAlignment.BottomLeft)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Left);
						}
						else if(m_Alignment==ContentAlignment.BottomRight)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Right);
						}
						else if(m_Alignment==ContentAlignment.MiddleCenter || m_Alignment==ContentAlignment.MiddleLeft)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Left);
						}
						else if(m_Alignment==ContentAlignment.MiddleRight)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Right);
						}
						else if(m_Alignment==ContentAlignment.TopCenter)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Center);
						}
						else if(m_Alignment==ContentAlignment.TopLeft)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Left);
						}
						else if(m_Alignment==ContentAlignment.TopRight)
						{
							((RichLabel)LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
							((RichLabel)LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Right);
						}
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets whether the caption should be automaticaly sized.
		/// </summary>
		[Description("Gets or sets whether the caption should be automaticaly sized."),Category("Appearance"),DefaultValue(true)]
		public bool AutoSize
		{
			get
			{
				return m_AutoSize;
			}
			set
			{
				m_AutoSize=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Gets or sets the size of the caption (text size) when autosize is False.
		/// </summary>
		[Category("Appearance"),DefaultValue(100),Description("Gets or sets the size of the caption (text size) when autosize is False.")]
		public int Size
		{
			get
			{
				return m_Size;
			}
			set
			{
				// There is no range check, so zero or negative sizes are stored as given.
				m_Size=value;
				if(Invalidate!=null)
					Invalidate(this,EventArgs.Empty);
			}
		}
		/// <summary>
		/// Applies the style of an existing StickyLabel class to this class.
		/// </summary>
		/// <param name="stickyLabel">StickyLabel class that specifies the style.</param>
		public void ApplyStyle(StickyLabel stickyLabel)
		{
			// Each value goes through its setter, so Invalidate can fire four times and the
			// alignment is applied to this instance's current label. The label control itself is
			// not copied.
			Alignment=stickyLabel.Alignment;
			AutoSize=stickyLabel.AutoSize;
			Border=stickyLabel.Border;
			Size=stickyLabel.Size;
		}
		#region IDisposable Members
		/// <summary>
		/// Releases resources.
		/// </summary>
		public void Dispose()
		{
			// The label control is neither disposed nor unsubscribed; only the reference is
			// released.
			m_LabelControl=null;
		}
		#endregion
		
	}
	
	/// <summary>
	/// For designer code generation the converter returns the parameterless constructor with
	/// isComplete set to false, so the serializer then writes the changed properties one by one.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal sealed class StickyLabelConverter:ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context,Type destinationType)
		{
			if(destinationType==typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo (context,destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value,Type destinationType)
		{
			// The match is on the exact full type name, so a subclass of StickyLabel falls back to
			// the base conversion.
			if(destinationType!=typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || value.GetType().FullName!="ObriRex.EntrySet.Controls.StickyLabel")
				return base.ConvertTo(context,culture,value,destinationType);

			return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(StickyLabel).GetConstructor(Type.EmptyTypes),null,false);
		}
		
	}

}
