/*
 * A borderless, topmost form, kept out of the taskbar, that keeps fading itself in and out at
 * random places on its screen. OnLoad calls StartThread. StartThread shows the form at zero
 * opacity and starts a background thread. That thread reads and changes the form only through
 * Invoke, by calling the small getter and setter methods on the UI thread. Each cycle the form
 * appears for 20 seconds and then stays hidden for 300 seconds. Both buttons start iexplore.exe
 * with the same fixed address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using ObriRex.ActionSet.RibbonUI;

namespace ObriRex.ActionSet.Common
{
	
	
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	
	internal class LF : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private RibbonImageButton button1;
		private RibbonImageButton button2;
		
		
		private Thread m_oThread = null;
		internal LF()
		{
			InitializeComponent();
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			StartThread();
		}
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					if (m_oThread != null)
					{
						m_oThread.Abort();
					}
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LF));
			this.button1 = new ObriRex.ActionSet.RibbonUI.RibbonImageButton();
			this.button2 = new ObriRex.ActionSet.RibbonUI.RibbonImageButton();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Checked = false;
			this.button1.Cursor = System.Windows.Forms.Cursors.Default;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageHovered = ((System.Drawing.Image)(resources.GetObject("button1.ImageHovered")));
			this.button1.ImagePushed = ((System.Drawing.Image)(resources.GetObject("button1.ImagePushed")));
			this.button1.Location = new System.Drawing.Point(296, 266);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 22);
			this.button1.TabIndex = 1;
			this.button1.Toggle = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Checked = false;
			this.button2.Cursor = System.Windows.Forms.Cursors.Default;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.ImageHovered = ((System.Drawing.Image)(resources.GetObject("button2.ImageHovered")));
			this.button2.ImagePushed = ((System.Drawing.Image)(resources.GetObject("button2.ImagePushed")));
			this.button2.Location = new System.Drawing.Point(296, 238);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(80, 22);
			this.button2.TabIndex = 2;
			this.button2.Toggle = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// LF
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightGray;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(388, 300);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.button1,
                                                                          this.button2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "LF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
			this.ResumeLayout(false);

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// DrawRectangle covers width+1 by height+1 pixels, so Width-1 and Height-1 keep the
			// 1-pixel black frame inside the form.
			e.Graphics.DrawRectangle(System.Drawing.Pens.Black,0,0,this.Width-1,this.Height-1);
		}
		
		
		
		
		internal void StartThread()
		{
			// The guard stops a second worker from starting once m_oThread has been assigned.
			if (m_oThread!=null)
			{
				return;
			}
			// Opacity is set to zero before Show so the form is created without being seen. The
			// worker then controls when it fades in.
			this.Opacity=0d;
			this.Show();

			m_oThread = new Thread(new ThreadStart(ShowWorkerThread));

			m_oThread.IsBackground=true;
			m_oThread.Start();
			
		}
		delegate void IntDelegate(int i);
		/// <summary>
		/// This and the helpers below run on the UI thread through Invoke. The setters swallow
		/// exceptions, and the getters return 0 or null when they fail.
		/// </summary>
		private void SetLeft(int left)
		{
			try
			{
				this.Left=left;
			}
			catch{}
		}

		delegate void DoubleDelegate(double d);
		delegate void BoolDelegate(bool b);
		delegate int VoidDelegate();
		delegate Screen VoidDelegateScreen();
		private void SetTop(int top)
		{
			try
			{
				this.Top=top;
			}
			catch{}
		}

		private int GetWidth()
		{
			try
			{
				return this.Width;
			}
			catch
			{
				return 0;
			}
		}

		private int GetHeight()
		{
			try
			{
				return this.Height;
			}
			catch
			{
				return 0;
			}
		}

		private Screen GetScreen()
		{
			try
			{
				return Screen.FromControl(this);
			}
			catch
			{
				return null;
			}
		}

		private void SetOpacity(double d)
		{
			try
			{
				this.Opacity=d;
			}
			catch{}
		}

		private void SetVisible(bool b)
		{
			try
			{
				this.Visible=b;
			}
			catch{}
		}

		private void ShowWorkerThread()
		{
			while (true)
			{
				try
				{
					// A new Random is seeded from the current ticks on every cycle.
					Random r= new Random((int)(DateTime.Now.Ticks));
					Screen screen=(Screen)(this.Invoke(new VoidDelegateScreen(GetScreen)));
					int width=(int)(this.Invoke(new VoidDelegate(GetWidth)));
					int height=(int)(this.Invoke(new VoidDelegate(GetHeight)));
		
					// The position is picked at random inside the screen bounds. For example, with
					// a 1920x1080 screen and a 388x300 form, Left comes from r.Next(0, 1531),
					// giving 0..1530, and Top comes from r.Next(780), giving 0..779.
					this.Invoke(new IntDelegate(SetLeft),new object[]{r.Next(0,screen.Bounds.Width-width-1)});
					this.Invoke(new IntDelegate(SetTop),new object[]{r.Next(screen.Bounds.Height-height)});
					this.Invoke(new BoolDelegate(SetVisible),new object[]{true});
					
					this.Invoke(new DoubleDelegate(SetOpacity),new object[]{0d});
					// The form fades in by 0.01 steps with 2 ms pauses, so about 100 Invoke calls.
					for (double i=0d;i<=1d;i+=0.01)
					{
						this.Invoke(new DoubleDelegate(SetOpacity),new object[]{i});
						Thread.Sleep(2);
					}
					// The form stays fully shown for 20 seconds, then fades out the same way.
					Thread.Sleep(20000);
					for (double i=1d;i>=0d;i-=0.01)
					{
						this.Invoke(new DoubleDelegate(SetOpacity),new object[]{i});
						Thread.Sleep(2);
					}
					this.Invoke(new BoolDelegate(SetVisible),new object[]{false});
					// The form stays hidden for 300 seconds before the next cycle.
					Thread.Sleep(300000);
				}
				catch{}
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Every close request is cancelled, so Close and the user's close keys never close
			// this form.
			e.Cancel=true;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Process.Start("iexplore.exe","http://www.vendor.example/links/buy.aspx?id=NAV&ref=Doc&license=OL");
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Process.Start("iexplore.exe","http://www.vendor.example/links/buy.aspx?id=NAV&ref=Doc&license=OL");
		}
	}
}
