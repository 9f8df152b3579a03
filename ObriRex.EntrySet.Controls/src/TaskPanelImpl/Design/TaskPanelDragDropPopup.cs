/*
 * A borderless, half-transparent, topmost form that shows a single task panel item while it is
 * dragged in the designer. Its background is a rounded rectangle in the style's panel colours, and
 * the item is drawn on top with the panel's item painter in its selected and pressed look.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.TaskPanelImpl.Design
{
	/// <summary>
	/// Summary description for TaskPanelDragDropPopup.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItemAttribute(false)]
	internal class TaskPanelDragDropPopup : System.Windows.Forms.Form
	{
		private TaskPanelItem m_Item;
		private TaskPanelStyle m_Style;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the TaskPanelDragDropPopup class.
		/// </summary>
		public TaskPanelDragDropPopup(TaskPanelItem item, TaskPanelStyle style)
		{
			InitializeComponent();
			m_Item = item;
			m_Style = style;
			// The height is fitted to the item once, here, using the width the form has at this
			// point.
			this.Height = TaskPanel.CalcItemHeight(Graphics.FromHwnd(this.Handle), item, m_Style, this.Width);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 32);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TaskPanelDragDropPopup";
			this.Opacity = 0.5;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TaskPanelDragDropPopup";
			this.TopMost = true;

		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground (pevent);

			// Smoothing follows the style's AntiAlias flag; then the rounded background fills the
			// whole form from (0,0), with no border.
			if (m_Style.AntiAlias == false)
			{
				pevent.Graphics.SmoothingMode = SmoothingMode.Default;
			}
			else
			{
				pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			}

			AreaPainter.PaintRectangle(
				pevent.Graphics,
				0, 0,
				this.Width,
				this.Height,
				Shape.Rounded,
				m_Style.PanelStyle.FillStyle,
				m_Style.PanelStyle.BackColor,
				m_Style.PanelStyle.FadeColor,
				BorderStyle.None,
				Color.Black);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// A one-item collection lets the panel's shared item painter draw just this item
			// across the form width, with no drop indicator.
			TaskPanelItemCollection itemColl = new TaskPanelItemCollection();
			itemColl.Add(m_Item);

			TaskPanel.PaintItems(e.Graphics, itemColl, m_Style, this.Width, null, null, null, false, (int)PaintItemsOptions.SelectedAndPressed, TaskPanel.DropItemMode.None);
		}
	}
}
