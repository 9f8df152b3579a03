/*
 * A borderless, topmost window that, once loaded, keeps fading in at a random spot on its screen,
 * stays up, then fades out and hides. StartThread shows the form at zero opacity and starts one
 * background thread running ShowWorkerThread. That thread reads and writes the form only through
 * Invoke and the small get and set helpers, so each change runs on the UI thread. Close requests
 * are always cancelled. The button opens a fixed web address in a browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class LF : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ObriRex.EntrySet.Lists.RibbonImageButton button1;
		/// <summary>
		/// Set by StartThread; once it is non-null, later StartThread calls return at once.
		/// </summary>
		private System.Threading.Thread m_oThread;

		#region Constructor

		internal LF()
		{
			InitializeComponent();
		}

		#endregion

		#region Events

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			StartThread();
		}

		#endregion

		#region Methods

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				if(m_oThread != null)
				{
					m_oThread.Abort();
				}
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LF));
			this.button1 = new ObriRex.EntrySet.Lists.RibbonImageButton();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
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
			// LF
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightGray;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(388, 300);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "LF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			this.ResumeLayout(false);

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
	
			// One-pixel black border; Width - 1 and Height - 1 keep the right and bottom edges
			// inside the form, so a 388-wide form draws x from 0 to 387.
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
		}

		internal void StartThread()
		{
			if(m_oThread != null)
			{
				return;
			}

			// Showing the form first gives it a handle for the worker's Invoke calls, and zero
			// opacity keeps it from flashing.
			this.Opacity = 0;

			this.Show();

			m_oThread = new System.Threading.Thread(new ThreadStart(this.ShowWorkerThread));
			// A background thread, so the endless loop does not keep the process alive.
			m_oThread.IsBackground = true;
			m_oThread.Start();
		}

		#region Thread - Delegates

		/// <summary>
		/// These helpers run on the UI thread via Invoke and swallow any exception; the getters
		/// return 0 or null instead.
		/// </summary>
		private delegate void IntDelegate(int i);
		private void SetLeft(int left)
		{
			try
			{
				this.Left = left;
			}
			catch{}
		}
		private void SetTop(int top)
		{
			try
			{
				this.Top = top;
			}
			catch{}
		}
		private delegate int VoidDelegate();
		private int GetWidth()
		{
			try
			{
				return this.Width;
			}
			catch{return 0;}
		}
		private int GetHeight()
		{
			try
			{
				return this.Height;
			}
			catch{return 0;}
		}
		private delegate System.Windows.Forms.Screen VoidDelegateScreen();
		private System.Windows.Forms.Screen GetScreen()
		{
			try
			{
				return System.Windows.Forms.Screen.FromControl(this);
			}
			catch{return null;}
		}
		private delegate void DoubleDelegate(double d);
		private void SetOpacity(double d)
		{
			try
			{
				this.Opacity = d;
			}
			catch{}
		}
		private delegate void BoolDelegate(bool b);
		private void SetVisible(bool b)
		{
			try
			{
				this.Visible = b;
			}
			catch{}
		}

		#endregion

		private void ShowWorkerThread()
		{
			while(true)
			{
				// An exception anywhere in a cycle is swallowed and the loop starts a new cycle.
				try
				{
					Random oRandom;
					oRandom = new Random((int)DateTime.Now.Ticks);
					// If GetScreen returns null, the Bounds access below throws and the cycle
					// restarts.
					System.Windows.Forms.Screen oScreen = (System.Windows.Forms.Screen)this.Invoke(new VoidDelegateScreen(this.GetScreen));
					int width = (int)this.Invoke(new VoidDelegate(this.GetWidth));
					int height = (int)this.Invoke(new VoidDelegate(this.GetHeight));
					// Next's upper bound is exclusive: a 1920-wide screen and 388-wide form give
					// Left from 0 to 1530.
					this.Invoke(new IntDelegate(this.SetLeft), new object[]{oRandom.Next(0, oScreen.Bounds.Width - width - 1)});
					// A 1080-high screen and 300-high form give Top from 0 to 779.
					this.Invoke(new IntDelegate(this.SetTop), new object[]{oRandom.Next(oScreen.Bounds.Height - height)});
					this.Invoke(new BoolDelegate(this.SetVisible), new object[]{true});
					this.Invoke(new DoubleDelegate(this.SetOpacity), new object[]{0d});
					// Opacity rises in 0.01 steps with a 2 ms pause each, about a hundred steps.
					for(double d = 0; d <= 1; d += 0.01)
					{
						this.Invoke(new DoubleDelegate(this.SetOpacity), new object[]{d});
						Thread.Sleep(2);
					}
					// The form stays fully shown for 20 seconds, then fades out the same way and
					// stays hidden 10 seconds.
					Thread.Sleep(20000);
					for(double d = 1; d >= 0; d -= 0.01)
					{
						this.Invoke(new DoubleDelegate(this.SetOpacity), new object[]{d});
						Thread.Sleep(2);
					}
					this.Invoke(new BoolDelegate(this.SetVisible), new object[]{false});
					Thread.Sleep(10000);
				}
				catch{}
			}
		}

		#endregion

		#region Virtual Methods

		protected override void OnClosing(CancelEventArgs e)
		{
			// Every close attempt is cancelled, so the form stays open for the worker's cycle.
			e.Cancel = true;
		}

		#endregion

		private void button1_Click(object sender, EventArgs e)
		{
			// Starts the browser executable by name with a fixed address as its argument.
			Process.Start("iexplore.exe","http://www.shop.example/links/buy.aspx?id=NAV&ref=Doc&license=OL");
		}

	}
}
