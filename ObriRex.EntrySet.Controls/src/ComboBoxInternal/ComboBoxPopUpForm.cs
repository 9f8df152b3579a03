/*
 * Borderless pop-up window for a combo box that clips itself to one of several outline shapes,
 * draws a matching border, grows its height on a timer, and closes itself when the owning form
 * loses focus, moves, resizes or is clicked. The parent-aware constructor wires close handlers
 * onto the owning form, an MDI container and a native message hook, and CLOSE later detaches them
 * and raises PopupClose. Calling StartEventHandlers sets the _Start flag, which the focus, move
 * and message handlers check before closing. Mouse-down handlers close regardless of that flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.ComboBoxInternal
{
	/// <summary>
	/// The PopUpForm that contain PopUpControl
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class ComboBoxPopUpForm : System.Windows.Forms.Form
	{
		#region enums
		/// <summary>
		/// Raw Win32 message ids compared against the hooked parent form's messages in
		/// Parent_WndProc.
		/// </summary>
		public enum WindowMessage
		{
			WM_PARENTNOTIFY			=		0x0210,
			WM_KEYDOWN				=		0x0100,
		}
		#endregion
	
		#region members
		/// <summary>
		/// Native message hook on the owning form; it stays null when the constructor had no parent
		/// chain, and CLOSE sets it to null so detaching runs only once.
		/// </summary>
		private ComboBoxPopUpControlNative ns			=		null;
		
		/// <summary>
		/// Gate set by StartEventHandlers; while false, Kill and Parent_WndProc leave the pop-up
		/// open.
		/// </summary>
		private bool _Start								=		false;

		#region events
		private EventHandler popupCloseDelegate			=		null;
		public			bool							m_Start			=		false;
		/// <summary>
		/// Hand-written accessors combine and remove handlers under a lock on the form instance;
		/// CLOSE invokes the combined delegate directly.
		/// </summary>
		public event EventHandler PopupClose 
		{ 
			add      
			{       
				lock (this)         
				{ 
					popupCloseDelegate = (EventHandler) Delegate.Combine(popupCloseDelegate, value );     
				}       
			}        
			
			remove     
			{
				lock (this)  
				{ 
					popupCloseDelegate = (EventHandler) Delegate.Remove(popupCloseDelegate, value );      
				}
			}  
		}
		#endregion events
		private System.Windows.Forms.Control m_Parent	=		null;
		private System.Windows.Forms.Form m_ParentForm	=		null;
		/// <summary>
		/// Set only when the active form at construction is an MDI container, so CLOSE detaches
		/// from it only in that case.
		/// </summary>
		private System.Windows.Forms.Form m_MdiParent	=		null;
		private System.ComponentModel.IContainer components;
		private Shape m_Shape				=		Shape.RoundedComplex;
		private Color m_BorderColor			=		Color.Black;
		private System.Windows.Forms.Timer tmrFocus;
		/// <summary>
		/// Target height for the grow animation, captured by BeforeAnimate.
		/// </summary>
		private int max						=		0;
		#endregion members

		public ComboBoxPopUpForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			
			// Double buffering is set only in this constructor; the parent-aware constructor skips
			// it.
			this.SetStyle(ControlStyles.DoubleBuffer,true);
		}

		public ComboBoxPopUpForm(System.Windows.Forms.Control parent)
		{
			this.InitializeComponent();
			
			// A control with no parent gets no handlers and no hook, so ns stays null and CLOSE
			// only closes and raises PopupClose.
			if(parent.Parent != null)
			{
				m_Parent			=  parent;
				m_ParentForm		=  m_Parent.FindForm();
				if( Form.ActiveForm != null && Form.ActiveForm.IsMdiContainer )
				{
					m_MdiParent		=  Form.ActiveForm;
					m_MdiParent.LostFocus += new EventHandler( Kill );
					m_MdiParent.MouseDown += new MouseEventHandler( MouseKill );
					m_MdiParent.Move += new EventHandler( Kill );					
				}
				
				m_ParentForm.LostFocus		+= new EventHandler			( Kill );
				m_ParentForm.MouseDown		+= new MouseEventHandler	( MouseKill );		
				m_ParentForm.Move			+= new EventHandler			( Kill );
				m_ParentForm.Deactivate		+= new EventHandler			( Kill );
				m_ParentForm.Leave			+= new EventHandler			( Kill );
				m_ParentForm.Resize			+= new EventHandler			( Kill );
				
				// The container is hooked only when it differs from the form, so one click cannot
				// reach MouseKill through two subscriptions.
				if(! object.ReferenceEquals (m_Parent.Parent, m_ParentForm))
				{
					m_Parent.Parent.MouseDown	+= new MouseEventHandler	( MouseKill );
				}
					
				ns							= new ComboBoxPopUpControlNative( m_ParentForm );
				ns.Message 					+= new NativeMessageHandler(Parent_WndProc);
			}
		}
		
		#region message handles
		/// <summary>
		/// Any parent-notify or key-down message reaching the owning form closes the pop-up once
		/// StartEventHandlers has run.
		/// </summary>
		private void Parent_WndProc( object o , NativeMessageArgs e)
		{
			// WM_PARENTNOTIFY message
			if(e.Message.Msg == (int)WindowMessage.WM_PARENTNOTIFY 
				&& _Start) 
			{
				CLOSE();return;
			}		
			
			// WM_KEYDOWN
			if(e.Message.Msg == (int) WindowMessage.WM_KEYDOWN 
				&& _Start ) 
			{
				CLOSE();return;
			}
		
		}
		
		// Mouse down Kill
		private void MouseKill(object sender, MouseEventArgs e)
		{
			this.CLOSE();
		}

		private void Kill(object sender, EventArgs e)
		{
			if( _Start) this.CLOSE();
		}
		#endregion message handles
		#region close methods
		/// <summary>
		/// Closes the form first, then detaches every handler from the constructor; removing fresh
		/// delegate instances works because delegates compare equal by target and method.
		/// PopupClose is raised on every call, even when nothing is left to detach.
		/// </summary>
		internal void CLOSE()
		{
			this.Close();
			if( ns != null)
			{
				ns.Message -= new NativeMessageHandler( Parent_WndProc );
				ns					=    null;

				if( m_MdiParent != null )
				{
					m_MdiParent.LostFocus -= new EventHandler( Kill );
					m_MdiParent.MouseDown -= new MouseEventHandler( MouseKill );
					m_MdiParent.Move -= new EventHandler( Kill );
				}

				m_ParentForm.LostFocus		-= new EventHandler			( Kill );
				m_ParentForm.MouseDown		-= new MouseEventHandler	( MouseKill );
				m_ParentForm.Move			-= new EventHandler			( Kill );
				m_ParentForm.Deactivate		-= new EventHandler			( Kill );
				m_ParentForm.Leave			-= new EventHandler			( Kill );
				m_ParentForm.Resize			-= new EventHandler			( Kill );

				// Checks the parent again for null because the control may have lost its container
				// since construction.
				if( m_Parent.Parent != null && ! object.ReferenceEquals (m_Parent.Parent, m_ParentForm))
				{
					m_Parent.Parent.MouseDown	-= new MouseEventHandler	( MouseKill );
				}
			}

			if( popupCloseDelegate != null )
				popupCloseDelegate(this, EventArgs.Empty);
		}
		#endregion close methods 
		#region Dispose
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
		#endregion Dispose
		#region RecalcLayout
		/// <summary>
		/// Rebuilds the window region from the current size and Shape; it has to run again after
		/// each size change, which is why the animation tick calls it. Any shape not matched
		/// explicitly falls into the last branch.
		/// </summary>
		internal void RecalcLayout()
		{
			if(m_Shape==Shape.Square)
			{
				// Building Rectangular region
				Region tmpRegion = new Region( new Rectangle(0,0,this.Width,this.Height) );
				this.Region = tmpRegion;
			}
			else if(m_Shape==Shape.Octagonal)
			{
				// Building Octagonal GraphicsPath
				GraphicsPath tmpGraphicsPath =	new GraphicsPath();
				tmpGraphicsPath.StartFigure();		
				tmpGraphicsPath.AddLine(0				,4			,4					,0				);
				tmpGraphicsPath.AddLine(this.Width-4	,0			,this.Width			,4				);
				tmpGraphicsPath.AddLine(this.Width-1	,this.Height-4,this.Width-5		,this.Height	);
				tmpGraphicsPath.AddLine(5				,this.Height ,0					,this.Height-5	);
				tmpGraphicsPath.CloseFigure();	
				
				Region tmpRegion = new Region(tmpGraphicsPath);
				this.Region = tmpRegion;
			}
			else if(m_Shape==Shape.RoundedRectangle)
			{
				//Building RoundedRectangle GraphicsPath
				GraphicsPath tmpGraphicsPath =	new GraphicsPath();
				tmpGraphicsPath.StartFigure();
				int x=0;
				int y=0;
				int height =this.Height;
				int width = this.Width;
				tmpGraphicsPath.AddLine( x+2		,y			,x+width-2	,y			);
				tmpGraphicsPath.AddLine( x+width	,y+2		,x+width	,y+height-3	);
				tmpGraphicsPath.AddLine( x+width-3	,y+height	,x+2		,y+height	);
				tmpGraphicsPath.AddLine( x			,y+height-3	,x			,y+2		);
				tmpGraphicsPath.CloseFigure();	
				
				this.Region = new Region(tmpGraphicsPath);
			}
			else
			{
				// Building complicated Arc GraphicsPath
				GraphicsPath tmpGraphicsPath =	new GraphicsPath();

				tmpGraphicsPath.StartFigure();
				int x = 0;
				int y = 0;
				// Width and height are padded by one so the edge lines land on the last kept pixel
				// column and row, e.g. Height 100 gives a bottom edge at y 100.
				int width = this.Width+1;
				int height = this.Height+1;        
				tmpGraphicsPath.AddLine(x+3, y+height-2, x+2, y+height-2);
				tmpGraphicsPath.AddLine(x+1, y+height-4, x+1, y+height-5);
				tmpGraphicsPath.AddLine(x, y+height-5, x, y+4);
				tmpGraphicsPath.AddLine(x+1, y+3, x+1, y+2);
				tmpGraphicsPath.AddLine(x+2, y+1, x+3, y+1);
				tmpGraphicsPath.AddLine(x+4, y, x+width-5, y);
				tmpGraphicsPath.AddLine(x+width-4, y+1, x+width-3, y+1);
				tmpGraphicsPath.AddLine(x+width-2, y+2, x+width-2, y+3);
				tmpGraphicsPath.AddLine(x+width-1, y+4, x+width-1, y+height-5);
				tmpGraphicsPath.AddLine(x+width-2, y+height-5, x+width-2, y+height-4);
				tmpGraphicsPath.AddLine(x+width-4, y+height-2, x+width-5, y+height-2);
				tmpGraphicsPath.AddLine(x+5, y+height-1, x+width-5, y+height-1);
				tmpGraphicsPath.CloseFigure();	
				
				// Building arc region
				Region arcRegion = new Region(tmpGraphicsPath);
			
				// Exclude the bottom left corner of arc region
				arcRegion.Exclude(new Rectangle(3, this.Height-1, 1,1));
				
				// Building Arc region
				this.Region	=	arcRegion;
			}
		}
		#endregion RecalcLayout 
		#region Property
		public Shape Shape
		{
			get { return m_Shape; }
			set { m_Shape = value; }
		}
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; }
		}
		#endregion Property
		#region OnPaint
		/// <summary>
		/// Draws the outline that matches the region from RecalcLayout; shapes with no branch get
		/// no border. Each path uses Width-1 and Height-1 so the stroke stays inside the clipped
		/// area.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			
			Pen p = new Pen(m_BorderColor);
			
			// Draw border
			if(m_Shape == Shape.Square)
			{
				e.Graphics.DrawRectangle(p, 0, 0,this.Width-1,this.Height-1);		
			}
			else if(m_Shape == Shape.Octagonal)
			{
				// Building Octagonal GraphicsPath
				GraphicsPath tmpGraphicsPath =	new GraphicsPath();
				tmpGraphicsPath.StartFigure();
				int x = 0;
				int y = 0;
				int width = this.Width;
				int height = this.Height;
				tmpGraphicsPath.AddLine(x			,y+4		,x+4		,y);
				tmpGraphicsPath.AddLine(x+width-5	,y			,x+width-1	,y+4);
				tmpGraphicsPath.AddLine(x+width-1	,y+height-5 ,x+width-5	,y+height-1);
				tmpGraphicsPath.AddLine(x+4			,y+height-1 ,x			,y+height-5);
				// Draw border
				tmpGraphicsPath.CloseFigure();									
				e.Graphics.DrawPath(p,tmpGraphicsPath);
			}
			else if(m_Shape ==Shape.RoundedComplex)
			{
				// Building complicated Arc GraphicsPath
				GraphicsPath tmpGraphicsPath =	new GraphicsPath();

				tmpGraphicsPath.StartFigure();
				int x = 0;
				int y = 0;
				int width = this.Width;
				int height = this.Height;        
				tmpGraphicsPath.AddLine(x+4			,y				,x+width-5	,y);
				tmpGraphicsPath.AddLine(x+width-4	,y+1			,x+width-3	,y+1);
				tmpGraphicsPath.AddLine(x+width-2	,y+2			,x+width-2	,y+3);
				tmpGraphicsPath.AddLine(x+width-1	,y+4			,x+width-1	,y+height-5);
				tmpGraphicsPath.AddLine(x+width-2	,y+height-4		,x+width-2	,y+height-3);
				tmpGraphicsPath.AddLine(x+width-3	,y+height-2		,x+width-4	,y+height-2);
				tmpGraphicsPath.AddLine(x+width-5	,y+height-1		,x+4		,y+height-1);
				tmpGraphicsPath.AddLine(x+3			,y+height-2		,x+2		,y+height-2);
				tmpGraphicsPath.AddLine(x+1			,y+height-3		,x+1		,y+height-4);
				tmpGraphicsPath.AddLine(x			,y+height-5		,x			,y+4);
				tmpGraphicsPath.AddLine(x+1			,y+3			,x+1		,y+2);
				tmpGraphicsPath.AddLine(x+2			,y+1			,x+3		,y+1);
				//Draw border
				tmpGraphicsPath.CloseFigure();	
				e.Graphics.DrawPath(p, tmpGraphicsPath);
			}
			else if(m_Shape == Shape.RoundedRectangle)
			{
				int x=0;
				int y=0;
				int width =this.Width;
				int height = this.Height;
				GraphicsPath roundedRectPath = new GraphicsPath();
				roundedRectPath.StartFigure();
				roundedRectPath.AddLine( x+2		,y			,x+width-2	,y			);
				roundedRectPath.AddLine( x+width-1	,y+2		,x+width-1	,y+height-3	);
				roundedRectPath.AddLine( x+width-3	,y+height-1	,x+2		,y+height-1	);
				roundedRectPath.AddLine( x			,y+height-3	,x			,y+2		);

				//Draw border
				roundedRectPath.CloseFigure();
				e.Graphics.DrawPath(p,roundedRectPath);
			}
			 
			// The pen is created on every paint, so it is disposed here to release its GDI handle.
			p.Dispose();	
		}
		#endregion
		#region Generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmrFocus = new System.Windows.Forms.Timer(this.components);
			this.tmrFocus.Interval = 10;
			this.tmrFocus.Tick += new System.EventHandler(this.tmrFocus_Tick);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(202, 170);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new System.Drawing.Size(1, 1);
			this.Name = "RichComboBoxPopUpForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		}
		#endregion
		#region Animation
		/// <summary>
		/// Adds 10 pixels per 10 ms tick and clamps to max, e.g. Height 35 with max 60 gives 45,
		/// 55, then 60, where the timer stops. The region is rebuilt each tick because its path
		/// depends on Height.
		/// </summary>
		private void tmrFocus_Tick(object sender, System.EventArgs e)
		{
			int	tmpHeight = this.Height;
			tmpHeight+=10;
			
			if(tmpHeight > max) 
				tmpHeight = max;
			
			this.Height = tmpHeight;
		
			if(tmpHeight == max)
			{
				tmrFocus.Enabled = false;
			}
            this.Invalidate(true);
            RecalcLayout();
		}
		/// <summary>
		/// Records the current height as the animation's target; this must run before BeginAnimate,
		/// or max keeps its last value, which starts at zero.
		/// </summary>
		public void BeforeAnimate()
		{
			max = this.Height;
			Height = max;
		}
		public void BeginAnimate()
		{
			tmrFocus.Enabled = true;
		}
		/// <summary>
		/// Turns on closing by focus, move and message events and sets the region for the current
		/// size.
		/// </summary>
		public void StartEventHandlers()
		{
			this._Start = true;
			this.RecalcLayout();
		}
		#endregion
	}
}
