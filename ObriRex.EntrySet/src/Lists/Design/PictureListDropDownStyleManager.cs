/*
 * Sets how a PictureListDropDown looks, driven by one of two theme enums passed in as an object.
 * For a colour theme, it fills local colour variables with fixed defaults and lets the chosen
 * theme override the category and background colours. It then writes them to the list, category
 * and background styles, ordering each back/fade pair by the current fill style. For a view-mode
 * theme, it sets image size and border for the size themes, or gradient fills and solid borders
 * for the card themes, and then resets the item, category and selection styles. The colour path
 * reads fill styles that the view path writes, so the result depends on which theme was applied
 * last.
 */
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Holds no state, so each call works only on the control and theme it is given.
	/// </summary>
	internal class PictureListDropDownStyleManager: DesignerStyleManager
	{

		/// <summary>
		/// Applies either a colour theme or a view-size theme; any other theme object leaves the
		/// control unchanged.
		/// </summary>
		internal override void ApplyStyle(System.Windows.Forms.Control control, object themeStyle)
		{
			// The cast throws InvalidCastException for any other control type, even when
			// themeStyle matches neither theme and nothing would change. A null control passes the
			// cast and fails only when a property is read.
			PictureListDropDown pictureListDropDown = (PictureListDropDown)control;
			// A null themeStyle, or one of another type, fails both is tests, and the method
			// returns without changing anything.
			if (themeStyle is PictureListDropDownColorStyleTheme)
			{
				PictureListDropDownColorStyleTheme icbuStyle = (PictureListDropDownColorStyleTheme)themeStyle;

				// Names such as disabled, mouseOver and pushed are only slots here: disabled feeds
				// the normal item colours, mouseOver the alternating rows, pushed the selection
				// and default the category and background.
				Color disabledBorderColor, disabledFadeColor, disabledLineColor, disabledForeColor, disabledBackColor, 
					mouseOverBorderColor, mouseOverForeColor, mouseOverBackColor, mouseOverFadeColor, mouseOverImageBorderColor, 
					pushedBorderColor, pushedForeColor, pushedBackColor, pushedFadeColor, defaultBorderColor, 
					defaultFadeColor, defaultLineColor, defaultForeColor, defaultBackColor, backgroundFadeColor;

				// These fixed values are what every colour theme uses for normal items,
				// alternating rows and selection. The switch below overrides only the item
				// back/fade pair and the category and background colours.
				disabledBorderColor = Color.Silver;
				disabledForeColor = Color.Black;
				disabledFadeColor = Color.Transparent;
				disabledBackColor = Color.Gainsboro;
				disabledLineColor = Color.Gray;
				mouseOverBorderColor = Color.Silver;
				mouseOverForeColor = Color.Black;
				mouseOverBackColor = Color.WhiteSmoke;
				mouseOverFadeColor = Color.Silver;
				pushedBorderColor = Color.Orange;
				pushedForeColor = Color.Black;
				pushedBackColor = Color.FromArgb(255, 199, 29);
				pushedFadeColor = Color.FromArgb(255, 237, 185);
				mouseOverImageBorderColor = Color.Gray;
				// These starting values are the Default theme's category line, category fore,
				// background border and background fade colours, since the Default case changes
				// only the category back/fade pair.
				defaultLineColor = Color.LightSteelBlue;
				defaultFadeColor = Color.Transparent;
				defaultForeColor = Color.FromArgb(54, 102, 139);
				defaultBackColor = Color.LightSteelBlue;
				defaultBorderColor = Color.DarkGray;
				backgroundFadeColor = Color.FromArgb(238, 243, 251);

				PictureListDropDownColorStyleTheme ct = icbuStyle;
				// An enum value that matches no case keeps the starting values. A flat item fill
				// then ends with Gainsboro back and Transparent fade, the reverse of what every
				// named theme gives it.
				switch (ct)
				{
					// Every colour theme swaps back and fade colours when the fill is not flat,
					// and the assignments below swap them again, so a gradient fill ends with the
					// pair in the same order as a flat fill.
					case PictureListDropDownColorStyleTheme.Default:
						// Example for Default with a VerticalFading item fill: the else branch
						// sets back Gainsboro and fade Transparent. The later reversed write then
						// gives ItemBackColor Transparent and ItemFadeColor Gainsboro, the same as
						// the flat branch.
						if ( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							disabledBackColor = Color.Transparent;
							disabledFadeColor = Color.Gainsboro;
						}
						else
						{
							disabledBackColor = Color.Gainsboro;
							disabledFadeColor = Color.Transparent;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							defaultBackColor = Color.Transparent;
							defaultFadeColor = Color.LightSteelBlue;
						}
						else
						{
							defaultBackColor = Color.LightSteelBlue;
							defaultFadeColor = Color.Transparent;
						}
						break;
					// Orange, Noir, Green and Blue repeat Default's item pair and also replace the
					// background border, background fade, category fore and category line colours.
					case PictureListDropDownColorStyleTheme.Orange:
						if ( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							disabledBackColor = Color.Transparent;
							disabledFadeColor = Color.Gainsboro;
						}
						else
						{
							disabledBackColor = Color.Gainsboro;
							disabledFadeColor = Color.Transparent;
						}
						// For Orange, a flat category gets back PeachPuff and fade SandyBrown. A
						// gradient category is set to the opposite here and is reversed again when
						// written, so it also ends with PeachPuff back and SandyBrown fade.
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							defaultBackColor = Color.PeachPuff;
							defaultFadeColor = Color.SandyBrown;
						}
						else
						{
							defaultBackColor = Color.SandyBrown;
							defaultFadeColor = Color.PeachPuff;
						}
						defaultBorderColor = Color.OrangeRed;
						backgroundFadeColor = Color.PapayaWhip;
						defaultForeColor = Color.SaddleBrown;
						defaultLineColor = Color.OrangeRed;
						break;
					case PictureListDropDownColorStyleTheme.Noir:
						if ( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							disabledBackColor = Color.Transparent;
							disabledFadeColor = Color.Gainsboro;
						}
						else
						{
							disabledBackColor = Color.Gainsboro;
							disabledFadeColor = Color.Transparent;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							defaultFadeColor = Color.DarkGray;
							defaultBackColor = Color.WhiteSmoke;
						}
						else
						{
							defaultFadeColor = Color.WhiteSmoke;
							defaultBackColor = Color.DarkGray;
						}
						defaultBorderColor = Color.Gray;
						backgroundFadeColor = Color.FromArgb(237, 237, 237);
						defaultForeColor = Color.DimGray;
						defaultLineColor = Color.Gray;
						break;
					case PictureListDropDownColorStyleTheme.Green:
						if ( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							disabledBackColor = Color.Transparent;
							disabledFadeColor = Color.Gainsboro;
						}
						else
						{
							disabledBackColor = Color.Gainsboro;
							disabledFadeColor = Color.Transparent;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							defaultFadeColor = Color.FromArgb(66, 165, 66);
							defaultBackColor = Color.FromArgb(193, 248, 193);
						}
						else
						{
							defaultFadeColor = Color.FromArgb(193, 248, 193);
							defaultBackColor = Color.FromArgb(66, 165, 66);
						}
						defaultBorderColor = Color.ForestGreen;
						backgroundFadeColor = Color.FromArgb(210, 255, 210);
						defaultForeColor = Color.DarkGreen;
						defaultLineColor = Color.ForestGreen;
						break;
					case PictureListDropDownColorStyleTheme.Blue:
						if ( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							disabledBackColor = Color.Transparent;
							disabledFadeColor = Color.Gainsboro;
						}
						else
						{
							disabledBackColor = Color.Gainsboro;
							disabledFadeColor = Color.Transparent;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							defaultFadeColor = Color.FromArgb(60, 160, 255);
							defaultBackColor = Color.FromArgb(174, 236, 255);
						}
						else
						{
							defaultFadeColor = Color.FromArgb(174, 236, 255);
							defaultBackColor = Color.FromArgb(60, 160, 255);
						}
						defaultBorderColor = Color.DodgerBlue;
						backgroundFadeColor = Color.FromArgb(199, 235, 251);
						defaultForeColor = Color.FromArgb(18, 89, 156);
						defaultLineColor = Color.DodgerBlue;
						break;
				}

				// The item border and fore colours use the fixed disabled values; no colour theme
				// changes them.
				pictureListDropDown.PictureListStyle.ListStyle.ItemBorderColor = disabledBorderColor;
				pictureListDropDown.PictureListStyle.ListStyle.ItemForeColor = disabledForeColor;
				// This is the same test the switch made, and nothing between them writes the fill
				// style, so the branch taken here matches the one taken there.
				if( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
				{
					pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor = disabledBackColor;
					pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor = disabledFadeColor;
				}
				else
				{
					// Gradient fills take the pair in reverse order to undo the swap made in the
					// theme switch.
					pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor = disabledFadeColor;
					pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor = disabledBackColor;
				}
				
				// Example for Noir with a gradient category: the switch gives back DarkGray and
				// fade WhiteSmoke, and this else branch writes BackColor WhiteSmoke and FadeColor
				// DarkGray.
				if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
				{
					pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = defaultBackColor;
					pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultFadeColor;
				}
				else
				{
					pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = defaultFadeColor;
					pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultBackColor;
				}
				pictureListDropDown.PictureListStyle.CategoryStyle.ForeColor = defaultForeColor;
				pictureListDropDown.PictureListStyle.CategoryStyle.LineColor = defaultLineColor;
				
				// The image border, alternating-row and selection colours come straight from the
				// fixed values set at the top, so every colour theme gives the same alternating
				// and selection look.
				pictureListDropDown.PictureListStyle.ListStyle.ImageBorderColor = disabledLineColor;			
				pictureListDropDown.PictureListStyle.ListStyle.AlternatingBorderColor = mouseOverBorderColor;
				pictureListDropDown.PictureListStyle.ListStyle.AlternatingForeColor = mouseOverForeColor;
				pictureListDropDown.PictureListStyle.ListStyle.AlternatingBackColor = mouseOverBackColor;
				pictureListDropDown.PictureListStyle.ListStyle.AlternatingFadeColor = mouseOverFadeColor;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionBorderColor = pushedBorderColor;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionForeColor = pushedForeColor;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionBackColor =  pushedBackColor;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionFadeColor = pushedFadeColor;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionImageBorderColor = mouseOverImageBorderColor;
				
				// Only the background border and fade colours are set; the background back colour
				// is left as it was.
				pictureListDropDown.PictureListStyle.BackgroundStyle.BorderColor = defaultBorderColor;
				pictureListDropDown.PictureListStyle.BackgroundStyle.FadeColor = backgroundFadeColor;
				// Returns so a colour theme never falls through to the view-mode handling.
				return;
			}
			// Reached only when themeStyle is not a colour theme. This path changes colours only
			// by exchanging existing pairs and never touches the background style.
			if(themeStyle is PictureListDropDownViewModeTheme )
			{
				PictureListDropDownViewModeTheme ibuStyle = (PictureListDropDownViewModeTheme)themeStyle; 


				// The starting values serve Default and the size themes: no item border, flat
				// items, a solid selection border and a VistaFading selection fill. The card
				// themes override all of these except the shape and the selection border.
				BorderStyle disabledBorderStyle, disabledImageBorderStyle, pushedBorderStyle;
				FillStyle disabledFillStyle, pushedFillStyle;
				Shape disabledShape;
				Color disabledForeColor, disabledBackColor, disabledFadeColor;
	
				disabledBorderStyle = BorderStyle.None;
				disabledFillStyle = FillStyle.Flat;
				disabledShape = Shape.Vista;
				disabledImageBorderStyle = BorderStyle.None;
				pushedBorderStyle = BorderStyle.Solid;
				pushedFillStyle = FillStyle.VistaFading;
				// These capture the current colours before any change so the card themes can swap
				// item and category colour pairs.
				disabledForeColor = pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor;
				disabledBackColor = pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor;
				disabledFadeColor =	pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor;
            
				Color defaultBackColor = pictureListDropDown.PictureListStyle.CategoryStyle.BackColor;
				// The category fill becomes VerticalFading unless a card theme changes it, so
				// Default and the size themes also turn a flat category into a gradient.
				FillStyle defaultFillStyle = FillStyle.VerticalFading;

				PictureListDropDownViewModeTheme pt = ibuStyle;
				switch(pt)
				{
					// The size cases change only dimensions here, but the reset after the switch
					// still runs. Choosing a size after a card theme therefore returns items to a
					// flat fill with no border and sets the category to VerticalFading.
					case(PictureListDropDownViewModeTheme.ImageSmall):
						// Each size step sets a square image and an equal border: 32/5, 48/7 and
						// 64/10 pixels for small, medium and large.
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.ImageHeight = 32;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.ImageWidth = 32;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.Border.X = 5;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.Border.Y = 5;
						break;
					case(PictureListDropDownViewModeTheme.ImageMedium):
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.ImageHeight = 48;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.ImageWidth = 48;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.Border.X = 7;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.Border.Y = 7;
						break;
					case(PictureListDropDownViewModeTheme.ImageLarge):
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.ImageHeight = 64;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.ImageWidth = 64;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.Border.X = 10;
						pictureListDropDown.PictureListStyle.ListStyle.ItemSize.Border.Y = 10;
						break;
					// The card themes flip flat item and category fills to a two-colour gradient
					// by exchanging their existing colours.
					case(PictureListDropDownViewModeTheme.FadingCards2):
						// Example: a flat item fill with back A and fade B becomes back B and fade
						// A. A fill that is already a gradient keeps its colours, so applying a
						// card theme twice swaps only once.
						if( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor = disabledBackColor;
							pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor = disabledForeColor;
						}
						// The block after the switch repeats this category write with the same
						// captured values, so together they still exchange the pair only once.
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultBackColor;
							pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = disabledFadeColor;
						}
						defaultFillStyle = FillStyle.VerticalFading2;
						disabledFillStyle = FillStyle.VerticalFading2;
						disabledBorderStyle = BorderStyle.Solid;
						disabledImageBorderStyle = BorderStyle.Solid;
						pushedFillStyle = FillStyle.VerticalFading2;
						break;
					// Differs from the other card themes only in the fill style it picks,
					// VistaFading, which is also the starting selection fill.
					case(PictureListDropDownViewModeTheme.VistaCards):
						if( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor = disabledBackColor;
							pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor = disabledForeColor;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultBackColor;
							pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = disabledFadeColor;
						}
						defaultFillStyle = FillStyle.VistaFading;
						disabledFillStyle = FillStyle.VistaFading;
						disabledBorderStyle = BorderStyle.Solid;
						disabledImageBorderStyle = BorderStyle.Solid;
						pushedFillStyle = FillStyle.VistaFading;
						break;
					case(PictureListDropDownViewModeTheme.FadingCards3):
						if( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor = disabledBackColor;
							pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor = disabledForeColor;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultBackColor;
							pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = disabledFadeColor;
						}
						defaultFillStyle = FillStyle.VerticalFading3;
						disabledFillStyle = FillStyle.VerticalFading3;
						disabledBorderStyle = BorderStyle.Solid;
						disabledImageBorderStyle = BorderStyle.Solid;
						pushedFillStyle = FillStyle.VerticalFading3;
						break;
					case(PictureListDropDownViewModeTheme.FadingCards):
						if( pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.ListStyle.ItemFadeColor = disabledBackColor;
							pictureListDropDown.PictureListStyle.ListStyle.ItemBackColor = disabledForeColor;
						}
						if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
						{
							pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultBackColor;
							pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = disabledFadeColor;
						}
						defaultFillStyle = FillStyle.VerticalFading;
						disabledFillStyle = FillStyle.VerticalFading;
						disabledBorderStyle = BorderStyle.Solid;
						disabledImageBorderStyle = BorderStyle.Solid;
						pushedFillStyle = FillStyle.VerticalFading;
						break;
					// Default changes no sizes and no colours of its own, but the code after the
					// switch still resets the styles and can swap a flat category's colours.
					case(PictureListDropDownViewModeTheme.Default):
						break;
				
				}
				// Runs for every view theme, including Default and the size themes, but exchanges
				// the category colours only when leaving a Flat fill, and all fill and border
				// styles are reset.
				if(pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle == FillStyle.Flat)
				{
					// Example: a flat category with back A and fade B under Default ends with back
					// B, fade A and a VerticalFading fill.
					pictureListDropDown.PictureListStyle.CategoryStyle.FadeColor = defaultBackColor;
					pictureListDropDown.PictureListStyle.CategoryStyle.BackColor = disabledFadeColor;
				}
				// The fill style is written after the colour swap because the swap test above
				// reads it; writing it first would skip the exchange.
				pictureListDropDown.PictureListStyle.CategoryStyle.FillStyle = defaultFillStyle;
			    pictureListDropDown.PictureListStyle.ListStyle.ItemBorderStyle = disabledBorderStyle;
				pictureListDropDown.PictureListStyle.ListStyle.ItemFillStyle = disabledFillStyle;
				// Every view theme sets the item shape to Vista.
				pictureListDropDown.PictureListStyle.ListStyle.ItemShape = disabledShape;
				// The alternating-row border takes the image-border slot: None for Default and the
				// size themes, Solid for the card themes. The selection border is Solid for every
				// view theme.
				pictureListDropDown.PictureListStyle.ListStyle.AlternatingBorderStyle = disabledImageBorderStyle;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionBorderStyle = pushedBorderStyle;
				pictureListDropDown.PictureListStyle.ListStyle.SelectionFillStyle = pushedFillStyle;
			}
		}
	}
}
