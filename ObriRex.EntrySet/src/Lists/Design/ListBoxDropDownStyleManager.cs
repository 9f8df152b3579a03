/*
 * Applies designer presets to a ListBoxDropDown. The kind of preset is chosen by the runtime type
 * of the theme value. A color theme starts from one set of base colors, lets the chosen case
 * override some of them, and then writes every color in ListStyle and BackgroundStyle. A view-mode
 * theme resets border, fill and shape settings. Both branches read the current ItemFillStyle to
 * decide how item back and fade colors are placed. The view-mode branch may swap those two colors
 * before it overwrites ItemFillStyle, so the two kinds of theme stay consistent whichever is
 * applied last.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design.Behavior;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;


namespace ObriRex.EntrySet.Lists.Design
{
    # region ListBoxDropDownStyleManager Class

    /// <summary>
    /// Style manager for ListBoxDropDown; only ApplyStyle is overridden here, and it mutates the
    /// control's ListBoxStyle in place.
    /// </summary>
    internal class ListBoxDropDownStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// The themeStyle argument is matched against the two enum types in turn. A value of any
        /// other type leaves the control unchanged, apart from the cast on the next line.
        /// </summary>
        internal override void ApplyStyle(Control control, object themeStyle)
        {
            // This is a direct cast made before the theme type is checked, so passing any control
            // other than a ListBoxDropDown throws InvalidCastException even when the theme would
            // be ignored.
            ListBoxDropDown objList = (ListBoxDropDown)control;
            
            if (themeStyle is ListBoxDropDownColorStyleTheme)
            {
                ListBoxDropDownColorStyleTheme objTheme = (ListBoxDropDownColorStyleTheme)themeStyle;

                // These locals hold the base palette shared by all themes, and each case
                // overwrites only some of them. List back color, item fore color, alternating
                // border and fore colors, all selection colors and the tracking color are never
                // changed by a case, so they come out the same for every color theme.
                Color clrListBackColor;
                Color clrListBorderColor;
                Color clrListFadeColor;
                Color clrItemFillBorderColor;
                Color clrItemFillBackColor;
                Color clrItemFillForeColor;
                Color clrItemFillFadeColor;
                Color clrAlternatingItemFillBackColor;
                Color clrAltItemFillBorderColor;
                Color clrAltItemFillForeColor;
                Color clrAltItemFillFadeColor;
                Color clrSelItemFillBorderColor;
                Color clrSelItemFillBackColor;
                Color clrSelItemFillForeColor;
                Color clrSelItemFillFadeColor;
                Color clrTrackingItemFillBackColor;

                clrListBackColor = Color.White;
                clrListBorderColor = Color.DarkGray;
                clrListFadeColor = Color.White;

                clrItemFillBorderColor = Color.Silver;
                clrItemFillForeColor = Color.Black;
                Color clrNotEnabledForeColor = Color.DimGray;
                clrItemFillBackColor = Color.Transparent;
                clrItemFillFadeColor = Color.Gainsboro;

                clrAltItemFillBorderColor = Color.Silver;
                clrAltItemFillForeColor = Color.Black;
                Color clrAltItemFillDisabledForeColor = Color.DimGray;
                clrAlternatingItemFillBackColor = Color.WhiteSmoke;
                clrAltItemFillFadeColor = Color.Silver;

                clrSelItemFillBorderColor = Color.FromArgb(113, 200, 255);
                clrSelItemFillForeColor = Color.Black;
                Color clrSelItemFillDisabledForeColor = Color.Black;
                clrSelItemFillBackColor = Color.LightBlue;
                clrSelItemFillFadeColor = Color.AliceBlue;

                clrTrackingItemFillBackColor = Color.SkyBlue;


                switch (objTheme)
                {
                    case ListBoxDropDownColorStyleTheme.Default:
                        // The item back and fade pair depends on the current fill style. When the
                        // fill is not Flat, the back color is Gainsboro and the fade is
                        // Transparent; when it is Flat, the two are reversed. The view-mode branch
                        // below swaps the same pair when it moves between Flat and a fading fill.
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            clrItemFillFadeColor = Color.Transparent;
                            clrItemFillBackColor = Color.Gainsboro;
                        }
                        else
                        {

                            clrItemFillFadeColor = Color.Gainsboro;
                            clrItemFillBackColor = Color.Transparent;
                        }
                        break;

                    case ListBoxDropDownColorStyleTheme.Orange:
                        
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            clrItemFillFadeColor = Color.Transparent;
                            clrItemFillBackColor = Color.Gainsboro;
                        }
                        else
                        {

                            clrItemFillFadeColor = Color.Gainsboro;
                            clrItemFillBackColor = Color.Transparent;
                        }

                        // The fade color is overwritten here whatever the fill style, so after the
                        // check above only the back color still depends on it: Gainsboro when not
                        // Flat, Transparent when Flat. Noir, Green and Blue follow the same
                        // pattern.
                        clrItemFillBorderColor = Color.SandyBrown;
                        clrItemFillFadeColor = Color.PeachPuff;
                        
                        clrListBorderColor = Color.OrangeRed;
                        clrListFadeColor = Color.PapayaWhip;
                        
                        clrAlternatingItemFillBackColor = Color.FromArgb(255, 244, 229);
                        clrAltItemFillFadeColor = Color.FromArgb(255, 230, 193);
                        break;

                    case ListBoxDropDownColorStyleTheme.Noir:
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            clrItemFillFadeColor = Color.Transparent;
                            clrItemFillBackColor = Color.Gainsboro;
                        }
                        else
                        {

                            clrItemFillFadeColor = Color.Gainsboro;
                            clrItemFillBackColor = Color.Transparent;
                        }

                        // Noir restates the base item border, item fade and alternating back
                        // colors. Compared with the base palette, its net changes are the gray
                        // list border, the light gray list fade, and Gainsboro in place of Silver
                        // for the alternating fade.
                        clrItemFillBorderColor = Color.Silver;
                        clrItemFillFadeColor = Color.Gainsboro;
                        
                        clrListBorderColor = Color.Gray;
                        clrListFadeColor = Color.FromArgb(237, 237, 237);

                        clrAltItemFillFadeColor = Color.Gainsboro;
                        clrAlternatingItemFillBackColor = Color.WhiteSmoke;
                        break;

                    case ListBoxDropDownColorStyleTheme.Green:
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            clrItemFillFadeColor = Color.Transparent;
                            clrItemFillBackColor = Color.Gainsboro;
                        }
                        else
                        {

                            clrItemFillFadeColor = Color.Gainsboro;
                            clrItemFillBackColor = Color.Transparent;
                        }

                        // Green uses the same RGB value for the item border and the list border,
                        // so both edges match.
                        clrItemFillBorderColor = Color.FromArgb(66, 165, 66);
                        clrItemFillFadeColor = Color.FromArgb(153, 225, 153);
                        
                        clrListBorderColor = Color.FromArgb(66, 165, 66);
                        clrListFadeColor = Color.FromArgb(231, 248, 231);
                        
                        clrAltItemFillFadeColor = Color.Gainsboro;
                        clrAlternatingItemFillBackColor = Color.FromArgb(219, 248, 219);
                        break;

                    case ListBoxDropDownColorStyleTheme.Blue:
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            clrItemFillFadeColor = Color.Transparent;
                            clrItemFillBackColor = Color.Gainsboro;
                        }
                        else
                        {

                            clrItemFillFadeColor = Color.Gainsboro;
                            clrItemFillBackColor = Color.Transparent;
                        }

                        // Blue pairs DodgerBlue borders with a light blue item fade and
                        // alternating back color.
                        clrItemFillBorderColor = Color.DodgerBlue;
                        clrItemFillFadeColor = Color.FromArgb(131, 195, 255);
                        
                        clrListBorderColor = Color.DodgerBlue;
                        clrListFadeColor = Color.FromArgb(231, 248, 231);
                        
                        clrAltItemFillFadeColor = Color.Gainsboro;
                        clrAlternatingItemFillBackColor = Color.FromArgb(207, 244, 255);
                        break;
                }

                // These writes run for every color theme, including a value that matches no case.
                // Every listed property is therefore replaced, not only those the chosen case
                // changed. For example, Default still resets the selection colors to the light
                // blue set.
                objList.ListBoxStyle.ListStyle.ItemBorderColor = clrItemFillBorderColor;
                objList.ListBoxStyle.ListStyle.ItemForeColor = clrItemFillForeColor;
                objList.ListBoxStyle.ListStyle.ItemBackColor = clrItemFillBackColor;
                objList.ListBoxStyle.ListStyle.ItemFadeColor = clrItemFillFadeColor;

                objList.ListBoxStyle.ListStyle.AlternatingBorderColor = clrAltItemFillBorderColor;
                objList.ListBoxStyle.ListStyle.AlternatingForeColor = clrAltItemFillForeColor;
                objList.ListBoxStyle.ListStyle.AlternatingBackColor = clrAlternatingItemFillBackColor;
                objList.ListBoxStyle.ListStyle.AlternatingFadeColor = clrAltItemFillFadeColor;

                objList.ListBoxStyle.ListStyle.SelectionBorderColor = clrSelItemFillBorderColor;
                objList.ListBoxStyle.ListStyle.SelectionForeColor = clrSelItemFillForeColor;
                objList.ListBoxStyle.ListStyle.SelectionBackColor = clrSelItemFillBackColor;
                objList.ListBoxStyle.ListStyle.SelectionFadeColor = clrSelItemFillFadeColor;

                objList.ListBoxStyle.BackgroundStyle.BackColor = clrListBackColor;
                objList.ListBoxStyle.BackgroundStyle.BorderColor = clrListBorderColor;
                objList.ListBoxStyle.BackgroundStyle.FadeColor = clrListFadeColor;
                objList.ListBoxStyle.ListStyle.TrackingBackColor = clrTrackingItemFillBackColor;
                
                return;
            }

            // The view-mode branch changes only borders, fill styles and shape. Colors change only
            // through the back and fade swap performed inside a case.
            if (themeStyle is ListBoxDropDownViewModeTheme)
            {
                ListBoxDropDownViewModeTheme objTheme = (ListBoxDropDownViewModeTheme)themeStyle;
                
                // These values are the presets for the Default view. No case changes ePreShape or
                // ePreSelectedItemFillBorderStyle, so every view mode ends with Vista shape and a
                // Solid selection border.
                BorderStyle ePreStyle = BorderStyle.None;
                FillStyle ePreFillStyle = FillStyle.Flat;
                Shape ePreShape = Shape.Vista;
                BorderStyle ePreAlternatingItemFillBorderStyle = BorderStyle.None;
                BorderStyle ePreSelectedItemFillBorderStyle = BorderStyle.Solid;
                FillStyle ePreSelectionFillStyle = FillStyle.VerticalFading2;
                
                // save old values
                Color clrItemFadeColor = objList.ListBoxStyle.ListStyle.ItemFadeColor;
                // Both colors are copied before any case runs so that the two assignments in a
                // case can exchange them. Without the copies, the second assignment would read
                // back the value just written by the first, and both slots would end up holding
                // the same color.
                Color clrItemBackColor = objList.ListBoxStyle.ListStyle.ItemBackColor;

                switch (objTheme)
                {
                    // Default sets a Flat fill, so the swap is needed only when the current fill
                    // is not Flat. Example: after the Orange color theme with a fading fill, the
                    // back color is Gainsboro and the fade is PeachPuff. Default swaps them to
                    // back PeachPuff and fade Gainsboro, then sets Flat.
                    case ListBoxDropDownViewModeTheme.Default:
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            objList.ListBoxStyle.ListStyle.ItemFadeColor = clrItemBackColor;
                            objList.ListBoxStyle.ListStyle.ItemBackColor = clrItemFadeColor;
                        }

                        break;


                    case ListBoxDropDownViewModeTheme.FadingCards2:
                        // if item fill style is solid then we need to
                        // make item fade equal to the backcolor so that
                        // it would be invisible
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            objList.ListBoxStyle.ListStyle.ItemFadeColor = clrItemBackColor;
                            objList.ListBoxStyle.ListStyle.ItemBackColor = clrItemFadeColor;
                        }
                        // FadingCards2 uses VerticalFading2 for both the items and the selection,
                        // with Solid item and alternating borders. The swap above runs only when
                        // the current fill is Flat, so moving between two fading modes leaves the
                        // colors as they are.
                        ePreFillStyle = FillStyle.VerticalFading2;
                        ePreStyle = BorderStyle.Solid;

                        ePreAlternatingItemFillBorderStyle = BorderStyle.Solid;
                        ePreSelectionFillStyle = FillStyle.VerticalFading2;
                        break;

                    case ListBoxDropDownViewModeTheme.VistaCards:
                        // if item fill style is solid then we need to
                        // make item fade equal to the backcolor so that
                        // it would be invisible
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            objList.ListBoxStyle.ListStyle.ItemFadeColor = clrItemBackColor;
                            objList.ListBoxStyle.ListStyle.ItemBackColor = clrItemFadeColor;
                        }
                        
                        // VistaCards uses VistaFading for both the item fill and the selection
                        // fill.
                        ePreFillStyle = FillStyle.VistaFading;
                        ePreStyle = BorderStyle.Solid;

                        ePreAlternatingItemFillBorderStyle = BorderStyle.Solid;
                        ePreSelectionFillStyle = FillStyle.VistaFading;
                        break;

                    case ListBoxDropDownViewModeTheme.FadingCards3:
                        // if item fill style is solid then we need to
                        // make item fade equal to the backcolor so that
                        // it would be invisible
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            objList.ListBoxStyle.ListStyle.ItemFadeColor = clrItemBackColor;
                            objList.ListBoxStyle.ListStyle.ItemBackColor = clrItemFadeColor;
                        }
                        // FadingCards3 is the same as FadingCards2 except that it uses
                        // VerticalFading3.
                        ePreFillStyle = FillStyle.VerticalFading3;
                        ePreStyle = BorderStyle.Solid;

                        ePreAlternatingItemFillBorderStyle = BorderStyle.Solid;
                        ePreSelectionFillStyle = FillStyle.VerticalFading3;
                        break;

                    case ListBoxDropDownViewModeTheme.FadingCards:
                        // if item fill style is solid then we need to
                        // make item fade equal to the backcolor so that
                        // it would be invisible
                        if (objList.ListBoxStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            objList.ListBoxStyle.ListStyle.ItemFadeColor = clrItemBackColor;
                            objList.ListBoxStyle.ListStyle.ItemBackColor = clrItemFadeColor;
                        }

                        // FadingCards is the same as FadingCards2 except that it uses
                        // VerticalFading.
                        ePreFillStyle = FillStyle.VerticalFading;
                        ePreStyle = BorderStyle.Solid;

                        ePreAlternatingItemFillBorderStyle = BorderStyle.Solid;
                        ePreSelectionFillStyle = FillStyle.VerticalFading;
                        break;

                    
                }

                // These writes come after the switch because each case reads the old ItemFillStyle
                // to decide whether to swap. Setting the fill style first would make that decision
                // on the new value. A value with no case writes the Default presets without any
                // swap.
                objList.ListBoxStyle.ListStyle.ItemBorderStyle = ePreStyle;
                objList.ListBoxStyle.ListStyle.ItemFillStyle = ePreFillStyle;
                objList.ListBoxStyle.ListStyle.ItemShape = ePreShape;
                objList.ListBoxStyle.ListStyle.AlternatingBorderStyle = ePreAlternatingItemFillBorderStyle;
                objList.ListBoxStyle.ListStyle.SelectionBorderStyle = ePreSelectedItemFillBorderStyle;
                objList.ListBoxStyle.ListStyle.SelectionFillStyle = ePreSelectionFillStyle;

            }
        }
    }
    #endregion
}
