using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms.Design;

using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A simple image button.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem( false )]
	internal class RibbonImageButton : ControlWithBackground, ISupportInitialize, IButtonControl
	{
		/// <summary>
		/// The three images feed RibbonImageButtonBackground, which picks one by control state.
		/// </summary>
		private System.Drawing.Image m_Image;
		private System.Drawing.Image m_ImageHovered;
		private System.Drawing.Image m_ImagePushed;
		private bool m_Toggle;

		public RibbonImageButton() : base()
		{
			SetStyle( ControlStyles.ResizeRedraw, true );
		}

		/// <summary>
		/// Retrieves the background.
		/// </summary>
		/// <returns></returns>
		internal override Background RetrieveBackground()
		{
			return new RibbonImageButtonBackground( Image, ImageHovered, ImagePushed );
		}

		/// <summary>
		/// Gets the_text_ rect.
		/// </summary>
		/// <returns></returns>
		protected virtual Rectangle GetTextRect()
		{
			return InnerRect;
		}

		/// <summary>
		/// Gets the text_ paragraph_ format.
		/// </summary>
		/// <returns></returns>
		internal virtual ParagraphFormat GetTextParagraphFormat()
		{
			return new ParagraphFormat
				(
				ParagraphAlignment.Center,
				ParagraphVerticalAlignment.Center,
				true,
				false,
				StringTrimming.EllipsisCharacter,
				null
				);
		}

		/// <summary>
		/// On text changed.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			Invalidate();
		}

		/// <summary>
		/// On fore color changed.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void OnForeColorChanged( EventArgs e )
		{
			base.OnForeColorChanged( e );
			Invalidate();
		}

		/// <summary>
		/// On mouse down.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			// In toggle mode a left press flips between Pushed and Default and skips the base
			// press handling, so the base class never clears the pushed look.
			if ( !m_Toggle )
			{
				base.OnMouseDown( e );
				return;
			}

			if ( e.Button == MouseButtons.Left )
			{
				// if control is deafult, make it pushed and vice versa...
				if ( CurrentState != ControlState.Pushed )
				{
					SetState( ControlState.Pushed, true );
					// Raised on each flip, after the new state is set.
					OnCheckedChanged( EventArgs.Empty );
				}
				else
				{
					SetState( ControlState.Default, true );
					OnCheckedChanged( EventArgs.Empty );
				}

				Invalidate();
				return;
			}

			base.OnMouseDown( e );
		}

		/// <summary>
		/// On mouse move.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			if ( !m_Toggle )
			{
				base.OnMouseMove( e );
				return;
			}

			// While pushed, mouse moves are ignored so hover handling cannot replace the pushed
			// look.
			if ( CurrentState == ControlState.Default )
			{
				base.OnMouseMove( e );
			}
		}

		/// <summary>
		/// On mouse leave.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void OnMouseLeave( EventArgs e )
		{
			if ( !m_Toggle )
			{
				base.OnMouseLeave( e );
				return;
			}

			// if control is passevly pushed, revert it to be pushed when mouse leaves...
			if ( CurrentState == ControlState.Default ||
				CurrentState == ControlState.Hovered )
			{
				base.OnMouseLeave( e );
			}
		}

		/// <summary>
		/// On mouse enter.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void OnMouseEnter( EventArgs e )
		{
			if ( !m_Toggle )
			{
				base.OnMouseEnter( e );
				return;
			}

			if ( CurrentState == ControlState.Default )
			{
				base.OnMouseEnter( e );
			}
		}

		/// <summary>
		/// On mouse up.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseUp( MouseEventArgs e )
		{
			if ( !m_Toggle )
			{
				base.OnMouseUp( e );
				return;
			}

			// The left release is swallowed because the press already settled the state.
			if ( e.Button == MouseButtons.Left )
			{
				Invalidate();
				return;
			}

			base.OnMouseUp( e );
		}

		/// <summary>
		/// Paints the background and text.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
		/// <param name="faceIndex">The index of the face for which paintings are being performed.</param>
		protected override void OnPaintFace( PaintEventArgs e, int faceIndex )
		{
			// Face 4 is the disabled face passed on to the base painter.
			if ( !Enabled )
			{
				// disabled face
				faceIndex = 4;
			}

			base.OnPaintFace( e, faceIndex );

			// The font is fixed, so the Font property, hidden below, has no effect on the caption.
			System.Drawing.Font font = new Font( FontFamily.GenericSansSerif, 8.25f );
			Graphics g = e.Graphics;

			if ( Enabled )
			{
				StringDrawUtils.GetInstance().DrawStringInRectangle
					( 
					g, 
					Text, 
					GetTextRect(),
					new CharacterFormat( font, ForeColor ),
					GetTextParagraphFormat()
					);
			}
			else
			{
				// Disabled text is drawn twice: white offset by one pixel, then the normal
				// position on top, giving an embossed look.
				Rectangle rect = GetTextRect();
				rect.Offset( 1, 1 );
				StringDrawUtils.GetInstance().DrawStringInRectangle
					(
					g,
					Text,
					rect,
					new CharacterFormat( font, Color.White ),
					GetTextParagraphFormat()
					);
				StringDrawUtils.GetInstance().DrawStringInRectangle
					(
					g,
					Text,
					GetTextRect(),
					new CharacterFormat( font, SystemColors.GrayText ),
					GetTextParagraphFormat()
					);
			}
		}

		#region Events

		/// <summary>
		/// Occurs when the value of the <see cref="Checked"/> property changes.
		/// </summary>
		public event EventHandler CheckedChanged;

		#endregion Events

		#region Event Triggerers

		/// <summary>
		/// Raises the <see cref="CheckedChanged"/> event.
		/// </summary>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		protected virtual void OnCheckedChanged( EventArgs e )
		{
			if ( CheckedChanged != null )
			{
				CheckedChanged( this, e );
			}
		}

		#endregion

		#region Properties

		protected Rectangle InnerRect
		{
			get
			{
				// Text area is the client area minus the background border.
				return Background.Border.SubtractFromRect( ClientRectangle );
			}
		}

		/// <summary>
		/// Gets or sets whether the control ehaves like toggle button. This allows using it as checkbox.
		/// </summary>
		[ Category( "Behavior" ) ]
		[ Description( "Gets or sets whether the control ehaves like toggle button. This allows using it as checkbox." ) ]
		public bool Toggle
		{
			get
			{
				return m_Toggle;
			}
			set
			{
				// Changing this does not reset the current state, so a button left pushed stays
				// pushed after Toggle is turned off.
				m_Toggle = value;
			}
		}

		/// <summary>
		/// Get or set the basic image. If null nothing is painted by default.
		/// </summary>
		[ DefaultValue( null ) ]
		[ Category( "Appearance" ) ]
		[ Description( "Get or set the basic image. If null nothing is painted by default." ) ]
		public System.Drawing.Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
				// Each image change rebuilds the background through RetrieveBackground.
				OnBackgroundChanged();
				Invalidate();
			}
		}

		private void ResetImage()
		{
			Image = null;
		}

		/// <summary>
		/// Get or set the hovered image.
		/// </summary>
		[ DefaultValue( null ) ]
		[ Category( "Appearance" ) ]
		[ Description( "Get or set the hovered image." ) ]
		public System.Drawing.Image ImageHovered
		{
			get
			{
				return m_ImageHovered;
			}
			set
			{
				m_ImageHovered = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}

		private void ResetImageHovered()
		{
			ImageHovered = null;
		}

		/// <summary>
		/// Get or set the pushed image.
		/// </summary>
		[ DefaultValue( null ) ]
		[ Category( "Appearance" ) ]
		[ Description( "Get or set the pushed image." ) ]
		public System.Drawing.Image ImagePushed
		{
			get
			{
				return m_ImagePushed;
			}
			set
			{
				m_ImagePushed = value;
				OnBackgroundChanged();
				Invalidate();
			}
		}

		private void ResetImagePushed()
		{
			ImagePushed = null;
		}

		#endregion Properties

		#region ISupportInitialize Members

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			// Rebuilds the background once all images are set during designer initialization.
			OnBackgroundChanged();
		}

		#endregion

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ) ]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false ) ]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}

		[ Browsable( false ) ]
		public bool Checked
		{
			get
			{
				// Always false for a non-toggle button, even while it is shown pressed.
				if ( !Toggle )
				{
					return false;
				}
				return CurrentState == ControlState.Pushed;
			}
			set
			{
				// Setting has no effect unless Toggle is true; CheckedChanged fires even when the
				// value does not change.
				if ( !Toggle )
				{
					return;
				}
				// if control is deafult, make it pushed and vice versa...
				if ( value )
				{
					SetState( ControlState.Pushed, true );
					OnCheckedChanged( EventArgs.Empty );
				}
				else
				{
					SetState( ControlState.Default, true );
					OnCheckedChanged( EventArgs.Empty );
				}
			}
		}

		private DialogResult m_Result;

		[ Category( "Behavior" ) ]
		[ Description( "Gets or sets the dialog result of the component." ) ]
		public DialogResult DialogResult
		{
			get
			{
				return m_Result;
			}
			set
			{
				m_Result = value;
			}
		}

		public void PerformClick()
		{
			// Does nothing while pushed, so for a checked toggle button it does not click.
			if ( CurrentState != ControlState.Pushed )
			{
				SetState( ControlState.Pushed, true );
				OnClick( EventArgs.Empty );
				// Returns to Default, not Hovered, after the click.
				SetState( ControlState.Default, true );
			}
		}

		public void NotifyDefault( bool value )
		{
		}
	}
}
