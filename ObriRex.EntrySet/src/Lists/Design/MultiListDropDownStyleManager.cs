/*
 * Applies a theme to a MultiListDropDown control from the designer. The runtime type of the theme
 * object picks one of two independent modes. For a MultiListDropDownColorStyleTheme it starts from
 * a full set of default colors, lets the chosen theme overwrite some of them, and then writes
 * every color to the list, action item, background and divider settings, so earlier custom colors
 * are replaced. For a MultiListDropDownViewModeTheme it sets fill styles, shapes and border
 * styles, and may swap the item back and fade colors so they stay paired with the new fill. The
 * color themes read the current item fill style, so a color theme's result depends on the view
 * mode applied before it.
 */
using System.Drawing;
using System.Windows.Forms;


namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Designer style manager for MultiListDropDown; its only member is the ApplyStyle override
    /// below.
    /// </summary>
    internal class MultiListDropDownStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// Expects control to be a MultiListDropDown, and the cast below throws
        /// InvalidCastException otherwise. A themeStyle that is null or of neither theme type
        /// changes nothing after that cast.
        /// </summary>
        internal override void ApplyStyle(Control control, object themeStyle)
        {
            MultiListDropDown listDropDown;

            listDropDown = (MultiListDropDown)control;

            // The enum arrives boxed as object, so this type test picks the family of settings,
            // and at most one of the two branches runs.
            if (themeStyle is MultiListDropDownColorStyleTheme)
            {
                MultiListDropDownColorStyleTheme theme;
                Color actionItemBackColor;
                Color actionItemBorderColor;
                Color actionItemDescriptionColor;
                Color actionItemFadeColor;
                Color actionItemForeColor;
                Color actionSelectionBorderColor;
                Color actionSelectionForeColor;
                Color actionSelectionDescriptionColor;
                Color actionSelectionBackColor;
                Color actionSelectionFadeColor;
                Color actionTrackingBackColor;
                Color dividerColor;
                Color backgroundBackColor;
                Color backgroundBorderColor;
                Color backgroundFadeColor;
                Color alternatingBorderColor;
                Color alternatingForeColor;
                Color alternatingDescriptionColor;
                Color alternatingBackColor;
                Color alternatingFadeColor;
                Color itemBackColor;
                Color itemBorderColor;
                Color itemForeColor;
                Color itemDescriptionColor;
                Color itemFadeColor;
                Color selectionBorderColor;
                Color selectionForeColor;
                Color selectionDescriptionColor;
                Color selectionBackColor;
                Color selectionFadeColor;
                Color trackingBackColor;
                Color flagBackColor;
                Color flagBorderColor;
                Color flagFadeColor;
                

                // These defaults are shared by all color themes. Each case below overrides only
                // the values that differ, and a theme value with no case keeps all of them.
                actionItemBackColor = Color.WhiteSmoke;
                actionItemBorderColor = Color.Silver;
                actionItemDescriptionColor = Color.Black;
                actionItemFadeColor = Color.Gainsboro;
                actionItemForeColor = Color.Blue;
                actionSelectionBorderColor = Color.LightSkyBlue;
                actionSelectionForeColor = Color.Black;
                actionSelectionDescriptionColor = Color.Black;
                actionSelectionBackColor = Color.LightSkyBlue;
                actionSelectionFadeColor = Color.White;
                actionTrackingBackColor = Color.Gold;
                dividerColor = Color.DarkGray;
                backgroundBackColor = Color.White;
                backgroundBorderColor = Color.DarkGray;
                backgroundFadeColor = Color.White;
                alternatingBorderColor = Color.Silver;
                alternatingForeColor = Color.Black;
                alternatingDescriptionColor = Color.DimGray;
                alternatingBackColor = Color.WhiteSmoke;
                alternatingFadeColor = Color.Silver;
                itemBackColor = Color.Transparent;
                itemBorderColor = Color.Silver;
                itemForeColor = Color.Black;
                itemDescriptionColor = Color.DimGray;
                itemFadeColor = Color.Gainsboro;

                selectionBorderColor = Color.FromArgb(113, 200, 255);
                selectionForeColor = Color.Black;
                selectionDescriptionColor = Color.Black;
                selectionBackColor = Color.LightBlue;
                selectionFadeColor = Color.AliceBlue;
                trackingBackColor = Color.SkyBlue;
                flagBackColor = Color.White;
                flagBorderColor = Color.Silver;
                flagFadeColor = Color.Gainsboro;

                theme = (MultiListDropDownColorStyleTheme)themeStyle;

                switch (theme)
                {
                    case MultiListDropDownColorStyleTheme.Default:

						// Pairs the item back and fade colors with the current fill. A fading
						// (non-Flat) fill gets back Gainsboro and fade Transparent, while Flat
						// gets back Transparent and fade Gainsboro. Example: ItemFillStyle Flat
						// yields itemBackColor Transparent and itemFadeColor Gainsboro, the same
						// values as the defaults above.
						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
						{
                            itemFadeColor = Color.Transparent;

							itemBackColor = Color.Gainsboro;

						}
						else
						{
                            itemFadeColor = Color.Gainsboro;

							itemBackColor = Color.Transparent;

						}
                        break;
                    // Orange keeps the same fill-dependent choice of itemBackColor, but the
                    // itemFadeColor picked in the branch is set again to PeachPuff below. Item,
                    // action item and divider borders turn SandyBrown, while the outer background
                    // border and the flag border turn OrangeRed.
                    case MultiListDropDownColorStyleTheme.Orange:

						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
						{
                            itemFadeColor = Color.Transparent;
    
                            itemBackColor = Color.Gainsboro;

						}
						else
						{
                            itemFadeColor = Color.Gainsboro;
    
                            itemBackColor = Color.Transparent;

						}

                        itemBorderColor = Color.SandyBrown;
                        itemFadeColor = Color.PeachPuff;
						
						actionItemBackColor = Color.PapayaWhip;
                        actionItemBorderColor = Color.SandyBrown;

                        actionItemFadeColor = Color.PeachPuff;

                        actionSelectionBackColor = Color.PeachPuff;
                        actionSelectionBorderColor = Color.SandyBrown;

                        dividerColor = Color.SandyBrown;

                        backgroundBorderColor = Color.OrangeRed;

                        backgroundFadeColor = Color.PapayaWhip;

                        flagBackColor = Color.PapayaWhip;
                        flagBorderColor = Color.OrangeRed;
                        flagFadeColor = Color.SandyBrown;
                        
                        // Alternating rows use RGB-built colors for both back and fade, replacing
                        // the WhiteSmoke and Silver defaults.
                        alternatingBackColor = Color.FromArgb(255, 244, 229);
                                                
                        alternatingFadeColor = Color.FromArgb(255, 230, 193);

                        break;
                    // Noir stays gray: after the fill check it sets the item border and fade to
                    // Silver and Gainsboro, and gives the action selection a WhiteSmoke back with
                    // a Gainsboro border.
                    case MultiListDropDownColorStyleTheme.Noir:

                        if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            itemFadeColor = Color.Transparent;

                            itemBackColor = Color.Gainsboro;

                        }
                        else
                        {
                            itemFadeColor = Color.Gainsboro;

                            itemBackColor = Color.Transparent;

                        }
                        itemBorderColor = Color.Silver;

                        itemFadeColor = Color.Gainsboro;

                        actionSelectionBackColor = Color.WhiteSmoke;

                        actionSelectionBorderColor = Color.Gainsboro;

                        backgroundBorderColor = Color.Gray;

                        backgroundFadeColor = Color.FromArgb(237, 237, 237);

                        flagBorderColor = Color.Gray;

                        flagFadeColor = Color.DarkGray;

                        alternatingFadeColor = Color.Gainsboro;

                        alternatingBackColor = Color.WhiteSmoke;

                        dividerColor = Color.DarkGray;
                        

                        break;
                    // Green uses one RGB green for the item, action item, divider and background
                    // borders and lighter greens for the fills. As in Orange, only the
                    // itemBackColor from the fill check survives, because itemFadeColor is set
                    // again below.
                    case MultiListDropDownColorStyleTheme.Green:

						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
						{
                            itemFadeColor = Color.Transparent;

							itemBackColor = Color.Gainsboro;

						}
						else
						{
                            itemFadeColor = Color.Gainsboro;

							itemBackColor = Color.Transparent;

						}

                        itemBorderColor = Color.FromArgb(66, 165, 66);
                        itemFadeColor = Color.FromArgb(153, 225, 153);

                        actionItemBackColor = Color.FromArgb(219, 248, 219);
                        actionItemBorderColor = Color.FromArgb(66, 165, 66);

                        actionItemFadeColor = Color.FromArgb(153, 225, 153);

                        actionSelectionBackColor = Color.WhiteSmoke;

                        actionSelectionBorderColor = Color.Gainsboro;

                        dividerColor = Color.FromArgb(66, 165, 66);

                        backgroundBorderColor = Color.FromArgb(66, 165, 66);

                        backgroundFadeColor = Color.FromArgb(231, 248, 231);

                        flagBackColor = Color.FromArgb(193, 248, 193);

                        flagBorderColor = Color.ForestGreen;

                        flagFadeColor = Color.FromArgb(66, 165, 66);

                        alternatingFadeColor = Color.Gainsboro;

                        alternatingBackColor = Color.FromArgb(219, 248, 219);
                        

                        break;
                    // Blue follows the Green layout with DodgerBlue borders and light blue fills,
                    // and uses the same WhiteSmoke and Gainsboro action selection colors as Green
                    // and Noir.
                    case MultiListDropDownColorStyleTheme.Blue:

						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
						{
					        itemFadeColor = Color.Transparent;

							itemBackColor = Color.Gainsboro;

						}
						else
						{
					        itemFadeColor = Color.Gainsboro;

							itemBackColor = Color.Transparent;

						}

                        itemBorderColor = Color.DodgerBlue;
                        itemFadeColor = Color.FromArgb(131, 195, 255);

                        actionItemBackColor = Color.FromArgb(207, 244, 255);
                        actionItemBorderColor = Color.DodgerBlue;

                        actionItemFadeColor = Color.FromArgb(131, 195, 255);

                        actionSelectionBackColor = Color.WhiteSmoke;

                        actionSelectionBorderColor = Color.Gainsboro;

                        backgroundBorderColor = Color.DodgerBlue;

                        backgroundFadeColor = Color.FromArgb(231, 248, 231);

                        flagBackColor = Color.FromArgb(174, 236, 255);

                        flagBorderColor = Color.DodgerBlue;

                        flagFadeColor = Color.FromArgb(60, 160, 255);

                        alternatingFadeColor = Color.Gainsboro;
                        dividerColor = Color.DodgerBlue;

                        alternatingFadeColor = Color.Gainsboro;

                        alternatingBackColor = Color.FromArgb(207, 244, 255);

                        break;
                }

                // From here every computed color is written whatever theme was chosen, so all
                // earlier color settings of the list are overwritten; item colors go to ListStyle.
                listDropDown.MultiListStyle.ListStyle.ItemBorderColor = itemBorderColor;

                listDropDown.MultiListStyle.ListStyle.ItemForeColor = itemForeColor;

                listDropDown.MultiListStyle.ListStyle.ItemDescriptionColor = itemDescriptionColor;

                listDropDown.MultiListStyle.ListStyle.ItemBackColor = itemBackColor;

                listDropDown.MultiListStyle.ListStyle.ItemFadeColor = itemFadeColor;

                // Action item colors go to ActionItemStyle. Of these, only the back, border, fade
                // and selection back and border values vary by theme.
                listDropDown.MultiListStyle.ActionItemStyle.ItemBackColor = actionItemBackColor;

                listDropDown.MultiListStyle.ActionItemStyle.ItemBorderColor = actionItemBorderColor;

                listDropDown.MultiListStyle.ActionItemStyle.ItemDescriptionColor = actionItemDescriptionColor;

                listDropDown.MultiListStyle.ActionItemStyle.ItemFadeColor = actionItemFadeColor;

                listDropDown.MultiListStyle.ActionItemStyle.ItemForeColor = actionItemForeColor;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionBorderColor = actionSelectionBorderColor;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionForeColor = actionSelectionForeColor;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionDescriptionColor = actionSelectionDescriptionColor;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionBackColor = actionSelectionBackColor;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionFadeColor = actionSelectionFadeColor;

                listDropDown.MultiListStyle.ActionItemStyle.TrackingBackColor = actionTrackingBackColor;

                // The divider color is set on the ActionItem object itself rather than on one of
                // the MultiListStyle style objects.
                listDropDown.ActionItem.DividerColor = dividerColor;

                // Alternating border, fore and description colors are never changed by a case, so
                // only the alternating back and fade colors differ between themes.
                listDropDown.MultiListStyle.ListStyle.AlternatingBorderColor = alternatingBorderColor;

                listDropDown.MultiListStyle.ListStyle.AlternatingForeColor = alternatingForeColor;

                listDropDown.MultiListStyle.ListStyle.AlternatingDescriptionColor = alternatingDescriptionColor;

                listDropDown.MultiListStyle.ListStyle.AlternatingBackColor = alternatingBackColor;

                listDropDown.MultiListStyle.ListStyle.AlternatingFadeColor = alternatingFadeColor;

                // No theme case touches the selection or tracking colors, so every color theme
                // writes the same values here.
                listDropDown.MultiListStyle.ListStyle.SelectionBorderColor = selectionBorderColor;

                listDropDown.MultiListStyle.ListStyle.SelectionForeColor = selectionForeColor;

                listDropDown.MultiListStyle.ListStyle.SelectionDescriptionColor = selectionDescriptionColor;

                listDropDown.MultiListStyle.ListStyle.SelectionBackColor = selectionBackColor;

                listDropDown.MultiListStyle.ListStyle.SelectionFadeColor = selectionFadeColor;

                listDropDown.MultiListStyle.ListStyle.TrackingBackColor = trackingBackColor;

                // backgroundBackColor is White for every theme; only the background border and
                // fade and the flag colors come from the theme.
                listDropDown.MultiListStyle.BackgroundStyle.BackColor = backgroundBackColor;

                listDropDown.MultiListStyle.BackgroundStyle.BorderColor = backgroundBorderColor;

                listDropDown.MultiListStyle.BackgroundStyle.FadeColor = backgroundFadeColor;

                listDropDown.MultiListStyle.BackgroundStyle.FlagBackColor = flagBackColor;

                listDropDown.MultiListStyle.BackgroundStyle.FlagBorderColor = flagBorderColor;

                listDropDown.MultiListStyle.BackgroundStyle.FlagFadeColor = flagFadeColor; 
            }
            else if (themeStyle is MultiListDropDownViewModeTheme)
            {
                MultiListDropDownViewModeTheme theme;

                FillStyle actionSelectionFillStyle;
                Shape actionSelectionShape;
                FillStyle actionSelectionFadingStyle;
                BorderStyle itemBorderStyle;
                FillStyle itemFillStyle;
                Shape itemShape;
                BorderStyle alternatingBorderStyle;
                BorderStyle selectionBorderStyle;
                FillStyle selectionFillStyle;
                Color itemColorDefault;
                Color itemColorFading;
                

                // These defaults are what the Default, NoFlag and NoCheck cases end with: Flat
                // items without borders, Vista shapes, and a solid selection border with
                // VerticalFading2 fill. The card cases override the item, alternating and
                // selection settings.
                actionSelectionFillStyle = FillStyle.Flat;
                actionSelectionShape = Shape.Vista;
                actionSelectionFadingStyle = FillStyle.VerticalFading;
                itemBorderStyle = BorderStyle.None;
                itemFillStyle = FillStyle.Flat;
                itemShape = Shape.Vista;
                alternatingBorderStyle = BorderStyle.None;
                selectionBorderStyle = BorderStyle.Solid;
                selectionFillStyle = FillStyle.VerticalFading2;

                // Captures the current pair before any case changes it, so a swap below exchanges
                // the original values even after the first of the two properties has been written.
                itemColorFading = listDropDown.MultiListStyle.ListStyle.ItemFadeColor;
                itemColorDefault = listDropDown.MultiListStyle.ListStyle.ItemBackColor;
                

                theme = (MultiListDropDownViewModeTheme)themeStyle;

                switch (theme)
                {
                    case MultiListDropDownViewModeTheme.Default:

						// Default ends with Flat items, so a list currently using a fading fill
						// has its back and fade colors exchanged to the Flat pairing the color
						// themes use. Example: after VistaCards the pair is back Gainsboro and
						// fade Transparent, and Default turns it into back Transparent and fade
						// Gainsboro.
						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle != FillStyle.Flat)
						{
							listDropDown.MultiListStyle.ListStyle.ItemFadeColor = itemColorDefault;
							listDropDown.MultiListStyle.ListStyle.ItemBackColor = itemColorFading;
						}
						break;

					// NoFlag and NoCheck only hide the flag or the check box and swap no colors,
					// and the fill, border and selection settings below are written from the Flat
					// defaults.
					case MultiListDropDownViewModeTheme.NoFlag:

						listDropDown.ShowFlag = false;

						break;

					case MultiListDropDownViewModeTheme.NoCheck:

						listDropDown.ShowCheck = false;

						break;

					case MultiListDropDownViewModeTheme.FadingCards2:

						// Each card mode moves to a fading fill, so a Flat list first has its back
						// and fade colors exchanged, while a list already using a fading fill
						// keeps its pair. The four card modes differ only in the fading style used
						// for items and selection.
						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							listDropDown.MultiListStyle.ListStyle.ItemFadeColor = itemColorDefault;
							listDropDown.MultiListStyle.ListStyle.ItemBackColor = itemColorFading;
						}
						itemFillStyle = FillStyle.VerticalFading2;

						itemBorderStyle = BorderStyle.Solid;

						alternatingBorderStyle = BorderStyle.Solid;

						selectionFillStyle = FillStyle.VerticalFading2;

						break;
                    case MultiListDropDownViewModeTheme.VistaCards:

						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							listDropDown.MultiListStyle.ListStyle.ItemFadeColor = itemColorDefault;
							listDropDown.MultiListStyle.ListStyle.ItemBackColor = itemColorFading;
						}

                        itemFillStyle = FillStyle.VistaFading;

                        itemBorderStyle = BorderStyle.Solid;

                        alternatingBorderStyle = BorderStyle.Solid;

                        selectionFillStyle = FillStyle.VistaFading;

                        break;
                    case MultiListDropDownViewModeTheme.FadingCards3:

						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							listDropDown.MultiListStyle.ListStyle.ItemFadeColor = itemColorDefault;
							listDropDown.MultiListStyle.ListStyle.ItemBackColor = itemColorFading;
						}

                        itemFillStyle = FillStyle.VerticalFading3;

                        itemBorderStyle = BorderStyle.Solid;

                        alternatingBorderStyle = BorderStyle.Solid;

                        selectionFillStyle = FillStyle.VerticalFading3;

                        break;
                    case MultiListDropDownViewModeTheme.FadingCards:

						if (listDropDown.MultiListStyle.ListStyle.ItemFillStyle == FillStyle.Flat)
						{
							listDropDown.MultiListStyle.ListStyle.ItemFadeColor = itemColorDefault;
							listDropDown.MultiListStyle.ListStyle.ItemBackColor = itemColorFading;
						}

                        itemFillStyle = FillStyle.VerticalFading;

                        itemBorderStyle = BorderStyle.Solid;

                        alternatingBorderStyle = BorderStyle.Solid;

                        selectionFillStyle = FillStyle.VerticalFading;

                        break;
                }

                // The action item selection settings come from the defaults alone, since no case
                // changes them.
                listDropDown.MultiListStyle.ActionItemStyle.SelectionFillStyle = actionSelectionFillStyle;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionShape = actionSelectionShape;

                listDropDown.MultiListStyle.ActionItemStyle.SelectionFillStyle = actionSelectionFadingStyle;

                // Written after the switch, so the fill style chosen by the case lands together
                // with any swapped colors. This keeps the pair consistent for the fill check of
                // the next color theme.
                listDropDown.MultiListStyle.ListStyle.ItemBorderStyle = itemBorderStyle;

                listDropDown.MultiListStyle.ListStyle.ItemFillStyle = itemFillStyle;

                listDropDown.MultiListStyle.ListStyle.ItemShape = itemShape;

                listDropDown.MultiListStyle.ListStyle.AlternatingBorderStyle = alternatingBorderStyle;

                listDropDown.MultiListStyle.ListStyle.SelectionBorderStyle = selectionBorderStyle;

                listDropDown.MultiListStyle.ListStyle.SelectionFillStyle = selectionFillStyle;
            }
        }
    }
}
