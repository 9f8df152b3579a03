using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Controls;
using LicenseKit;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// Represents a collection of items grouped together.
	/// </summary>
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[System.Drawing.ToolboxBitmap(typeof(RibbonButtonGroup), "Toolbox_ActionSetRibbon.bmp")]
	[ToolboxItem(true)]
	public class RibbonButtonGroup : RibbonLayoutPanel
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public RibbonButtonGroup()
			: base()
		{
			// Items are laid out side by side and stretched to fit, so the joined strip has no
			// gaps between buttons.
			LayoutType = RibbonLayoutType.Horizontal;
			FitControlSizes = true;
		}

		/// <summary>
		/// Refreshs the layout.
		/// </summary>
		protected override void RefreshLayout()
		{
			// Frames are set after the base layout so edge flags reflect the final child order.
			base.RefreshLayout();
			UpdateFrames();
		}

		/// <summary>
		/// Sets appropriate drawing frames for items in the group.
		/// </summary>
		void UpdateFrames()
		{
			// Identify available items
			int leftItemIdx = Controls.Count;
			// With no group items, left stays at Controls.Count and right at -1, so the assign
			// loop runs zero times.
			int rightItemIdx = -1;
			for (int i = 0; i < Controls.Count; i++)
			{
				if (Controls[i] is RibbonButtonGroupItem)
				{
					leftItemIdx = i;
					break;
				}
			}
			// Scanning back only down to the left index keeps right at or after left; with one
			// item both indices are equal and it gets both edges.
			for (int i = Controls.Count - 1; i >= leftItemIdx; i--)
			{
				if (Controls[i] is RibbonButtonGroupItem)
				{
					rightItemIdx = i;
					break;
				}
			}
			// Assign frame
			for (int i = leftItemIdx; i <= rightItemIdx; i++)
			{
				if (Controls[i] is RibbonButtonGroupItem)
				{
					RibbonButtonGroupItem item = (RibbonButtonGroupItem)Controls[i];
					// Only the first and last group items get rounded outer edges; other child
					// controls between them are skipped and inner items get both flags cleared.
					item.LeftEdge = (i == leftItemIdx);
					item.RightEdge = (i == rightItemIdx);
				}
			}
		}

		/// <summary>
		/// Raises the OnVisualChangeFinished event.
		/// </summary>
		protected override void OnVisualChangeFinished()
		{
			// Base
			base.OnVisualChangeFinished();
			// Update
			UpdateFrames();

		}


		/// <summary>
		/// Gets default size.
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// Height is fixed at 22 while width follows the base default.
				return new Size(base.DefaultSize.Width, 22);
			}
		}

		#region The fields below are not used, so we hide them from IntelliSense and designer properties window.

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Font Font { get => base.Font; set => base.Font = value; }



		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ActionScreenTip ScreenTip { get => base.ScreenTip; set => base.ScreenTip = value; }

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Visible { get => base.Visible; set => base.Visible = value; }

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor { get => base.BackColor; set => base.BackColor = value; }

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage { get => base.BackgroundImage; set => base.BackgroundImage = value; }

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor { get => base.ForeColor; set => base.ForeColor = value; }

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft { get => base.RightToLeft; set => base.RightToLeft = value; }

		#endregion

	}
}
