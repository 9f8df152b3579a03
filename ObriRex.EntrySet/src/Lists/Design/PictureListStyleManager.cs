/*
 * Applies a theme value to a PictureList at design time: a colour theme recolours items,
 * categories, selection, alternating rows and background, while a view-mode theme changes image
 * size, borders, fill styles and item shape. The colour branch fills a full set of colour locals
 * with shared defaults, lets the switch override some per theme, then writes every local to the
 * list's style. The view-mode branch copies the current back and fade colours first, because it
 * exchanges them when a Flat fill is replaced, and it reads the fill styles before overwriting
 * them at the end.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Applies color and view mode themes to a PictureList at design time.
    /// </summary>
    class PictureListStyleManager : DesignerStyleManager
    {  
          /// <summary>
          /// The runtime type of themeStyle picks the branch; any other value, null included,
          /// leaves the list unchanged.
          /// </summary>
          internal override void ApplyStyle(Control control, object themeStyle)
          {
              // The cast throws InvalidCastException when a non-null control is not a PictureList,
              // so only PictureList controls may be passed.
              PictureList plist = (PictureList)control;

              if (themeStyle is PictureListColorStyleTheme)
              {
                  PictureListColorStyleTheme cTheme = (PictureListColorStyleTheme)themeStyle;
                  // Shared defaults for every colour theme; the cases override only item, category
                  // and background values, so border, fore, image, alternating and selection
                  // colours come out the same for all themes.
                  Color itemBorderColor = Color.Silver, itemForeColor = Color.Black, itemBackColor = Color.Gainsboro, itemFadeColor = Color.Transparent;
                  Color imageBorderColor = Color.Gray, alternatingBorderColor = Color.Silver, alternatingForeColor = Color.Black, alternatingBackColor = Color.WhiteSmoke, alternatingFadeColor = Color.Silver;
                  Color selectionBorderColor = Color.Orange, selectionForeColor = Color.Black, selectionBackColor = Color.FromArgb(255, 199, 29), selectionFadeColor = Color.FromArgb(255, 237, 185);
                  Color selectionImageBorderColor = Color.Gray;
                  Color categoryLineColor = Color.LightSteelBlue, categoryBackColor = Color.LightSteelBlue, categoryFadeColor = Color.Transparent, categoryForeColor = Color.FromArgb(54,102,139);
                  // Every theme except Default replaces these two background colours.
                  Color backGroundBorderColor = Color.DarkGray, backGroundFadeColor = Color.FromArgb(238, 243, 251);

                  // A theme value with no matching case keeps the initial colours above.
                  switch (cTheme)
                  {
                      case PictureListColorStyleTheme.Default:
                          // Each case picks its item pair in opposite order for a non-Flat fill
                          // because the writes after the switch exchange the pair again for
                          // non-Flat fills; for Default, items end with BackColor Transparent and
                          // FadeColor Gainsboro under either fill style.
                          if(plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              itemBackColor = Color.Transparent;
                              itemFadeColor = Color.Gainsboro;
                          }
                          else
                          {
                              itemBackColor = Color.Gainsboro;
                              itemFadeColor = Color.Transparent;
                          }

                          // Traced for a fading category fill: back LightSteelBlue and fade
                          // Transparent are exchanged on writing, giving BackColor Transparent and
                          // FadeColor LightSteelBlue, the same as the Flat path.
                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              categoryBackColor = Color.Transparent;
                              categoryFadeColor = Color.LightSteelBlue;
                          }
                          else
                          {
                              categoryBackColor = Color.LightSteelBlue;
                              categoryFadeColor = Color.Transparent;
                          }
                          break;
                      // Orange keeps the Default item colours; its categories end with BackColor
                      // PeachPuff and FadeColor SandyBrown under either fill style.
                      case PictureListColorStyleTheme.Orange:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              itemBackColor = Color.Transparent;
                              itemFadeColor = Color.Gainsboro;
                          }
                          else
                          {
                              itemBackColor = Color.Gainsboro;
                              itemFadeColor = Color.Transparent;
                          }

                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              categoryBackColor = Color.PeachPuff;
                              categoryFadeColor = Color.SandyBrown;
                          }
                          else
                          {
                              categoryBackColor = Color.SandyBrown;
                              categoryFadeColor = Color.PeachPuff;
                          }
                          // Orange also replaces the background border and fade and the category
                          // text and line colours.
                          backGroundBorderColor = Color.OrangeRed;
                          backGroundFadeColor = Color.PapayaWhip;
                          categoryForeColor = Color.SaddleBrown;
                          categoryLineColor = Color.OrangeRed;
                          break;
                      // Noir assigns fade before back but follows the same pattern, so categories
                      // end with BackColor WhiteSmoke and FadeColor DarkGray under either fill.
                      case PictureListColorStyleTheme.Noir:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              itemBackColor = Color.Transparent;
                              itemFadeColor = Color.Gainsboro;
                          }
                          else
                          {
                              itemBackColor = Color.Gainsboro;
                              itemFadeColor = Color.Transparent;
                          }

                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              categoryFadeColor = Color.DarkGray;
                              categoryBackColor = Color.WhiteSmoke;
                          }
                          else
                          {
                              categoryFadeColor = Color.WhiteSmoke;
                              categoryBackColor = Color.DarkGray;
                          }
                          backGroundBorderColor = Color.Gray;
                          backGroundFadeColor = Color.FromArgb(237,237,237);
                          categoryForeColor = Color.DimGray;
                          categoryLineColor = Color.Gray;
                          break;
                      // Green categories end with BackColor 193,248,193 and FadeColor 66,165,66
                      // under either fill style.
                      case PictureListColorStyleTheme.Green:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              itemBackColor = Color.Transparent;
                              itemFadeColor = Color.Gainsboro;
                          }
                          else
                          {
                              itemBackColor = Color.Gainsboro;
                              itemFadeColor = Color.Transparent;
                          }

                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              categoryFadeColor = Color.FromArgb(66, 165, 66);
                              categoryBackColor = Color.FromArgb(193,248,193);
                          }
                          else
                          {
                              categoryFadeColor = Color.FromArgb(193,248,193);
                              categoryBackColor = Color.FromArgb(66, 165, 66);
                          }
                          backGroundBorderColor = Color.ForestGreen;
                          backGroundFadeColor = Color.FromArgb(210, 255, 210);
                          categoryForeColor = Color.DarkGreen;
                          categoryLineColor = Color.ForestGreen;
                          break;
                      // Blue categories end with BackColor 174,236,255 and FadeColor 60,160,255
                      // under either fill style.
                      case PictureListColorStyleTheme.Blue:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              itemBackColor = Color.Transparent;
                              itemFadeColor = Color.Gainsboro;
                          }
                          else
                          {
                              itemBackColor = Color.Gainsboro;
                              itemFadeColor = Color.Transparent;
                          }

                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              categoryFadeColor = Color.FromArgb(60, 160, 255);
                              categoryBackColor = Color.FromArgb(174,236,255);
                          }
                          else
                          {
                              categoryFadeColor = Color.FromArgb(174,236,255);
                              categoryBackColor = Color.FromArgb(60, 160, 255);
                          }
                          backGroundBorderColor = Color.DodgerBlue;
                          backGroundFadeColor = Color.FromArgb(199, 235, 251);
                          categoryForeColor = Color.FromArgb(18, 89, 156);
                          categoryLineColor = Color.DodgerBlue;
                          break;
                  }

                  // Item border and fore colours are written unconditionally from the locals.
                  plist.Style.ListStyle.ItemBorderColor = itemBorderColor;
                  plist.Style.ListStyle.ItemForeColor = itemForeColor;
                  // This exchange for non-Flat fills pairs with the reversed order chosen inside
                  // each case; the category write below works the same way.
                  if(plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                  {
                      plist.Style.ListStyle.ItemBackColor = itemBackColor;
                      plist.Style.ListStyle.ItemFadeColor = itemFadeColor;
                  }
                  else
                  {
                      plist.Style.ListStyle.ItemBackColor = itemFadeColor;
                      plist.Style.ListStyle.ItemFadeColor = itemBackColor;
                  }

                  if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                  {
                      plist.Style.CategoryStyle.BackColor = categoryBackColor;
                      plist.Style.CategoryStyle.FadeColor = categoryFadeColor;
                  }
                  else
                  {
                      plist.Style.CategoryStyle.BackColor = categoryFadeColor;
                      plist.Style.CategoryStyle.FadeColor = categoryBackColor;
                  }

                  // The rest is written for every theme, so applying any colour theme overwrites
                  // custom selection, alternating and image border colours.
                  plist.Style.CategoryStyle.ForeColor = categoryForeColor;
                  plist.Style.CategoryStyle.LineColor = categoryLineColor;
                  plist.Style.ListStyle.ImageBorderColor = imageBorderColor;
                  plist.Style.ListStyle.AlternatingBorderColor = alternatingBorderColor;
                  plist.Style.ListStyle.AlternatingForeColor = alternatingForeColor;
                  plist.Style.ListStyle.AlternatingBackColor = alternatingBackColor;
                  plist.Style.ListStyle.AlternatingFadeColor = alternatingFadeColor;
                  plist.Style.ListStyle.SelectionBorderColor = selectionBorderColor;
                  plist.Style.ListStyle.SelectionForeColor = selectionForeColor;
                  plist.Style.ListStyle.SelectionBackColor = selectionBackColor;
                  plist.Style.ListStyle.SelectionFadeColor = selectionFadeColor;
                  plist.Style.ListStyle.SelectionImageBorderColor = selectionImageBorderColor;
                  // Border and fade are the only BackgroundStyle values a colour theme touches.
                  plist.Style.BackgroundStyle.BorderColor = backGroundBorderColor;
                  plist.Style.BackgroundStyle.FadeColor = backGroundFadeColor;
                  return;
              }
              else if (themeStyle is PictureListViewModeTheme)
              {
                  PictureListViewModeTheme vTheme = (PictureListViewModeTheme)themeStyle;
                  // Defaults used by the three image-size modes, which end with no item or
                  // alternating border, a Flat item fill, a VerticalFading category header and a
                  // VistaFading selection fill.
                  BorderStyle listBorder = BorderStyle.None, listImageBorder = BorderStyle.None, listSelectionBorder = BorderStyle.Solid;

                  FillStyle listFill = FillStyle.Flat, nodeHeaderFill = FillStyle.VerticalFading, nodeFill = FillStyle.VistaFading;
                  // Every view mode sets ItemShape to Vista.
                  Shape nodeBackGroundShape = Shape.Vista;

                  // The current colours are copied before any write, since the exchanges below
                  // assign back and fade from these copies; exchanging in place without them would
                  // lose one of the two values.
                  Color itemFadeColor = plist.Style.ListStyle.ItemFadeColor, itemBackColor = plist.Style.ListStyle.ItemBackColor, categoryFadeColor = plist.Style.CategoryStyle.FadeColor,
                  categoryBackColor = plist.Style.CategoryStyle.BackColor;

                  // As in the colour branch, an unmatched value runs only the code after the
                  // switch, with the defaults above.
                  switch (vTheme)
                  {
                      // Image-size modes change only image size and border spacing here and leave
                      // item back and fade colours as they are.
                      case PictureListViewModeTheme.ImageSmall:
                          // ImageSmall gives a 32 by 32 image with a 5 by 5 border; ImageMedium
                          // uses 48 and 7, ImageLarge 64 and 10.
                          plist.Style.ListStyle.ItemSize.ImageHeight = 32;
                          plist.Style.ListStyle.ItemSize.ImageWidth = 32;
                          plist.Style.ListStyle.ItemSize.Border.X = 5;
                          plist.Style.ListStyle.ItemSize.Border.Y = 5;
                          break;
                      case PictureListViewModeTheme.ImageMedium:
                          plist.Style.ListStyle.ItemSize.ImageHeight = 48;
                          plist.Style.ListStyle.ItemSize.ImageWidth = 48;
                          plist.Style.ListStyle.ItemSize.Border.X = 7;
                          plist.Style.ListStyle.ItemSize.Border.Y = 7;
                          break;
                      case PictureListViewModeTheme.ImageLarge:
                          plist.Style.ListStyle.ItemSize.ImageHeight = 64;
                          plist.Style.ListStyle.ItemSize.ImageWidth = 64;
                          plist.Style.ListStyle.ItemSize.Border.X = 10;
                          plist.Style.ListStyle.ItemSize.Border.Y = 10;
                          break;
                      // Card modes move items to a fading fill, so a Flat item's back and fade
                      // colours are exchanged first; a non-Flat item keeps its colours.
                      case PictureListViewModeTheme.FadingCards2:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              plist.Style.ListStyle.ItemFadeColor = itemBackColor;
                              plist.Style.ListStyle.ItemBackColor = itemFadeColor;
                          }
                          // This category exchange writes the same values as the Flat-only
                          // assignment after the switch, which then overwrites it.
                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              plist.Style.CategoryStyle.FadeColor = categoryBackColor;
                              plist.Style.CategoryStyle.BackColor = categoryFadeColor;
                          }
                          // FadingCards2 uses VerticalFading2 for the category header, items and
                          // selection, and turns on solid item and alternating borders.
                          nodeHeaderFill = FillStyle.VerticalFading2;
                          listFill = FillStyle.VerticalFading2;
                          nodeFill = FillStyle.VerticalFading2;
                          listBorder = BorderStyle.Solid;
                          listImageBorder = BorderStyle.Solid;
                          break;
                      // VistaCards matches the other card modes except that all three fills are
                      // VistaFading.
                      case PictureListViewModeTheme.VistaCards:
                          if(plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              plist.Style.ListStyle.ItemFadeColor = itemBackColor;
                              plist.Style.ListStyle.ItemBackColor = itemFadeColor;
                          }
                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              plist.Style.CategoryStyle.FadeColor = categoryBackColor;
                              plist.Style.CategoryStyle.BackColor = categoryFadeColor;
                          }
                          nodeHeaderFill = FillStyle.VistaFading;
                          listFill = FillStyle.VistaFading;
                          nodeFill = FillStyle.VistaFading;
                          listBorder = BorderStyle.Solid;
                          listImageBorder = BorderStyle.Solid;
                          break;
                      // FadingCards3 uses VerticalFading3 for all three fills.
                      case PictureListViewModeTheme.FadingCards3:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              plist.Style.ListStyle.ItemFadeColor = itemBackColor;
                              plist.Style.ListStyle.ItemBackColor = itemFadeColor;
                          }
                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              plist.Style.CategoryStyle.FadeColor = categoryBackColor;
                              plist.Style.CategoryStyle.BackColor = categoryFadeColor;
                          }
                          nodeHeaderFill = FillStyle.VerticalFading3;
                          listFill = FillStyle.VerticalFading3;
                          nodeFill = FillStyle.VerticalFading3;
                          listBorder = BorderStyle.Solid;
                          listImageBorder = BorderStyle.Solid;
                          break;
                      // FadingCards uses VerticalFading for all three fills.
                      case PictureListViewModeTheme.FadingCards:
                          if (plist.Style.ListStyle.ItemFillStyle == FillStyle.Flat)
                          {
                              plist.Style.ListStyle.ItemFadeColor = itemBackColor;
                              plist.Style.ListStyle.ItemBackColor = itemFadeColor;
                          }
                          if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                          {
                              plist.Style.CategoryStyle.FadeColor = categoryBackColor;
                              plist.Style.CategoryStyle.BackColor = categoryFadeColor;
                          }
                          nodeHeaderFill = FillStyle.VerticalFading;
                          listFill = FillStyle.VerticalFading;
                          nodeFill = FillStyle.VerticalFading;
                          listBorder = BorderStyle.Solid;
                          listImageBorder = BorderStyle.Solid;
                          break;
                  }

                  // This runs for every view mode, image sizes included, but exchanges the
                  // captured category back and fade colours only when leaving a Flat fill.
                  if (plist.Style.CategoryStyle.FillStyle == FillStyle.Flat)
                  {
                      plist.Style.CategoryStyle.FadeColor = categoryBackColor;
                      plist.Style.CategoryStyle.BackColor = categoryFadeColor;
                  }
                  // Fill styles are read above before these writes; writing them first would make
                  // the Flat checks see the new style and skip the exchanges. The header fill
                  // assigned here is never Flat on any path.
                  plist.Style.CategoryStyle.FillStyle = nodeHeaderFill;
                  // listImageBorder is written to AlternatingBorderStyle, not to an image border
                  // property.
                  plist.Style.ListStyle.ItemBorderStyle = listBorder;
                  plist.Style.ListStyle.ItemFillStyle = listFill;
                  plist.Style.ListStyle.ItemShape = nodeBackGroundShape;
                  plist.Style.ListStyle.AlternatingBorderStyle = listImageBorder;
                  // Selection border is Solid for every view mode.
                  plist.Style.ListStyle.SelectionBorderStyle = listSelectionBorder;

                  // Selection fill takes nodeFill, which stays VistaFading for the image-size
                  // modes.
                  plist.Style.ListStyle.SelectionFillStyle = nodeFill;
              }
          }
          
    }
}
