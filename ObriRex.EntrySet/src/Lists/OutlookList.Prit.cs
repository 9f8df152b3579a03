/*
 * Holds designer-editable settings for a list control and implements its quick-browse popup menu.
 * Three settings classes cover per-column visibility flags, per-column band positions, and
 * background colors with a fill style. Every property setter in them raises an internal event so
 * that a subscriber can restyle or repaint. The quick-browse menu turns a Hashtable of index-keyed
 * strings into menu items and shows them in a PopupContainer with a vertical scroll bar. It paints
 * at most eleven rows at a time, hit-tests the mouse against row positions recorded during
 * painting, and on a click passes the chosen text to the parent OutlookList.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// One on/off flag per column, all true by default; the TypeConverter attribute supplies how
	/// the designer shows and edits the object.
	/// </summary>
	[Serializable]
		[TypeConverter(typeof(OutlookListColumnsVisibilityConverter))]
		[DesignTimeVisible(false)]
		[ToolboxItem(false)]
		public class OutlookListColumnsVisibility
	{
		
		public OutlookListColumnsVisibility()
		{
		}
		
		internal event EventHandler InvalidateStyle;
		/// <summary>
		/// Raise path shared by every setter; it always passes this object and EventArgs.Empty,
		/// whatever arguments it was given, and does nothing when no handler is attached.
		/// </summary>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			if (this.InvalidateStyle != null)
			{
				this.InvalidateStyle(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns an empty string, so the property grid shows no summary text next to the
		/// expandable object.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Backing field for From, declared apart from its property further down.
		/// </summary>
		private bool _from = true;

		private bool _sent = true;

		/// <summary>
		/// Each setter below stores the value and raises InvalidateStyle even when the value has
		/// not changed, so assigning the same value still triggers a restyle.
		/// </summary>
		[DefaultValue(true)] 
			public bool Sent
		{
			get {return _sent;}
			set 
			{
				_sent = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _emailAccount = true;

		[DefaultValue(true)] 
			public bool EmailAccount
		{
			get {return _emailAccount;}
			set 
			{
				_emailAccount = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _cc = true;

		[DefaultValue(true)] 
			public bool Cc
		{
			get {return _cc;}
			set 
			{
				_cc = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		[DefaultValue(true)] 
			public bool From
		{
			get {return _from;}
			set 
			{
				_from = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _to = true;

		[DefaultValue(true)] 
			public bool To
		{
			get {return _to;}
			set 
			{
				_to = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _subject = true;

		[DefaultValue(true)] 
			public bool Subject
		{
			get {return _subject;}
			set 
			{
				_subject = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _received = true;

		[DefaultValue(true)] 
			public bool Received
		{
			get {return _received;}
			set 
			{
				_received = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _size = true;

		[DefaultValue(true)] 
			public bool Size
		{
			get {return _size;}
			set 
			{
				_size = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _important = true;

		[DefaultValue(true)] 
			public bool Importance
		{
			get {return _important;}
			set 
			{
				_important = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _attachment = true;

		[DefaultValue(true)] 
			public bool Attachment
		{
			get {return _attachment;}
			set 
			{
				_attachment = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _iconState = true;

		[DefaultValue(true)] 
			public bool IconState
		{
			get {return _iconState;}
			set 
			{
				_iconState = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private bool _flag = true;

		[DefaultValue(true)] 
			public bool Flag
		{
			get {return _flag;}
			set 
			{
				_flag = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}
	}

        /// <summary>
        /// Gives each column an integer band position, defaulting to 1 through 12 in the order
        /// declared below; nothing here checks ranges or keeps the numbers distinct.
        /// </summary>
        [Serializable()]
		[DesignTimeVisible(false)]
		[TypeConverter(typeof(OutlookListColumnsBandIndexConverter))]
		[ToolboxItem(false)]

        public class OutlookListColumnsBandIndex
	{
		public OutlookListColumnsBandIndex()
		{
		}
            internal event EventHandler InvalidateStyle;
            /// <summary>
            /// Same raise pattern as in the visibility class: the sender is always this object, and
            /// without subscribers the call does nothing.
            /// </summary>
            private void OnInvalidateStyle(object sender, EventArgs e)
            {
                if (this.InvalidateStyle != null)
                {
                    this.InvalidateStyle(this, EventArgs.Empty);
                }
            }

            private int _important = 1;
            /// <summary>
            /// Every setter in this class stores the value without validation and then raises
            /// InvalidateStyle, so duplicate or negative positions are accepted as given.
            /// </summary>
            [DefaultValue(1)]
            public int Importance
            {
                get { return _important; }
                set
                {
                    _important = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _iconState = 2;
            [DefaultValue(2)]
            public int IconState
            {
                get { return _iconState; }
                set
                {
                    _iconState = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _attachment = 3;
            [DefaultValue(3)]
            public int Attachment
            {
                get { return _attachment; }
                set
                {
                    _attachment = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _from = 4;
            [DefaultValue(4)]
            public int From
            {
                get { return _from; }
                set
                {
                    _from = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _to = 5;
            [DefaultValue(5)]
            public int To
            {
                get { return _to; }
                set
                {
                    _to = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _cc = 6;
            [DefaultValue(6)]
            public int Cc
            {
                get { return _cc; }
                set
                {
                    _cc = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _emailAccount = 7;
            [DefaultValue(7)]
            public int EmailAccount
            {
                get { return _emailAccount; }
                set
                {
                    _emailAccount = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _subject = 8;
            [DefaultValue(8)]
            public int Subject
            {
                get { return _subject; }
                set
                {
                    _subject = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _received = 9;
            [DefaultValue(9)]
            public int Received
            {
                get { return _received; }
                set
                {
                    _received = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _sent = 10;
            [DefaultValue(10)]
            public int Sent
            {
                get { return _sent; }
                set
                {
                    _sent = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _size = 11;
            [DefaultValue(11)]
            public int Size
            {
                get { return _size; }
                set
                {
                    _size = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
            private int _flag = 12;
            /// <summary>
            /// Flag is internal rather than public, so it is reachable only from within this
            /// assembly and not from outside code or the property grid.
            /// </summary>
            [DefaultValue(12)]
            internal int Flag
            {
                get { return _flag; }
                set
                {
                    _flag = value;
                    OnInvalidateStyle(this, EventArgs.Empty);
                }
            }
		/// <summary>
		/// An empty string keeps the property grid from showing a summary for this expandable
		/// object.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
	}
	/// <summary>
	/// Background appearance: border, back and fade colors plus a fill style, each change reported
	/// through OnInvalidate.
	/// </summary>
	[Serializable()]
		[TypeConverter(typeof(OutlookListBackgroundStyleConverter))]
		[DesignTimeVisible(false)]
		[ToolboxItem(false)]

		public class OutlookListBackgroundStyle 
	{

		#region Constructors
		public OutlookListBackgroundStyle() { }
	
		#endregion

		#region Private Variables
	
		/// <summary>
		/// These initial values must match the colors used in the ShouldSerialize and Reset methods
		/// below; otherwise the designer would judge defaults wrongly.
		/// </summary>
		private Color m_BorderColor = Color.SteelBlue; 
		private Color m_BackColor = Color.Silver; 
		private Color m_FadeColor = Color.Gray;
		private FillStyle m_FillStyle;

		#endregion

		#region Overridden Functions
		public override string ToString()
		{
			return string.Empty;
		}
		#endregion

		#region Events
		internal event EventHandler OnInvalidate;

		/// <summary>
		/// Notifies subscribers that the background changed; it does nothing if no handler is
		/// attached.
		/// </summary>
		private void Invalidate()
		{
			if (OnInvalidate != null)
				OnInvalidate(this, EventArgs.Empty);
		}
		#endregion
		
		#region Properties

		#region Appearance

		/// <summary>
		/// Gets or sets the back color of the background.
		/// </summary>
		[DescriptionAttribute("Gets or sets the back color of the background.")]
		[CategoryAttribute("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color BackColor
		{
			get
			{
	         return m_BackColor; 
			}
			set
			{
		      	// Save the new value
         	m_BackColor = value;
	         Invalidate();
			}
      }
	   /// <summary>
	   /// Designer serialization hook: the back color is written only when it differs from Silver,
	   /// the field's initial value.
	   /// </summary>
	   private bool ShouldSerializeBackColor()
	   {
		   return m_BackColor!=Color.Silver;
	   }

	   /// <summary>
	   /// Designer reset hook; restores Silver and raises OnInvalidate like the setter does.
	   /// </summary>
	   private void ResetBackColor()
	   {
		   m_BackColor= Color.Silver;
		   Invalidate();
	   }
	   
      /// <summary>
		/// Gets or sets the fade color of the background.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("Gets or sets the fade color of the background.")]
		[CategoryAttribute("Appearance")]
		public Color FadeColor
      { 
			get
			{
            return m_FadeColor;
			}
			set
			{
				m_FadeColor = value;
	         Invalidate();
			}
   } 

	   /// <summary>
	   /// The fade color is written only when it is not Gray.
	   /// </summary>
	   private bool ShouldSerializeFadeColor()
	   {
		   return m_FadeColor!=Color.Gray;
	   }

	   /// <summary>
	   /// Restores Gray and notifies subscribers.
	   /// </summary>
	   private void ResetFadeColor()
	   {
		   m_FadeColor= Color.Gray;
		   Invalidate();
	   }
	   
      /// <summary>
		/// Gets or sets the border color of the background.
		/// </summary>
		[DescriptionAttribute("Gets or sets the border color of the background.")]
		[CategoryAttribute("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint), Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderColor{ 
			get
			{
	         return m_BorderColor;
			}
			set
			{
				m_BorderColor = value;
			   Invalidate();
			}
      }
	   /// <summary>
	   /// The border color is written only when it is not SteelBlue.
	   /// </summary>
	   private bool ShouldSerializeBorderColor()
	   {
		   return m_BorderColor!=Color.SteelBlue;
	   }

	   /// <summary>
	   /// Restores SteelBlue and notifies subscribers.
	   /// </summary>
	   private void ResetBorderColor()
	   {
		   m_BorderColor= Color.SteelBlue;
		   Invalidate();
	   }

      /// <summary>
		/// Gets or sets the fill style of the background.
		/// </summary>
		[DescriptionAttribute("Gets or sets the fill style of the background.")]
		[CategoryAttribute("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint), Editor(typeof(ObriRex.EntrySet.Design.FillStyleEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(FillStyle.Flat)]
		public FillStyle FillStyle{ 
			get
			{
	         return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
			   Invalidate();
			}
      }

	   /// <summary>
	   /// Reset hook for FillStyle, setting Flat to agree with the DefaultValue attribute on the
	   /// property.
	   /// </summary>
	   private void ResetFillStyle()
	   {
		   m_FillStyle = FillStyle.Flat;
		   Invalidate();
	   }
	   
		#endregion

		#endregion

	}
	
	

	/// <summary>
	/// Popup list of quick-browse entries; the owner must construct it with the items and then call
	/// InitializeControl, which builds and shows the popup.
	/// </summary>
	internal class OutlookListQuickBrowseMenu : System.Windows.Forms.Control
	{
		#region Constructor Destructor
		/// <summary>
		/// The Hashtable is kept by reference and read only in InitializeControl, where keys "0",
		/// "1", … are looked up as strings.
		/// </summary>
		public OutlookListQuickBrowseMenu(Hashtable items)
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.Selectable, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			m_Items = items;
		}
		#endregion

		#region Overridden Functions

		/// <summary>
		/// The popup container is torn down before the disposing check, so it is hidden and
		/// released on both disposal paths.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			DestroyPopupContainer();
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Internal Functions
		/// <summary>
		/// Hides, disposes and clears the popup; after the field is null, further calls do nothing.
		/// </summary>
		public void DestroyPopupContainer()
		{
			if (m_PopupContainer != null)
			{
				m_PopupContainer.Hide();
				m_PopupContainer.Dispose();
				m_PopupContainer = null;
			}
		}

	   /// <summary>
	   /// Creates an 8-point font from this control's font family, a PopupContainer of the same
	   /// size as this control, and a 17-pixel scroll bar along its right edge.
	   /// </summary>
	   public void InitializeControl()
		{
			m_Font = new Font(Font.FontFamily, 8);
			m_PopupContainer = new PopupContainer();
			m_PopupContainer.Size = new Size(this.Width, this.Height);
			m_PopupContainer.BackColor = Color.FromArgb(250,250,250);
			m_PopupContainer.ParentControl = this;

			m_PopupContainer.Paint += new System.Windows.Forms.PaintEventHandler(m_PopupContainer_Paint);
			m_PopupContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(m_PopupContainer_MouseMove);
			m_PopupContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(m_PopupContainer_MouseDown);

			m_ScrollBar = new ObriRex.EntrySet.Controls.SystemVScrollBar();
			m_ScrollBar.Scroll+=new ScrollEventHandler(m_ScrollBar_Scroll);
			m_ScrollBar.Anchor = AnchorStyles.None;
			m_ScrollBar.CausesValidation = false;
			m_ScrollBar.Width = 17;
			m_ScrollBar.Location = new Point(Width - m_ScrollBar.Width, 0);
			m_ScrollBar.Height = Height;
			m_ScrollBar.Name = "PanelScrollBar";
			m_ScrollBar.Parent = this;

			string text = string.Empty;
			OutlookListMenuItem menuItem = null;
			// Only keys "0" through Count-1 are looked up, in numeric order, and any missing key
			// is skipped; for example, a Hashtable holding "0" and "2" yields a single item.
			for (int i =0; i < m_Items.Count; i++)
			{
				if (m_Items.ContainsKey(i.ToString()))
				{
					text = m_Items[i.ToString()].ToString();
					menuItem = new OutlookListMenuItem();
					menuItem.Text = text;
					m_MenuItemCollection.Add(menuItem);
				}
			}
			// Keeps the scroll position no higher than the item count minus the eleven visible
			// rows, e.g. 15 items cap it at 4; with fewer than eleven items the value is left as
			// is.
			if (m_MenuItemCollection.Count >= m_visibleItems && m_ScrollBar.Value > m_MenuItemCollection.Count - m_visibleItems)
			{
				m_ScrollBar.Value = m_MenuItemCollection.Count - m_visibleItems;
			}
			// Maximum is the last item index and LargeChange one page of eleven rows.
			m_ScrollBar.Maximum = m_MenuItemCollection.Count - 1;
			m_ScrollBar.LargeChange = m_visibleItems;
			m_PopupContainer.Controls.Add(m_ScrollBar);
			m_PopupContainer.Hidden+=new EventHandler(m_PopupContainer_Hidden);
			// The popup opens at this control's Left and Top, given in the coordinates of this
			// control's parent.
			m_PopupContainer.ShowUp(this.Parent, new Point(Left, Top),false);
		}

		#endregion

		#region Private Functions

		/// <summary>
		/// Hit-test over the rows currently in view, using the Top and Left that PaintMenuItem
		/// stored on each item; before the first paint these positions are unset.
		/// </summary>
		private OutlookListMenuItem InterpretCoords(int x, int y)
		{
			int tempTop = 1;
			int tempLeft = 0;
			if (m_ScrollBar.Visible)
			{
				tempLeft = m_ScrollBar.Value;
			}
			// The scan covers rows from the scroll value up to eleven past it and stops early when
			// the collection runs out.
			for (int i = tempLeft; i < m_ScrollBar.Value + m_visibleItems; i++)
			{
				if (m_MenuItemCollection.Count <= i)
				{
					break;
				}
				OutlookListMenuItem item = m_MenuItemCollection[i];
				// A row is hit when x lies in Left..Left+Width of this control and y lies in
				// Top..Top+22; both ends are inclusive, so a point on a shared edge matches the
				// upper row first.
				if ((item.Left <= x) && ((item.Left + Width) >= x) && (item.Top <= y) && ((item.Top + this.m_itemHeight) >= y))
				{
					return item;
				}
				else
				{
					tempTop += this.m_itemHeight;
				}
			}

			return null;
		}

		#endregion

		#region Overridden Functions
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc (ref m);
		}
		#endregion

		#region Container Events
		/// <summary>
		/// Closing the popup also hides this control.
		/// </summary>
		private void m_PopupContainer_Hidden(Object sender, EventArgs e)
		{
			this.Hide();
		}

		private void m_PopupContainer_Paint(object sender, PaintEventArgs e)
		{
			PaintMenuItem(e.Graphics);
		}

		private void m_PopupContainer_MouseMove(object sender, MouseEventArgs e)
		{
			// Re-hit-tests on every move and repaints so the highlight follows the pointer; null
			// clears the highlight.
			m_HotTrackItem = InterpretCoords(e.X, e.Y);
			m_PopupContainer.Invalidate();
		}

		/// <summary>
		/// Clicks outside every row are ignored; otherwise the parent, which must be an
		/// OutlookList, receives the item's text before it is asked to destroy the menu.
		/// </summary>
		private void m_PopupContainer_MouseDown(object sender, MouseEventArgs e)
		{
			OutlookListMenuItem item = InterpretCoords(e.X, e.Y);
			if (item == null)
			{
				return;
			}
			else
			{
				((OutlookList)Parent).QuickBrowseSelect(item.Text);
				((OutlookList)Parent).DestroyQuickBrowseMenu();
			}
		}

		/// <summary>
		/// Clamps the scroll value after a scroll event and repaints the popup to show the new
		/// window of rows.
		/// </summary>
		private void m_ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (m_ScrollBar.Value < 0)
			{
				m_ScrollBar.Value = 0;
			}
			else if (m_ScrollBar.Value >= m_MenuItemCollection.Count + m_visibleItems)
			{
				m_ScrollBar.Value = m_MenuItemCollection.Count + m_visibleItems;
			}
			m_PopupContainer.Invalidate();
		}
		#endregion

		#region Paint Functions
		/// <summary>
		/// Draws the visible rows and records each row's Top and Left, the positions
		/// InterpretCoords later matches the mouse against.
		/// </summary>
		private void PaintMenuItem(Graphics g)
		{
			// The scroll bar appears only with more than eleven items; while it is hidden the loop
			// starts at row 0.
			if (m_MenuItemCollection.Count > m_visibleItems)
			{
				m_ScrollBar.Visible = true;
			}
			else
			{
				m_ScrollBar.Visible = false;
			}
			int tempTop = 1;
			int tempLeft = 0;
			// Text width is the control width less 2 pixels, and less another 17 when the scroll
			// bar is shown.
			int tempWidth = Width - 2;
			int loopStart = 0;
			if(m_ScrollBar.Visible)
			{
				tempWidth -= m_ScrollBar.Width;
				loopStart = m_ScrollBar.Value;
			}
			for (int i = loopStart; i < m_ScrollBar.Value + m_visibleItems; i++)
			{
				if (m_MenuItemCollection.Count <= i)
				{
					return;
				}
				OutlookListMenuItem item = m_MenuItemCollection[i];
				// The hot-tracked row gets a filled highlight 20 pixels tall drawn behind its
				// text.
				if (item == this.m_HotTrackItem)
				{
					AreaPainter.PaintRectangle(g, tempLeft + 2, tempTop, tempWidth - 1, 20, Shape.Vista, FillStyle.VistaFading,
						Color.FromArgb(255, 215, 112), Color.White, BorderStyle.Solid, Color.FromArgb(219, 206, 153));
				}
				
				item.Top = tempTop;
				item.Left = tempLeft;

				// Text sits 5 pixels below the row top; e.g. the third visible row has Top
				// 1+2×22=45 and text starting at y 50.
				Rectangle bounds = new Rectangle(tempLeft + 2, tempTop + 5, tempWidth - 1, 20);
				SolidBrush brush = new SolidBrush(Color.Black);

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Near;
				format.FormatFlags = StringFormatFlags.NoWrap;
				format.LineAlignment = StringAlignment.Near;

				g.DrawString(item.Text, m_Font, brush, bounds
					, format
					);
				// Rows are spaced by m_itemHeight, 22 pixels.
				tempTop += this.m_itemHeight;
			}
		}
		#endregion

		#region Private Variables

		/// <summary>
		/// Built from the Hashtable in InitializeControl and read by painting and hit-testing.
		/// </summary>
		private OutlookListMenuItemCollection m_MenuItemCollection = new OutlookListMenuItemCollection();
		private Font m_Font;
		/// <summary>
		/// Row under the mouse, set by MouseMove and compared by reference while painting.
		/// </summary>
		private OutlookListMenuItem m_HotTrackItem;
		private Hashtable m_Items = new Hashtable();
		/// <summary>
		/// Row pitch in pixels, shared by painting and hit-testing so the hit areas match the drawn
		/// rows.
		/// </summary>
		private int m_itemHeight = 22;
		private PopupContainer m_PopupContainer;
		private ObriRex.EntrySet.Controls.SystemScrollBar m_ScrollBar;
		/// <summary>
		/// Number of rows shown at once; it also sets the scroll bar's LargeChange and the
		/// threshold at which the scroll bar appears.
		/// </summary>
		private int m_visibleItems = 11;
		private System.ComponentModel.Container components = null;
		#endregion

	}
}
