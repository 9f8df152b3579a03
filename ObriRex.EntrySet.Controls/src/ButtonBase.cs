using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using ObriRex.EntrySet.Common;
using System.Threading;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Base class for button based controls. <br></br>
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false), Serializable]
	public abstract class ButtonBase : Control, IButtonControl 
	{
		protected bool m_ShapeSet			= false;
		protected bool m_VistaFadeInProgress = false;
		protected System.Threading.Thread m_ThreadVista;
		protected System.Drawing.Color m_VistaBackColor = System.Drawing.Color.LightBlue;
		private System.ComponentModel.Container components	= null;
		/// <summary>
		/// Shape of the button.
		/// </summary>
		protected System.Drawing.Drawing2D.GraphicsPath m_GrPath;
		protected internal bool m_Initializing = false;
		private ContentAlignment m_TextAlign = ContentAlignment.MiddleCenter;

		/// <summary>
		/// MenuPushed is not set anywhere in this class and is left to derived buttons.
		/// </summary>
		protected enum ButtonStates { Normal, MouseOver, Pushed, MenuPushed, None = Normal};

		protected ButtonStates m_State				= ButtonStates.Normal;
		protected bool			m_DefaultButton		= false;

		private DialogResult m_DialogResult = System.Windows.Forms.DialogResult.None;

			
		/// <summary>
		/// Gets or sets the alignment of the text on the button control.
		/// </summary>
		[Category("Appearance"), Description("Gets or sets the alignment of the text on the button control."), DefaultValue(System.Drawing.ContentAlignment.MiddleCenter)]
		public System.Drawing.ContentAlignment TextAlign
		{
			get 
			{ 
				return m_TextAlign; 
			}
			set
			{
				m_TextAlign = value;
				this.Invalidate();
			}


		}
		

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		[Category ("Appearance"), Description("Gets or sets the text associated with this control.") ] 
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{ 
				base.Text = value; 
				this.Invalidate();
			}
		}




		/// <summary>
		/// Gets or sets a value that is returned to the parent form when the button is clicked.
		/// </summary>
		[Category("Behavior"),
		Description("Gets or sets a value that is returned to the parent form when the button is clicked.")]
		public System.Windows.Forms.DialogResult DialogResult
		{
			get
			{
				return m_DialogResult;
			}
			set
			{
				m_DialogResult = value;

			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{ 
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Innternal methods

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Any move, including a drag after a press, resets Pushed to MouseOver without
			// invalidating the control.
			m_State = ButtonStates.MouseOver ;
			base.OnMouseMove (e);
		}

		/// <summary>
		/// This method handles the OnMouseEnter event.
		/// </summary>
		/// <param name="e">An EventArgs object.</param>
		protected override void OnMouseEnter ( System.EventArgs e )
		{
			m_State = ButtonStates.MouseOver;
			Invalidate();
			base.OnMouseEnter( e );
		}

		/// <summary>
		/// This method handles the OnMouseLeave event.
		/// </summary>
		/// <param name="e">An EventArgs object.</param>
		protected override void OnMouseLeave (System.EventArgs e )
		{

			m_State = ButtonStates.Normal;
			Invalidate();
			base.OnMouseLeave( e );
		}

		/// <summary>
		/// This method handles the OnMouseDown event.
		/// </summary>
		/// <param name="e">A MouseEventArgs object.</param>
		protected override void OnMouseDown ( MouseEventArgs e )
		{
			base.OnMouseDown ( e );
			// Only a press that includes the left button marks the button pushed and takes focus.
			// Other buttons just raise the event.
			if ( ( e.Button & System.Windows.Forms.MouseButtons.Left ) != System.Windows.Forms.MouseButtons.Left )
				return;
			m_State = ButtonStates.Pushed;
			Focus();
			Invalidate();
		}

		/// <summary>
		/// This method handles the OnMouseUp event.
		/// </summary>
		/// <param name="e">A MouseEventArgs object.</param>		
		protected override void OnMouseUp (MouseEventArgs e)
		{
			// Mouse up always returns to Normal, even while the pointer is still over the control.
			m_State	= ButtonStates.Normal;
			Invalidate();
			base.OnMouseUp (e);
		}

		/// <summary>
		/// This method handles the OnEnter event.
		/// </summary>
		/// <param name="e">An EventArgs object.</param>		
		protected override void OnEnter(System.EventArgs e)
		{
			Invalidate();
			base.OnEnter (e);
		}

		/// <summary>
		/// This method handles the OnLeave event.
		/// </summary>
		/// <param name="e">An EventArgs object.</param>
		protected override void OnLeave(System.EventArgs e)
		{
			Invalidate();
			base.OnLeave (e);
		}
 
		
		/// <summary>
		/// This method handles the OnClick event.
		/// </summary>
		/// <param name="e">An EventArgs object.</param>
		protected override void OnClick(System.EventArgs e)
		{
			if ( m_State == ButtonStates.Pushed)
			{	
				m_State = ButtonStates.Normal;
				Invalidate();
			}
			// A value other than None is copied to the owning form, which on a modal dialog closes
			// it. FindForm returns null when the button is not on a form, and then nothing is
			// copied.
			if ( m_DialogResult != System.Windows.Forms.DialogResult.None )
			{
				Form f = FindForm();
				if ( f != null )
					f.DialogResult = this.DialogResult;
			}

			base.OnClick( e );
		}


		/// <summary>
		/// This method handles the OnKeyDown event.
		/// </summary>
		/// <param name="ke">A KeyEventArgs object.</param>
		protected override void OnKeyDown ( KeyEventArgs ke ) 
		{
			// The whole KeyData is compared, so Enter or Space with any modifier held does not
			// click.
			if ( ke.KeyData.Equals( Keys.Enter) || ke.KeyData.Equals( Keys.Space) )
			{
				PerformClick();
			}
			base.OnKeyDown ( ke );
		}

		/// <summary>
		/// This method handles the OnKeyUp event.
		/// </summary>
		/// <param name="ke">A KeyEventArgs object.</param>
		protected override void OnKeyUp (KeyEventArgs ke) 
		{
			base.OnKeyUp( ke );
		}

		
		/// <summary>
		/// ProcessMnemonic
		/// </summary>
		/// <param name="charCode"></param>
		/// <returns></returns>
		protected override bool ProcessMnemonic ( char charCode )
		{
			// A match on the '&' mnemonic in Text clicks the button and reports the key handled.
			if (Control.IsMnemonic ( charCode, this.Text ) )
			{		
				PerformClick(); 
				return true;
			}
			return base.ProcessMnemonic ( charCode );
		}
	
		/// <summary>
		/// OnSizeChanged
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged ( EventArgs e)
		{
			// A size change re-raises ParentChanged, which is passed on only while a parent
			// exists.
			OnParentChanged( e );
			base.OnSizeChanged ( e );
		}


		protected override void OnParentChanged(EventArgs e)
		{
			// Detaching from a parent does not raise ParentChanged to subscribers.
			if ( this.Parent == null )
				return;
			base.OnParentChanged (e);
		}
 	
		#endregion
		
		#region Theme
		/// <summary>
		/// Sets the theme colors. Overridden by derived classes
		/// to set their own colors.
		/// </summary>
		protected internal virtual void OnSetTheme()
		{
		}
		
		/// <summary>
		/// Invokes OnSetTheme.
		/// </summary>
		internal void InvokeOnSetTheme()
		{
			this.OnSetTheme();
		}

		#endregion
		#region Public methods


		public void PerformClick()
		{
			// Shows the pushed look for about 100 ms before clicking. Refresh paints now, and
			// DoEvents lets other queued messages run during the press, so re-entrant input can
			// fire here.
			m_State = ButtonStates.Pushed;
			Refresh();
			Application.DoEvents();
			Thread.Sleep( 100);
			OnClick( EventArgs.Empty );
		}

		public void NotifyDefault( bool value )
		{
			// The default-button flag changes only while m_Initializing is true. At any other time
			// the form's call is ignored.
			if( ! m_Initializing )
				return;
			m_DefaultButton = value;
			Invalidate();
		}
		#endregion

	}
}
