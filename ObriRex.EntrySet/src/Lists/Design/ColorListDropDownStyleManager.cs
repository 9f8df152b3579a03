/*
 * Maps designer theme values onto the style properties of a ColorListDropDown. ApplyStyle
 * overrides the DesignerStyleManager hook and picks a path by the runtime type of the theme
 * object. A color theme fills a palette of local colors, adjusts some of them per theme, then
 * writes them all to the list and background styles. A view mode theme sets the border, fill and
 * shape styles. Both paths read the current ItemFillStyle, so the colors a color theme writes
 * depend on whether a flat or fading fill is in place, and a view mode change swaps the item back
 * and fade colors when it crosses between flat and fading fills.
 */
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Applies designer color and view mode themes to a ColorListDropDown.
    /// </summary>
    internal class ColorListDropDownStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// The cast runs before either theme check, so a control that is not a ColorListDropDown
        /// throws InvalidCastException even when the theme object matches neither branch and
        /// nothing would be changed.
        /// </summary>
        internal override void ApplyStyle(System.Windows.Forms.Control control, object themeStyle)
        {
            ColorListDropDown cSel = (ColorListDropDown)control;

            if (themeStyle is ColorListDropDownColorStyleTheme)
            {
                ColorListDropDownColorStyleTheme theme = (ColorListDropDownColorStyleTheme)themeStyle;

                // Default palette shared by every color theme: l1 to l3 go to the background style
                // and l4 to l8 to the plain item, and each case below overrides only some of them.
                // A theme value that no case matches keeps these, which gives the flat arrangement
                // of l7 Transparent and l8 Gainsboro.
                System.Drawing.Color l1 = System.Drawing.Color.White;	// background
                System.Drawing.Color l2 = System.Drawing.Color.DarkGray;
                System.Drawing.Color l3 = System.Drawing.Color.White;
                System.Drawing.Color l4 = System.Drawing.Color.Silver;	// Item
                System.Drawing.Color l5 = System.Drawing.Color.Black;
                System.Drawing.Color l6 = System.Drawing.Color.DimGray;
                System.Drawing.Color l7 = System.Drawing.Color.Transparent;
                System.Drawing.Color l8 = System.Drawing.Color.Gainsboro;
                
                System.Drawing.Color a1 = System.Drawing.Color.Silver;	// Alternating
                System.Drawing.Color a2 = System.Drawing.Color.Black;
                System.Drawing.Color a3 = System.Drawing.Color.DimGray;
                System.Drawing.Color a4 = System.Drawing.Color.WhiteSmoke;
                System.Drawing.Color a5 = System.Drawing.Color.Silver;

                // No case changes the selection or tracking colors, so every color theme shares
                // this light blue selection and SkyBlue tracking.
                System.Drawing.Color s1 = System.Drawing.Color.FromArgb(113, 200, 255);// selection
                System.Drawing.Color s2 = System.Drawing.Color.Black;
                System.Drawing.Color s3 = System.Drawing.Color.Black;
                System.Drawing.Color s4 = System.Drawing.Color.LightBlue;
                System.Drawing.Color s5 = System.Drawing.Color.AliceBlue;

                System.Drawing.Color t1 = System.Drawing.Color.SkyBlue; // tracking

                switch (theme)
                {
                    case ColorListDropDownColorStyleTheme.Default:
                        {
                            // With a fading (non-flat) item fill, Gainsboro goes to the back color
                            // and the fade color is Transparent; with a flat fill the two are
                            // reversed. The view mode branch swaps the same pair when the fill
                            // style crosses between flat and fading.
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                            {
                                l8 = System.Drawing.Color.Transparent;
                                l7 = System.Drawing.Color.Gainsboro;
                            }
                            else
                            {
                                l8 = System.Drawing.Color.Gainsboro;
                                l7 = System.Drawing.Color.Transparent;
                            }
                            break;
                        }
                    case ColorListDropDownColorStyleTheme.Orange:
                        {
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                            {
                                l8 = System.Drawing.Color.Transparent;
                                l7 = System.Drawing.Color.Gainsboro;
                            }
                            else
                            {
                                l8 = System.Drawing.Color.Gainsboro;
                                l7 = System.Drawing.Color.Transparent;
                            }
                            // These assignments come after the fill-style check, so l8 becomes
                            // PeachPuff whatever the fill style and only l7 keeps the result of
                            // that check; Noir, Green and Blue do the same with their own fade
                            // colors.
                            l4 = System.Drawing.Color.SandyBrown;
                            l8 = System.Drawing.Color.PeachPuff;
                            l2 = System.Drawing.Color.OrangeRed;
                            l3 = System.Drawing.Color.PapayaWhip;
                            a4 = System.Drawing.Color.FromArgb(255, 244, 229);
                            a5 = System.Drawing.Color.FromArgb(255, 230, 193);
                            break;
                        }
                    case ColorListDropDownColorStyleTheme.Noir:
                        {
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                            {
                                l8 = System.Drawing.Color.Transparent;
                                l7 = System.Drawing.Color.Gainsboro;
                            }
                            else
                            {
                                l8 = System.Drawing.Color.Gainsboro;
                                l7 = System.Drawing.Color.Transparent;
                            }

                            // Noir keeps the default Silver item border and Gainsboro fade but
                            // uses a gray background border and a light gray background fade.
                            l4 = System.Drawing.Color.Silver;
                            l8 = System.Drawing.Color.Gainsboro;
                            l2 = System.Drawing.Color.Gray;
                            l3 = System.Drawing.Color.FromArgb(237, 237, 237);
                            a5 = System.Drawing.Color.Gainsboro;
                            a4 = System.Drawing.Color.WhiteSmoke;
                            break;
                        }
                    case ColorListDropDownColorStyleTheme.Green:
                        {
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                            {
                                l8 = System.Drawing.Color.Transparent;
                                l7 = System.Drawing.Color.Gainsboro;
                            }
                            else
                            {
                                l8 = System.Drawing.Color.Gainsboro;
                                l7 = System.Drawing.Color.Transparent;
                            }

                            l4 = System.Drawing.Color.FromArgb(66, 165, 66);
                            l8 = System.Drawing.Color.FromArgb(153, 225, 153);
                            l2 = System.Drawing.Color.FromArgb(66, 165, 66);
                            l3 = System.Drawing.Color.FromArgb(231, 248, 231);
                            a5 = System.Drawing.Color.Gainsboro;
                            a4 = System.Drawing.Color.FromArgb(219, 248, 219);
                            break;
                        }
                    case ColorListDropDownColorStyleTheme.Blue:
                        {
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                            {
                                l8 = System.Drawing.Color.Transparent;
                                l7 = System.Drawing.Color.Gainsboro;
                            }
                            else
                            {
                                l8 = System.Drawing.Color.Gainsboro;
                                l7 = System.Drawing.Color.Transparent;
                            }
                            l4 = System.Drawing.Color.DodgerBlue;
                            l8 = System.Drawing.Color.FromArgb(131, 195, 255);
                            l2 = System.Drawing.Color.DodgerBlue;
                            // The background fade is the same value as in the Green theme.
                            l3 = System.Drawing.Color.FromArgb(231, 248, 231);
                            a5 = System.Drawing.Color.Gainsboro;
                            a4 = System.Drawing.Color.FromArgb(207, 244, 255);
                            break;
                        }
                }

                // Every collected color is written in one pass after the switch, so each call
                // assigns all of these properties, including those that no case changed.
                cSel.ColorListStyle.ListStyle.ItemBorderColor = l4;
                cSel.ColorListStyle.ListStyle.ItemForeColor = l5;
                cSel.ColorListStyle.ListStyle.ItemDescriptionColor = l6;
                cSel.ColorListStyle.ListStyle.ItemBackColor = l7;
                cSel.ColorListStyle.ListStyle.ItemFadeColor = l8;
                
                cSel.ColorListStyle.ListStyle.AlternatingBorderColor = a1;
                cSel.ColorListStyle.ListStyle.AlternatingForeColor = a2;
                cSel.ColorListStyle.ListStyle.AlternatingDescriptionColor = a3;
                cSel.ColorListStyle.ListStyle.AlternatingBackColor = a4;
                cSel.ColorListStyle.ListStyle.AlternatingFadeColor = a5;

                cSel.ColorListStyle.ListStyle.SelectionBorderColor = s1;
                cSel.ColorListStyle.ListStyle.SelectionForeColor = s2;
                cSel.ColorListStyle.ListStyle.SelectionDescriptionColor = s3;
                cSel.ColorListStyle.ListStyle.SelectionBackColor = s4;
                cSel.ColorListStyle.ListStyle.SelectionFadeColor = s5;

                // l1 to l3 go to the dropdown's background style rather than to the item style.
                cSel.ColorListStyle.BackgroundStyle.BackColor = l1;
                cSel.ColorListStyle.BackgroundStyle.BorderColor = l2;
                cSel.ColorListStyle.BackgroundStyle.FadeColor = l3;

                cSel.ColorListStyle.ListStyle.TrackingBackColor = t1;
            }
            else if (themeStyle is ColorListDropDownViewModeTheme)
            {
                // v1 to v3 are the item border, fill and shape, v4 is the alternating border, and
                // v5 and v6 are the selection border and fill. These defaults are the Default
                // mode's flat look, and no case changes the Vista shape.
                ColorListDropDownViewModeTheme theme = (ColorListDropDownViewModeTheme)themeStyle;
                // For itemviewmode
                BorderStyle v1 = BorderStyle.None;
                FillStyle v2 = FillStyle.Flat;
                Shape v3 = Shape.Vista;
                BorderStyle v4 = BorderStyle.None;
                BorderStyle v5 = BorderStyle.Solid;
                FillStyle v6 = FillStyle.VerticalFading2;

                // Both colors are captured before any assignment so the swaps below can exchange
                // them without a temporary; they hold the control's current item colors, not theme
                // constants.
                System.Drawing.Color x1 = cSel.ColorListStyle.ListStyle.ItemFadeColor;     // attached
                System.Drawing.Color x2 = cSel.ColorListStyle.ListStyle.ItemBackColor;     // attached
              
                switch (theme)
                {
                    case ColorListDropDownViewModeTheme.Default:
                        {
                            // Moving from a fading fill to Flat swaps the back and fade colors.
                            // Example: back Gainsboro and fade Transparent give x1 Transparent and
                            // x2 Gainsboro, so the result is back Transparent and fade Gainsboro.
                            // A control that is already flat is left alone, so repeated Default
                            // calls do not keep flipping the pair.
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                            {
                                cSel.ColorListStyle.ListStyle.ItemFadeColor = x2;
                                cSel.ColorListStyle.ListStyle.ItemBackColor = x1;
                            }
                        };
                        break;

                    case ColorListDropDownViewModeTheme.FadingCards2:
                        {
                            // Item
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                            {
                                // The swap runs only when leaving a flat fill, so switching
                                // between two fading modes leaves the colors where they are.
                                cSel.ColorListStyle.ListStyle.ItemFadeColor = x2;
                                cSel.ColorListStyle.ListStyle.ItemBackColor = x1;
                            }
                            // The card modes share one pattern: a fading fill for both item and
                            // selection plus solid item and alternating borders; they differ only
                            // in which fill style they choose.
                            v2 = FillStyle.VerticalFading2;
                            v1 = BorderStyle.Solid;

                            // Alternating
                            v4 = BorderStyle.Solid;

                            // Selection
                            v6 = FillStyle.VerticalFading2;
                            

                        };
                        break;

                    case ColorListDropDownViewModeTheme.VistaCards:
                        {
                            // Item
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                            {
                                cSel.ColorListStyle.ListStyle.ItemFadeColor = x2;
                                cSel.ColorListStyle.ListStyle.ItemBackColor = x1;
                            }
                            // VistaCards pairs the VistaFading fill with the Vista item shape that
                            // every mode keeps.
                            v2 = FillStyle.VistaFading;
                            v1 = BorderStyle.Solid;

                            // Alternating
                            v4 = BorderStyle.Solid;

                            // Selection
                            v6 = FillStyle.VistaFading;
                           
                        };
                        break;
                    case ColorListDropDownViewModeTheme.FadingCards3:
                        {
                            // Item
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                            {
                                cSel.ColorListStyle.ListStyle.ItemFadeColor = x2;
                                cSel.ColorListStyle.ListStyle.ItemBackColor = x1;
                            }
                            v2 = FillStyle.VerticalFading3;
                            v1 = BorderStyle.Solid;

                            // Alternating
                            v4 = BorderStyle.Solid;

                            // Selection
                            v6 = FillStyle.VerticalFading3;
                            
                        };
                        break;
                    case ColorListDropDownViewModeTheme.FadingCards:
                        {
                            // Item
                            if (cSel.ColorListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                            {
                                cSel.ColorListStyle.ListStyle.ItemFadeColor = x2;
                                cSel.ColorListStyle.ListStyle.ItemBackColor = x1;
                            }
                            v2 = FillStyle.VerticalFading;
                            v1 = BorderStyle.Solid;

                            // Alternating
                            v4 = BorderStyle.Solid;

                            // Selection
                            v6 = FillStyle.VerticalFading;
                           
                        };
                        break;

                }

                // The styles are written only after the switch, so a mode value that no case
                // matches still resets the item to Flat but without the color swap that the
                // Default case performs.
                cSel.ColorListStyle.ListStyle.ItemBorderStyle = v1;
                cSel.ColorListStyle.ListStyle.ItemFillStyle = v2;
                cSel.ColorListStyle.ListStyle.ItemShape = v3;

                cSel.ColorListStyle.ListStyle.AlternatingBorderStyle = v4;
                // No case changes v5, so the selection border is Solid in every mode.
                cSel.ColorListStyle.ListStyle.SelectionBorderStyle = v5;
                cSel.ColorListStyle.ListStyle.SelectionFillStyle = v6;
            }
        }
    }

}
