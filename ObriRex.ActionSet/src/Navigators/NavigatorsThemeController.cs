/*
 * Exposes the shared color, skin and transition settings of the navigators as a designable
 * component. Most properties read and write the global VisualManager instance directly, so every
 * controller and every control drawing through that instance share them. A named theme color maps
 * to a fixed pair of hue shift and saturation values, and a theme picks the ribbon skin.
 * ReturnSliderValue is the hook the slider drop-down editor calls to apply saturation and hue
 * changes while the user drags.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Design;

namespace ObriRex.ActionSet.Navigators
{
	#region ThemeController

	/// <summary>
	/// Controls the color and transition speeds of the Navigators.
	/// </summary>
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[ToolboxBitmap(typeof(NavigatorsThemeController), "Toolbox_ActionSetNavigators.bmp")]
	public class NavigatorsThemeController : Component, ISupportInitialize, ISliderUIEditorConsumer
	{
		private NavigatorThemeColor m_Color = NavigatorThemeColor.None;
		private NavigatorTheme m_Theme = NavigatorTheme.Blue;
		private bool m_Initialized;

		/// <summary>
		/// Public Constructor
		/// </summary>
		public NavigatorsThemeController(){}

		#region Public Static Methods

		/// <summary>
		/// Sets the provided color for all NCS and NRS's in the application
		/// </summary>
		/// <param name="color">The NavigatorsThemeColor</param>
		public static void SetColor(NavigatorThemeColor color)
		{
			// Every recognised color sets saturation back to 1.0, so picking a color overrides any
			// earlier Saturation setting; a value matching none of the listed cases changes
			// nothing.
			if (color == NavigatorThemeColor.Blue)
			{
				VisualManager.Instance.HueShift = 0.97;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Cyan)
			{
				VisualManager.Instance.HueShift = 0.93;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Green)
			{
				VisualManager.Instance.HueShift = 0.74;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Yellow)
			{
				VisualManager.Instance.HueShift = 0.58;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Gold)
			{
				VisualManager.Instance.HueShift = 0.53;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Salmon)
			{
				VisualManager.Instance.HueShift = 0.45;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Pink)
			{
				VisualManager.Instance.HueShift = 0.35;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Violet)
			{
				VisualManager.Instance.HueShift = 0.23;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Plum)
			{
				VisualManager.Instance.HueShift = 0.15;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.Purple)
			{
				VisualManager.Instance.HueShift = 0.11;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.RoyalBlue)
			{
				VisualManager.Instance.HueShift = 0.03;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
			if (color == NavigatorThemeColor.None)
			{
				VisualManager.Instance.HueShift = 0.0;
				VisualManager.Instance.Saturation = 1.0;

				return;
			}
		}

		#endregion
		
		#region Public Properties

		/// <summary>
		/// Adjusts the color by shifting the hue
		/// </summary>
		[Category("Appearance")]
		[RefreshProperties(RefreshProperties.All)]
		public NavigatorThemeColor Color
		{
			get 
			{
				// The stored color is returned as set; it is not derived from VisualManager, so
				// changing HueShift or Saturation directly leaves it unchanged.
				return m_Color;
			}
			set 
			{
				m_Color = value;
				// Before EndInit has run, the color is only stored. EndInit sets the flag but does
				// not apply the stored value, so only later assignments reach VisualManager.
				if (m_Initialized)
				{
					NavigatorsThemeController.SetColor(m_Color);
				}
			}
		}

		/// <summary>
		/// Adjusts the color by shifting the Saturation
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(1.0)]
		[RefreshProperties(RefreshProperties.All)]
		[Editor(typeof(SliderUIEditor), typeof(UITypeEditor))]
		public double Saturation
		{
			get 
			{
				return VisualManager.Instance.Saturation;
			}
			set 
			{
				// The value passed in is run through CommonProcs.Constraint with bounds 0 and 1
				// before it is stored globally.
				VisualManager.Instance.Saturation = CommonProcs.Constraint(value, 0.00, 1.00);
			}
		}

		/// <summary>
		/// Adjusts the color by shifting the Hue
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(0.0)]
		[RefreshProperties(RefreshProperties.All)]
		[Editor(typeof(SliderUIEditor), typeof(UITypeEditor))]
		public double HueShift
		{
			get 
			{
				return VisualManager.Instance.HueShift;
			}
			set 
			{
				VisualManager.Instance.HueShift = CommonProcs.Constraint(value, 0.00, 1.0);
			}
		}
		
		/// <summary>
		/// Sets or Gets the transition time that is used when the mouse moves over a Navigator Item.  
		/// Default value is 150 milliseconds
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(150)]
		[RefreshProperties(RefreshProperties.All)]
		public int TransitionTime
		{
			get 
			{
				return VisualManager.Instance.TransitionTime;
			}
			set 
			{
				// Transition time is run through CommonProcs.Constraint with bounds of 0 and 2000
				// milliseconds.
				VisualManager.Instance.TransitionTime = CommonProcs.Constraint(value, 0, 2000);
			}
		}

		/// <summary>
		/// Gets or sets the theme Navigator is using.
		/// </summary>
		[Description("Gets or sets the theme Navigator is using.")]
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(NavigatorTheme.Blue)]
		public NavigatorTheme Theme
		{
			get {return m_Theme;}
			set 
			{
				m_Theme = value;
				// Black selects the black skin; every other theme value falls to the blue skin. A
				// new skin instance is assigned immediately on each set, whether or not EndInit
				// has run.
				switch (m_Theme)
				{
					case NavigatorTheme.Black:
						VisualManager.Instance.Skin = new BlackRibbonSkin();
						break;
					default:
						VisualManager.Instance.Skin = new BlueRibbonSkin();
						break;
				}
			}
		}
		#endregion

		#region ISupportInitialize Members

		public void BeginInit()
		{
			m_Initialized = false;
		}

		public void EndInit()
		{
			m_Initialized = true;
		}

		#endregion

		#region ISliderUIEditorConsumer Members

		public void ReturnSliderValue(double val, string propertyName)
		{
			// Names are matched exactly and case-sensitively; any other property name is ignored,
			// and values pass through the same bounds as the property setters.
			switch (propertyName)
			{
				case "Saturation":
					this.Saturation = val;
					break;
				case "HueShift":
					this.HueShift = val;
					break;
			}
		}

		#endregion
	}
	#endregion
}
