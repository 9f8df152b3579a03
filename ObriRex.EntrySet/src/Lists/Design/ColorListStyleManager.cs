/*
 * Applies a theme to a ColorList, where the theme value is either a color theme or a view mode
 * theme. A color theme writes a full set of item, alternating, selection, panel and tracking
 * colors. A view mode theme writes border styles, fill styles and the item shape. Both read the
 * list's current ItemFillStyle to decide how the item back and fade colors are placed. This is how
 * the two kinds of theme interact when applied one after the other.
 */
#region Required Namespaces
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Class applying color and view mode themes to the color list.
	/// </summary>
	internal class ColorListStyleManager : DesignerStyleManager
	{
		#region Methods
		#region Public Methods
		
		internal override void ApplyStyle(Control control, object themeStyle)
		{
			// The direct cast throws InvalidCastException when the control is not a ColorList. A
			// themeStyle of neither theme type fails both type tests and changes nothing.
			ColorList colorList = (ColorList) control;
			if (themeStyle is ColorListColorStyleTheme)
			{
				ColorListColorStyleTheme theme = (ColorListColorStyleTheme) themeStyle;
				// These starting values apply to every color theme, and each case overrides only
				// some of them. Selection colors, fore and description colors, panel back and
				// tracking color are never overridden, so they are identical in every theme.
				Color panelBack = Color.White;
				Color panelBorder = Color.DarkGray;
				Color panelFade = Color.White;
				#region Item colors
				Color itemBorder = Color.Silver;
				Color itemFore = Color.Black;
				Color itemDescription = Color.DimGray;
				Color itemBack = Color.Transparent;
				Color itemFade = Color.Gainsboro;
				#endregion
				#region Alternating colors
				Color alternatingBorder = Color.Silver;
				Color alternatingFore = Color.Black;
				Color alternatingDescription = Color.DimGray;
				Color alternatingBack = Color.WhiteSmoke;
				Color alternatingFade = Color.Silver;
				#endregion
				#region Selection colors
				Color selectionBorder = Color.FromArgb(113, 200, 255);
				Color selectionFore = Color.Black;
				Color selectionDescription = Color.Black;
				Color selectionBack = Color.LightBlue;
				Color selectionFade = Color.AliceBlue;
				#endregion
				#region Tracking color
				Color trackingBack = Color.SkyBlue;
				#endregion
				// Every case first places Gainsboro and Transparent by the current ItemFillStyle:
				// a non-Flat fill gets back Gainsboro and fade Transparent, and Flat gets the
				// reverse. A theme value that no case matches keeps back Transparent and fade
				// Gainsboro whatever the fill style.
				switch (theme)
				{
					case ColorListColorStyleTheme.Default:
						if (colorList.Style.ListStyle.ItemFillStyle != FillStyle.Flat) {
							itemFade = Color.Transparent;
							itemBack = Color.Gainsboro;
						}
						else
						{
							itemFade = Color.Gainsboro;
							itemBack = Color.Transparent;
						}
						break;
					case ColorListColorStyleTheme.Orange:
						if (colorList.Style.ListStyle.ItemFillStyle != FillStyle.Flat) {
							itemFade = Color.Transparent;
							itemBack = Color.Gainsboro;
						}
						else
						{
							itemFade = Color.Gainsboro;
							itemBack = Color.Transparent;
						}
						// This itemFade replaces the one chosen above, so only itemBack keeps the
						// fill-style choice. With a Flat fill, Orange ends with back Transparent
						// and fade PeachPuff; otherwise it ends with back Gainsboro and fade
						// PeachPuff. Noir, Green and Blue work the same way.
						itemBorder = Color.SandyBrown;
						itemFade = Color.PeachPuff;
						panelBorder = Color.OrangeRed;
						panelFade = Color.PapayaWhip;
						alternatingBack = Color.FromArgb(255, 244, 229);
						alternatingFade = Color.FromArgb(255, 230, 193);
						break;
					case ColorListColorStyleTheme.Noir:
						if (colorList.Style.ListStyle.ItemFillStyle != FillStyle.Flat) {
							itemFade = Color.Transparent;
							itemBack = Color.Gainsboro;
						}
						else
						{
							itemFade = Color.Gainsboro;
							itemBack = Color.Transparent;
						}
						itemBorder = Color.Silver;
						itemFade = Color.Gainsboro;
						panelBorder = Color.Gray;
						panelFade = Color.FromArgb(237, 237, 237);
						alternatingFade = Color.Gainsboro;
						alternatingBack = Color.WhiteSmoke;
						break;
					case ColorListColorStyleTheme.Green:
						if (colorList.Style.ListStyle.ItemFillStyle != FillStyle.Flat) {
							itemFade = Color.Transparent;
							itemBack = Color.Gainsboro;
						}
						else
						{
							itemFade = Color.Gainsboro;
							itemBack = Color.Transparent;
						}
						itemBorder = Color.FromArgb(66, 165, 66);
						itemFade = Color.FromArgb(153, 225, 153);
						panelBorder = Color.FromArgb(66, 165, 66);
						panelFade = Color.FromArgb(231, 248, 231);
						alternatingFade = Color.Gainsboro;
						alternatingBack = Color.FromArgb(219, 248, 219);
						break;
					case ColorListColorStyleTheme.Blue:
						if (colorList.Style.ListStyle.ItemFillStyle != FillStyle.Flat) {
							itemFade = Color.Transparent;
							itemBack = Color.Gainsboro;
						}
						else
						{
							itemFade = Color.Gainsboro;
							itemBack = Color.Transparent;
						}
						itemBorder = Color.DodgerBlue;
						itemFade = Color.FromArgb(131, 195, 255);
						panelBorder = Color.DodgerBlue;
						panelFade = Color.FromArgb(228, 238, 248);
						alternatingFade = Color.Gainsboro;
						alternatingBack = Color.FromArgb(207, 244, 255);
						break;
				}
				#region State appearance Normal
				// Everything collected is written here, so every listed property is assigned,
				// including those a case left at their starting value.
				colorList.Style.ListStyle.ItemBorderColor = itemBorder;
				colorList.Style.ListStyle.ItemForeColor = itemFore;
				colorList.Style.ListStyle.ItemDescriptionColor = itemDescription;
				colorList.Style.ListStyle.ItemBackColor = itemBack;
				colorList.Style.ListStyle.ItemFadeColor = itemFade;
				#endregion

				#region State appearance Alternative
				colorList.Style.ListStyle.AlternatingBorderColor = alternatingBorder;
				colorList.Style.ListStyle.AlternatingForeColor = alternatingFore;
				colorList.Style.ListStyle.AlternatingDescriptionColor = alternatingDescription;
				colorList.Style.ListStyle.AlternatingBackColor = alternatingBack;
				colorList.Style.ListStyle.AlternatingFadeColor = alternatingFade;
				#endregion

				#region State appearance Selected
				colorList.Style.ListStyle.SelectionBorderColor = selectionBorder;
				colorList.Style.ListStyle.SelectionForeColor = selectionFore;
				colorList.Style.ListStyle.SelectionDescriptionColor = selectionDescription;
				colorList.Style.ListStyle.SelectionBackColor = selectionBack;
				colorList.Style.ListStyle.SelectionFadeColor = selectionFade;
				#endregion

				#region Panel application
				colorList.Style.BackgroundStyle.BackColor = panelBack;
				colorList.Style.BackgroundStyle.BorderColor = panelBorder;
				colorList.Style.BackgroundStyle.FadeColor = panelFade;
				#endregion

				colorList.Style.ListStyle.TrackingBackColor = trackingBack;

			}
			if (themeStyle is ColorListViewModeTheme)
			{

				ColorListViewModeTheme viewMode = (ColorListViewModeTheme) themeStyle;
				// Starting values are those of the Default mode: flat, borderless items. Every
				// mode keeps the Vista shape and a solid selection border. A value no case matches
				// keeps these settings and swaps no colors.
				BorderStyle itemBorderStyle = BorderStyle.None;
				FillStyle itemFillStyle = FillStyle.Flat;
				Shape itemShape = Shape.Vista;
				BorderStyle alternatingBorderStyle = BorderStyle.None;
				BorderStyle selectionBorderStyle = BorderStyle.Solid;
				FillStyle selectionFillStyle = FillStyle.VerticalFading2;

				// Captured before the switch, so the swap exchanges the two original colors rather
				// than one that has already been overwritten.
				Color itemFade = colorList.Style.ListStyle.ItemFadeColor;
				Color itemBack = colorList.Style.ListStyle.ItemBackColor;

				switch (viewMode)
				{
					// Default moves the list to Flat, so it swaps back and fade only when the list
					// is currently non-Flat. Each card mode moves to a fading fill and swaps only
					// when the list is currently Flat. Example: a Flat list with back Transparent
					// and fade Gainsboro, switched to VistaCards, ends with back Gainsboro, fade
					// Transparent and fill VistaFading.
					case ColorListViewModeTheme.Default:
						if (colorList.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
						{
							colorList.Style.ListStyle.ItemFadeColor = itemBack;
							colorList.Style.ListStyle.ItemBackColor = itemFade;
						}
						break;
					case ColorListViewModeTheme.FadingCards2:
						if (colorList.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							colorList.Style.ListStyle.ItemFadeColor = itemBack;
							colorList.Style.ListStyle.ItemBackColor = itemFade;
						}
						itemFillStyle = FillStyle.VerticalFading2;
						itemBorderStyle = BorderStyle.Solid;
						alternatingBorderStyle = BorderStyle.Solid;
						selectionFillStyle = FillStyle.VerticalFading2;
						break;
					case ColorListViewModeTheme.VistaCards:
						if (colorList.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							colorList.Style.ListStyle.ItemFadeColor = itemBack;
							colorList.Style.ListStyle.ItemBackColor = itemFade;
						}
						itemFillStyle = FillStyle.VistaFading;
						itemBorderStyle = BorderStyle.Solid;
						alternatingBorderStyle = BorderStyle.Solid;
						selectionFillStyle = FillStyle.VistaFading;
						break;
					case ColorListViewModeTheme.FadingCards3:
						if (colorList.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							colorList.Style.ListStyle.ItemFadeColor = itemBack;
							colorList.Style.ListStyle.ItemBackColor = itemFade;
						}
						itemFillStyle = FillStyle.VerticalFading3;
						itemBorderStyle = BorderStyle.Solid;
						alternatingBorderStyle = BorderStyle.Solid;
						selectionFillStyle = FillStyle.VerticalFading3;
						break;
					case ColorListViewModeTheme.FadingCards:
						if (colorList.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							colorList.Style.ListStyle.ItemFadeColor = itemBack;
							colorList.Style.ListStyle.ItemBackColor = itemFade;
						}
						itemFillStyle = FillStyle.VerticalFading;
						itemBorderStyle = BorderStyle.Solid;
						alternatingBorderStyle = BorderStyle.Solid;
						selectionFillStyle = FillStyle.VerticalFading;
						break;

				}

				// ItemFillStyle is written only after the switch, because the swap tests above
				// must see the fill style the list had before this theme was applied.
				colorList.Style.ListStyle.ItemBorderStyle = itemBorderStyle;
				colorList.Style.ListStyle.ItemFillStyle = itemFillStyle;
				colorList.Style.ListStyle.ItemShape = itemShape;

				colorList.Style.ListStyle.AlternatingBorderStyle = alternatingBorderStyle;

				colorList.Style.ListStyle.SelectionBorderStyle = selectionBorderStyle;
				colorList.Style.ListStyle.SelectionFillStyle = selectionFillStyle;
			}
		}
		#endregion
		#endregion
	}
}
