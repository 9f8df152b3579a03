using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents a check box. It shares the radio button's label, image, style (CheckBoxStyle with
	/// its CheckStyle and LabelStyle), value binding and linked controls; a click or the space
	/// key toggles it instead of checking it, it leaves the other buttons of its container alone,
	/// and its sign is a check mark.
	/// </summary>
	[
	LicenseProvider(typeof(EncryptedLicenseProvider)),
	Serializable,
	ToolboxItem(true),
	ToolboxBitmap(typeof(ObriRex.EntrySet.Controls.CheckBox), "EntrySet_Controls.bmp"),
	Designer(typeof(ObriRex.EntrySet.Controls.Design.CheckBoxDesigner)),
	DefaultEvent("CheckedChanged"),
	DefaultBindingProperty("Checked"),
	]
	public class CheckBox : RadioButton
	{
		public CheckBox() : base()
		{
		}

		/// <summary>
		/// A check box leaves the other buttons of its container alone.
		/// </summary>
		internal override bool ExcludesOthers
		{
			get { return false; }
		}

		/// <summary>
		/// Gets or sets the state of the check box; Indeterminate is never set by a click.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CheckState CheckState
		{
			get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
			set { Checked = value != CheckState.Unchecked; }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The radio button checks itself on mouse up; a check box that was checked before
			// is unchecked again, which makes the click a toggle.
			bool wasChecked = Checked;
			base.OnMouseUp(e);
			if (wasChecked && !ReadOnly && Enabled)
				Checked = false;
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			bool wasChecked = Checked;
			base.OnKeyUp(e);
			if (wasChecked && !ReadOnly && Enabled && e.KeyCode == Keys.Space)
				Checked = false;
		}

		/// <summary>
		/// Draws the check box sign in the style's colours and theme.
		/// </summary>
		protected override void DrawSign(Graphics g)
		{
			if (RuntimeEngine.EvalEnd) return;

			ObriRex.EntrySet.Lists.CheckPainter.DrawSign(g,
				Style.CheckStyle.BackColor,
				Style.CheckStyle.ForeColor,
				Style.CheckStyle.BorderColor,
				(ObriRex.EntrySet.Lists.CheckBoxTheme)Enum.Parse(typeof(ObriRex.EntrySet.Lists.CheckBoxTheme), Style.Theme.ToString()),
				m_RectSign,
				CheckState);
		}
	}
}
