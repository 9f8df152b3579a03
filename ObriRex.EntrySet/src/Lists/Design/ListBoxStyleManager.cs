/*
 * Fills a ListBox's Style from one of two designer theme enums passed in boxed as an object. A
 * ListBoxColorStyleTheme starts from a fixed default palette, changes only the colors its case
 * overrides, and then writes every color to Style.ListStyle and Style.BackgroundStyle. A
 * ListBoxViewModeTheme sets the border, fill, shape and selection styles instead. It first swaps
 * the item back and fade colors when the fill style changes between Flat and a fading style, so
 * the color pair the color branch chose still fits the new fill. Any other object is ignored.
 */
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Design
{
	#region ItemViewMode Designer Theme
    internal class ListBoxStyleManager : DesignerStyleManager
	{
        /// <summary>
        /// Dispatches on the runtime type of themeStyle; the cast to ListBox runs first, so a
        /// control of another type throws even when themeStyle matches neither enum.
        /// </summary>
        internal override void ApplyStyle(System.Windows.Forms.Control control, object themeStyle)
        {
            ListBox l = (ListBox)control;
            if (themeStyle is ListBoxColorStyleTheme)
            {
                ListBoxColorStyleTheme value = (ListBoxColorStyleTheme)themeStyle;
                // Every color starts at the Default palette and each case overrides only some of
                // them. The item fore color, the selection and tracking colors, the background
                // back color and the alternating border and fore colors stay the same for every
                // theme.
                Color bg = Color.White;
			    Color bd = Color.DarkGray;
                Color fade = Color.White;                          
			    Color ib = Color.Silver;
			    Color ifc = Color.Black;
			    Color iff = Color.DimGray;
                Color alb = Color.Transparent;
                Color albf = Color.Gainsboro;
                Color aib = Color.Silver;
                Color aic = Color.Black;
                Color aif = Color.DimGray;
                Color alab = Color.WhiteSmoke;
                Color alaf = Color.Silver;
                Color sib = Color.FromArgb(113, 200, 255);
			    Color sic = Color.Black;
			    Color sbg = Color.LightBlue;
			    Color fsbg = Color.AliceBlue;
                Color sbt = Color.SkyBlue;
                switch (value)
                {
                    case ListBoxColorStyleTheme.Default:
                        // Sets the item back/fade pair by the current fill style: not Flat gives
                        // back Gainsboro and fade Transparent; Flat gives back Transparent and
                        // fade Gainsboro. Each theme case below starts with the same choice.
                        if (l.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            albf = Color.Transparent;
                            alb = Color.Gainsboro;
                        } 
                        else
                        {
                            albf = Color.Gainsboro;
                            alb = Color.Transparent;
                        }
                        break;
                    case ListBoxColorStyleTheme.Orange:
                        if (l.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            albf = Color.Transparent;
                            alb = Color.Gainsboro;
                        }
                        else
                        {
                            albf = Color.Gainsboro;
                            alb = Color.Transparent;
                        }
                        ib = Color.SandyBrown;
                        // This replaces the fade value chosen just above, so only alb keeps the
                        // branch result in this case. For a non-Flat fill that gives back
                        // Gainsboro and fade PeachPuff. Noir, Green and Blue overwrite the fade
                        // color in the same way.
                        albf = Color.PeachPuff;
                        bd = Color.OrangeRed;
                        fade = Color.PapayaWhip;

                        alab = Color.FromArgb(255, 244, 229);
                        alaf = Color.FromArgb(255, 230, 193);
                        break; 
                    case ListBoxColorStyleTheme.Noir:

                        if (l.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            albf = Color.Transparent;
                            alb = Color.Gainsboro;
                        }
                        else
                        {
                            albf = Color.Gainsboro;
                            alb = Color.Transparent;
                        }
                        ib = Color.Silver;
                        albf = Color.Gainsboro;
                        bd = Color.Gray;
                        fade = Color.FromArgb(237, 237, 237);
                        alaf = Color.Gainsboro;
                        alab = Color.WhiteSmoke;
                        break;
                    case ListBoxColorStyleTheme.Green:
                        if (l.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            albf = Color.Transparent;
                            alb = Color.Gainsboro;
                        }
                        else
                        {
                            albf = Color.Gainsboro;
                            alb = Color.Transparent;
                        }
                        ib = Color.FromArgb(66, 165, 66);
                        albf = Color.FromArgb(153, 225, 153);
                        bd = Color.FromArgb(66, 165, 66);
                        fade = Color.FromArgb(231, 248, 231);
                        alaf = Color.Gainsboro;
                        alab = Color.FromArgb(219, 248, 219);

                        break;
                    case ListBoxColorStyleTheme.Blue:
                        if (l.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            albf = Color.Transparent;
                            alb = Color.Gainsboro;
                        }
                        else
                        {
                            albf = Color.Gainsboro;
                            alb = Color.Transparent;
                        }
                        ib = Color.DodgerBlue;
                        albf = Color.FromArgb(131, 195, 255);
                        bd = Color.DodgerBlue;
                        fade = Color.FromArgb(228, 238, 248);
                        alaf = Color.Gainsboro;
                        alab = Color.FromArgb(207, 244, 255);
                        break;
                }
                // Item back and fade come from alb and albf, so ItemBackColor/ItemFadeColor hold
                // the pair the fill-style test and the theme case picked.
                l.Style.ListStyle.ItemBorderColor = ib;
                l.Style.ListStyle.ItemForeColor = ifc;
                l.Style.ListStyle.ItemBackColor = alb;
                l.Style.ListStyle.ItemFadeColor = albf;

                l.Style.ListStyle.AlternatingBorderColor = aib;
                l.Style.ListStyle.AlternatingForeColor = aic;
                l.Style.ListStyle.AlternatingBackColor = alab;
                l.Style.ListStyle.AlternatingFadeColor = alaf;
                l.Style.ListStyle.SelectionBorderColor = sib;
                l.Style.ListStyle.SelectionForeColor = sic;
                l.Style.ListStyle.SelectionBackColor = sbg;
                l.Style.ListStyle.SelectionFadeColor = fsbg;

                // bg is White for every theme, so only the border and fade of the background vary
                // by theme.
                l.Style.BackgroundStyle.BackColor = bg;
                l.Style.BackgroundStyle.BorderColor = bd;
                l.Style.BackgroundStyle.FadeColor = fade;
                l.Style.ListStyle.TrackingBackColor = sbt;
            }
            else if (themeStyle is ListBoxViewModeTheme)
            {
                // With no matching case these defaults apply: Flat items with no border, no
                // alternating border, a solid selection border and VerticalFading2 selection fill.
                ListBoxViewModeTheme value = (ListBoxViewModeTheme)themeStyle;
                BorderStyle bs = BorderStyle.None;
                FillStyle fs = FillStyle.Flat;
                Shape s = Shape.Vista;
                BorderStyle abs = BorderStyle.None;
                BorderStyle sbs = BorderStyle.Solid;
                FillStyle sfs = FillStyle.VerticalFading2; 
                // Read before the switch so the swap below exchanges the old values. Assigning
                // ItemFadeColor first would otherwise make both reads return the same color.
                Color fc = l.Style.ListStyle.ItemFadeColor;
                Color bc = l.Style.ListStyle.ItemBackColor;

                switch (value)
                {
                    case ListBoxViewModeTheme.Default:
                        // Default keeps the Flat fill, so the pair is swapped only when leaving a
                        // fading style. Example: fading with back Gainsboro and fade Transparent
                        // becomes back Transparent and fade Gainsboro, which is what the color
                        // branch sets for Flat.
                        if (l.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            l.Style.ListStyle.ItemFadeColor = bc;
                            l.Style.ListStyle.ItemBackColor = fc;
                        }                        
                        break;
                    case ListBoxViewModeTheme.FadingCards2:
                        // The card modes use a fading fill, so the pair is swapped only when the
                        // current fill is Flat. Flat back Transparent and fade Gainsboro become
                        // back Gainsboro and fade Transparent, matching the color branch for a
                        // non-Flat fill.
                        if (l.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            l.Style.ListStyle.ItemFadeColor = bc;
                            l.Style.ListStyle.ItemBackColor = fc;
                        }
                        fs = FillStyle.VerticalFading2;
                        bs = BorderStyle.Solid;
                        abs = BorderStyle.Solid;
                        sfs = FillStyle.VerticalFading2;
                        break;
                    case ListBoxViewModeTheme.VistaCards:
                        if (l.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            l.Style.ListStyle.ItemFadeColor = bc;
                            l.Style.ListStyle.ItemBackColor = fc;
                        }
                        fs = FillStyle.VistaFading;
                        bs = BorderStyle.Solid;
                        abs = BorderStyle.Solid;
                        sfs = FillStyle.VistaFading;
                        break;
                    case ListBoxViewModeTheme.FadingCards3:
                        if (l.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            l.Style.ListStyle.ItemFadeColor = bc;
                            l.Style.ListStyle.ItemBackColor = fc;
                        }
                        fs = FillStyle.VerticalFading3;
                        bs = BorderStyle.Solid;
                        abs = BorderStyle.Solid;
                        sfs = FillStyle.VerticalFading3;
                        break;
                    case ListBoxViewModeTheme.FadingCards :
                        if (l.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            l.Style.ListStyle.ItemFadeColor = bc;
                            l.Style.ListStyle.ItemBackColor = fc;
                        }
                        fs = FillStyle.VerticalFading;
                        bs = BorderStyle.Solid;
                        abs = BorderStyle.Solid;
                        sfs = FillStyle.VerticalFading;
                        break;
                }
                // ItemFillStyle is written after the swap tests above have read the old value.
                // Every view mode sets the Vista shape and a solid selection border.
                l.Style.ListStyle.ItemBorderStyle = bs;
                l.Style.ListStyle.ItemFillStyle = fs;
                l.Style.ListStyle.ItemShape = s;
                l.Style.ListStyle.AlternatingBorderStyle = abs;
                l.Style.ListStyle.SelectionBorderStyle = sbs;
                l.Style.ListStyle.SelectionFillStyle = sfs;                
            }
        }
	}
	#endregion

}
