/*
 * Holds the back, border and fore colors used to draw a check sign, and asks an attached control
 * to repaint whenever one of them changes. A control links itself through SetParent, after which
 * every color setter invalidates it. Apply copies all three colors from another style. The
 * ShouldSerialize methods compare each color with its constructor default, so the designer writes
 * only colors that were changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Provides a style for the check item.
	/// </summary>
	[TypeConverter(typeof(CheckSignStyleConverter))]
	[Serializable]
	[DesignTimeVisible(false)]
    [ToolboxItem(false)]
	public class CheckSignStyle: IDisposable
	{
		/// <summary>
		/// This is the control that is repainted when a color changes. It stays null until
		/// SetParent runs and is reset to null by Dispose; while it is null the setters only store
		/// the new value.
		/// </summary>
		private Control m_Parent = null;
		private Color m_CheckBackColor;
		private Color m_CheckBorderColor;
		private Color m_CheckForeColor;

		public CheckSignStyle()
		{
			// These defaults must match the colors tested in the ShouldSerialize methods, or
			// colors that were never changed would still be serialized.
			m_CheckBackColor = Color.CornflowerBlue;
			m_CheckBorderColor = Color.RoyalBlue;
			m_CheckForeColor = Color.Green;
		}

		~CheckSignStyle()
		{
			this.Dispose();
			System.GC.SuppressFinalize(this);
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Writes the fields directly instead of going through the setters, so no repaint is
		/// requested. The style argument must not be null.
		/// </summary>
		internal void Apply(CheckSignStyle style)
		{
			this.m_CheckBackColor = style.BackColor;
			this.m_CheckBorderColor = style.BorderColor;
			this.m_CheckForeColor = style.ForeColor;
		}

		internal void SetParent(Control Parent)
		{
			this.m_Parent = Parent;
		}

		/// <summary>
		/// Gets or sets the back color of the check.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Gets or sets the back color of the check.")]
		public Color BackColor 
		{
			get { return this.m_CheckBackColor; }
			set 
			{ 
				this.m_CheckBackColor = value;
				if (this.m_Parent != null) this.m_Parent.Invalidate();
			}
		}
		/// <summary>
		/// Under the designer convention, BackColor is written to designer code only when this
		/// returns true, meaning the color differs from CornflowerBlue.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return (this.m_CheckBackColor != Color.CornflowerBlue);
		}
		/// <summary>
		/// Gets or sets the color of the border.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Gets or sets the color of the border.")]
		public Color BorderColor 
		{
			get { return this.m_CheckBorderColor; }
			set 
			{ 
				this.m_CheckBorderColor = value;
				if (this.m_Parent != null) this.m_Parent.Invalidate();
			}
		}
		private bool ShouldSerializeBorderColor()
		{
			return (this.m_CheckBorderColor != Color.RoyalBlue);
		}
		/// <summary>
		/// Gets or sets the fore color of the check.
		/// </summary>
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Gets or sets the fore color of the check.")]
		public Color ForeColor 
		{
			get { return this.m_CheckForeColor; }
			set 
			{ 
				this.m_CheckForeColor = value;
				if (this.m_Parent != null) this.m_Parent.Invalidate();
			}
		}
		private bool ShouldSerializeForeColor()
		{
			return (this.m_CheckForeColor != Color.Green);
		}
		/// <summary>
		/// Only detaches the parent control.
		/// </summary>
		public void Dispose()
		{
			this.m_Parent = null;
		}
	}
}
