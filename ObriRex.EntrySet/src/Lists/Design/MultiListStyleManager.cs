/*
 * Sets a MultiList's colors, or its fill, border and shape styles, from a theme value chosen at
 * design time. ApplyStyle takes the control and either a MultiListColorStyleTheme or a
 * MultiListViewModeTheme. The color branch starts from one set of default colors, lets the
 * selected theme override some of them, then writes the complete set to ul.Style and
 * ul.ActionItem. The view-mode branch does the same with fill, border and shape settings. Both
 * branches read the list's current ItemFillStyle, so the result of one kind of theme depends on
 * which theme of the other kind was applied before it.
 */
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Holds no state of its own, so each call works only from its arguments and the control's
	/// current style.
	/// </summary>
	internal class MultiListStyleManager : DesignerStyleManager
	{
        //*******************************************************************************************************
		internal override void ApplyStyle(System.Windows.Forms.Control control, object themeStyle)
		{
			// The cast throws InvalidCastException for any control that is not a MultiList, before
			// the theme type is checked. A themeStyle of neither handled type leaves the list
			// unchanged.
			MultiList ul = (MultiList) control;

            if(themeStyle is MultiListColorStyleTheme)
            {

                MultiListColorStyleTheme colorStyle = (MultiListColorStyleTheme)themeStyle;

                // Baseline palette shared by every color theme: each case below reassigns only
                // some of these locals, and the rest reach the control unchanged. No case
                // reassigns backColor, the selection* colors, trackingBackColor,
                // actionTrackingBackColor, itemForeColor, itemDescColor, alternatingBorderColor,
                // alternatingForeColor, alternatingDescColor, actionItemDescColor1,
                // actionItemForeColor1, actionSelectionForeColor, actionSelectionDescColor or
                // actionSelectionFadeColor, so those are the same for all themes.
                System.Drawing.Color actionItemBackColor1 = System.Drawing.Color.WhiteSmoke;
                System.Drawing.Color actionItemBorderColor1 = System.Drawing.Color.Silver;
                System.Drawing.Color actionItemDescColor1 = System.Drawing.Color.Black;
                System.Drawing.Color actionItemFadeColor1 = System.Drawing.Color.Gainsboro;
                System.Drawing.Color actionItemForeColor1 = System.Drawing.Color.Blue;
                System.Drawing.Color actionSelectionBorderColor = System.Drawing.Color.LightSkyBlue;
                System.Drawing.Color actionSelectionForeColor = System.Drawing.Color.Black;
                System.Drawing.Color actionSelectionDescColor = System.Drawing.Color.Black;
                System.Drawing.Color actionSelectionBackColor = System.Drawing.Color.LightSkyBlue;
                System.Drawing.Color actionSelectionFadeColor = System.Drawing.Color.White;
                System.Drawing.Color actionTrackingBackColor = System.Drawing.Color.Gold;

                System.Drawing.Color actionBorderColor = System.Drawing.Color.DarkGray;

                System.Drawing.Color backColor = System.Drawing.Color.White;
                System.Drawing.Color borderColor = System.Drawing.Color.DarkGray;
                System.Drawing.Color fadeColor = System.Drawing.Color.White;

                System.Drawing.Color alternatingBorderColor = System.Drawing.Color.Silver;
                System.Drawing.Color alternatingForeColor = System.Drawing.Color.Black;
                System.Drawing.Color alternatingDescColor = System.Drawing.Color.DimGray;
                System.Drawing.Color alternatingBackColor = System.Drawing.Color.WhiteSmoke;
                System.Drawing.Color alternatingFadeColor = System.Drawing.Color.Silver;

                System.Drawing.Color itemBackColor = System.Drawing.Color.Transparent;
                System.Drawing.Color itemBorderColor = System.Drawing.Color.Silver;
                System.Drawing.Color itemForeColor = System.Drawing.Color.Black;
                System.Drawing.Color itemDescColor = System.Drawing.Color.DimGray;
                System.Drawing.Color itemFadeColor = System.Drawing.Color.Gainsboro;

                System.Drawing.Color selectionBorderColor = System.Drawing.Color.FromArgb(113, 200, 255);
                System.Drawing.Color selectionForeColor = System.Drawing.Color.Black;
                System.Drawing.Color selectionDescColor = System.Drawing.Color.Black;
                System.Drawing.Color selectionBackColor = System.Drawing.Color.LightBlue;
                System.Drawing.Color selectionFadeColor = System.Drawing.Color.AliceBlue;
                System.Drawing.Color trackingBackColor = System.Drawing.Color.SkyBlue;

                System.Drawing.Color flagBackColor = System.Drawing.Color.White;
                System.Drawing.Color flagBorderColor = System.Drawing.Color.Silver;
                System.Drawing.Color flagFadeColor = System.Drawing.Color.Gainsboro;

                // A theme value that matches no case skips the switch, so the baseline above is
                // applied as is: items get a Transparent back color and a Gainsboro fade color
                // whatever the current fill style.
                switch (colorStyle)
                {
                    case MultiListColorStyleTheme.Default:
                        // Back and fade colors swap roles with the current item fill. A non-flat
                        // fill gets Gainsboro as back color and Transparent as fade color, while
                        // Flat gets the reverse. The view-mode branch below swaps the same pair
                        // when it changes the fill between Flat and a fading style.
                        if (ul.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            itemFadeColor = System.Drawing.Color.Transparent;
                            itemBackColor = System.Drawing.Color.Gainsboro;
                        }
                        else
                        {
                            itemFadeColor = System.Drawing.Color.Gainsboro;
                            itemBackColor = System.Drawing.Color.Transparent;
                        }
                        break;
                    // Orange starts from the same fill-dependent item colors, then recolors
                    // borders, fades, the flag area and the alternating rows.
                    case MultiListColorStyleTheme.Orange:
                        if (ul.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            itemFadeColor = System.Drawing.Color.Transparent;
                            itemBackColor = System.Drawing.Color.Gainsboro;
                        }
                        else
                        {
                            itemFadeColor = System.Drawing.Color.Gainsboro;
                            itemBackColor = System.Drawing.Color.Transparent;
                        }
                        // Because itemFadeColor is reassigned on the next line, the fill-style
                        // check above decides only itemBackColor for this theme: Gainsboro under a
                        // fading fill, Transparent under Flat.
                        itemBorderColor = System.Drawing.Color.SandyBrown;
                        itemFadeColor = System.Drawing.Color.PeachPuff;
                        actionItemBackColor1 = System.Drawing.Color.PapayaWhip;
                        actionItemBorderColor1 = System.Drawing.Color.SandyBrown;
                        actionItemFadeColor1 = System.Drawing.Color.PeachPuff;
                        actionSelectionBackColor = System.Drawing.Color.PeachPuff;
                        actionSelectionBorderColor = System.Drawing.Color.SandyBrown;
                        actionBorderColor = System.Drawing.Color.SandyBrown;
                        borderColor = System.Drawing.Color.OrangeRed;
                        fadeColor = System.Drawing.Color.PapayaWhip;
                        flagBackColor = System.Drawing.Color.PapayaWhip;
                        flagBorderColor = System.Drawing.Color.OrangeRed;
                        flagFadeColor = System.Drawing.Color.SandyBrown;
                        alternatingBackColor = System.Drawing.Color.FromArgb(255, 244, 229);
                        alternatingFadeColor = System.Drawing.Color.FromArgb(255, 230, 193);
                        break;
                    // Noir keeps the baseline action item back, border and fade colors and the
                    // baseline flag back color. It changes only selection, border, fade, flag and
                    // alternating values.
                    case MultiListColorStyleTheme.Noir:
                        if (ul.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            itemFadeColor = System.Drawing.Color.Transparent;
                            itemBackColor = System.Drawing.Color.Gainsboro;
                        }
                        else
                        {
                            itemFadeColor = System.Drawing.Color.Gainsboro;
                            itemBackColor = System.Drawing.Color.Transparent;
                        }
                        // As in Orange, the fade color set here replaces the one picked by the
                        // fill-style check, so only itemBackColor still depends on the fill. The
                        // border and fade values here equal the baseline ones.
                        itemBorderColor = System.Drawing.Color.Silver;
                        itemFadeColor = System.Drawing.Color.Gainsboro;
                        actionSelectionBackColor = System.Drawing.Color.WhiteSmoke;
                        actionSelectionBorderColor = System.Drawing.Color.Gainsboro;
                        borderColor = System.Drawing.Color.Gray;
                        fadeColor = System.Drawing.Color.FromArgb(237, 237, 237);
                        flagBorderColor = System.Drawing.Color.Gray;
                        flagFadeColor = System.Drawing.Color.DarkGray;
                        alternatingFadeColor = System.Drawing.Color.Gainsboro;
                        alternatingBackColor = System.Drawing.Color.WhiteSmoke;
                        actionBorderColor = System.Drawing.Color.DarkGray;
                        break;
                    // Green and Blue follow the Orange pattern with their own palettes, except
                    // that the action selection back and border colors are WhiteSmoke and
                    // Gainsboro rather than theme colors.
                    case MultiListColorStyleTheme.Green:
                        if (ul.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            itemFadeColor = System.Drawing.Color.Transparent;
                            itemBackColor = System.Drawing.Color.Gainsboro;
                        }
                        else
                        {
                            itemFadeColor = System.Drawing.Color.Gainsboro;
                            itemBackColor = System.Drawing.Color.Transparent;
                        }
                        // The itemFadeColor on the next line overrides the fill-dependent fade
                        // chosen above.
                        itemBorderColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        itemFadeColor = System.Drawing.Color.FromArgb(153, 225, 153);
                        actionItemBackColor1 = System.Drawing.Color.FromArgb(219, 248, 219);
                        actionItemBorderColor1 = System.Drawing.Color.FromArgb(66, 165, 66);
                        actionItemFadeColor1 = System.Drawing.Color.FromArgb(153, 225, 153);
                        actionSelectionBackColor = System.Drawing.Color.WhiteSmoke;
                        actionSelectionBorderColor = System.Drawing.Color.Gainsboro;
                        actionBorderColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        borderColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        fadeColor = System.Drawing.Color.FromArgb(231, 248, 231);
                        flagBackColor = System.Drawing.Color.FromArgb(193, 248, 193);
                        flagBorderColor = System.Drawing.Color.ForestGreen;
                        flagFadeColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        alternatingFadeColor = System.Drawing.Color.Gainsboro;
                        alternatingBackColor = System.Drawing.Color.FromArgb(219, 248, 219);
                        break;
                    case MultiListColorStyleTheme.Blue:
                        if (ul.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            itemFadeColor = System.Drawing.Color.Transparent;
                            itemBackColor = System.Drawing.Color.Gainsboro;
                        }
                        else
                        {
                            itemFadeColor = System.Drawing.Color.Gainsboro;
                            itemBackColor = System.Drawing.Color.Transparent;
                        }
                        // Blue overrides the fill-dependent fade color in the same way as the
                        // other named themes.
                        itemBorderColor = System.Drawing.Color.DodgerBlue;
                        itemFadeColor = System.Drawing.Color.FromArgb(131, 195, 255);
                        actionItemBackColor1 = System.Drawing.Color.FromArgb(207, 244, 255);
                        actionItemBorderColor1 = System.Drawing.Color.DodgerBlue;
                        actionItemFadeColor1 = System.Drawing.Color.FromArgb(131, 195, 255);
                        actionSelectionBackColor = System.Drawing.Color.WhiteSmoke;
                        actionSelectionBorderColor = System.Drawing.Color.Gainsboro;
                        borderColor = System.Drawing.Color.DodgerBlue;
                        fadeColor = System.Drawing.Color.FromArgb(228, 238, 248);
                        flagBackColor = System.Drawing.Color.FromArgb(174, 236, 255);
                        flagBorderColor = System.Drawing.Color.DodgerBlue;
                        flagFadeColor = System.Drawing.Color.FromArgb(60, 160, 255);
                        alternatingFadeColor = System.Drawing.Color.Gainsboro;
                        actionBorderColor = System.Drawing.Color.DodgerBlue;
                        alternatingFadeColor = System.Drawing.Color.Gainsboro;
                        alternatingBackColor = System.Drawing.Color.FromArgb(207, 244, 255);
                        break;
                }

                // Every property is written on each call, not only those the theme changed.
                // Applying a theme therefore replaces any color set earlier on these properties,
                // with baseline values wherever the case did not reassign them.
                ul.Style.ListStyle.ItemBorderColor = itemBorderColor;
                ul.Style.ListStyle.ItemForeColor = itemForeColor;
                ul.Style.ListStyle.ItemDescriptionColor = itemDescColor;
                ul.Style.ListStyle.ItemBackColor = itemBackColor;
                ul.Style.ListStyle.ItemFadeColor = itemFadeColor;

                ul.Style.ActionItemStyle.ItemBackColor = actionItemBackColor1;
                ul.Style.ActionItemStyle.ItemBorderColor = actionItemBorderColor1;
                ul.Style.ActionItemStyle.ItemDescriptionColor = actionItemDescColor1;
                ul.Style.ActionItemStyle.ItemFadeColor = actionItemFadeColor1;
                ul.Style.ActionItemStyle.ItemForeColor = actionItemForeColor1;
                ul.Style.ActionItemStyle.SelectionBorderColor = actionSelectionBorderColor;
                ul.Style.ActionItemStyle.SelectionForeColor = actionSelectionForeColor;
                ul.Style.ActionItemStyle.SelectionDescriptionColor = actionSelectionDescColor;
                ul.Style.ActionItemStyle.SelectionBackColor = actionSelectionBackColor;
                ul.Style.ActionItemStyle.SelectionFadeColor = actionSelectionFadeColor;
                ul.Style.ActionItemStyle.TrackingBackColor = actionTrackingBackColor;

                // The divider is a property of ul.ActionItem rather than of ul.Style, and it takes
                // the theme's actionBorderColor.
                ul.ActionItem.DividerColor = actionBorderColor;

                ul.Style.ListStyle.AlternatingBorderColor = alternatingBorderColor;
                ul.Style.ListStyle.AlternatingForeColor = alternatingForeColor;
                ul.Style.ListStyle.AlternatingDescriptionColor = alternatingDescColor;
                ul.Style.ListStyle.AlternatingBackColor = alternatingBackColor;
                ul.Style.ListStyle.AlternatingFadeColor = alternatingFadeColor;

                ul.Style.ListStyle.SelectionBorderColor = selectionBorderColor;
                ul.Style.ListStyle.SelectionForeColor = selectionForeColor;
                ul.Style.ListStyle.SelectionDescriptionColor = selectionDescColor;
                ul.Style.ListStyle.SelectionBackColor = selectionBackColor;
                ul.Style.ListStyle.SelectionFadeColor = selectionFadeColor;
                ul.Style.ListStyle.TrackingBackColor = trackingBackColor;

                // The background keeps White as back color for all themes; only its border, fade
                // and flag-area colors vary.
                ul.Style.BackgroundStyle.BackColor = backColor;
                ul.Style.BackgroundStyle.BorderColor = borderColor;
                ul.Style.BackgroundStyle.FadeColor = fadeColor;
                ul.Style.BackgroundStyle.FlagBackColor = flagBackColor;
                ul.Style.BackgroundStyle.FlagBorderColor = flagBorderColor;
                ul.Style.BackgroundStyle.FlagFadeColor = flagFadeColor;
            }
            else if (themeStyle is MultiListViewModeTheme)
            {
                // The current item back and fade colors are saved before any change. The swaps
                // below assign ItemFadeColor first, and without this copy they would put the
                // already overwritten value into ItemBackColor.
                System.Drawing.Color itemFadeColor = ul.Style.ListStyle.ItemFadeColor;
                System.Drawing.Color itemBackColor = ul.Style.ListStyle.ItemBackColor;
                MultiListViewModeTheme theme = (MultiListViewModeTheme)themeStyle;

                // Baseline view settings: each case overrides only some of them, and the rest are
                // written as is. For example, Default, NoFlag and NoCheck all end with a Flat item
                // fill and no item or alternating border.
                FillStyle selectionFillStyle = FillStyle.Flat;
                Shape selectionShape = Shape.Vista;
                FillStyle selectionFillStyle2 = FillStyle.VerticalFading;
                BorderStyle itemBorderStyle = BorderStyle.None;
                FillStyle itemFillStyle = FillStyle.Flat;
                Shape itemShape = Shape.Vista;
                BorderStyle alternatingBorderStyle = BorderStyle.None;
                BorderStyle selectionBorderStyle = BorderStyle.Solid;
                FillStyle selectionFillStyle3 = FillStyle.VerticalFading2;

                switch (theme)
                {
                    // Default moves the list to a Flat fill, so a currently non-flat list has its
                    // saved colors swapped. For example, Gainsboro back with Transparent fade from
                    // a fading color theme becomes Transparent back with Gainsboro fade, the pair
                    // the color branch gives a Flat list.
                    case MultiListViewModeTheme.Default:
                        if (ul.Style.ListStyle.ItemFillStyle != FillStyle.Flat)
                        {
                            ul.Style.ListStyle.ItemFadeColor = itemBackColor;
                            ul.Style.ListStyle.ItemBackColor = itemFadeColor;
                        }
                        break;
                    // NoFlag and NoCheck only hide one part of each item, but they still reach the
                    // writes below. Those writes set the fill back to Flat without the color swap
                    // that Default performs.
                    case MultiListViewModeTheme.NoFlag:
                        ul.ShowFlag = false;
                        break;
                    case MultiListViewModeTheme.NoCheck:
                        ul.ShowCheck = false;
                        break;
                    // Each card mode swaps the saved colors only when the list is currently Flat,
                    // because it switches to a fading fill whose back and fade roles are reversed.
                    // A list that already has a fading fill keeps its colors.
                    case MultiListViewModeTheme.FadingCards2:
                        if (ul.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            ul.Style.ListStyle.ItemFadeColor = itemBackColor;
                            ul.Style.ListStyle.ItemBackColor = itemFadeColor;
                        }
                        // Card modes give items and alternating rows a solid border and use the
                        // same fading style for the item fill and the selection fill.
                        itemFillStyle = FillStyle.VerticalFading2;
                        itemBorderStyle = BorderStyle.Solid;
                        alternatingBorderStyle = BorderStyle.Solid;
                        selectionFillStyle3 = FillStyle.VerticalFading2;
                        break;
                    case MultiListViewModeTheme.VistaCards:
                        if (ul.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            ul.Style.ListStyle.ItemFadeColor = itemBackColor;
                            ul.Style.ListStyle.ItemBackColor = itemFadeColor;
                        }
                        itemFillStyle = FillStyle.VistaFading;
                        itemBorderStyle = BorderStyle.Solid;
                        alternatingBorderStyle = BorderStyle.Solid;
                        selectionFillStyle3 = FillStyle.VistaFading;
                        break;
                    case MultiListViewModeTheme.FadingCards3:
                        if (ul.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            ul.Style.ListStyle.ItemFadeColor = itemBackColor;
                            ul.Style.ListStyle.ItemBackColor = itemFadeColor;
                        }
                        itemFillStyle = FillStyle.VerticalFading3;
                        itemBorderStyle = BorderStyle.Solid;
                        alternatingBorderStyle = BorderStyle.Solid;
                        selectionFillStyle3 = FillStyle.VerticalFading3;
                        break;
                    // FadingCards, FadingCards2 and FadingCards3 differ only in which vertical
                    // fading style they assign.
                    case MultiListViewModeTheme.FadingCards:
                        if (ul.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                        {
                            ul.Style.ListStyle.ItemFadeColor = itemBackColor;
                            ul.Style.ListStyle.ItemBackColor = itemFadeColor;
                        }
                        itemFillStyle = FillStyle.VerticalFading;
                        itemBorderStyle = BorderStyle.Solid;
                        alternatingBorderStyle = BorderStyle.Solid;
                        selectionFillStyle3 = FillStyle.VerticalFading;
                        break;
                }

                // These writes run for every view mode, including NoFlag and NoCheck. No case
                // changes selectionBorderStyle or itemShape, so the selection border is always
                // Solid and the item shape always Vista.
                ul.Style.ActionItemStyle.SelectionFillStyle = selectionFillStyle;
                ul.Style.ActionItemStyle.SelectionShape = selectionShape;
                ul.Style.ActionItemStyle.SelectionFillStyle = selectionFillStyle2;
                ul.Style.ListStyle.ItemBorderStyle = itemBorderStyle;
                ul.Style.ListStyle.ItemFillStyle = itemFillStyle;
                ul.Style.ListStyle.ItemShape = itemShape;
                ul.Style.ListStyle.AlternatingBorderStyle = alternatingBorderStyle;
                ul.Style.ListStyle.SelectionBorderStyle = selectionBorderStyle;
                ul.Style.ListStyle.SelectionFillStyle = selectionFillStyle3;

            }
		}
        //*******************************************************************************************************
	}
}
