/*
 * Drives the shared VisualManager instance that draws every ribbon control: the colour choice
 * becomes a hue shift through a fixed lookup, Saturation, HueShift and TransitionTime are read and
 * written straight on that instance after clamping, and Theme swaps its skin. Because that state
 * is shared, two controllers write the same settings. The colour is held back until EndInit, which
 * applies it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// Sets the theme, the colour and the transition speed every ribbon control is drawn with.
	/// </summary>
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[ToolboxBitmap(typeof(RibbonThemeController), "Toolbox_ActionSetRibbon.bmp")]
	public class RibbonThemeController : Component, ISupportInitialize, ISliderUIEditorConsumer
	{
		private RibbonThemeColor m_Color = RibbonThemeColor.Default;
		private RibbonTheme m_Theme = RibbonTheme.Blue;
		/// <summary>
		/// False until EndInit runs, so a colour set earlier is only stored.
		/// </summary>
		private bool m_Initialized;

		public RibbonThemeController()
		{
		}

		/// <summary>
		/// The hue shift that turns the blue theme into the given colour.
		/// </summary>
		public static double GetHue(RibbonThemeColor color)
		{
			// Any colour not listed, Default included, gives 0.0.
			switch (color)
			{
				case RibbonThemeColor.Blue:
					return 0.97;
				case RibbonThemeColor.Cyan:
					return 0.93;
				case RibbonThemeColor.Green:
					return 0.74;
				case RibbonThemeColor.Yellow:
					return 0.58;
				case RibbonThemeColor.Gold:
					return 0.53;
				case RibbonThemeColor.Salmon:
					return 0.45;
				case RibbonThemeColor.Red:
					return 0.41;
				case RibbonThemeColor.Pink:
					return 0.35;
				case RibbonThemeColor.Violet:
					return 0.23;
				case RibbonThemeColor.Plum:
					return 0.15;
				case RibbonThemeColor.Purple:
					return 0.11;
				case RibbonThemeColor.RoyalBlue:
					return 0.03;
				default:
					return 0.0;
			}
		}

		/// <summary>
		/// Draws every ribbon control in the given colour.
		/// </summary>
		public static void SetColor(RibbonThemeColor color)
		{
			VisualManager.Instance.HueShift = GetHue(color);
			// Choosing a colour also resets Saturation to full, undoing any earlier Saturation
			// setting.
			VisualManager.Instance.Saturation = 1.0;
		}

		[Category("Appearance")]
		[DefaultValue(RibbonThemeColor.Default)]
		[RefreshProperties(RefreshProperties.All)]
		public RibbonThemeColor Color
		{
			get { return m_Color; }
			set
			{
				// The colour is applied once initialization is over.
				m_Color = value;
				if (m_Initialized)
					SetColor(m_Color);
			}
		}

		[Category("Appearance")]
		[DefaultValue(1.0)]
		[RefreshProperties(RefreshProperties.All)]
		[Editor(typeof(SliderUIEditor), typeof(UITypeEditor))]
		public double Saturation
		{
			get { return VisualManager.Instance.Saturation; }
			// Clamped to 0..1; 1.5 becomes 1.0 and -0.2 becomes 0.0.
			set { VisualManager.Instance.Saturation = CommonProcs.Constraint(value, 0.00, 1.00); }
		}

		[Category("Appearance")]
		[DefaultValue(0.0)]
		[RefreshProperties(RefreshProperties.All)]
		[Editor(typeof(SliderUIEditor), typeof(UITypeEditor))]
		public double HueShift
		{
			get { return VisualManager.Instance.HueShift; }
			set { VisualManager.Instance.HueShift = CommonProcs.Constraint(value, 0.00, 1.0); }
		}

		[Category("Appearance")]
		[DefaultValue(200)]
		[RefreshProperties(RefreshProperties.All)]
		public int TransitionTime
		{
			get { return VisualManager.Instance.TransitionTime; }
			// Clamped to 0..2000; a negative time becomes 0.
			set { VisualManager.Instance.TransitionTime = CommonProcs.Constraint(value, 0, 2000); }
		}

		[Description("Gets or sets the theme the ribbon controls are drawn with.")]
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(RibbonTheme.Blue)]
		public RibbonTheme Theme
		{
			get { return m_Theme; }
			set
			{
				m_Theme = value;
				// Black picks the black skin; every other theme value gets the blue skin, and a
				// new skin object is created on each set.
				if (m_Theme == RibbonTheme.Black)
					VisualManager.Instance.Skin = new BlackRibbonSkin();
				else
					VisualManager.Instance.Skin = new BlueRibbonSkin();
			}
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initialized = false;
		}

		public void EndInit()
		{
			m_Initialized = true;
			// Applies the stored colour even if it never changed, so loading always ends with the
			// controller's colour in effect.
			SetColor(m_Color);
		}

		#endregion

		#region ISliderUIEditorConsumer Members

		public void ReturnSliderValue(double val, string propertyName)
		{
			// Names come from the slider editor; values go through the setters so they are
			// clamped, and any other name is ignored.
			switch (propertyName)
			{
				case "Saturation":
					Saturation = val;
					break;
				case "HueShift":
					HueShift = val;
					break;
			}
		}

		#endregion
	}
}
