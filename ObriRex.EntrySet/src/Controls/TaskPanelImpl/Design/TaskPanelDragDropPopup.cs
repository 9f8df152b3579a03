/*
 * Shows a borderless, half-transparent, topmost window that draws one task panel item in a given
 * style, so the item can follow the pointer during a drag. The constructor sets the height from
 * the item's measured size at the form's width. Painting fills the background with the panel's
 * fill style and colors. It then draws the item by passing it, alone in a collection, to the task
 * panel's own item painter.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing;

namespace ObriRex.EntrySet.Controls.TaskPanelImpl.Design
{
  /// <summary>
	/// Popup showing the task panel item being dragged.
	/// </summary>
  [ToolboxItem(false), DesignTimeVisible(false)]
	class TaskPanelDragDropPopup : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

    private TaskPanelItem			m_Item;
    private TaskPanelStyle		m_Style;

		public TaskPanelDragDropPopup(TaskPanelItem item, TaskPanelStyle style)
		{
			InitializeComponent();

      m_Item = item;
      m_Style = style;

      // Reading Handle creates the window so a Graphics can be taken from it. The width used is
      // the 264 pixels set in InitializeComponent, so only the height adapts to the item.
      Height = TaskPanel.CalcItemHeight(Graphics.FromHwnd(this.Handle), item, m_Style, this.Width);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
		#endregion

		#region Painting

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);

			if(!m_Style.AntiAlias)
				pevent.Graphics.SmoothingMode = SmoothingMode.Default;
			else
				pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			AreaPainter.PaintRectangle(
					pevent.Graphics,
					0,
					0,
					this.Width,
					this.Height,
					Shape.Classic,
					m_Style.PanelStyle.FillStyle,
					m_Style.PanelStyle.BackColor,
					m_Style.PanelStyle.FadeColor,
					BorderStyle.None, 
					Color.Black);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

      TaskPanelItemCollection items = new TaskPanelItemCollection();
      items.Add(m_Item);

			TaskPanel.PaintItems(e.Graphics, items, m_Style, this.Width, null, null, null, false,37, TaskPanel.DropItemMode.None);
		}
		#endregion

	}
}
