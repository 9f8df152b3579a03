/*
 * Applies a preset look to a LightGrid. Given a color-theme enum value, it switches the grid to
 * the flat theme, installs a fresh LightGridStyle and fills its sub-styles with one of four
 * palettes. Given a view-mode enum value, it sets which grid parts are shown or makes the current
 * columns read-only. The single override, ApplyStyle, receives the target control and an untyped
 * theme value and branches on that value's runtime type. The two branches set different grid
 * properties, so a full preset takes one call of each kind, and any other theme value, including
 * null, leaves the grid as it was.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Holds no fields of its own; every effect of ApplyStyle lands on the grid passed in.
    /// </summary>
    internal class LightGridStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// The branch is chosen by the runtime type of themeStyle, so a boxed
        /// LightGridColorStyleTheme or LightGridViewModeTheme must be passed; a value of any other
        /// type, or null, fails both type tests and nothing is changed.
        /// </summary>
        internal override void ApplyStyle(Control control, object themeStyle)
        {
            // The direct cast throws InvalidCastException when control is a non-null object that
            // is not a LightGrid, and it runs before the type tests, so a wrong control fails even
            // when themeStyle matches neither branch.
            LightGrid grid = (LightGrid)control;            

            if (themeStyle is LightGridColorStyleTheme)
            {
                LightGridColorStyleTheme style = (LightGridColorStyleTheme)themeStyle;

                // The flat theme and the new style are set before the switch, so a color value
                // outside the four cases still resets the grid to the flat theme with an
                // unmodified default LightGridStyle.
                grid.ThemeStyle.Theme = LightGridTheme.Flat;
                // Replacing Style instead of editing it discards every color set earlier, so any
                // property that a case below does not assign keeps the LightGridStyle default
                // rather than a previous palette's value.
                grid.Style = new LightGridStyle();

                switch (style)
                {
                    // Each palette pairs one strong back-to-fade pair for the band, grid header,
                    // status row and total row (here SandyBrown to OrangeRed) with a lighter pair
                    // for the column header, list navigator and row header (here PeachPuff to
                    // SandyBrown); to keep the sections matching, change a pair in every section
                    // that uses it.
                    case LightGridColorStyleTheme.Orange:

                        // All four palettes give the background Silver fading to Gray and differ
                        // only in BorderColor.
                        grid.Style.BackgroundStyle.BackColor = Color.Silver;
                        grid.Style.BackgroundStyle.BorderColor = Color.OrangeRed;
                        grid.Style.BackgroundStyle.FadeColor = Color.Gray;
                        
                        grid.Style.BandStyle.BackColor = Color.SandyBrown;                        
                        grid.Style.BandStyle.FadeColor = Color.OrangeRed;
                        grid.Style.BandStyle.LineColor = Color.OrangeRed;

                        grid.Style.ColumnHeaderStyle.BackColor = Color.PeachPuff;
                        grid.Style.ColumnHeaderStyle.FadeColor = Color.SandyBrown;
                        grid.Style.ColumnHeaderStyle.LineColor = Color.OrangeRed;

                        // FromArgb with three arguments sets alpha to 255, so these RGB colors are
                        // opaque like the named ones.
                        grid.Style.FilterStyle.BackColor = Color.FromArgb(211, 196, 174);
                        // FilterStyle gets VerticalFading2 and InsertStyle gets VerticalFading in
                        // every palette; these are the only FillStyle assignments in the method.
                        grid.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        grid.Style.FilterStyle.ForeColor = Color.Black;
                        grid.Style.FilterStyle.LineColor = Color.SandyBrown;

                        grid.Style.GridHeaderStyle.BackColor = Color.SandyBrown;
                        grid.Style.GridHeaderStyle.FadeColor = Color.OrangeRed;
                        grid.Style.GridHeaderStyle.ForeColor = Color.White;
                        grid.Style.GridHeaderStyle.LineColor = Color.OrangeRed;
                      
                        // Only Orange gives the insert row this RGB fade, while the other three
                        // use Wheat. Every palette sets the insert fore and line colors to Black
                        // and DarkGray and leaves InsertStyle.BackColor at its default.
                        grid.Style.InsertStyle.FadeColor = Color.FromArgb(195, 255, 231);
                        grid.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        grid.Style.InsertStyle.ForeColor = Color.Black;
                        grid.Style.InsertStyle.LineColor = Color.DarkGray;
                        
                        grid.Style.ListNavigatorStyle.BackColor = Color.PeachPuff;
                        grid.Style.ListNavigatorStyle.FadeColor = Color.SandyBrown;
                        grid.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        grid.Style.ListNavigatorStyle.LineColor = Color.OrangeRed;

                        // FixedFadeColor is Gold in the other three palettes, and the horizontal
                        // and vertical list lines are DarkGray in all four.
                        grid.Style.ListStyle.FixedFadeColor = Color.FromArgb(92, 218, 220);
                        grid.Style.ListStyle.FixedLineColor = Color.DarkOrange;
                        grid.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        grid.Style.ListStyle.LineVerticalColor = Color.DarkGray;

                        grid.Style.RowHeaderStyle.BackColor = Color.PeachPuff;
                        grid.Style.RowHeaderStyle.FadeColor = Color.SandyBrown;
                        grid.Style.RowHeaderStyle.LineColor = Color.OrangeRed;
                        
                        grid.Style.StatusRowStyle.BackColor = Color.SandyBrown;
                        grid.Style.StatusRowStyle.FadeColor = Color.OrangeRed;
                        grid.Style.StatusRowStyle.ForeColor = Color.White;
                        grid.Style.StatusRowStyle.LineColor = Color.OrangeRed;
                       
                        grid.Style.TotalRowStyle.BackColor = Color.SandyBrown;
                        grid.Style.TotalRowStyle.FadeColor = Color.OrangeRed;
                        grid.Style.TotalRowStyle.ForeColor = Color.White;
                        grid.Style.TotalRowStyle.LineColor = Color.OrangeRed;
                        break;

                    // Noir keeps the same two-pair layout in greys: Silver to Black for the band,
                    // grid header, status and total rows, and WhiteSmoke to DarkGray for the
                    // column header, list navigator and row header.
                    case LightGridColorStyleTheme.Noir:

                        grid.Style.BackgroundStyle.BackColor = Color.Silver;
                        grid.Style.BackgroundStyle.BorderColor = Color.Gray;
                        grid.Style.BackgroundStyle.FadeColor = Color.Gray;
                        
                        grid.Style.BandStyle.BackColor = Color.Silver;
                        grid.Style.BandStyle.FadeColor = Color.Black;
                        grid.Style.BandStyle.LineColor = Color.Gray;

                        grid.Style.ColumnHeaderStyle.BackColor = Color.WhiteSmoke;
                        grid.Style.ColumnHeaderStyle.FadeColor = Color.DarkGray;
                        grid.Style.ColumnHeaderStyle.LineColor = Color.Gray;

                        // Noir assigns no FilterStyle.BackColor, so the filter row keeps the
                        // default from the fresh LightGridStyle.
                        grid.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        grid.Style.FilterStyle.ForeColor = Color.Black;
                        grid.Style.FilterStyle.LineColor = Color.DarkGray;
                        
                        grid.Style.GridHeaderStyle.BackColor = Color.Silver;
                        grid.Style.GridHeaderStyle.FadeColor = Color.Black;
                        grid.Style.GridHeaderStyle.ForeColor = Color.White;
                        grid.Style.GridHeaderStyle.LineColor = Color.Gray;
                        
                        grid.Style.InsertStyle.FadeColor = Color.Wheat;                        
                        grid.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        grid.Style.InsertStyle.ForeColor = Color.Black;
                        grid.Style.InsertStyle.LineColor = Color.DarkGray;

                        grid.Style.ListNavigatorStyle.BackColor = Color.WhiteSmoke;
                        grid.Style.ListNavigatorStyle.FadeColor = Color.DarkGray;
                        grid.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        grid.Style.ListNavigatorStyle.LineColor = Color.DarkGray;

                        grid.Style.ListStyle.FixedFadeColor = Color.Gold;
                        grid.Style.ListStyle.FixedLineColor = Color.Orange;
                        grid.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        grid.Style.ListStyle.LineVerticalColor = Color.DarkGray;
                        
                        grid.Style.RowHeaderStyle.BackColor = Color.WhiteSmoke;
                        grid.Style.RowHeaderStyle.FadeColor = Color.DarkGray;
                        grid.Style.RowHeaderStyle.LineColor = Color.Gray;

                        grid.Style.StatusRowStyle.BackColor = Color.Silver;
                        grid.Style.StatusRowStyle.FadeColor = Color.Black;
                        grid.Style.StatusRowStyle.ForeColor = Color.White;
                        grid.Style.StatusRowStyle.LineColor = Color.Gray;

                        grid.Style.TotalRowStyle.BackColor = Color.Silver;
                        grid.Style.TotalRowStyle.FadeColor = Color.Black;
                        grid.Style.TotalRowStyle.ForeColor = Color.White;
                        grid.Style.TotalRowStyle.LineColor = Color.Gray;
                        break;

                    // Green uses RGB pairs: (66,198,121) to (32,96,59) for the band, grid header,
                    // status and total rows, and (193,248,193) to (66,165,66) for the column
                    // header, list navigator and row header; in each section the darker value also
                    // serves as LineColor.
                    case LightGridColorStyleTheme.Green:

                        grid.Style.BackgroundStyle.BackColor = Color.Silver;
                        grid.Style.BackgroundStyle.BorderColor = Color.SeaGreen;
                        grid.Style.BackgroundStyle.FadeColor = Color.Gray;
                        
                        grid.Style.BandStyle.BackColor = Color.FromArgb(66, 198, 121);
                        grid.Style.BandStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        // Only Green and Blue set BandStyle.ForeColor, to White; Orange and Noir
                        // leave it at the style default.
                        grid.Style.BandStyle.ForeColor = Color.White;
                        grid.Style.BandStyle.LineColor = Color.FromArgb(32, 96, 59);

                        grid.Style.ColumnHeaderStyle.BackColor = Color.FromArgb(193, 248, 193);
                        grid.Style.ColumnHeaderStyle.FadeColor = Color.FromArgb(66, 165, 66);
                        grid.Style.ColumnHeaderStyle.LineColor = Color.FromArgb(66, 165, 66);

                        grid.Style.FilterStyle.BackColor = Color.FromArgb(198, 211, 191);
                        grid.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        grid.Style.FilterStyle.ForeColor = Color.Black;
                        grid.Style.FilterStyle.LineColor = Color.DarkGray;

                        grid.Style.GridHeaderStyle.BackColor = Color.FromArgb(66,198,121);
                        grid.Style.GridHeaderStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        grid.Style.GridHeaderStyle.ForeColor = Color.White;
                        grid.Style.GridHeaderStyle.LineColor = Color.FromArgb(32, 96, 59);
                            
                        grid.Style.InsertStyle.FadeColor = Color.Wheat;
                        grid.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        grid.Style.InsertStyle.ForeColor = Color.Black;
                        grid.Style.InsertStyle.LineColor = Color.DarkGray;

                        grid.Style.ListNavigatorStyle.BackColor = Color.FromArgb(193, 248, 193);
                        grid.Style.ListNavigatorStyle.FadeColor = Color.FromArgb(66,165,66);
                        grid.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        grid.Style.ListNavigatorStyle.LineColor = Color.FromArgb(66, 165, 66);

                        grid.Style.ListStyle.FixedFadeColor = Color.Gold;
                        // Unlike FixedFadeColor, FixedLineColor differs in each of the four
                        // palettes.
                        grid.Style.ListStyle.FixedLineColor = Color.SeaGreen;
                        grid.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        grid.Style.ListStyle.LineVerticalColor = Color.DarkGray;

                        grid.Style.RowHeaderStyle.BackColor = Color.FromArgb(193, 248, 193);
                        grid.Style.RowHeaderStyle.FadeColor = Color.FromArgb(66, 165, 66);
                        grid.Style.RowHeaderStyle.LineColor = Color.FromArgb(66, 165, 66);
                        
                        grid.Style.StatusRowStyle.BackColor = Color.FromArgb(66, 198, 121);
                        grid.Style.StatusRowStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        grid.Style.StatusRowStyle.ForeColor = Color.White;
                        grid.Style.StatusRowStyle.LineColor = Color.FromArgb(32, 96, 59);

                        grid.Style.TotalRowStyle.BackColor = Color.FromArgb(66, 198, 121);
                        grid.Style.TotalRowStyle.FadeColor = Color.FromArgb(32, 96, 59);
                        grid.Style.TotalRowStyle.ForeColor = Color.White;
                        grid.Style.TotalRowStyle.LineColor = Color.FromArgb(32, 96, 59);
                        break;
                    // Blue repeats the layout with CornflowerBlue to Navy for the strong sections
                    // and (174,236,255) to (60,160,255) for the light ones, each fade color reused
                    // as that section's LineColor.
                    case LightGridColorStyleTheme.Blue:

                        grid.Style.BackgroundStyle.BackColor = Color.Silver;
                        grid.Style.BackgroundStyle.BorderColor = Color.Navy;
                        grid.Style.BackgroundStyle.FadeColor = Color.Gray;

                        grid.Style.BandStyle.BackColor = Color.CornflowerBlue;
                        grid.Style.BandStyle.FadeColor = Color.Navy;
                        grid.Style.BandStyle.ForeColor = Color.White;
                        grid.Style.BandStyle.LineColor = Color.Navy;

                        grid.Style.ColumnHeaderStyle.BackColor = Color.FromArgb(174, 236, 255);
                        grid.Style.ColumnHeaderStyle.FadeColor = Color.FromArgb(60, 160, 255);
                        grid.Style.ColumnHeaderStyle.LineColor = Color.FromArgb(60,160,255);

                        // Blue sets no FilterStyle.LineColor, so the filter line keeps the
                        // default, while the other palettes set SandyBrown or DarkGray.
                        grid.Style.FilterStyle.BackColor = Color.LightSteelBlue;
                        grid.Style.FilterStyle.FillStyle = FillStyle.VerticalFading2;
                        grid.Style.FilterStyle.ForeColor = Color.Black;

                        grid.Style.GridHeaderStyle.BackColor = Color.CornflowerBlue;
                        grid.Style.GridHeaderStyle.FadeColor = Color.Navy;
                        grid.Style.GridHeaderStyle.ForeColor = Color.White;
                        grid.Style.GridHeaderStyle.LineColor = Color.Navy;

                        grid.Style.InsertStyle.FadeColor = Color.Wheat;
                        grid.Style.InsertStyle.FillStyle = FillStyle.VerticalFading;
                        grid.Style.InsertStyle.ForeColor = Color.Black;
                        grid.Style.InsertStyle.LineColor = Color.DarkGray;

                        grid.Style.ListNavigatorStyle.BackColor = Color.FromArgb(174, 236, 255);
                        grid.Style.ListNavigatorStyle.FadeColor = Color.FromArgb(60, 160, 255);
                        grid.Style.ListNavigatorStyle.ForeColor = Color.Black;
                        grid.Style.ListNavigatorStyle.LineColor = Color.FromArgb(60, 160, 255);

                        grid.Style.ListStyle.FixedFadeColor = Color.Gold;
                        grid.Style.ListStyle.FixedLineColor = Color.FromArgb(60, 160, 255);
                        grid.Style.ListStyle.LineHorizontalColor = Color.DarkGray;
                        grid.Style.ListStyle.LineVerticalColor = Color.DarkGray;

                        grid.Style.RowHeaderStyle.BackColor = Color.FromArgb(174, 236, 255);
                        grid.Style.RowHeaderStyle.FadeColor = Color.FromArgb(60,160,255);
                        grid.Style.RowHeaderStyle.LineColor = Color.FromArgb(60,160,255);
                        
                        grid.Style.StatusRowStyle.BackColor = Color.CornflowerBlue;
                        grid.Style.StatusRowStyle.FadeColor = Color.Navy;
                        grid.Style.StatusRowStyle.ForeColor = Color.White;
                        grid.Style.StatusRowStyle.LineColor = Color.Navy;

                        grid.Style.TotalRowStyle.BackColor = Color.CornflowerBlue;
                        grid.Style.TotalRowStyle.FadeColor = Color.Navy;
                        grid.Style.TotalRowStyle.ForeColor = Color.White;
                        grid.Style.TotalRowStyle.LineColor = Color.Navy;
                        break;
                }
            }
            else if (themeStyle is LightGridViewModeTheme)
            {
                // Only visibility flags and column read-only state are touched here; Style and
                // ThemeStyle keep whatever a color theme set earlier.
                LightGridViewModeTheme viewMode = (LightGridViewModeTheme)themeStyle;

                // A LightGridViewModeTheme value outside these four cases matches no label and
                // leaves the grid unchanged.
                switch (viewMode)
                {
                    // Default, Simple and Browser each assign all seven Show flags, so the result
                    // does not depend on the grid's earlier visibility. The column header and
                    // filter row are shown in all three modes.
                    case LightGridViewModeTheme.Default:

                        grid.ShowGridHeader = true;
                        grid.ShowColumnHeader = true;
                        grid.ShowFilterRow = true;
                        grid.ShowListNavigator = true;
                        grid.ShowRowHeader = true;
                        grid.ShowStatusRow = true;
                        grid.ShowTotalRow = true;
                        break;

                    // Simple and Browser differ only in ShowListNavigator: Browser keeps the
                    // navigator, while Simple hides it along with every part except the column
                    // header and filter row.
                    case LightGridViewModeTheme.Simple:

                        grid.ShowGridHeader = false;
                        grid.ShowColumnHeader = true;
                        grid.ShowFilterRow = true;
                        grid.ShowListNavigator = false;
                        grid.ShowRowHeader = false;
                        grid.ShowStatusRow = false;
                        grid.ShowTotalRow = false;
                        break;

                    case LightGridViewModeTheme.Browser:

                        grid.ShowGridHeader = false;
                        grid.ShowColumnHeader = true;
                        grid.ShowFilterRow = true;
                        grid.ShowListNavigator = true;
                        grid.ShowRowHeader = false;
                        grid.ShowStatusRow = false;
                        grid.ShowTotalRow = false;
                        break;

                    // ReadOnly changes no Show flag, so the grid keeps the layout from any earlier
                    // view mode.
                    case LightGridViewModeTheme.ReadOnly:

                        // Only the columns present at call time are marked, so a column added
                        // later is unaffected. No case here sets ReadOnly back to false, so
                        // applying Default afterwards leaves these columns read-only.
                        foreach (LightGridColumn column in grid.Columns)
                        {
                            column.ReadOnly = true;
                        }

                        break;
                }
            }
        }
    }
}
