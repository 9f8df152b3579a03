using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LicenseKit;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.RibbonUI.Helpers;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A one-line ribbon text box whose text may carry colour and style marks.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(RibbonTextBox), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonTextBoxDesigner))]
	public class RibbonTextBox : AnimatedTextBoxBase
	{
		private RibbonTextBoxDesigner m_Designer;

		public RibbonTextBox()
		{
			ResumeLayout();
		}

		protected override Control CreateEditBox()
		{
			return new RibbonInnerTextBox();
		}

		internal override EmbeddedEditBoxOptions GetEditBoxOptions()
		{
			EmbeddedEditBoxOptions options = new EmbeddedEditBoxOptions();
			options.Position = EmbeddedEditBoxPosition.Fill;
			options.LeftPadding = 1;
			options.RightPadding = 1;
			return options;
		}

		internal override Background RetrieveBackground()
		{
			return new RibbonComboBoxBackground();
		}

		/// <summary>
		/// The designer of the box while it is designed, so a click on the inner box selects it.
		/// </summary>
		internal RibbonTextBoxDesigner Designer
		{
			get { return m_Designer; }
			set { m_Designer = value; }
		}

		internal bool IsDesignMode
		{
			get { return m_Designer != null; }
		}

		internal void SelectDesignMode()
		{
			if (m_Designer != null)
				m_Designer.SelectDesignMode();
		}

		protected override bool CanGetMouseFocus
		{
			get { return !IsDesignMode; }
		}

		protected override Size DefaultSize
		{
			get { return new Size(120, 21); }
		}
	}
}
