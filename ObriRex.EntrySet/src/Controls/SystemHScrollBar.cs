/*
 * A horizontal scrollbar control. It derives from SystemScrollBar and only fixes IsHorizontal to
 * true. Its IScrollbar members are explicit implementations, each forwarding to the inherited
 * Control or scrollbar member of the same name. The class carries a LicenseProvider attribute, and
 * its constructor passes its type and instance to RuntimeEngine.Run once base construction is
 * done.
 */
namespace ObriRex.EntrySet.Controls
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using ObriRex.EntrySet.Common;
	using System.ComponentModel;
using LicenseKit;

	/**
	 * EntrySet horizontal system scrollbar.
	 */
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxBitmap(typeof(ColorPicker), "EntrySet_Controls.bmp")]
	[DefaultMember("")]
	[DefaultEvent("Scroll")]
	[DefaultProperty("")]
	[ToolboxItem(true)]
	[Serializable]
	public class SystemHScrollBar : SystemScrollBar, IScrollbar
	{
		#region Constructors

		public SystemHScrollBar() : base()
		{
			// And run!
			RuntimeEngine.Run(this.GetType(), this);
		}

		#endregion

		#region Properties
		protected override bool IsHorizontal
		{
			get
			{
				return true;
			}
		}
		#endregion
		#region IScrollbar Members

		/// <summary>
		/// Adding or removing a handler through the interface attaches it to the inherited Scroll
		/// event, so both routes receive the same events.
		/// </summary>
		event ScrollEventHandler IScrollbar.Scroll { add { this.Scroll += value; } remove { this.Scroll -= value; } }

		bool IScrollbar.CausesValidation { get { return this.CausesValidation; } set { this.CausesValidation = value; } }

		System.Drawing.Point IScrollbar.Location { get { return this.Location; } set { this.Location = value; } }

		string IScrollbar.Name { get { return this.Name; } set { this.Name = value; } }

		System.Windows.Forms.Control IScrollbar.Parent { get { return this.Parent; } set { this.Parent = value; } }

		int IScrollbar.Height { get { return this.Height; } set { this.Height = value; } }

		int IScrollbar.Width { get { return this.Width; } set { this.Width = value; } }

		int IScrollbar.Value { get { return this.Value; } set { this.Value = value; } }

		int IScrollbar.Maximum { get { return this.Maximum; } set { this.Maximum = value; } }

		int IScrollbar.Minimum { get { return this.Minimum; } set { this.Minimum = value; } }

		bool IScrollbar.Visible { get { return this.Visible; } set { this.Visible = value; } }

		int IScrollbar.Top { get { return this.Top; } set { this.Top = value; } }

		int IScrollbar.Left { get { return this.Left; } set { this.Left = value; } }

		int IScrollbar.LargeChange { get { return this.LargeChange; } set { this.LargeChange = value; } }

		int IScrollbar.SmallChange { get { return this.SmallChange; } set { this.SmallChange = value; } }

		/// <summary>
		/// Right and Bottom are read-only, as they are on Control.
		/// </summary>
		int IScrollbar.Right { get { return this.Right; } }

		int IScrollbar.Bottom { get { return this.Bottom; } }
		#endregion
	}
}
