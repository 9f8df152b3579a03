/*
 * Describes a caption attached to another control: auto sizing, a fixed size, a border, an
 * alignment and the control that shows the text. Each setter raises the internal Invalidate event.
 * Assigning a label control raises LabelControlSet. Clearing it removes the old label from the
 * shared StickyLabelManager and lets its holder drop its handlers. Alignment is also pushed to the
 * label itself when it is a Label or a RichLabel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{

    // Summary:
    //	define the StickyLabel class

    [Serializable]
	[TypeConverter(typeof(StickyLabelConverter))]
	[DesignTimeVisible(false),ToolboxItem(false)]
	public class StickyLabel
	{
		#region Members

		/// <summary>
		/// These initial values must agree with the DefaultValue attributes on the properties, or
		/// serialization misjudges what changed.
		/// </summary>
		bool m_AutoSize = true;

		int m_Size = 100;

		bool m_Border = false;

		Control m_LabelControl;

		ContentAlignment m_Alignment;

		#endregion

		#region Constructors

		public StickyLabel()
		{
			m_Alignment = ContentAlignment.MiddleLeft;
		}

		#endregion

		#region Member overrides

		public override string ToString()
		{
			return string.Empty;
		}

		#endregion

		#region Event Handling
		// Summary:
		//	Raises the Invalidate event.

		internal event EventHandler Invalidate;

		// Summary:
		//	Raises the LabelControlSet event.

		internal event EventHandler LabelControlSet;

		#endregion

		#region Public Properties

		[DefaultValue(false)]
		[Description("Gets or sets whether the border is painted for the control.")]
		public bool Border
		{
			get
			{
				return this.m_Border;
			}
			set
			{
				m_Border = value;

				// raise the Invalidate event
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

		[DefaultValue(null)]
		[Description("Gets or sets the label control associated with the control.")]
		[Category("Appearance")]
		public Control LabelControl
		{
			get
			{
				return this.m_LabelControl;
			}
			// The old label is kept so that clearing the property can still find it in the
			// manager.
			set
			{
				Control oldLabelControl = this.m_LabelControl;
				this.m_LabelControl = value;
				// A non-null value only raises LabelControlSet and does not touch the manager
				// here.
				if (this.m_LabelControl != null && LabelControlSet != null)
				{
					LabelControlSet(this, EventArgs.Empty);
				}
				else if(this.m_LabelControl == null)
				{
					// Clearing finds the old label's holder; if that holder implements
					// IStickyLabelControl it drops its handlers, then the mapping is removed. With
					// no previous label, GetHolder and RemoveLabel just return.
					Control holder = StickyLabelManager.Instance.GetHolder(oldLabelControl);
					if(holder is IStickyLabelControl)
					{
						((IStickyLabelControl)holder).ClearStickyHandlers();
					}
					StickyLabelManager.Instance.RemoveLabel(oldLabelControl);
				}

				// raise the Invalidate event
				if (Invalidate != null)
					Invalidate(this, EventArgs.Empty);
			}
		}

        /// <summary>
        /// Goes through the property setter, so a reset runs the same cleanup as clearing the
        /// label.
        /// </summary>
        void ResetLabelControl()
        {
            this.LabelControl = null;
        }

		/// <summary>
		/// Sets the field only, with no events and no manager update.
		/// </summary>
		internal void SetLabelControl(Control label)
		{
			this.m_LabelControl = label;
		}

		[Category("Appearance"), Description("Gets or sets the alignment of the caption control."), DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment Alignment
		{
			get
			{
				return m_Alignment;
			}
			// Invalidate is raised before the label control is adjusted.
			set
			{
				// change the ivar
				m_Alignment = value;

				// raise the Invalidate event
				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}

				// change the label control itself
				if (this.m_LabelControl != null)
				{
					// A Label cannot keep MiddleCenter: the stored value becomes MiddleLeft too,
					// so setting MiddleCenter and reading Alignment back gives MiddleLeft.
					if (m_LabelControl is Label)
					{
						if (this.m_Alignment == ContentAlignment.MiddleCenter)
						{
							this.m_Alignment = ContentAlignment.MiddleLeft;
						}

						((Label)m_LabelControl).SetTextAlign(m_Alignment);

                    }
					else if(m_LabelControl is RichLabel)
					{
						// For a RichLabel the row picks the vertical alignment and the column
						// picks the paragraph alignment. MiddleCenter is laid out like MiddleLeft,
						// but the stored value stays MiddleCenter. Other control types get no
						// update.
						if(this.m_Alignment == ContentAlignment.BottomCenter)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Center);
						}
						else if(this.m_Alignment == ContentAlignment.BottomLeft)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Left);
						}
						else if(this.m_Alignment == ContentAlignment.BottomRight)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Bottom);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Right);
						}
						else if(this.m_Alignment == ContentAlignment.MiddleCenter ||
							this.m_Alignment == ContentAlignment.MiddleLeft)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Left);
						}
						else if(this.m_Alignment == ContentAlignment.MiddleRight)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Center);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Right);
						}
						else if(this.m_Alignment == ContentAlignment.TopCenter)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Center);
						}
						else if(this.m_Alignment == ContentAlignment.TopLeft)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Left);
						}
						else if(this.m_Alignment == ContentAlignment.TopRight)
						{
							((RichLabel)m_LabelControl).Style.SetParagraphVerticalAlignment(ParagraphVerticalAlignment.Top);
							((RichLabel)m_LabelControl).Style.SetParagraphAlignment(ParagraphAlignment.Right);
						}
					}
				}
			}
		}

		[Description("Gets or sets whether the caption should be automaticaly sized."), Category("Appearance"), DefaultValue(true)]
		public bool AutoSize
		{
			get
			{
				return m_AutoSize;
			}
			set
			{
				// change the ivar
				m_AutoSize = value;

				// raise the Invalidate event
				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}

		[DefaultValue(100), Description("Gets or sets the size of the caption (text size) when autosize is False."), Category("Appearance")]
		public int Size
		{
			get
			{
				return m_Size;
			}
			set
			{
				// change the ivar
				m_Size = value;

				// raise the Invalidate event
				if (Invalidate != null)
				{
					Invalidate(this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Copies four settings through the setters, so each raises Invalidate and the alignment
		/// reaches this object's label control; the label control itself is not copied.
		/// </summary>
		public void ApplyStyle(StickyLabel stickyLabel)
		{
			Alignment = stickyLabel.Alignment;
			AutoSize = stickyLabel.AutoSize;
			Border = stickyLabel.Border;
			Size = stickyLabel.Size;
		}
		#endregion

	}
}
