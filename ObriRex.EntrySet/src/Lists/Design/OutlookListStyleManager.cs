/*
 * Applies one of a fixed set of colour themes to an OutlookList by switching it to the flat theme,
 * giving it a brand-new OutlookListStyle and then assigning colours and fill styles for each part
 * of the list. Every call starts from a fresh style object, so colours from an earlier theme never
 * carry over. Any property a branch does not assign keeps the value a new OutlookListStyle starts
 * with. The theme is chosen by an OutlookListColorStyleTheme value, and any other kind of theme
 * object is ignored.
 */
using ObriRex.EntrySet.Lists;
using System.Drawing;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Designer-side style manager for OutlookList; it overrides ApplyStyle from
    /// DesignerStyleManager and keeps no state of its own.
    /// </summary>
    class OutlookListStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// The control is cast straight to OutlookList, so passing any other control type throws
        /// InvalidCastException before the theme is even looked at.
        /// </summary>
        internal override void ApplyStyle(System.Windows.Forms.Control control, object themeStyle)
        {
            OutlookList list = (OutlookList)control;
            // Only OutlookListColorStyleTheme values are handled; any other themeStyle, including
            // null, leaves the list untouched.
            if (themeStyle is OutlookListColorStyleTheme)
            {
                OutlookListColorStyleTheme style = (OutlookListColorStyleTheme)themeStyle;
                // The theme is forced to Flat before the custom colours go in, so the hand-picked
                // colours below are not mixed with another built-in theme.
                list.ThemeStyle.Theme = OutlookListTheme.Flat;
                // Replacing the whole Style object resets every part to its defaults first; each
                // case then only overwrites what it names. An enum value with no case below ends
                // up with a plain default style, still under the Flat theme.
                list.Style = new OutlookListStyle();
                // Each case follows the same scheme. ColumnHeader, ListNavigator and RowHeader
                // share one back/fade pair. GridHeader, StatusRow and TotalRow share a second
                // back/fade pair with white text. Keep these groups in step when editing a theme.
                switch (style)
                {
                    // Orange: a Silver background with an OrangeRed border. PeachPuff to
                    // SandyBrown is used for the header-like parts, and SandyBrown to OrangeRed
                    // for the grid header and the status and total rows.
                    case OutlookListColorStyleTheme.Orange:
                        list.Style.BackgroundStyle.BackColor = Color.Silver;
                        list.Style.BackgroundStyle.BorderColor = Color.OrangeRed;
                        list.Style.BackgroundStyle.FadeColor = Color.Gray;
                        list.Style.ColumnHeaderStyle.BackColor = Color.PeachPuff;
                        list.Style.ColumnHeaderStyle.FadeColor = Color.SandyBrown;
                        list.Style.ColumnHeaderStyle.LineColor = Color.OrangeRed;
                        // The filter bar gets its own RGB back colour with the VerticalFading2
                        // fill, and SandyBrown lines.
                        list.Style.FilterStyle.BackColor = Color.FromArgb(211, 196, 174);
                        list.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        list.Style.FilterStyle.ForeColor = Color.Black;
                        list.Style.FilterStyle.LineColor = Color.SandyBrown;
                        list.Style.GridHeaderStyle.BackColor = Color.SandyBrown;
                        list.Style.GridHeaderStyle.FadeColor = Color.OrangeRed;
                        list.Style.GridHeaderStyle.ForeColor = Color.White;
                        list.Style.GridHeaderStyle.LineColor = Color.OrangeRed;
                        // The insert row only sets a fade colour and the VerticalFading fill, so
                        // its back colour stays at the fresh style's value.
                        list.Style.InsertStyle.FadeColor = Color.FromArgb(195, 255, 231);
                        list.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        list.Style.InsertStyle.ForeColor = Color.Black;
                        list.Style.InsertStyle.LineColor = Color.DarkGray;
                        list.Style.ListNavigatorStyle.BackColor = Color.PeachPuff;
                        list.Style.ListNavigatorStyle.FadeColor = Color.SandyBrown;
                        list.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        list.Style.ListNavigatorStyle.LineColor = Color.OrangeRed;
                        // FixedFadeColor and FixedLineColor are set apart from the grid line
                        // colours; in this theme the grid lines stay DarkGray.
                        list.Style.ListStyle.FixedFadeColor = Color.FromArgb(92, 218, 220);
                        list.Style.ListStyle.FixedLineColor = Color.DarkOrange;
                        list.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        list.Style.ListStyle.LineVerticalColor = Color.DarkGray;
                        list.Style.RowHeaderStyle.BackColor = Color.PeachPuff;
                        list.Style.RowHeaderStyle.FadeColor = Color.SandyBrown;
                        list.Style.RowHeaderStyle.LineColor = Color.OrangeRed;
                        // The status and total rows reuse exactly the grid header's four colours,
                        // so the top and bottom bars match.
                        list.Style.StatusRowStyle.BackColor = Color.SandyBrown;
                        list.Style.StatusRowStyle.FadeColor = Color.OrangeRed;
                        list.Style.StatusRowStyle.ForeColor = Color.White;
                        list.Style.StatusRowStyle.LineColor = Color.OrangeRed;
                        list.Style.TotalRowStyle.BackColor = Color.SandyBrown;
                        list.Style.TotalRowStyle.FadeColor = Color.OrangeRed;
                        list.Style.TotalRowStyle.ForeColor = Color.White;
                        list.Style.TotalRowStyle.LineColor = Color.OrangeRed;
                        break;
                    // Noir: greys throughout. WhiteSmoke to DarkGray is used for the header-like
                    // parts, and Silver to Black with white text for the grid header, status and
                    // total rows.
                    case OutlookListColorStyleTheme.Noir:
                        list.Style.BackgroundStyle.BackColor = Color.Silver;
                        list.Style.BackgroundStyle.BorderColor = Color.Gray;
                        list.Style.BackgroundStyle.FadeColor = Color.Gray;
                        list.Style.ColumnHeaderStyle.BackColor = Color.WhiteSmoke;
                        list.Style.ColumnHeaderStyle.FadeColor = Color.DarkGray;
                        list.Style.ColumnHeaderStyle.LineColor = Color.Gray;
                        // This branch sets the filter's fill, text and line colours but not
                        // FilterStyle.BackColor, so that one keeps the fresh style's value.
                        list.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        list.Style.FilterStyle.ForeColor = Color.Black;
                        list.Style.FilterStyle.LineColor = Color.DarkGray;
                        list.Style.GridHeaderStyle.BackColor = Color.Silver;
                        list.Style.GridHeaderStyle.FadeColor = Color.Black;
                        list.Style.GridHeaderStyle.ForeColor = Color.White;
                        list.Style.GridHeaderStyle.LineColor = Color.Gray;
                        // Wheat is the insert-row fade colour here, and the Green and Blue cases
                        // use it too; only Orange uses an RGB value instead.
                        list.Style.InsertStyle.FadeColor = Color.Wheat;
                        list.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        list.Style.InsertStyle.ForeColor = Color.Black;
                        list.Style.InsertStyle.LineColor = Color.Gray;
                        list.Style.ListNavigatorStyle.BackColor = Color.WhiteSmoke;
                        list.Style.ListNavigatorStyle.FadeColor = Color.DarkGray;
                        list.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        list.Style.ListNavigatorStyle.LineColor = Color.DarkGray;
                        // Gold and Orange for the fixed area are the only warm colours in this
                        // otherwise grey theme.
                        list.Style.ListStyle.FixedFadeColor = Color.Gold;
                        list.Style.ListStyle.FixedLineColor = Color.Orange;
                        list.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        list.Style.ListStyle.LineVerticalColor = Color.DarkGray;
                        list.Style.RowHeaderStyle.BackColor = Color.WhiteSmoke;
                        list.Style.RowHeaderStyle.FadeColor = Color.DarkGray;
                        list.Style.RowHeaderStyle.LineColor = Color.Gray;
                        list.Style.StatusRowStyle.BackColor = Color.Silver;
                        list.Style.StatusRowStyle.FadeColor = Color.Black;
                        list.Style.StatusRowStyle.ForeColor = Color.White;
                        list.Style.StatusRowStyle.LineColor = Color.Gray;
                        list.Style.TotalRowStyle.BackColor = Color.Silver;
                        list.Style.TotalRowStyle.FadeColor = Color.Black;
                        list.Style.TotalRowStyle.ForeColor = Color.White;
                        list.Style.TotalRowStyle.LineColor = Color.Gray;
                        break;
                    // Green: a SeaGreen border. All the header and bar colours are RGB values,
                    // with one pair for the header-like parts and a darker pair for the grid
                    // header, status and total rows.
                    case OutlookListColorStyleTheme.Green:
                        list.Style.BackgroundStyle.BackColor = Color.Silver;
                        list.Style.BackgroundStyle.BorderColor = Color.SeaGreen;
                        list.Style.BackgroundStyle.FadeColor = Color.Gray;
                        // The same RGB value serves as both FadeColor and LineColor for the column
                        // header, list navigator and row header, so changing it means changing all
                        // six assignments.
                        list.Style.ColumnHeaderStyle.BackColor = Color.FromArgb(193, 248, 193);
                        list.Style.ColumnHeaderStyle.FadeColor = Color.FromArgb(66, 165, 66);
                        list.Style.ColumnHeaderStyle.LineColor = Color.FromArgb(66, 165, 66);
                        list.Style.FilterStyle.BackColor = Color.FromArgb(198, 211, 191);
                        list.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        list.Style.FilterStyle.ForeColor = Color.Black;
                        list.Style.FilterStyle.LineColor = Color.DarkGray;
                        // The grid header's FadeColor doubles as its LineColor. The status and
                        // total rows repeat this pattern.
                        list.Style.GridHeaderStyle.BackColor = Color.FromArgb(66, 198, 121);
                        list.Style.GridHeaderStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        list.Style.GridHeaderStyle.ForeColor = Color.White;
                        list.Style.GridHeaderStyle.LineColor = Color.FromArgb(32, 96, 59);
                        list.Style.InsertStyle.FadeColor = Color.Wheat;
                        list.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        list.Style.InsertStyle.ForeColor = Color.Black;
                        list.Style.InsertStyle.LineColor = Color.DarkGray;
                        list.Style.ListNavigatorStyle.BackColor = Color.FromArgb(193, 248, 193);
                        list.Style.ListNavigatorStyle.FadeColor = Color.FromArgb(66, 165, 66);
                        list.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        list.Style.ListNavigatorStyle.LineColor = Color.FromArgb(66, 165, 66);
                        // The fixed area fades to Gold and is outlined in SeaGreen, which matches
                        // the background border.
                        list.Style.ListStyle.FixedFadeColor = Color.Gold;
                        list.Style.ListStyle.FixedLineColor = Color.SeaGreen;
                        list.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        list.Style.ListStyle.LineVerticalColor = Color.DarkGray;
                        list.Style.RowHeaderStyle.BackColor = Color.FromArgb(193, 248, 193);
                        list.Style.RowHeaderStyle.FadeColor = Color.FromArgb(66, 165, 66);
                        list.Style.RowHeaderStyle.LineColor = Color.FromArgb(66, 165, 66);
                        list.Style.StatusRowStyle.BackColor = Color.FromArgb(66, 198, 121);
                        list.Style.StatusRowStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        list.Style.StatusRowStyle.ForeColor = Color.White;
                        list.Style.StatusRowStyle.LineColor = Color.FromArgb(32, 96, 59);
                        list.Style.TotalRowStyle.BackColor = Color.FromArgb(66, 198, 121);
                        list.Style.TotalRowStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        list.Style.TotalRowStyle.ForeColor = Color.White;
                        list.Style.TotalRowStyle.LineColor = Color.FromArgb(32, 96, 59);
                        break;
                    // Blue: a Navy border. RGB values are used for the header-like parts, and
                    // CornflowerBlue to Navy with white text for the grid header, status and total
                    // rows.
                    case OutlookListColorStyleTheme.Blue:
                        list.Style.BackgroundStyle.BackColor = Color.Silver;
                        list.Style.BackgroundStyle.BorderColor = Color.Navy;
                        list.Style.BackgroundStyle.FadeColor = Color.Gray;


                        list.Style.ColumnHeaderStyle.BackColor = Color.FromArgb(174, 236, 255);
                        list.Style.ColumnHeaderStyle.FadeColor = Color.FromArgb(60, 160, 255);
                        list.Style.ColumnHeaderStyle.LineColor = Color.FromArgb(60, 160, 255);
                        // This branch sets the filter's back colour, fill and text but not
                        // FilterStyle.LineColor, which keeps the fresh style's value.
                        list.Style.FilterStyle.BackColor = Color.LightSteelBlue;
                        list.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        list.Style.FilterStyle.ForeColor = Color.Black;
                        list.Style.GridHeaderStyle.BackColor = Color.CornflowerBlue;
                        list.Style.GridHeaderStyle.FadeColor = Color.Navy;
                        list.Style.GridHeaderStyle.ForeColor = Color.White;
                        list.Style.GridHeaderStyle.LineColor = Color.Navy;
                        list.Style.InsertStyle.FadeColor = Color.Wheat;
                        list.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        list.Style.InsertStyle.ForeColor = Color.Black;
                        list.Style.InsertStyle.LineColor = Color.DarkGray;
                        list.Style.ListNavigatorStyle.BackColor = Color.FromArgb(174, 236, 255);
                        list.Style.ListNavigatorStyle.FadeColor = Color.FromArgb(60, 160, 255);
                        list.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        list.Style.ListNavigatorStyle.LineColor = Color.FromArgb(60, 160, 255);
                        list.Style.ListStyle.FixedFadeColor = Color.Gold;
                        // The fixed line reuses the header RGB value rather than a separate
                        // colour.
                        list.Style.ListStyle.FixedLineColor = Color.FromArgb(60, 160, 255);
                        list.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        list.Style.ListStyle.LineVerticalColor = Color.DarkGray;
                        list.Style.RowHeaderStyle.BackColor = Color.FromArgb(174, 236, 255);
                        list.Style.RowHeaderStyle.FadeColor = Color.FromArgb(60, 160, 255);
                        list.Style.RowHeaderStyle.LineColor = Color.FromArgb(60, 160, 255);
                        // The status and total rows copy the grid header colours, the same as in
                        // the other themes.
                        list.Style.StatusRowStyle.BackColor = Color.CornflowerBlue;
                        list.Style.StatusRowStyle.FadeColor = Color.Navy;
                        list.Style.StatusRowStyle.ForeColor = Color.White;
                        list.Style.StatusRowStyle.LineColor = Color.Navy;
                        list.Style.TotalRowStyle.BackColor = Color.CornflowerBlue;
                        list.Style.TotalRowStyle.FadeColor = Color.Navy;
                        list.Style.TotalRowStyle.ForeColor = Color.White;
                        list.Style.TotalRowStyle.LineColor = Color.Navy;
                        break;
                }

            }
        }
    }
}
