/*
 * A Windows Forms control that paints a caption bar and, below it, a vertical list of items, each
 * with a title, an optional wrapped description and an optional image, or a separator bar.
 * Clicking the caption starts a timer whose ticks grow or shrink Height and fade the panel body's
 * colour alpha until the panel is fully expanded or collapsed. PaintItems lays the rows out from
 * top to bottom and stores each item's hit Region, which OnMouseMove, OnMouseUp and GetItem then
 * test, so hit-testing reflects the last paint. Height comes from CalcItemHeight, whose per-row
 * arithmetic has to match PaintItems for the rows to fit. m_Expanded holds the state actually
 * shown, m_ControlExpanded the state asked for through Expanded, and m_TaskPanelState the
 * animation phase shared by the timer handler and SetControlsOpacity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using System.Resources;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Common;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Controls
{
	#region Delegates

	/// <summary>
	/// Signature of ItemClicked handlers; the event args carry the clicked TaskPanelItem.
	/// </summary>
	public delegate void TaskItemClickEventHandler( object sender, TaskItemClickEventArgs e );

	#endregion

	/// <summary>
	/// Implements ISupportInitialize so that the designer's BeginInit/EndInit pair brackets
	/// property loading; EndInit is where the loaded Expanded value is turned into a height.
	/// </summary>
	[ToolboxBitmap( typeof( TaskPanel ), "EntrySet_Controls.bmp" )]
	[DefaultEvent( "ItemClicked" )]
	[DefaultProperty( "Style" )]
	[Designer( typeof( TaskPanelDesigner ) )]
	[LicenseProvider( typeof( EncryptedLicenseProvider ) )]
	[Serializable()]
	public class TaskPanel: Control, ISupportInitialize
	{
		/// <summary>
		/// Side of the highlighted item on which PaintItems draws the design-time drop marker; None
		/// draws no marker.
		/// </summary>
		internal DropItemMode m_DropItemMode = DropItemMode.None;
		// designers
		private Image m_Image = default( Image );
		/// <summary>
		/// Last height recorded by CalcHeight and OnCreateControl.
		/// </summary>
		private int m_ControlHeight = -1;
		/// <summary>
		/// State actually shown. It changes only when an animation finishes, or when CalcHeight or
		/// OnCreateControl snap the height, and it decides the chevron direction and what a caption
		/// click does.
		/// </summary>
		private bool m_Expanded = true;
		/// <summary>
		/// Requested state, read and written through Expanded; the timer sets it together with
		/// m_Expanded when an animation ends.
		/// </summary>
		private bool m_ControlExpanded = true;
		private string m_CaptionText = "TaskPanel Header";
		// behavior
		private Container components = null;
		/// <summary>
		/// Pixels added to or removed from Height per timer tick; it grows during an animation and
		/// is reset to 0 by the tick that finds the state Static.
		/// </summary>
		private int m_TransitionSizeDelta = default( int );
		/// <summary>
		/// Alpha applied to the panel body colours during an animation; it steps by 10 and is reset
		/// to 0 when an animation ends.
		/// </summary>
		private int m_TransitionAlphaChannel = default( int );
		private bool m_CaptionHighlighted = false;
		/// <summary>
		/// Radius of the caption's rounded top corners; the arcs use a square of twice this size.
		/// </summary>
		private int m_CaptionCurveRadius = 7;
		// runtime
		private System.Timers.Timer m_Timer = default( System.Timers.Timer );
		/// <summary>
		/// Item under the mouse at run time; PaintItems draws its title and description with the
		/// highlight brush.
		/// </summary>
		private TaskPanelItem m_ActiveItem = default( TaskPanelItem );
		private TaskPanelItemCollection m_Items = new TaskPanelItemCollection();
		private TaskPanelState m_TaskPanelState = default( TaskPanelState );
		private TaskPanelStyle m_Style = default( TaskPanelStyle );
		/// <summary>
		/// Design-time hover and selection targets; PaintItems outlines them only when designMode
		/// is true.
		/// </summary>
		private TaskPanelItem m_ItemHighlighted = default( TaskPanelItem );
		private TaskPanelItem m_ItemSelected = default( TaskPanelItem );
		private bool m_Collapsable = true;

		#region Helpers

		/// <summary>
		/// Layout constants in pixels. The caption band starts at y 8 and is 25 tall, so it covers
		/// 8 to 33, which is also the collapsed Height, and the first item row starts at y 37.
		/// </summary>
		private class Consts
		{
			public const int CaptionHeight = 25;
			public const int CaptionOffset = 8;
			public const int ItemIconSize = 16;
			public const int ItemOffset = 4;
			public const int FirstItemOffset = 37;
			public const int ItemIconOffset = 6;
		}

		/// <summary>
		/// Where the design-time drop marker goes relative to the highlighted item.
		/// </summary>
		internal enum DropItemMode
		{
			None,
			Up,
			Down
		}

		#endregion

		#region Event Handlers

		public event TaskItemClickEventHandler ItemClicked;
		/// <summary>
		/// Runs the item's own click handler first, then the panel-level ItemClicked event; a null
		/// Item skips only the first step.
		/// </summary>
		protected virtual void OnItemClicked( TaskItemClickEventArgs e )
		{
			if ( e.Item != null )
				e.Item.InvokeClick();

			if ( ItemClicked != null )
				ItemClicked( this, e );
		}

		#endregion

		#region Custom Properties Exposed

		[Category( "Appearance" )]
		[Description( "The Icon displayed in the caption." )]
		[DefaultValue( null )]
		public Image HeaderImage
		{
			get
			{
				return m_Image;
			}
			// Besides storing the image, sets the caption text indent to the image width capped at
			// 32, plus 4: a 16-pixel icon gives an indent of 20 and a 48-pixel one gives 36.
			// Assigning null leaves the indent as it was.
			set
			{
				m_Image = value;
				if ( m_Image != null )
				{
					int size = m_Image.Width;
					if ( size > 32 )
						size = 32;
					Style.HeaderStyle.TextIndent = size + 4;
				}
				Invalidate();
			}
		}
		/// <summary>
		/// Designer reset for HeaderImage; unlike the setter it does not touch TextIndent.
		/// </summary>
		private void ResetHeaderImage()
		{
			m_Image = null;
			Invalidate();
		}

		[Category( "Behavior" )]
		[Description( "Gets or sets whether the panel is collapsable." )]
		[DefaultValue( true )]
		public bool Collapsable
		{
			get
			{
				return m_Collapsable;
			}
			// Only decides whether the caption button is drawn and whether caption clicks and
			// hover react; Collapse and Expand can still be called directly.
			set
			{
				m_Collapsable = value;
				OnInvalidate( this, EventArgs.Empty );
			}
		}

		[Category( "Appearance" )]
		[Description( "Gets or sets the style of the panel." )]
		[DefaultValue( true )]
		public TaskPanelStyle Style
		{
			get
			{
				return m_Style;
			}
			// Moves the Invalidate subscription from the old style to the new one and points the
			// new header style back at this panel. The setter does not repaint by itself.
			set
			{
				if ( m_Style != null )
					m_Style.Invalidate -= new EventHandler( OnInvalidate );
				m_Style = value;
				if ( m_Style != null )
				{
					m_Style.Invalidate += new EventHandler( OnInvalidate );
					m_Style.HeaderStyle.TaskPanel = this;
				}
			}
		}

		[Category( "Appearance" )]
		[Description( "The text contained in the caption." )]
		[Browsable( true )]
		public override string Text
		{
			get
			{
				return m_CaptionText;
			}
			// Caption text is kept in its own field, and base Control.Text is never set; OnPaint
			// draws m_CaptionText.
			set
			{
				m_CaptionText = value;
				Invalidate();
			}
		}

		[Category( "Appearance" )]
		[Description( "Determines if the group is expanded by default at runtime." )]
		[DefaultValue( true )]
		public bool Expanded
		{
			get
			{
				return m_ControlExpanded;
			}
			// At design time only the flag is stored. At run time the height snaps at once through
			// CalcHeight, without animation, and Refresh repaints synchronously.
			set
			{
				m_ControlExpanded = value;
				if ( !DesignMode )
				{
					// A panel folded from its caption has its body colours at alpha 0; they are
					// restored as the expand animation does. A panel collapsed through Expanded, as
					// EndInit does at load, keeps its colours.
					if ( value && !m_Expanded && m_Style.PanelStyle.BackColor.A == 0 )
					{
						m_Style.PanelStyle.FadeColor = Color.FromArgb( 255, m_Style.PanelStyle.FadeColor );
						m_Style.PanelStyle.BackColor = Color.FromArgb( 255, m_Style.PanelStyle.BackColor );
						m_Style.PanelStyle.BorderColor = Color.FromArgb( 255, m_Style.PanelStyle.BorderColor );
					}
					CalcHeight();
					Refresh();
				}
			}
		}

		[Category( "Data" )]
		[Description( "Gets or sets the items of the control." )]
		[Editor( typeof( TaskPanelItemCollectionEditor ), typeof( UITypeEditor ) )]
		[Browsable( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[RefreshProperties( RefreshProperties.Repaint )]
		public TaskPanelItemCollection Items
		{
			get
			{
				return m_Items;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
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

		#endregion

		#region Custom Methods

		/// <summary>
		/// Hit-tests a point against the Regions stored by the last PaintItems pass and returns the
		/// first match in collection order, or null. A separator's bounds are widened upward by
		/// ItemOffset (4) so that the gap above its bar also counts.
		/// </summary>
		internal TaskPanelItem GetItem( Point p )
		{
			Graphics graphics = Graphics.FromHwnd( Handle );
			foreach ( TaskPanelItem item in m_Items )
			{
				if ( item is TaskPanelItemSeparator )
				{
					// check for regions in separator space, TaskPanelItem has no region containing separator space
					RectangleF RectangleRect = item.Region.GetBounds( graphics );
					RectangleRect.Offset( 0, -Consts.ItemOffset );
					RectangleRect.Height += Consts.ItemOffset;
					if ( RectangleRect.Contains( p ) )
						return item;
				}
				else
				{
					if ( item.Region.GetBounds( graphics ).Contains( p ) )
						return item;
				}
			}
			return null;
		}

		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// Order matters here. SupportsTransparentBackColor must be set before BackColor becomes
		/// Transparent, because WinForms rejects a transparent back colour otherwise. The style
		/// must exist before HeaderImage is assigned, because its setter writes
		/// Style.HeaderStyle.TextIndent. The start size is 200 wide and 33 tall, the caption height
		/// alone.
		/// </summary>
		public TaskPanel(): base()
		{
			RuntimeEngine.Run( GetType(), this );
			SetStyle( ControlStyles.ResizeRedraw, true ); 
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			SetStyle( ControlStyles.ContainerControl, true );
			SetStyle( ControlStyles.Selectable, false );
			BackColor = Color.Transparent;
			InitializeComponent();
			m_Items.CollectionUpdated += new CollectionUpdatedEventHandler( OnItemsCollectionUpdated );
			m_Style = new TaskPanelStyle();
			m_Style.HeaderStyle.TaskPanel = this;
			m_Style.Invalidate += new EventHandler( OnInvalidate );
			Size = new Size( 200, Consts.CaptionHeight + Consts.CaptionOffset );
			HeaderImage = Image.FromStream( Helper.GetResourceStream( "Block2.png" ) );
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Creates the animation timer and wires its Elapsed handler; the timer stays disabled
		/// until Collapse or Expand enables it.
		/// </summary>
		private void InitializeComponent()
		{
			m_Timer = new System.Timers.Timer();
			( ( ISupportInitialize ) m_Timer ).BeginInit();
			m_Timer.SynchronizingObject = this;
			m_Timer.Elapsed += new ElapsedEventHandler( timer1_Elapsed );
			BackColor = Color.Transparent;
			( ( ISupportInitialize ) m_Timer ).EndInit();
		}

		#endregion

		#region Paint & Paint Background

		/// <summary>
		/// Paints the caption, the optional body border, the collapse button, caption text, header
		/// image and finally the items, clipped to the body. In design mode the height is
		/// recomputed on every paint so that it follows item edits.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			if ( RuntimeEngine.EvalEnd )
				return;

			if ( DesignMode )
				CalcHeight();

			// draw caption
			Brush headerBackBrush = null;
			// The gradient brush is used only for shaped captions in the last branch below; every
			// other fill goes through AreaPainter.
			if ( m_Style.HeaderStyle.FillStyle == FillStyle.DiagonalForward )
				headerBackBrush = new LinearGradientBrush( new Rectangle( 0, Consts.CaptionOffset, Width, ( Consts.CaptionHeight + 1 ) ), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.ForwardDiagonal );
			else if ( m_Style.HeaderStyle.FillStyle == FillStyle.DiagonalBackward )
				headerBackBrush = new LinearGradientBrush( new Rectangle( 0, Consts.CaptionOffset, Width, ( Consts.CaptionHeight + 1 ) ), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.BackwardDiagonal );
			else if ( m_Style.HeaderStyle.FillStyle == FillStyle.VerticalFading )
				headerBackBrush = new LinearGradientBrush( new Rectangle( 0, Consts.CaptionOffset, Width, ( Consts.CaptionHeight + 1 ) ), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.Vertical );
			else if ( m_Style.HeaderStyle.FillStyle == FillStyle.HorizontalFading )
				headerBackBrush = new LinearGradientBrush( new Rectangle( 0, Consts.CaptionOffset, Width, ( Consts.CaptionHeight + 1 ) ), m_Style.HeaderStyle.BackColor, m_Style.HeaderStyle.FadeColor, LinearGradientMode.Horizontal );
			else
				headerBackBrush = new SolidBrush( m_Style.HeaderStyle.BackColor );
			Size textSize = e.Graphics.MeasureString( m_CaptionText, m_Style.HeaderStyle.Font ).ToSize(); 

			// Caption outline: a straight top edge between two quarter arcs and a square bottom
			// edge, so that only the top corners are rounded.
			GraphicsPath GraphPath = new GraphicsPath();
			// Top
			GraphPath.AddLine( m_CaptionCurveRadius, Consts.CaptionOffset, Width - m_CaptionCurveRadius, Consts.CaptionOffset );
			// Top Right
			GraphPath.AddArc( ( Width - m_CaptionCurveRadius * 2 ), Consts.CaptionOffset, m_CaptionCurveRadius * 2, m_CaptionCurveRadius * 2, 270, 90 );
			// Right
			GraphPath.AddLine( Width, ( Consts.CaptionOffset + m_CaptionCurveRadius ), Width, ( Consts.CaptionOffset + 25 ) );
			// Bottom
			GraphPath.AddLine( Width, ( Consts.CaptionOffset + 24 ), 0, ( Consts.CaptionOffset + 24 ) );
			// Left
			GraphPath.AddLine( 0, ( Consts.CaptionOffset + 25 ), 0, ( Consts.CaptionOffset + m_CaptionCurveRadius ) );
			// Top Left
			GraphPath.AddArc( 0, Consts.CaptionOffset, m_CaptionCurveRadius * 2, m_CaptionCurveRadius * 2, 180, 90 );

			if ( !m_Style.AntiAlias )
				e.Graphics.SmoothingMode = SmoothingMode.Default;
			else
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// These fill styles are painted by AreaPainter as a rectangle, so a shaped caption is
			// clipped to the rounded path first and the clip is widened back to the client area
			// afterwards.
			if ( m_Style.HeaderStyle.FillStyle == FillStyle.VistaFading ||
				m_Style.HeaderStyle.FillStyle == FillStyle.VerticalFading2 ||
				m_Style.HeaderStyle.FillStyle == FillStyle.VerticalFading3 )
			{
				if ( m_Style.HeaderStyle.Shaped == true )
					e.Graphics.SetClip( GraphPath );
				AreaPainter.PaintRectangle( 
					e.Graphics, 
					0, 
					Consts.CaptionOffset, 
					Width, 
					( Consts.CaptionHeight - 1 ), 
					Shape.Classic, 
					m_Style.HeaderStyle.FillStyle, 
					m_Style.HeaderStyle.BackColor, 
					m_Style.HeaderStyle.FadeColor,
					BorderStyle.None, Color.White );
				if ( m_Style.HeaderStyle.Shaped == true )
					e.Graphics.SetClip( ClientRectangle );
			}
			else
			{
				if ( m_Style.HeaderStyle.Shaped == true )
					e.Graphics.FillPath( headerBackBrush, GraphPath );
				else
					AreaPainter.PaintRectangle( 
						e.Graphics,
						0, 
						Consts.CaptionOffset, 
						Width, 
						( Consts.CaptionHeight - 1 ), 
						Shape.Classic, 
						m_Style.HeaderStyle.FillStyle, 
						m_Style.HeaderStyle.BackColor, 
						m_Style.HeaderStyle.FadeColor,
						BorderStyle.None, Color.White );
			}
			headerBackBrush.Dispose();
			headerBackBrush = null;

			// draw panel		
			Point panelLocation = new Point( 0, 32 );
			Size panelSize = new Size( Width - 1, Height - panelLocation.Y - 1 );
			Rectangle panelRect = new Rectangle( panelLocation, panelSize );
			// panel border, we should do it here because we need it's client area
			if ( Expanded && m_Style.PanelStyle.BorderStyle != BorderStyle.None )
			{
				e.Graphics.SmoothingMode = SmoothingMode.Default;
				
				Pen panelBorderPen = new Pen( m_Style.PanelStyle.BorderColor );
				if ( m_Style.PanelStyle.BorderStyle == BorderStyle.Dot )
					panelBorderPen.DashStyle = DashStyle.Dot;
				e.Graphics.DrawRectangle( panelBorderPen, panelRect );
				panelBorderPen.Dispose();
				panelBorderPen = null;
			}

			if ( !m_Style.AntiAlias )
				e.Graphics.SmoothingMode = SmoothingMode.Default;
			else
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// draw button
			if ( m_Collapsable )
			{
				int buttonWidth = 14;
				Point circlePoint = new Point( Width - buttonWidth - 5, ( ( Consts.CaptionOffset * 2 ) -3 ) );
				Size circleSize = new Size( buttonWidth, buttonWidth );
				Rectangle circleRect = new Rectangle( circlePoint, circleSize );
				e.Graphics.DrawEllipse( new Pen( m_Style.HeaderStyle.ForeColor ), circleRect );
				DrawButtonMins( e.Graphics, circleRect.X, ( circleRect.Y + 1 ), circleRect.Width / 4 );
			}

			// draw caption text	
			if ( m_CaptionHighlighted )
				e.Graphics.DrawString( m_CaptionText, 
					m_Style.HeaderStyle.Font,
					new SolidBrush( m_Style.HeaderStyle.HighlightColor ),
					( m_Style.HeaderStyle.TextIndent + 2 ), ( ( ( Consts.CaptionHeight - 2 ) - textSize.Height ) / 2 ) + 8 );
			else
				e.Graphics.DrawString( m_CaptionText, 
					m_Style.HeaderStyle.Font,
					new SolidBrush( m_Style.HeaderStyle.ForeColor ),
					( m_Style.HeaderStyle.TextIndent + 2 ), ( ( ( Consts.CaptionHeight - 2 ) - textSize.Height ) / 2 ) + 8 );
			// draw image
			if ( HeaderImage != null )
			{
				Rectangle headerImageRect = new Rectangle( 1, 1, 32, 32 );
				if ( HeaderImage.Width < 32 )
					headerImageRect = new Rectangle( 4, 1, HeaderImage.Width, headerImageRect.Height );
				if ( HeaderImage.Height < 32 )
					headerImageRect = new Rectangle( 4, ( ( 25 - HeaderImage.Height ) + 8 - 4 ), headerImageRect.Width, HeaderImage.Height );
				e.Graphics.DrawImage( HeaderImage, headerImageRect );
			}			

			// draw panel items
			e.Graphics.SetClip( panelRect ); // limit
			PaintItems(
				e.Graphics, m_Items, m_Style, Width,
				m_ItemHighlighted, m_ItemSelected,
				m_ActiveItem, DesignMode, 0, m_DropItemMode );
		}

		/// <summary>
		/// Static and parameterised so it can draw any item collection with any Graphics, style and
		/// width; offsetAdd lifts the first row above FirstItemOffset. Each row's Region is
		/// replaced here, which is what the mouse handlers and GetItem hit-test afterwards.
		/// </summary>
		internal static void PaintItems(
			Graphics graphics,
			TaskPanelItemCollection items,
			TaskPanelStyle style,
			int width,
			TaskPanelItem itemHighlighted,
			TaskPanelItem itemSelected,
			TaskPanelItem activeItem,
			bool designMode,
			int offsetAdd,
			DropItemMode dropItemMode )
		{
			if ( RuntimeEngine.EvalEnd )
				return;

			Brush descriptionBrush = new SolidBrush( style.PanelStyle.DescriptonColor );
			Brush foreBrush = new SolidBrush( style.PanelStyle.ForeColor );
			Brush highlightBrush = new SolidBrush( style.PanelStyle.HighlightColor );

			// Running top y of the next row; each row moves it down by its own height plus 2.
			int currentDeviderGoingDownPoint = Consts.FirstItemOffset - offsetAdd;
			foreach ( TaskPanelItem item in items )
			{
				if ( item is TaskPanelItemSeparator )
				{
					TaskPanelItemSeparator separator = ( TaskPanelItemSeparator ) item;

					// The separator bar is laid out 3 pixels below the running y. Its hit region
					// starts at the running y and is 6 pixels taller than the bar, and the next
					// row follows after the bar height plus 2.
					int separatorHeight = separator.Height;
					RectangleF separatorRect = new RectangleF( ( style.PanelStyle.TextIndent + 2 ), ( currentDeviderGoingDownPoint + 3 ), ( width - style.PanelStyle.TextIndent - Consts.ItemIconOffset ), separatorHeight );
					if ( itemHighlighted != null )
						if ( designMode && itemHighlighted.Equals( item ) )
							graphics.DrawRectangle( Pens.Black, 2, ( separatorRect.Top - 7 ), ( width - 5 ), ( separatorRect.Height + 6 ) );
					if ( itemHighlighted != null )
						if ( designMode && itemHighlighted.Equals( item ) )
						{
							// Five short lines near x 5 to 13 form a small triangular marker: with
							// Down it sits near the bar's lower edge, with Up just above its top.
							if ( dropItemMode == DropItemMode.Down )
							{
								graphics.DrawLine( Pens.Black, 13, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 9, 5, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 9 );
								graphics.DrawLine( Pens.Black, 12, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 10, 6, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 10 );
								graphics.DrawLine( Pens.Black, 11, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 11, 7, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 11 );
								graphics.DrawLine( Pens.Black, 10, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 12, 8, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 12 );
								graphics.DrawLine( Pens.Black, 9, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 12, 9, ( int ) ( separatorRect.Top + 13 + separatorRect.Height ) - 13 );
							}
							else if ( dropItemMode == DropItemMode.Up )
							{
								graphics.DrawLine( Pens.Black, 13, ( int ) ( separatorRect.Top + 1 ) - 13, 5, ( int ) ( separatorRect.Top + 1 ) - 13 );
								graphics.DrawLine( Pens.Black, 12, ( int ) ( separatorRect.Top + 1 ) - 12, 6, ( int ) ( separatorRect.Top + 1 ) - 12 );
								graphics.DrawLine( Pens.Black, 11, ( int ) ( separatorRect.Top + 1 ) - 11, 7, ( int ) ( separatorRect.Top + 1 ) - 11 );
								graphics.DrawLine( Pens.Black, 10, ( int ) ( separatorRect.Top + 1 ) - 10, 8, ( int ) ( separatorRect.Top + 1 ) - 10 );
								graphics.DrawLine( Pens.Black, 9, ( int ) ( separatorRect.Top + 1 ) - 9, 9, ( int ) ( separatorRect.Top + 1 ) - 10 );
							}

						}

					if ( itemSelected != null )
						if ( designMode && itemSelected.Equals( item ) )
						{
							// we need 2 rectangles since only one will give dotted or solid effect
							Pen newPen = new Pen( Color.Black, 1 );
							graphics.DrawRectangle( newPen, 2, ( separatorRect.Top - 7 ), ( width - 5 ), ( separatorRect.Height + 6 ) );

							SmoothingMode currentMode = graphics.SmoothingMode;
							graphics.SmoothingMode = SmoothingMode.Default;
							newPen.DashStyle = DashStyle.Dot;
							graphics.DrawRectangle( newPen, 3, ( separatorRect.Top - 6 ), ( width - 7 ), ( separatorRect.Height + 4 ) );
							graphics.SmoothingMode = currentMode;
							newPen.Dispose();
						}

					// we want to reset the region so it uses currently used rect, mostly needed for selection/highlighting
					if ( item.Region != null )
						item.Region.Dispose();
					item.Region = new Region( new Rectangle( 2, ( int ) separatorRect.Top - 3, width - 5, ( int ) separatorRect.Height + 6 ) );
				
					// The bar is drawn without anti-aliasing and the caller's smoothing mode is
					// restored afterwards, because OnPaint relies on it for later drawing.
					SmoothingMode savedMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.Default;
					AreaPainter.PaintRectangle( 
						graphics,
						( Consts.ItemOffset + 1), 
						( int ) separatorRect.Top - ( Consts.ItemOffset ), 
						( width - ( ( Consts.ItemOffset * 2 ) + 4 ) ), 
						( int ) separatorRect.Height, 
						Shape.Classic, 
						separator.FillStyle, 
						separator.BackColor, 
						separator.FadeColor, 
						BorderStyle.None, 
						Color.Black );
					graphics.SmoothingMode = savedMode;
					
					// Jump down
					currentDeviderGoingDownPoint += ( separatorHeight + 2 );
				}
				else
				{
					SizeF itemSize = graphics.MeasureString( item.Text, style.PanelStyle.Font );
					int itemHeight = ( int ) itemSize.Height;
					if ( item.Description != null && item.Description != string.Empty )
						itemHeight +=
							Consts.ItemOffset +
							( int ) graphics.MeasureString( item.Description,
							style.PanelStyle.DescriptionFont,
							( width - style.PanelStyle.TextIndent - Consts.ItemIconOffset ) ).Height;
					else if ( item.Description == string.Empty )
						itemHeight += Consts.ItemIconOffset;

					// Text starts at the panel TextIndent + 2 and its width leaves 6 pixels on the
					// right.
					RectangleF itemRect = new RectangleF( ( style.PanelStyle.TextIndent + 2 ), currentDeviderGoingDownPoint, ( width - style.PanelStyle.TextIndent - Consts.ItemIconOffset ), itemHeight );

					if ( itemHighlighted != null )
						if ( designMode && itemHighlighted.Equals( item ) )
							graphics.DrawRectangle( Pens.Black, 2, ( itemRect.Top - 3 ), ( width - 5 ), itemRect.Height );
					if ( itemSelected != null )
						if ( designMode && itemSelected.Equals( item ) )
						{
							// we need 2 rectangles since only one will give dotted or solid effect
							Pen newPen = new Pen( Color.Black, 1 );
							graphics.DrawRectangle( newPen, 2, ( itemRect.Top - 3 ), ( width - 5 ), itemRect.Height );

							SmoothingMode currentMode = graphics.SmoothingMode;
							graphics.SmoothingMode = SmoothingMode.Default;
							newPen.DashStyle = DashStyle.Dot;
							graphics.DrawRectangle( newPen, 3, ( itemRect.Top - 2 ), ( width - 7 ), ( itemRect.Height - 2 ) );
							graphics.SmoothingMode = currentMode;
							newPen.Dispose();
						}

					// we want to reset the region so it uses currently used rect, mostly needed for selection/highlighting
					if ( item.Region != null )
						item.Region.Dispose();
					item.Region = new Region( new Rectangle( 2, ( int ) ( itemRect.Top - 3 ), ( width - 5 ), ( int ) itemRect.Height ) );

					// input text
					if ( item.Equals( activeItem ) )
					{
						System.Drawing.StringFormat sf = new StringFormat( StringFormatFlags.NoWrap );
						graphics.DrawString( item.Text, style.PanelStyle.Font, highlightBrush, itemRect, sf );
						itemRect.Offset( 0, style.PanelStyle.Font.Height );
						graphics.DrawString( item.Description, style.PanelStyle.DescriptionFont, highlightBrush, itemRect );
					}
					else
					{
						System.Drawing.StringFormat sf = new StringFormat( StringFormatFlags.NoWrap );
						graphics.DrawString( item.Text, style.PanelStyle.Font, foreBrush, itemRect, sf );
						itemRect.Offset( 0, style.PanelStyle.Font.Height );
						graphics.DrawString( item.Description, style.PanelStyle.DescriptionFont, descriptionBrush, itemRect );
					}

					// picture
					if ( item.Image != null )
					{
						Rectangle itemImageRect = new Rectangle( Consts.ItemOffset, currentDeviderGoingDownPoint, 32, 32 );
						if ( item.Image.Width < 32 )
							itemImageRect = new Rectangle( Consts.ItemOffset, currentDeviderGoingDownPoint, item.Image.Width, itemImageRect.Height );
						if ( item.Image.Height < 32 )
							itemImageRect = new Rectangle( Consts.ItemOffset, currentDeviderGoingDownPoint, itemImageRect.Width, item.Image.Height );
						if ( itemImageRect.Width > itemHeight )
							itemImageRect = new Rectangle( Consts.ItemOffset, currentDeviderGoingDownPoint, itemHeight, itemImageRect.Height );
						if ( itemImageRect.Height > itemHeight )
							itemImageRect = new Rectangle( Consts.ItemOffset, currentDeviderGoingDownPoint, itemImageRect.Width, itemHeight );
						graphics.DrawImage( item.Image, itemImageRect );
					}

					if ( itemHighlighted != null )
						if ( designMode && itemHighlighted.Equals( item ) )
						{
							// The same five-line marker as for separators: Down places it near the
							// row's bottom edge, Up just above its top.
							if ( dropItemMode == DropItemMode.Down )
							{
								graphics.DrawLine( Pens.Black, 13, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 9, 5, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 9 );
								graphics.DrawLine( Pens.Black, 12, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 10, 6, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 10 );
								graphics.DrawLine( Pens.Black, 11, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 11, 7, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 11 );
								graphics.DrawLine( Pens.Black, 10, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 12, 8, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 12 );
								graphics.DrawLine( Pens.Black, 9, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 12, 9, ( int ) ( itemRect.Top - 9 + itemRect.Height ) - 13 );
							}
							else if ( dropItemMode == DropItemMode.Up )
							{
								graphics.DrawLine( Pens.Black, 13, ( int ) ( itemRect.Top - 1 ) - 13, 5, ( int ) ( itemRect.Top - 1 ) - 13 );
								graphics.DrawLine( Pens.Black, 12, ( int ) ( itemRect.Top - 1 ) - 12, 6, ( int ) ( itemRect.Top - 1 ) - 12 );
								graphics.DrawLine( Pens.Black, 11, ( int ) ( itemRect.Top - 1 ) - 11, 7, ( int ) ( itemRect.Top - 1 ) - 11 );
								graphics.DrawLine( Pens.Black, 10, ( int ) ( itemRect.Top - 1 ) - 10, 8, ( int ) ( itemRect.Top - 1 ) - 10 );
								graphics.DrawLine( Pens.Black, 9, ( int ) ( itemRect.Top - 1 ) - 9, 9, ( int ) ( itemRect.Top - 1 ) - 10 );
							}
						}

					currentDeviderGoingDownPoint += ( itemHeight + 2 );
				}
			}

			descriptionBrush.Dispose();
			foreBrush.Dispose();
			highlightBrush.Dispose();

		}

		/// <summary>
		/// Draws two stacked chevrons inside the caption button. A negative step makes them point
		/// down while collapsed; a positive step makes them point up while expanded. With the
		/// button at (181, 13), the expanded chevrons start at (185, 20) and (185, 23).
		/// </summary>
		private void DrawButtonMins( Graphics g, int x, int y, int offset )
		{
			if ( RuntimeEngine.EvalEnd )
				return;

			if ( !m_Expanded )
			{
				DrawButtonMin( g, ( x + offset + 1 ), ( y + offset ), ( -offset ) );
				DrawButtonMin( g, ( x + offset + 1 ), ( y + ( 2 * offset ) ), ( -offset ) );
			}
			else
			{
				DrawButtonMin( g, ( x + offset + 1 ), ( y + ( 2 * offset ) ), ( offset ) );
				DrawButtonMin( g, ( x + offset + 1 ), ( y + ( 3 * offset ) ), ( offset ) );
			}
		}

		/// <summary>
		/// Three points (x, y), (x + |offset|, y - offset) and (x + 2|offset|, y). A positive
		/// offset raises the middle point into a ^ shape and a negative one lowers it into a v.
		/// </summary>
		private void DrawButtonMin( Graphics g, int x, int y, int offset )
		{
			if ( RuntimeEngine.EvalEnd )
				return;

			Pen m_buttonMinPen = new Pen( m_Style.HeaderStyle.ForeColor );
			Point[] button = new Point[3];
			button[0] = new Point( x, y );
			button[1] = new Point( ( x + Math.Abs( offset ) ), ( y - offset ) );
			button[2] = new Point( ( x + ( Math.Abs( offset * 2 ) ) ), y );
			g.DrawLines( m_buttonMinPen, button );
			m_buttonMinPen.Dispose();
		}

		/// <summary>
		/// The base call paints the transparent parent background, then the body fill runs from y
		/// 32 downward. The rectangle is Height - 24 tall, so it extends past the bottom edge and
		/// relies on clipping. The condition also holds at the collapsed height of 33, where the
		/// faded body colours matter.
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs pevent )
		{
			base.OnPaintBackground( pevent );

			if ( RuntimeEngine.EvalEnd )
				return;

			if ( Height > Consts.CaptionHeight )
			{
				Rectangle boundsRect = new Rectangle( 0, 32, Width, ( Height - Consts.CaptionHeight + 1 ) );
				pevent.Graphics.SmoothingMode = SmoothingMode.Default;
				AreaPainter.PaintRectangle( 
					pevent.Graphics, 
					boundsRect.X, 
					boundsRect.Y, 
					boundsRect.Width, 
					boundsRect.Height, 
					Shape.Classic, 
					m_Style.PanelStyle.FillStyle, 
					m_Style.PanelStyle.BackColor, 
					m_Style.PanelStyle.FadeColor,
					m_Style.PanelStyle.BorderStyle, 
					m_Style.PanelStyle.BorderColor );
				
				if ( !m_Style.AntiAlias )
					pevent.Graphics.SmoothingMode = SmoothingMode.Default;
				else
					pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			}
		}

		#endregion
		
		#region Custom Methods & Events

		#region Mouse Events

		/// <summary>
		/// Inside the open caption band (y between 8 and 33) the caption is highlighted only for a
		/// collapsable panel; otherwise the previous state is left unchanged. Below or above the
		/// band, the first non-separator item whose Region contains the point becomes active. Every
		/// move outside the band triggers a repaint.
		/// </summary>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			if ( RuntimeEngine.EvalEnd )
				return;

			if ( ( e.Y < Consts.CaptionHeight + Consts.CaptionOffset ) && ( e.Y > Consts.CaptionOffset ) )
			{
				if ( m_Collapsable )
				{
					m_CaptionHighlighted = true;
					m_ActiveItem = null;
					Cursor.Current = Cursors.Hand;
					Invalidate();
				}
			}
			else
			{
				m_CaptionHighlighted = false;
				Cursor.Current = Cursors.Default;
				m_ActiveItem = null;
				foreach ( TaskPanelItem item in m_Items )
				{
					if ( item is TaskPanelItemSeparator == false )
						if ( item.Region != null )
							if ( item.Region.IsVisible( e.X, e.Y ) )
							{
								m_ActiveItem = item;
								Cursor.Current = Cursors.Hand;
								break;
							}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Clears the caption highlight and the active item, so that nothing stays highlighted once
		/// the mouse has left the control.
		/// </summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );

			if ( RuntimeEngine.EvalEnd )
				return;

			m_CaptionHighlighted = false;
			Cursor.Current = Cursors.Default;
			m_ActiveItem = null;
			Invalidate();
		}

		/// <summary>
		/// One animation step. Collapse and Expand start the timer at 20 ms, which is not above 40,
		/// so the step size goes 0 to 1 to 3 on the first tick and then 5, 7, 9 on later ones.
		/// Alpha goes 10, 20 up to 250 and then stays. The tick that reaches the target snaps
		/// Height and colours, sets the state to Static, and the next tick disables the timer.
		/// </summary>
		private void timer1_Elapsed( object sender, ElapsedEventArgs e )
		{
			if ( m_TransitionSizeDelta == 0 )
				m_TransitionSizeDelta = 1;
			if ( m_Timer.Interval > 40 )
				m_Timer.Interval = m_Timer.Interval - 10;
			else
				m_TransitionSizeDelta = m_TransitionSizeDelta + 2;

			if ( m_TransitionAlphaChannel == 0 )
				m_TransitionAlphaChannel = 10;
			else
				if ( m_TransitionAlphaChannel + 10 < 255 )
					m_TransitionAlphaChannel = m_TransitionAlphaChannel + 10;

			switch ( m_TaskPanelState )
			{
				// Expanding fades the body colours in with the rising alpha until the next step
				// would reach CalcControlHeight; the height is then snapped to the target with
				// full alpha.
				case TaskPanelState.Expanding:
				{
					if ( Height + m_TransitionSizeDelta < CalcControlHeight() )
					{
						SetControlsOpacity( m_TransitionAlphaChannel );

						m_Style.PanelStyle.FadeColor = Color.FromArgb( m_TransitionAlphaChannel, m_Style.PanelStyle.FadeColor );
						m_Style.PanelStyle.BackColor = Color.FromArgb( m_TransitionAlphaChannel, m_Style.PanelStyle.BackColor );
						m_Style.PanelStyle.BorderColor = Color.FromArgb( m_TransitionAlphaChannel, m_Style.PanelStyle.BorderColor );
						Height = Height + m_TransitionSizeDelta;
					}
					else
					{
						SetControlsOpacity( 255 );

						m_Style.PanelStyle.FadeColor = Color.FromArgb( 255, m_Style.PanelStyle.FadeColor );
						m_Style.PanelStyle.BackColor = Color.FromArgb( 255, m_Style.PanelStyle.BackColor );
						m_Style.PanelStyle.BorderColor = Color.FromArgb( 255, m_Style.PanelStyle.BorderColor );
						m_TransitionAlphaChannel = 0;
						Height = CalcControlHeight();
						m_Expanded = true;
						m_ControlExpanded = true;
						m_TaskPanelState = TaskPanelState.Static;
					}
					break;
				}
				// Collapsing fades the body colours out with 255 minus the alpha until the next
				// step would go below the caption height of 33. The body colours then end at alpha
				// 0, which the Expanded setter restores on a later programmatic expand.
				case TaskPanelState.Collapsing:
				{
					if ( Height - m_TransitionSizeDelta > ( Consts.CaptionHeight + Consts.CaptionOffset ) )
					{
						SetControlsOpacity( m_TransitionAlphaChannel );

						Height = Height - m_TransitionSizeDelta;
						m_Style.PanelStyle.FadeColor = Color.FromArgb( 255 - m_TransitionAlphaChannel, m_Style.PanelStyle.FadeColor );
						m_Style.PanelStyle.BackColor = Color.FromArgb( 255 - m_TransitionAlphaChannel, m_Style.PanelStyle.BackColor );
						m_Style.PanelStyle.BorderColor = Color.FromArgb( 255 - m_TransitionAlphaChannel, m_Style.PanelStyle.BorderColor );
					}
					else
					{
						m_TransitionAlphaChannel = 0;
						SetControlsOpacity( 0 );

						m_Style.PanelStyle.FadeColor = Color.FromArgb( 0, m_Style.PanelStyle.FadeColor );
						m_Style.PanelStyle.BackColor = Color.FromArgb( 0, m_Style.PanelStyle.BackColor );
						m_Style.PanelStyle.BorderColor = Color.FromArgb( 0, m_Style.PanelStyle.BorderColor );
						Height = ( Consts.CaptionHeight + Consts.CaptionOffset );
						m_Expanded = false;
						m_ControlExpanded = false;
						m_TaskPanelState = TaskPanelState.Static;
					}
					break;
				}
				case TaskPanelState.Static:
				{
					m_Timer.Enabled = false;
					m_TransitionSizeDelta = 0;
					break;
				}
				default:
				{
					throw new InvalidExpressionException( "groupState variable set to incorrect value" );
				}
			}
			Invalidate();
		}

		/// <summary>
		/// Fades child controls other than TextBox and ComboBox in step with the body, using the
		/// alpha directly while Expanding and 255 minus it while Collapsing. The ArgumentException
		/// is swallowed because WinForms refuses a semi-transparent BackColor on controls that do
		/// not support transparent back colours.
		/// </summary>
		private void SetControlsOpacity( int opacity )
		{
			foreach ( Control ctrl in Controls )
			{
				if ( !( ctrl is System.Windows.Forms.TextBox ) && !( ctrl is ComboBox ) )
				{
					switch ( m_TaskPanelState )
					{
						case TaskPanelState.Static:
						{
							break;
						}
						case TaskPanelState.Expanding:
						{
							if ( ctrl.BackColor != Color.Transparent )
								try
								{
									ctrl.BackColor = Color.FromArgb( opacity, ctrl.BackColor );
								}
								catch ( ArgumentException )
								{
								}
							ctrl.ForeColor = Color.FromArgb( opacity, ctrl.ForeColor );
							break;
						}
						case TaskPanelState.Collapsing:
						{
							if ( ctrl.BackColor != Color.Transparent )
								try
								{
									ctrl.BackColor = Color.FromArgb( 255 - opacity, ctrl.BackColor );
								}
								catch ( ArgumentException )
								{
								}
							ctrl.ForeColor = Color.FromArgb( 255 - opacity, ctrl.ForeColor );
							break;
						}
						default:
						{
							throw new InvalidExpressionException( "groupState variable set to incorrect value" );
						}
					}
				}
			}
		}

		/// <summary>
		/// At run time the first height comes from the requested state: 33 when collapsed, or 37 +
		/// CalcItemHeight() + 4 when expanded.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if ( !DesignMode )
			{
				if ( !m_ControlExpanded )
				{
					Height = ( Consts.CaptionHeight + Consts.CaptionOffset );
					m_Expanded = false;
				}
				else
					if ( m_ControlExpanded && !DesignMode )
				{
					Height = Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset;
					m_ControlHeight = Height;
				}
			}
			
			Refresh();
		}

		/// <summary>
		/// Target height for an expanding animation: the first row offset, plus all rows, plus a
		/// bottom margin of 4.
		/// </summary>
		private int CalcControlHeight()
		{
			return ( Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset );
		}

		/// <summary>
		/// Snaps Height to the requested state without animation. An empty panel gets 2 pixels
		/// less, because CalcItemHeight returns -6 with no items, so 37 - 6 + 4 - 2 = 33, the
		/// caption height alone. In design mode with Expanded false, the height is left as it is.
		/// </summary>
		private void CalcHeight()
		{
			m_ControlHeight = Height;
			if ( !DesignMode && !m_ControlExpanded )
			{
				Height = ( Consts.CaptionHeight + Consts.CaptionOffset );
				m_Expanded = false;
			}
			else
			{
				if ( m_ControlExpanded )
				{
					if ( Items.Count == 0 )
					{
						// differs
						if ( Height != Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset - 2 )
						{
							Height = Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset - 2;
							m_ControlHeight = Height;
						}
					}
					else
					{
						if ( Height != Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset )
						{
							Height = Consts.FirstItemOffset + CalcItemHeight() + Consts.ItemOffset;
							m_ControlHeight = Height;
						}
					}
					m_Expanded = true;
				}
			}
		}

		/// <summary>
		/// Sums each row's height plus 2, the same spacing PaintItems advances by, then subtracts
		/// 6. Two plain rows of 19 pixels give 21 + 21 - 6 = 36, and therefore a control height of
		/// 37 + 36 + 4 = 77. Reading Handle creates the window handle if it does not exist yet.
		/// </summary>
		private int CalcItemHeight()
		{
			Graphics graphics = Graphics.FromHwnd( Handle );
			int height = 0;
			foreach ( TaskPanelItem item in m_Items )
			{
				int itemHeight = 0;
				if ( item is TaskPanelItemSeparator )
				{
					itemHeight = ( ( TaskPanelItemSeparator ) item ).Height;
				}
				else
				{
					SizeF itemSize = graphics.MeasureString( item.Text, m_Style.PanelStyle.Font );
					itemHeight = ( int ) itemSize.Height;
					if ( item.Description != null && item.Description != string.Empty )
						itemHeight +=
							Consts.ItemOffset +
							( int ) graphics.MeasureString( item.Description,
							m_Style.PanelStyle.DescriptionFont,
							( Width - m_Style.PanelStyle.TextIndent - Consts.ItemIconOffset ) ).Height;
					else if ( item.Description == string.Empty )
						itemHeight += Consts.ItemIconOffset;
				}
				height += itemHeight + 2;
			}
			graphics.Dispose();
			return height - Consts.ItemIconOffset;
		}

		/// <summary>
		/// Measures a single row. An empty-string description here adds 4 plus the description font
		/// height rather than 6, and the result is the row height plus 4 minus 8, so a 13-pixel
		/// title with a null description yields 9.
		/// </summary>
		internal static int CalcItemHeight( Graphics g, TaskPanelItem item, TaskPanelStyle style, int width )
		{
			int height = 0;
			int itemHeight = 0;
			if ( item is TaskPanelItemSeparator )
			{
				itemHeight = ( ( TaskPanelItemSeparator ) item ).Height;
			}
			else
			{
				SizeF itemSize = g.MeasureString( item.Text, style.PanelStyle.Font );
				itemHeight = ( int ) itemSize.Height;
				if ( item.Description != null && item.Description != string.Empty )
					itemHeight +=
						Consts.ItemOffset +
						( int ) g.MeasureString( item.Description,
						style.PanelStyle.DescriptionFont,
						( width - style.PanelStyle.TextIndent - Consts.ItemIconOffset ) ).Height;
				else if ( item.Description == string.Empty )
					itemHeight += Consts.ItemOffset + style.PanelStyle.DescriptionFont.Height;
			}
			height += itemHeight + Consts.ItemOffset;

			return height - ( Consts.ItemOffset << 1 );
		}

		/// <summary>
		/// Debug.WriteLine is compiled only into debug builds. Removing each handler before adding
		/// it keeps exactly one subscription per item however often this runs, since removing a
		/// handler that is not attached does nothing.
		/// </summary>
		private void OnItemsCollectionUpdated( object sender, EventArgs e )
		{
			Debug.WriteLine( string.Format( "Collection Updated called @ {0}", DateTime.Now.ToLocalTime() ) );
			CalcHeight();
			// Shouldn't need to updated this everytime,
			// but because we don't know when a item is added/deleted/removed we must do this
			foreach ( TaskPanelItem item in m_Items )
			{
				item.Invalidate -= new EventHandler( OnInvalidate );
				item.Invalidate += new EventHandler( OnInvalidate );
				item.InvalidateImage -= new EventHandler( OnInvalidateImage );
				item.InvalidateImage += new EventHandler( OnInvalidateImage );
			}
			Invalidate();
		}

		/// <summary>
		/// Any mouse button counts. A release inside the caption band toggles a collapsable panel;
		/// below y 33 the first non-separator item whose Region contains the point raises
		/// ItemClicked. A release at exactly y 33 matches neither branch.
		/// </summary>
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			if ( ( e.Y < Consts.CaptionHeight + Consts.CaptionOffset ) && ( e.Y > Consts.CaptionOffset ) )
			{
				if ( m_Collapsable )
					SwitchState();
			}
			else if ( e.Y > ( Consts.CaptionHeight + Consts.CaptionOffset ) )
				foreach ( TaskPanelItem item in m_Items )
				{
					if ( item is TaskPanelItemSeparator == false )
						if ( item.Region != null )
							if ( item.Region.IsVisible( e.X, e.Y ) )
							{
								OnItemClicked( new TaskItemClickEventArgs( item ) );
								break;
							}
				}
		}

		/// <summary>
		/// Decides on m_Expanded, which changes only when an animation ends, so a click during an
		/// animation restarts the same direction with a fresh 20 ms interval.
		/// </summary>
		private void SwitchState()
		{
			if ( m_Expanded )
				Collapse();
			else
				Expand();
		}

		/// <summary>
		/// Starts the collapsing animation if the panel is shown expanded and not in design mode;
		/// the timer ticks perform the actual steps.
		/// </summary>
		public void Collapse()
		{
			if ( m_Expanded && !DesignMode )
			{
				m_TaskPanelState = TaskPanelState.Collapsing;
				m_Timer.Interval = 20;
				m_Timer.Enabled = true;
			}
		}

		/// <summary>
		/// Mirror of Collapse; it does nothing when the panel is already shown expanded or in
		/// design mode.
		/// </summary>
		public void Expand()
		{
			if ( !m_Expanded && !DesignMode )
			{
				m_TaskPanelState = TaskPanelState.Expanding;
				m_Timer.Interval = 20;
				m_Timer.Enabled = true;
			}
		}

		/// <summary>
		/// Shared repaint handler for style and item change notifications.
		/// </summary>
		private void OnInvalidate( object sender, EventArgs e )
		{
			Invalidate();
		}

		/// <summary>
		/// Widens the panel text indent so item text clears an item's image: when the indent is
		/// below the image width + 2, it becomes the width + 4, capped at 36. A 16-pixel icon
		/// against an indent of 10 gives 20, a 64-pixel image gives 36. The indent is never reduced
		/// here.
		/// </summary>
		private void OnInvalidateImage( object sender, EventArgs e )
		{
			TaskPanelItem item = sender as TaskPanelItem;
			if ( item == null )
				return;
			if ( item.Image != null )
			{
				if ( Style.PanelStyle.TextIndent < ( item.Image.Width + 2 ) )
				{
					int newSize = item.Image.Width + 4;
					if ( newSize > 36 )
						newSize = 36;
					Style.PanelStyle.TextIndent = newSize;
				}
			}
			Invalidate();
		}

		#endregion

		#endregion

		#region Internal

		/// <summary>
		/// Design-time hover target; setting it repaints so that the outline and drop marker
		/// follow.
		/// </summary>
		internal TaskPanelItem ItemHighlighted
		{
			get
			{
				return m_ItemHighlighted;
			}
			set
			{
				m_ItemHighlighted = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Design-time selection; PaintItems outlines it with a solid and a dotted rectangle.
		/// </summary>
		internal TaskPanelItem ItemSelected
		{
			get
			{
				return m_ItemSelected;
			}
			set
			{
				m_ItemSelected = value;
				Invalidate();
			}
		}

		#endregion

		#region Interface Methods

		public void BeginInit()
		{

		}

		/// <summary>
		/// Assigning the opposite value and then the loaded value makes the Expanded setter run its
		/// runtime height calculation even when the loaded value equals the default.
		/// </summary>
		public void EndInit()
		{
			if ( !DesignMode )
			{
				bool Status = Expanded;
				Expanded = !Status;
				Expanded = Status;
			}
		}

		#endregion

		#region Theme support

		/// <summary>
		/// Each theme keeps the header image, rebuilds the style through SetDefaultStyle and
		/// overrides colours and fonts. Re-assigning the image at the end recomputes the caption
		/// indent on the new header style.
		/// </summary>
		public void SetLightSkyStyle()
		{
			Image img = HeaderImage;
			SetDefaultStyle();

			Style.HeaderStyle.BackColor = Color.FromArgb( 64, 171, 255 );
			Style.HeaderStyle.FadeColor = Color.SteelBlue;
			Style.HeaderStyle.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold );
			Style.HeaderStyle.ForeColor = Color.LightCyan;

			Style.PanelStyle.BackColor = Color.LightBlue;
			Style.PanelStyle.BorderColor = Color.SteelBlue;
			Style.PanelStyle.DescriptionFont = new Font( "Microsoft Sans Serif", 8.25f );
			Style.PanelStyle.DescriptonColor = Color.SteelBlue;
			Style.PanelStyle.FadeColor = Color.LightSkyBlue;
			Style.PanelStyle.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold );
			Style.PanelStyle.ForeColor = Color.FromArgb( 44, 83, 113 );
			Style.PanelStyle.HighlightColor = Color.SteelBlue;

			HeaderImage = img;
		}

		/// <summary>
		/// Keeps the default header colours and changes only the header font and text colour, along
		/// with the panel colours and fonts.
		/// </summary>
		public void SetRoyalBlueStyle()
		{
			Image img = HeaderImage;
			SetDefaultStyle();

			Style.HeaderStyle.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold );
			Style.HeaderStyle.ForeColor = Color.FromArgb( 201, 224, 253 );

			Style.PanelStyle.BackColor = Color.CornflowerBlue;
			Style.PanelStyle.BorderColor = Color.FromArgb( 201, 224, 253 );
			Style.PanelStyle.DescriptionFont = new Font( "Microsoft Sans Serif", 8.25f );
			Style.PanelStyle.DescriptonColor = Color.FromArgb( 201, 224, 253 );
			Style.PanelStyle.FadeColor = Color.RoyalBlue;
			Style.PanelStyle.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold );
			Style.PanelStyle.ForeColor = Color.White;
			Style.PanelStyle.HighlightColor = Color.LightCyan;

			HeaderImage = img;
		}

		/// <summary>
		/// The only theme here that also changes the panel fill, to a vertical fade, and the
		/// caption highlight colour.
		/// </summary>
		public void SetOutlookBlueStyle()
		{
			Image img = HeaderImage;
			SetDefaultStyle();

			Style.HeaderStyle.BackColor = Color.FromArgb( 194, 217, 248 );
			Style.HeaderStyle.FadeColor = Color.FromArgb( 102, 144, 224 );
			Style.HeaderStyle.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold );
			Style.HeaderStyle.ForeColor = Color.FromArgb( 0, 45, 134 );
			Style.HeaderStyle.HighlightColor = Color.RoyalBlue;

			Style.PanelStyle.BackColor = Color.FromArgb( 221, 236, 254 );
			Style.PanelStyle.BorderColor = Color.White;
			Style.PanelStyle.DescriptionFont = new Font( "Microsoft Sans Serif", 8.25f );
			Style.PanelStyle.DescriptonColor = Color.FromArgb( 62, 98, 217 );
			Style.PanelStyle.FadeColor = Color.FromArgb( 186, 208, 241 );
			Style.PanelStyle.FillStyle = FillStyle.VerticalFading;
			Style.PanelStyle.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold );
			Style.PanelStyle.ForeColor = Color.FromArgb( 0, 61, 178 );
			Style.PanelStyle.HighlightColor = Color.Navy;

			HeaderImage = img;
		}

		/// <summary>
		/// Replaces Style through its setter, which moves the Invalidate subscription and links the
		/// new header style to this panel. The panel TextIndent derived from item images is carried
		/// over, and re-assigning HeaderImage recomputes the caption indent and repaints, which the
		/// Style setter alone does not do.
		/// </summary>
		public void SetDefaultStyle()
		{
			Image img = HeaderImage;

			int savedSpace = Style.PanelStyle.TextIndent;
			Style = new TaskPanelStyle();
			Style.PanelStyle.TextIndent = savedSpace;

			HeaderImage = img;
		}

		#endregion
	}
}
