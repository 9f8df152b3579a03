using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Common
{
	/// <summary>
	/// Represents a container for a control which needed to provide ShowUp other than standard Form.ShowUp.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class OfficePopupContainer: PopupContainer
		{
		/// <summary>
		/// Kept so the previous region can be disposed when a new one is made.
		/// </summary>
		private Region m_rgn;
		private object m_background;
		private Frame  m_frame;
		private	FillControl m_fillTop;
		private	FillControl m_fillBottom;
		private	FillControl m_fillLeft;
		private	FillControl m_fillRight;
		private bool m_appearanceLoaded;

		protected Color m_BorderColor = Color.Gray;

		/// <summary>
		/// Represents transparent controls to fill the border.
		/// </summary>
		[ToolboxItem(false)]
		[DesignTimeVisible(false)]
		internal class FillControl: Control
			{
			public FillControl()
				{
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				BackColor=Color.Transparent;
				}
			}

		/// <summary>
		/// Initializes a new instance of the OfficePopupContainer class.
		/// </summary>
		public OfficePopupContainer()
			{
			// initializes appearance for window border
			m_appearanceLoaded=false;
			// The four docked transparent controls reserve the frame border so docked content
			// stays inside it.
			m_fillTop=new FillControl();
			m_fillTop.Dock=DockStyle.Top;
			m_fillBottom=new FillControl();
			m_fillBottom.Dock=DockStyle.Bottom;
			m_fillLeft=new FillControl();
			m_fillLeft.Dock=DockStyle.Left;
			m_fillRight=new FillControl();
			m_fillRight.Dock=DockStyle.Right;
			Controls.Add(m_fillTop);
			Controls.Add(m_fillBottom);
			Controls.Add(m_fillLeft);
			Controls.Add(m_fillRight);

			// provides effect when another window is activated
			WindowsEvents.Instance.AppDeactivated+=new EventHandler(Events_AppDeactivated);
			// Application-wide events are used to close the popup on deactivation or outside
			// clicks; they must be unsubscribed in Dispose or the singleton keeps this instance
			// alive.
			WindowsEvents.Instance.MouseButtonMessage+=new MessageHandler(Events_MouseButtonMessage);

			// subscribes for a visual style change
			VisualManager.Instance.RegisterVisualChangeHandler(new SimpleDelegate(OnReloadAppearance));

			// setup control styles
			SetStyle(ControlStyles.DoubleBuffer, true);
			}

		protected override void Dispose( bool disposing )
			{
			// unsubscribes within window system
			WindowsEvents.Instance.AppDeactivated-=new EventHandler(Events_AppDeactivated);
			WindowsEvents.Instance.MouseButtonMessage-=new MessageHandler(Events_MouseButtonMessage);
			VisualManager.Instance.UnregisterVisualChangeHandler(new SimpleDelegate(OnReloadAppearance));

			base.Dispose (disposing);
			}

		/// <summary>
		/// Recreates the region and loads appearance values.
		/// </summary>
		/// <param name="realParent"></param>
		/// <param name="topLeft"></param>
		/// <param name="animate"></param>
		public override void ShowUp(Control realParent,Point topLeft,bool animate)
			{
			// Appearance is loaded on first show, paint or background paint, whichever comes
			// first, since the fill controls need the frame border sizes.
			if(!m_appearanceLoaded)
				OnReloadAppearance();

			// The region is rebuilt on every show because the size may have changed while hidden.
			RefreshRegion();
			base.ShowUp (realParent, topLeft, animate);
			}

		/// <summary>
		/// Extracts background fill from the visual style.
		/// </summary>
		/// <returns></returns>
		protected virtual object RetrieveBackgroundFill()
			{
			return Color.White;
			}

		/// <summary>
		/// Extracts frame from the visual style.
		/// </summary>
		/// <returns></returns>
		protected virtual Frame  RetrieveFrame()
			{
			return new LineFrame(m_BorderColor);
			}

		/// <summary>
		/// Gets the region for the window.
		/// </summary>
		/// <returns></returns>
		protected virtual Region GetRegion()
			{
			// The rectangle is one pixel larger than the control so the region includes the right
			// and bottom border pixels; 1 is the corner rounding.
			return RoundRectUtils.GetInstance().GetRoundRectRegion(new Rectangle(new Point(0,0), Size+new Size(1,1)),1);
			}

		/// <summary>
		/// Refreshes the region.
		/// </summary>
		protected void RefreshRegion()
			{
			if(m_rgn!=null)
				m_rgn.Dispose();
			m_rgn=GetRegion();
			// The native window takes the region handle; redraw is requested so the new shape
			// shows at once.
			try
				{
				Win32.SetWindowRgn(FormHandle,m_rgn.GetHrgn(StringDrawUtils.GetInstance().DummyGraphics), true);
				}
			catch(EntryPointNotFoundException)
				{
				// No SetWindowRgn (Mono): the container itself takes the shape.
				Region=m_rgn.Clone();
				}

			}

		/// <summary>
		/// Moves the transparent fill controls to the end of container controls.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnControlAdded (ControlEventArgs e)
			{
			base.OnControlAdded (e);
			// move all the FillControls to the end, we need to ensure that the inner control is painted first
			// so that the foreground controls pixels are not overwritten
			int lastValid=0;
			// Finds the index of the last non-fill control; fill controls before it are moved to
			// the end so content is laid out and painted before the borders.
			for(int i=0;i<Controls.Count;i++)
				if(!(Controls[i] is FillControl))
					lastValid=i;
			for(int i=0;i<lastValid;i++)
				if(Controls[i] is FillControl)
				{
				Controls.SetChildIndex(Controls[i],Controls.Count-1);
				// After moving, the same index is checked again because the following controls
				// shifted down by one.
				i--;
				lastValid--;
				}
			}

		/// <summary>
		/// Refreshes the region when control was resized.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
			{
			base.OnResize (e);
			RefreshRegion();
			}

		/// <summary>
		/// Hides the control when another window was activated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Events_AppDeactivated(object sender, EventArgs e)
			{
			if(Shown)
				Hide();
			}

		/// <summary>
		/// Hides the control if another window is activated.
		/// </summary>
		/// <param name="msg"></param>
		private void Events_MouseButtonMessage(Message msg)
			{
			// Clicks inside the popup itself keep it open; any click whose root window differs
			// closes it.
			if(Shown &&	ShowUpForm.GetRoot(msg.HWnd)!=FormHandle)
				Hide();
			}

		/// <summary>
		/// Reloads appearance from a visual style.
		/// </summary>
		protected virtual void OnReloadAppearance()
			{
			if(!m_appearanceLoaded)
				m_appearanceLoaded=true;
			m_frame=RetrieveFrame();
			m_background=RetrieveBackgroundFill();

			// Border thicknesses from the frame become the sizes of the docked fill controls, e.g.
			// a 1 pixel frame gives 1 pixel strips on each side.
			m_fillTop.Height=m_frame.Border.Top;
			m_fillBottom.Height=m_frame.Border.Bottom;
			m_fillLeft.Width=m_frame.Border.Left;
			m_fillRight.Width=m_frame.Border.Right;
			Invalidate();
			}

		/// <summary>
		/// Paints background.
		/// </summary>
		/// <param name="pevent"></param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
			{
			if(!m_appearanceLoaded)
				OnReloadAppearance();

			Rectangle r=ClientRectangle;
			DrawUtils.DrawFillObject(pevent.Graphics,m_background,r);
			}

		/// <summary>
		/// Paints border
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
			{
			if(!m_appearanceLoaded)
				OnReloadAppearance();
			base.OnPaint (e);

			Rectangle r=ClientRectangle;
			m_frame.Draw(e.Graphics,r);
			}
		}
	}
