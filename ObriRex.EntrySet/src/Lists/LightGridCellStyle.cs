/*
 * Holds the colors, fill style and transparency used to paint a grid cell and its checkbox, and
 * tells listeners whenever any of them changes. Every property setter and every Reset method
 * stores the new value and then calls Invalidate, which raises the internal OnInvalidate event
 * with this style as sender. Paired ShouldSerialize and Reset methods, or a DefaultValue attribute
 * with a Reset method, let the Windows Forms designer find by reflection which values differ from
 * their defaults and restore them. A second class, which cannot be instantiated, declares
 * uxtheme.dll entry points for drawing with the native visual theme.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObriRex.EntrySet;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Lists;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Defines the display settings for a <see cref="LightGridCell"/> object.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(LightGridCellStyleConverter))]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class LightGridCellStyle
	{
		# region members
		/// <summary>
		/// Each color default here is repeated in its ShouldSerialize and Reset methods; changing
		/// one without the other two makes the designer save or skip the wrong values.
		/// </summary>
		private Color m_ForeColor = Color.Black;
		private Color m_BackColor = Color.Transparent;
		private Color m_FadeColor = Color.Transparent;
		/// <summary>
		/// Starts at the enum's default value; ResetFillStyle and the DefaultValue attribute both
		/// use FillStyle.Flat.
		/// </summary>
		private FillStyle m_FillStyle;
		/// <summary>
		/// A percentage the Transparency setter keeps between 0 and 100; the 50 must match
		/// DefaultValue(50) and ResetTransparency.
		/// </summary>
		private int m_Transparency = 50;
		private Color m_CheckBackColor = Color.FromArgb(0x73, 0xb8, 0xed);
		private Color m_CheckForeColor = Color.Black;
		private Color m_CheckFadeColor = Color.White;
		private Color m_CheckBorderColor = Color.DimGray;
		private Color m_CheckGlassEffectColor = Color.AliceBlue;
		/// <summary>
		/// Backing delegate for OnInvalidate; it is null while nobody is subscribed, and Invalidate
		/// checks for that before raising.
		/// </summary>
		private EventHandler m_OnInvalidate;
		#endregion

		/// <summary>
		/// Returns a String that represents the current LightGridCellStyle.
		/// </summary>
		/// <returns>A String that represents the current LightGridCellStyle.</returns>
		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Subscribing and unsubscribing use a lock-free retry loop instead of a lock, so handlers
		/// added or removed from several threads at once are not lost.
		/// </summary>
		internal event EventHandler OnInvalidate
		{
			add
			{
				EventHandler current = m_OnInvalidate;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					// CompareExchange stores combined only if the field still holds previous, and
					// returns what the field held; if another thread swapped in a different
					// delegate meanwhile, the loop retries with that newer value.
					current = System.Threading.Interlocked.CompareExchange(ref m_OnInvalidate, combined, previous);
				}
				while ((object)current != previous);
			}
			remove
			{
				EventHandler current = m_OnInvalidate;
				EventHandler previous;
				do
				{
					previous = current;
					// Delegate.Remove yields null when the last handler is taken away, which
					// leaves the field null so Invalidate raises nothing.
					EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref m_OnInvalidate, combined, previous);
				}
				while ((object)current != previous);
			}
		}

		private void InvalidateStyle(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void Invalidate()
		{
			// Listeners receive this style as sender and EventArgs.Empty, so they cannot tell
			// which property changed.
			if (m_OnInvalidate != null)
			{
				m_OnInvalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the checkbox glass effect color.
		/// </summary>
		[Description("Gets or sets the checkbox glass effect color.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckGlassEffectColor
		{
			get
			{
				return m_CheckGlassEffectColor;
			}
			set
			{
				m_CheckGlassEffectColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Color equality also compares how a color was created, so a color built with FromArgb
		/// from AliceBlue's ARGB values still counts as changed and is saved.
		/// </summary>
		private bool ShouldSerializeCheckGlassEffectColor()
		{
			return m_CheckGlassEffectColor != Color.AliceBlue;
		}

		/// <summary>
		/// The designer calls this for its Reset command; raising the event here makes a reset
		/// repaint just as a setter does.
		/// </summary>
		private void ResetCheckGlassEffectColor()
		{
			m_CheckGlassEffectColor = Color.AliceBlue;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox border color.
		/// </summary>
		[Description("Gets or sets the checkbox border color.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckBorderColor
		{
			get
			{
				return m_CheckBorderColor;
			}
			set
			{
				m_CheckBorderColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckBorderColor()
		{
			return m_CheckBorderColor != Color.DimGray;
		}

		private void ResetCheckBorderColor()
		{
			m_CheckBorderColor = Color.DimGray;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox fore color.
		/// </summary>
		[Description("Gets or sets the checkbox fore color.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckForeColor
		{
			get
			{
				return m_CheckForeColor;
			}
			set
			{
				m_CheckForeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckForeColor()
		{
			return m_CheckForeColor != Color.Black;
		}

		private void ResetCheckForeColor()
		{
			m_CheckForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox fade color.
		/// </summary>
		[Description("Gets or sets the checkbox fade color.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckFadeColor
		{
			get
			{
				return m_CheckFadeColor;
			}
			set
			{
				m_CheckFadeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckFadeColor()
		{
			return m_CheckFadeColor != Color.White;
		}

		private void ResetCheckFadeColor()
		{
			m_CheckFadeColor = Color.White;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the checkbox background color.
		/// </summary>
		[Description("Gets or sets the checkbox background color.")]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color CheckBackColor
		{
			get
			{
				return m_CheckBackColor;
			}
			set
			{
				m_CheckBackColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCheckBackColor()
		{
			// FromArgb builds a new value on each call; it equals the field initializer's value
			// because both are created the same way, so an unchanged default is not saved.
			return m_CheckBackColor != Color.FromArgb(0x73, 0xb8, 0xed);
		}

		private void ResetCheckBackColor()
		{
			m_CheckBackColor = Color.FromArgb(0x73, 0xb8, 0xed);
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the transparency value of the cell.
		/// </summary>
		[Description("Gets or sets the transparency value of the cell.")]
		[Browsable(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(50)]
		public int Transparency
		{
			get
			{
				return m_Transparency;
			}
			set
			{
				// Out-of-range input is clamped, not rejected: 150 stores 100, -20 stores 0 and 73
				// stores 73. Invalidate runs in every case, even when the stored value does not
				// change.
				if (value > 100)
				{
					m_Transparency = 100;
				}
				else if (value < 0)
				{
					m_Transparency = 0;
				}
				else
				{
					m_Transparency = value;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// There is no ShouldSerializeTransparency; the DefaultValue(50) attribute is what tells
		/// the designer when to skip saving this property.
		/// </summary>
		private void ResetTransparency()
		{
			m_Transparency = 50;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fore color of the cell.
		/// </summary>
		[Description("Gets or sets the fore color of the cell.")]
		[Browsable(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeForeColor()
		{
			return m_ForeColor != Color.Black;
		}

		private void ResetForeColor()
		{
			m_ForeColor = Color.Black;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the back color of the cell.
		/// </summary>
		[Description("Gets or sets the back color of the cell.")]
		[Browsable(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeBackColor()
		{
			return m_BackColor != Color.Transparent;
		}

		private void ResetBackColor()
		{
			m_BackColor = Color.Transparent;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fade color of the cell.
		/// </summary>
		[Description("Gets or sets the fade color of the cell.")]
		[Browsable(true)]
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(ColorUIEditor), typeof(UITypeEditor))]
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

		private bool ShouldSerializeFadeColor()
		{
			return m_FadeColor != Color.Transparent;
		}

		private void ResetFadeColor()
		{
			m_FadeColor = Color.Transparent;
			Invalidate();
		}

		/// <summary>
		/// Gets or sets the fill style of the cell.
		/// </summary>
		[Description("Gets or sets the fill style of the cell.")]
		[Editor(typeof(FillStyleEditor), typeof(UITypeEditor))]
		[DefaultValue(FillStyle.Flat)]
		public FillStyle FillStyle
		{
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
		/// Restores the value that the DefaultValue attribute declares, so after a reset the
		/// designer treats the property as unchanged and stops saving it.
		/// </summary>
		private void ResetFillStyle()
		{
			m_FillStyle = FillStyle.Flat;
			Invalidate();
		}
	}
}
namespace ObriRex.EntrySet.Lists.LightGridInternal
{
	/// <summary>
	/// Provides access to the native theme API.
	/// </summary>
	internal sealed class LightGridSystemTheme
	{
		/// <summary>
		/// IsThemeActive returns nonzero while visual styles are on. A handle returned by
		/// OpenThemeData is passed as hTheme to the DrawTheme calls and must be released with
		/// CloseThemeData.
		/// </summary>
		[DllImport("uxtheme.dll")]
		public static extern int IsThemeActive();
		/// <summary>
		/// classList is a semicolon-separated list of theme class names; OpenThemeData returns a
		/// zero handle when none of them match.
		/// </summary>
		[DllImport("uxtheme.dll")]
		public static extern IntPtr OpenThemeData(IntPtr hWnd, [MarshalAs(UnmanagedType.LPTStr)] string classList);
		[DllImport("uxtheme.dll")]
		public static extern void CloseThemeData(IntPtr hTheme);
		/// <summary>
		/// Rectangles go by ref as LightGridRECT, so that struct's field layout must match the
		/// Win32 RECT order of left, top, right, bottom.
		/// </summary>
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeBackground(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref LightGridRECT rect, ref LightGridRECT clipRect);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeEdge(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref LightGridRECT destRect, uint edge, uint flags, ref LightGridRECT contentRect);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeIcon(IntPtr hTheme, IntPtr hDC, int partId, int stateId, ref LightGridRECT rect, IntPtr hIml, int imageIndex);
		/// <summary>
		/// charCount of -1 tells DrawThemeText that the string is null-terminated and to draw all
		/// of it.
		/// </summary>
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeText(IntPtr hTheme, IntPtr hDC, int partId, int stateId, [MarshalAs(UnmanagedType.LPTStr)] string text, int charCount, uint textFlags, uint textFlags2, ref LightGridRECT rect);
		[DllImport("uxtheme.dll")]
		public static extern void DrawThemeParentBackground(IntPtr hWnd, IntPtr hDC, ref LightGridRECT rect);
		/// <summary>
		/// Both strings are marshalled as wide strings explicitly, because SetWindowTheme has only
		/// a Unicode form.
		/// </summary>
		[DllImport("uxtheme.dll")]
		public static extern void SetWindowTheme(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] string subAppName, [MarshalAs(UnmanagedType.LPWStr)] string subIdList);
		/// <summary>
		/// Initializes a new instance of the <see cref="LightGridSystemTheme"/> class.
		/// </summary>
		private LightGridSystemTheme()
		{
		}
	}
}
