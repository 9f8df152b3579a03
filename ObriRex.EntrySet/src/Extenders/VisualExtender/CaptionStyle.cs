/*
 * Groups four caption looks (default, hover, disabled and focus), each a CaptionControlStyle, and
 * funnels their change notifications into one InvalidateStyle event whose sender is this object.
 * The constructor creates all four and subscribes to each of them. The property setters dispose
 * the style being replaced, unhook it and hook the new one, so only the current four report
 * changes. Copy writes another instance's values into the existing four objects instead of
 * replacing them, then raises one notification. CaptionStyleConverter supplies design-time
 * expansion and constructor-based serialization.
 */
namespace ObriRex.EntrySet.Extenders.VisualExtender {
    using System;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;

	[
	Serializable,
	ToolboxItem(false),
	DesignTimeVisible(false),
	TypeConverter(typeof(CaptionStyleConverter))
	]
	public class CaptionStyle: IDisposable {

		public CaptionStyle() {
			m_Style = new CaptionControlStyle();
			m_HoverStyle = new CaptionControlStyle();
			m_DisabledStyle = new CaptionControlStyle();
			m_FocusStyle = new CaptionControlStyle();
			m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
			m_HoverStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
			m_DisabledStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
			m_FocusStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
		}

		~CaptionStyle() {
			Dispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Custom accessors keep the handler field consistent when subscribers are added or removed
		/// from several threads. Each pass reads the current delegate and builds the combined or
		/// reduced one. CompareExchange stores it only if the field still holds what was read; if
		/// another thread changed it in between, the loop retries with the fresh value.
		/// </summary>
		internal event EventHandler InvalidateStyle {
			add {
				EventHandler oldvalue;
				EventHandler value2;
				do {
					oldvalue = this.handler;
					EventHandler value3 = (EventHandler) Delegate.Combine(oldvalue, value);
					value2 = System.Threading.Interlocked.CompareExchange(ref this.handler, value3, oldvalue);
				}
				while (value2 != oldvalue);
			}
			remove {
				EventHandler oldvalue;
				EventHandler value2;
				do {
					oldvalue = this.handler;
					EventHandler value3 = (EventHandler) Delegate.Remove(oldvalue, value);
					value2 = System.Threading.Interlocked.CompareExchange(ref this.handler, value3, oldvalue);
				}
				while (value2 != oldvalue);
			}
		}

		/// <summary>
		/// Every sub-style change arrives here and is re-raised with this CaptionStyle as sender,
		/// so listeners see one source whichever of the four changed; with no subscribers nothing
		/// happens.
		/// </summary>
		private void OnInvalidateStyle(object sender,EventArgs e) {
			if(handler != null)
                handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// The text shown for the object, for example on its collapsed property-grid row, is empty.
		/// </summary>
		public override string ToString() {
			return string.Empty;
		}

		/// <summary>
		/// Copies into the four existing sub-styles, so their event hookups stay in place. style
		/// must not be null, and its four sub-styles must be set. The final call raises
		/// InvalidateStyle once after all four copies are done.
		/// </summary>
		public void Copy(CaptionStyle style) {
			DefaultStyle.Copy(style.DefaultStyle);
			DisabledStyle.Copy(style.DisabledStyle);
			HoverStyle.Copy(style.HoverStyle);
			FocusStyle.Copy(style.FocusStyle);
			OnInvalidateStyle(this,EventArgs.Empty);
		}

		#region Public properties

		[
		Description("Gets/Sets default caption style for the control.")
		]
		public CaptionControlStyle DefaultStyle {
			get {
				return m_Style;
			}
			// Replacing a sub-style disposes the old one and moves the subscription to the new
			// value. Null is accepted and leaves the slot empty, so code that reads the property
			// or calls Copy then meets null. The hover, focus and disabled setters below follow
			// the same steps.
			set {
				if(m_Style != null) {
					m_Style.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
					m_Style.Dispose();
					m_Style = null;
				}
				m_Style = value;
				if(m_Style != null) {
					m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				}
			}
		}
		[
		Description("Gets/Sets hover caption style for the control.")
		]
		public CaptionControlStyle HoverStyle {
			get {
				return m_HoverStyle;
			}
			set {
				if(m_HoverStyle != null) {
					m_HoverStyle.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
					m_HoverStyle.Dispose();
					m_HoverStyle = null;
				}
				m_HoverStyle = value;
				if(m_HoverStyle != null) {
					m_HoverStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				}
			}
		}

		[
		Description("Gets/Sets focus caption style for the control.")
		]
		public CaptionControlStyle FocusStyle {
			get {
				return m_FocusStyle;
			}
			set {
				if(m_FocusStyle != null) {
					m_FocusStyle.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
					m_FocusStyle.Dispose();
					m_FocusStyle = null;
				}
				m_FocusStyle = value;
				if(m_FocusStyle != null) {
					m_FocusStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				}
			}
		}

		[
		Description("Gets/Sets disabled caption style for the control.")
		]
		public CaptionControlStyle DisabledStyle {
			get {
				return m_DisabledStyle;
			}
			set {
				if(m_DisabledStyle != null) {
					m_DisabledStyle.InvalidateStyle -= new EventHandler(OnInvalidateStyle);
					m_DisabledStyle.Dispose();
					m_DisabledStyle = null;
				}
				m_DisabledStyle = value;
				if(m_DisabledStyle != null) {
					m_DisabledStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				}
			}
		}
		#endregion


		#region IDisposable Members

		/// <summary>
		/// Disposes each sub-style that is still set and clears its field, so a later call finds
		/// all four null and skips them.
		/// </summary>
		public void Dispose() {
			if(m_Style != null) {
				m_Style.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				m_Style.Dispose();
				m_Style = null;
			}
			if(m_HoverStyle != null) {
				m_HoverStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				m_HoverStyle.Dispose();
				m_HoverStyle = null;
			}
			if(m_DisabledStyle != null) {
				m_DisabledStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				m_DisabledStyle.Dispose();
				m_DisabledStyle = null;
			}
			if(m_FocusStyle != null) {
				m_FocusStyle.InvalidateStyle += new EventHandler(OnInvalidateStyle);
				m_FocusStyle.Dispose();
				m_FocusStyle = null;
			}
		}

		#endregion

		#region Private data
		/// <summary>
		/// Backing fields for the four sub-styles; handler holds the combined subscribers of
		/// InvalidateStyle.
		/// </summary>
		private CaptionControlStyle m_Style;
		private CaptionControlStyle m_HoverStyle;
		private CaptionControlStyle m_DisabledStyle;
		private CaptionControlStyle m_FocusStyle;
		internal bool DesignMode;
		private EventHandler handler;
		#endregion

    }

}
