/*
 * A selectable base control that works out the client area left once visible docked children are
 * taken away. Subclasses also get a design-mode check, an overridable width of 29 and an animation
 * flag that starts off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;
using Padding = ObriRex.EntrySet.Lists.Padding;

namespace ObriRex.EntrySet.Common
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class BaseControl : Control
	{
		#region Private fields
		private bool m_AllowAnimations;
		#endregion

		#region Construction for Inheritance

		public BaseControl()
		{
			SetStyle(ControlStyles.Selectable, true);
			m_AllowAnimations = false;
		}
		#endregion
	
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
		}

		#region Get InnerRectangle
		/// <summary>
		/// Adds each visible child's width for Left or Right docks and height for Top or Bottom
		/// docks to a padding, then hands it to SubtractFromRect with ClientRectangle; a 20-wide
		/// Left child and two 15-high Top children give Left 20, Top 30. Fill and None docks add
		/// nothing.
		/// </summary>
		protected Rectangle GetInnerRectangle()
		{
			Padding inner = new Padding(0);
			foreach (Control c in this.Controls)
			{
				// Hidden children take no space, so they are skipped.
				if (!c.Visible) continue;
				switch (c.Dock)
				{
					case DockStyle.Left:
						inner.Left += c.Width;
						break;
					case DockStyle.Right:
						inner.Right += c.Width;
						break;
					case DockStyle.Top:
						inner.Top += c.Height;
						break;
					case DockStyle.Bottom:
						inner.Bottom += c.Height;
						break;
				}
			}
			return inner.SubtractFromRect(ClientRectangle);
		}
		#endregion

		#region Check DesignMode
		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}
		#endregion

		#region MinimalizedWidth
		protected virtual int MinimalizedWidth
		{
			get { return 29;}
		}
		#endregion

		#region AllowAnimations
		protected bool AllowAnimations
		{
			get { return m_AllowAnimations;}
			set { m_AllowAnimations = value;}
		}
		#endregion
	}
}
