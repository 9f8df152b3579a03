/*
 * Provides a borderless, always-on-top popup window that paints its own frame: a dark outline, an
 * 18-pixel gradient title strip, a light diagonal gradient body and, when tall enough, a bottom
 * band. Its corners are clipped by a window Region that is rebuilt on every size or visibility
 * change. A background thread started in the constructor checks which process owns the foreground
 * window and hides the popup once another application is active, unless ModalDialog is set. Close
 * requests are always cancelled, so Hide is how the window leaves the screen; Dispose stops the
 * thread.
 */
namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design 
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Threading;
    using System.ComponentModel.Design;

	[
	Serializable, 
	ToolboxItem(false), 
	DesignTimeVisible(false)
	] 
	internal class VisualExtenderDesignerForm : Form {

		#region Private data

		protected int m_OriginalHeight;
		private System.ComponentModel.Container components = null;
		private Thread m_Thread;
		/// <summary>
		/// When true, the polling thread leaves the window visible even while another process is in
		/// the foreground.
		/// </summary>
		private bool m_ModalDialog = false;
		#endregion

		#region WinAPI
		/// <summary>
		/// These imports let the polling thread find the process that owns the current foreground
		/// window.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", SetLastError=true)]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
		#endregion 

		public VisualExtenderDesignerForm() {
			InitializeComponent();
			m_Thread = new Thread(new ThreadStart(OnHideInactive));
			// As a background thread it cannot keep the process alive after the last foreground
			// thread ends.
			m_Thread.IsBackground = true;
			m_Thread.Start();
		}

		protected override void Dispose( bool disposing ) {
			if(disposing) {
				if(m_Thread != null) {
					try {
						// Any exception from Abort is swallowed so disposal still releases
						// components and the base form.
						m_Thread.Abort();
					} catch {}
				}
				if(components != null) {
					components.Dispose();
				}
			} 
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.AutoScaleBaseSize = new Size(5,13);
			this.ClientSize = new Size(285, 292);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "VisualExtenderDesignerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "VisualExtenderDesignerForm";
			this.TopMost = true;
		}

		/// <summary>
		/// Rebuilds the window Region from the current size, cutting a staircase out of each
		/// corner: 4 pixels on the outer row, 2 on the next, then 1 on each of the two rows after.
		/// For a 285 by 292 window the top-right cuts start at x 281, 283 and 284, and the bottom
		/// row cut is at y 291.
		/// </summary>
		private void RecalcLayout() {
			Rectangle r = new Rectangle(0, 0, Width, Height);
			Region region = new Region(r);
			// Top corners
			region.Exclude(new Rectangle(0, 0, 4, 1));
			region.Exclude(new Rectangle(Width - 4, 0, 4, 1));
			region.Exclude(new Rectangle(0, 1, 2, 1));
			region.Exclude(new Rectangle(Width - 2, 1, 2, 1));
			region.Exclude(new Rectangle(0, 2, 1, 1));
			region.Exclude(new Rectangle(Width - 1, 2, 1, 1));
			region.Exclude(new Rectangle(0, 3, 1, 1));
			region.Exclude(new Rectangle(Width - 1, 3, 1, 1));

			// Bottom corners
			region.Exclude(new Rectangle(0, Height - 1, 4, 1));
			region.Exclude(new Rectangle(Width - 4, Height - 1, 4, 1));
			region.Exclude(new Rectangle(0, Height - 2, 2, 1));
			region.Exclude(new Rectangle(Width - 2, Height - 2, 2, 1));
			region.Exclude(new Rectangle(0, Height - 3, 1, 1));
			region.Exclude(new Rectangle(Width - 1, Height - 3, 1, 1));
			region.Exclude(new Rectangle(0, Height - 4, 1, 1));
			region.Exclude(new Rectangle(Width - 1, Height - 4, 1, 1));
			Region = region;
		}

		/// <summary>
		/// Paints in layers. The whole client is filled in the dark outline colour, then the title
		/// gradient covers the top 18 rows. Last, a body gradient fills a region that leaves out
		/// the title, row 18 and a one-pixel edge on the left, right and bottom, so the dark colour
		/// stays visible as an outline.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
			base.OnPaintBackground(pevent);
			Brush brush = new SolidBrush(Color.FromArgb(40, 80, 145));
			pevent.Graphics.FillRectangle(brush, 0, 0, Width, Height);
			brush.Dispose();
			// Title bar
			brush = new LinearGradientBrush(
				new Rectangle(0, 0, Width, 18), 
				Color.FromArgb(102, 145, 215),
				Color.FromArgb(20, 54, 137), 
				LinearGradientMode.Vertical
				);
			pevent.Graphics.FillRectangle(brush, 0, 0, Width, 18);
			brush.Dispose();

			Rectangle rect = new Rectangle(0, 0, Width, Height);
			Region region = new Region(rect);
			// Everything except caption
			region.Exclude(new Rectangle(0, 0, Width, 18));
			region.Exclude(new Rectangle(0, 18, Width, 1));
			region.Exclude(new Rectangle(Width - 1, 18, 1, Height));
			region.Exclude(new Rectangle(0, Height - 1, Width, 1));
			region.Exclude(new Rectangle(0, 18, 1, Height));

			// Top corners
			region.Exclude(new Rectangle(0, 1, 4, 1));
			region.Exclude(new Rectangle(Width - 4, 1, 4, 1));
			region.Exclude(new Rectangle(0, 2, 2, 1));
			region.Exclude(new Rectangle(Width - 2, 2, 2, 1));
			region.Exclude(new Rectangle(0, 3, 2, 1));
			region.Exclude(new Rectangle(Width - 2, 3, 2, 1));

			// Bottom corners
			region.Exclude(new Rectangle(0, Height - 2, 4, 1));
			region.Exclude(new Rectangle(Width - 4, Height - 2, 4, 1));
			region.Exclude(new Rectangle(0, Height - 3, 2, 1));
			region.Exclude(new Rectangle(Width - 2, Height - 3, 2, 1));
			region.Exclude(new Rectangle(0, Height - 4, 2, 1));
			region.Exclude(new Rectangle(Width - 2, Height - 4, 2, 1));
			brush = new LinearGradientBrush(
				new Rectangle(0, 0, Width, Height), 
				Color.FromArgb(192, 215, 248),
				Color.FromArgb(155, 191, 244), 
				LinearGradientMode.ForwardDiagonal
				);
            pevent.Graphics.FillRegion(brush, region);
            brush.Dispose();

			// The bottom band is drawn only when Height is over 40. With Height 292 it covers y
			// 272 to 289 from x 2, plus a one-pixel strip on row 290 and a column at x 1.
			if(Height > 40) {
				// Bottom
				region = new Region(new Rectangle(2, Height - 20, Width - 4, 18));
				brush = new LinearGradientBrush(
					new Rectangle(0, 0, Width, Height), 
					Color.FromArgb(116,165,239),
					Color.FromArgb(152,188,243), 
					LinearGradientMode.Horizontal
					);
				pevent.Graphics.FillRegion(brush, region);
				pevent.Graphics.FillRectangle(brush, 4, Height - 2, Width - 8, 1);
				pevent.Graphics.FillRectangle(brush, 1, Height - 20, 1, 16);
				brush.Dispose();
			}
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// The Region depends on Width and Height, so it is rebuilt whenever the window is
			// shown or resized.
			RecalcLayout();
		}

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			RecalcLayout();
		}

		protected override void OnClosing(CancelEventArgs e) {
			// Cancelling every close request keeps the form alive so it can be shown again.
			e.Cancel = true;
			base.OnClosing(e);
		}

		/// <summary>
		/// Hook called on the polling thread, not the UI thread, in each cycle where this process
		/// owns the foreground window while the form is visible; the base does nothing.
		/// </summary>
		protected virtual void OnMinimizeDesignerWnd() {}

		private void OnHideInactive() {
			while(true) {
				// Polls every 300 ms. Hide is posted to the UI thread; exceptions from posting it
				// are swallowed.
				Thread.Sleep(300);
				if(Visible) {
					IntPtr h = GetForegroundWindow();
					uint fpid;
					GetWindowThreadProcessId(h, out fpid);
					uint pid = (uint)Process.GetCurrentProcess().Id;
					// With another process in front and no modal dialog, Hide is posted with
					// BeginInvoke because this code runs off the UI thread. If ModalDialog is true
					// in that case, neither branch runs and the window stays.
					if(pid != fpid && !ModalDialog) {
						try {
							BeginInvoke(new MethodInvoker(Hide));
						} catch {}
					} else if(pid == fpid) {
						OnMinimizeDesignerWnd();
					}
				}
			}
		}

		private void btnClose_Click(object sender, EventArgs e) {
			Hide();
		}

		internal bool ModalDialog {
			get { return m_ModalDialog; }
			set { m_ModalDialog = value; }
		}
    }
}
