/*
 * Applies a chosen color theme to a Roster control's Style. ApplyStyle casts the control to Roster
 * and acts only when the theme object is a CalendarColorStyleTheme. It handles five enum cases.
 * Every case first calls SetDefaultColorTheme to rebuild a full baseline, and the Orange, Noir,
 * Green and Blue cases then overwrite a few colors in six style sections. That order matters: any
 * property a theme does not assign keeps its default value, not a value left over from an earlier
 * theme. An enum value with no case, or a theme object of another type, leaves the control
 * unchanged.
 */
namespace ObriRex.ScheduleSet.Calendars.Design
{
    /// <summary>
    /// Maps each supported CalendarColorStyleTheme value to a set of Roster style assignments.
    /// </summary>
    internal class RosterStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// Writes straight into rosterControl.Style and returns nothing. A second call with another
        /// theme replaces the first, because every case starts from the defaults again.
        /// </summary>
        internal override void ApplyStyle(System.Windows.Forms.Control control, object themeStyle)
        {
            // A direct cast, not "as": any control that is not a Roster throws
            // InvalidCastException here before any style is touched.
            Roster rosterControl = (Roster)control;
            // Other theme types fall through with no change. The check comes before the cast on
            // the next line, so that cast cannot throw.
            if (themeStyle is CalendarColorStyleTheme)
            {
                CalendarColorStyleTheme theme = (CalendarColorStyleTheme)themeStyle;

                // The cases share one pattern: defaults first, then overrides. In all four named
                // themes, BackgroundStyle gets DarkGray with VerticalFading, replacing the default
                // DiagonalForward fill.
                switch(theme)
                {
                    // Default needs no overrides; the baseline is the whole theme.
                    case CalendarColorStyleTheme.Default:
                        SetDefaultColorTheme(rosterControl);
                        break;

                    // Orange sets only back, border, fade and line colors. ForeColor, BorderStyle
                    // and FillStyle in each section keep the values SetDefaultColorTheme gave
                    // them.
                    case CalendarColorStyleTheme.Orange:
                        // This must run before the assignments below, or the defaults would
                        // overwrite them.
                        SetDefaultColorTheme(rosterControl);

                        // BackgroundStyle.FadeColor is not set here, so it stays Gray from the
                        // defaults.
                        rosterControl.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                        rosterControl.Style.BackgroundStyle.BorderColor = System.Drawing.Color.OrangeRed;
                        rosterControl.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                        // ColumnHeaderStyle keeps its default BorderColor (SteelBlue) and
                        // BorderStyle (None). Only the fill pair and line color change.
                        rosterControl.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.PeachPuff;
                        rosterControl.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.SandyBrown;
                        rosterControl.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.OrangeRed;

                        rosterControl.Style.FooterStyle.BackColor = System.Drawing.Color.SandyBrown;
                        rosterControl.Style.FooterStyle.BorderColor = System.Drawing.Color.OrangeRed;
                        rosterControl.Style.FooterStyle.FadeColor = System.Drawing.Color.OrangeRed;

                        rosterControl.Style.GridStyle.BackColor = System.Drawing.Color.Honeydew;
                        // FromArgb with three arguments builds an opaque RGB color (alpha 255).
                        // The same value is used for the border and the fade.
                        rosterControl.Style.GridStyle.BorderColor = System.Drawing.Color.FromArgb(155, 241, 207);
                        rosterControl.Style.GridStyle.FadeColor = System.Drawing.Color.FromArgb(155, 241, 207);

                        rosterControl.Style.HeaderStyle.BackColor = System.Drawing.Color.SandyBrown;
                        rosterControl.Style.HeaderStyle.BorderColor = System.Drawing.Color.OrangeRed;
                        rosterControl.Style.HeaderStyle.FadeColor = System.Drawing.Color.OrangeRed;

                        rosterControl.Style.RowHeaderStyle.BackColor = System.Drawing.Color.PeachPuff;
                        rosterControl.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.SandyBrown;
                        rosterControl.Style.RowHeaderStyle.LineColor = System.Drawing.Color.OrangeRed;

                        break;

                    // Noir uses the same six sections and the same property set as Orange, with
                    // gray, black and silver tones and an OldLace grid.
                    case CalendarColorStyleTheme.Noir:
                        SetDefaultColorTheme(rosterControl);

                        rosterControl.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                        rosterControl.Style.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
                        rosterControl.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                        // The column header and row header get identical BackColor, FadeColor and
                        // LineColor values, as in every named theme.
                        rosterControl.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                        rosterControl.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.DarkGray;
                        rosterControl.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.Gray;

                        // Footer and header share the same three colors here too, so the two bars
                        // match.
                        rosterControl.Style.FooterStyle.BackColor = System.Drawing.Color.Silver;
                        rosterControl.Style.FooterStyle.BorderColor = System.Drawing.Color.Black;
                        rosterControl.Style.FooterStyle.FadeColor = System.Drawing.Color.Black;

                        rosterControl.Style.GridStyle.BackColor = System.Drawing.Color.OldLace;
                        rosterControl.Style.GridStyle.BorderColor = System.Drawing.Color.Moccasin;
                        rosterControl.Style.GridStyle.FadeColor = System.Drawing.Color.Moccasin;

                        rosterControl.Style.HeaderStyle.BackColor = System.Drawing.Color.Silver;
                        rosterControl.Style.HeaderStyle.BorderColor = System.Drawing.Color.Black;
                        rosterControl.Style.HeaderStyle.FadeColor = System.Drawing.Color.Black;

                        rosterControl.Style.RowHeaderStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                        rosterControl.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.DarkGray;
                        rosterControl.Style.RowHeaderStyle.LineColor = System.Drawing.Color.Gray;

                        break;

                    // Green swaps the named colors for RGB values. The column header and row
                    // header use (193, 248, 193) fading to (66, 165, 66), and the footer and
                    // header use (66, 198, 121) fading to (32, 96, 59).
                    case CalendarColorStyleTheme.Green:
                        SetDefaultColorTheme(rosterControl);

                        rosterControl.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                        rosterControl.Style.BackgroundStyle.BorderColor = System.Drawing.Color.SeaGreen;
                        rosterControl.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                        rosterControl.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(193, 248, 193);
                        rosterControl.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        rosterControl.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.FromArgb(66, 165, 66);

                        rosterControl.Style.FooterStyle.BackColor = System.Drawing.Color.FromArgb(66, 198, 121);
                        rosterControl.Style.FooterStyle.BorderColor = System.Drawing.Color.FromArgb(32, 96, 59);
                        rosterControl.Style.FooterStyle.FadeColor = System.Drawing.Color.FromArgb(32, 96, 59);

                        // The grid keeps named colors, with MistyRose as both border and fade.
                        rosterControl.Style.GridStyle.BackColor = System.Drawing.Color.Linen;
                        rosterControl.Style.GridStyle.BorderColor = System.Drawing.Color.MistyRose;
                        rosterControl.Style.GridStyle.FadeColor = System.Drawing.Color.MistyRose;

                        rosterControl.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(66, 198, 121);
                        rosterControl.Style.HeaderStyle.BorderColor = System.Drawing.Color.FromArgb(32, 96, 59);
                        rosterControl.Style.HeaderStyle.FadeColor = System.Drawing.Color.FromArgb(32, 96, 59);

                        rosterControl.Style.RowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(193, 248, 193);
                        rosterControl.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        rosterControl.Style.RowHeaderStyle.LineColor = System.Drawing.Color.FromArgb(66, 165, 66);

                        break;

                    // Blue follows the same layout: light blue headers fading to (60, 160, 255),
                    // and CornflowerBlue footer and header bars with Navy borders.
                    case CalendarColorStyleTheme.Blue:
                        SetDefaultColorTheme(rosterControl);

                        rosterControl.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                        rosterControl.Style.BackgroundStyle.BorderColor = System.Drawing.Color.Navy;
                        rosterControl.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                        rosterControl.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(174, 236, 255);
                        rosterControl.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(60, 160, 255);
                        rosterControl.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.FromArgb(60, 160, 255);

                        rosterControl.Style.FooterStyle.BackColor = System.Drawing.Color.CornflowerBlue;
                        rosterControl.Style.FooterStyle.BorderColor = System.Drawing.Color.Navy;
                        rosterControl.Style.FooterStyle.FadeColor = System.Drawing.Color.Navy;

                        // As in the other themes, BorderColor and FadeColor share one value,
                        // PaleTurquoise.
                        rosterControl.Style.GridStyle.BackColor = System.Drawing.Color.Azure;
                        rosterControl.Style.GridStyle.BorderColor = System.Drawing.Color.PaleTurquoise;
                        rosterControl.Style.GridStyle.FadeColor = System.Drawing.Color.PaleTurquoise;

                        rosterControl.Style.HeaderStyle.BackColor = System.Drawing.Color.CornflowerBlue;
                        rosterControl.Style.HeaderStyle.BorderColor = System.Drawing.Color.Navy;
                        rosterControl.Style.HeaderStyle.FadeColor = System.Drawing.Color.Navy;

                        rosterControl.Style.RowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(174, 236, 255);
                        rosterControl.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(60, 160, 255);
                        rosterControl.Style.RowHeaderStyle.LineColor = System.Drawing.Color.FromArgb(60, 160, 255);

                        break;
                }
            }

        }

        /// <summary>
        /// Sets the baseline every theme builds on. It assigns more properties than the themes do,
        /// including BorderStyle, FillStyle and ForeColor, and it fills sections no theme
        /// overrides: HolidayDatesStyle, MonthSelectorStyle, SelectedDatesStyle, TodayStyle and
        /// ThemeStyle. Anything added here becomes part of every theme unless a case overrides it
        /// afterwards. The parameter is named calendar but is the Roster passed in from ApplyStyle.
        /// </summary>
        private void SetDefaultColorTheme(Roster calendar)
        {
            
            calendar.Style.BackgroundStyle.BackColor = System.Drawing.Color.Silver;
            calendar.Style.BackgroundStyle.BorderColor = System.Drawing.Color.SteelBlue;
            calendar.Style.BackgroundStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.BackgroundStyle.FadeColor = System.Drawing.Color.Gray;
            // DiagonalForward is the default background fill. Each named theme replaces it with
            // VerticalFading.
            calendar.Style.BackgroundStyle.FillStyle = FillStyle.DiagonalForward;

            calendar.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.AliceBlue;
            calendar.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.LightSteelBlue;
            calendar.Style.ColumnHeaderStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.ColumnHeaderStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.ColumnHeaderStyle.BorderColor = System.Drawing.Color.SteelBlue;
            // The column header has no border, and its LineColor is Transparent. The Orange, Noir,
            // Green and Blue themes set a visible LineColor but leave BorderStyle as None.
            calendar.Style.ColumnHeaderStyle.BorderStyle = BorderStyle.None;
            calendar.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.Transparent;

            calendar.Style.FooterStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            calendar.Style.FooterStyle.BorderColor = System.Drawing.Color.SteelBlue;
            calendar.Style.FooterStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.FooterStyle.FadeColor = System.Drawing.Color.SteelBlue;
            calendar.Style.FooterStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.FooterStyle.ForeColor = System.Drawing.Color.White;

            calendar.Style.GridStyle.BackColor = System.Drawing.Color.Cornsilk;
            calendar.Style.GridStyle.BorderColor = System.Drawing.Color.Khaki;
            calendar.Style.GridStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.GridStyle.FadeColor = System.Drawing.Color.Khaki;
            calendar.Style.GridStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.GridStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.GridStyle.UnderlineColor = System.Drawing.Color.Red;

            calendar.Style.HeaderStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            calendar.Style.HeaderStyle.BorderColor = System.Drawing.Color.SteelBlue;
            calendar.Style.HeaderStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.HeaderStyle.FadeColor = System.Drawing.Color.SteelBlue;
            calendar.Style.HeaderStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.HeaderStyle.ForeColor = System.Drawing.Color.White;

            // Nearly every holiday color is Transparent. FadeColor is the one set to a visible
            // color (Salmon).
            calendar.Style.HolidayDatesStyle.BackColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.BorderColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.BorderStyle = BorderStyle.None;
            calendar.Style.HolidayDatesStyle.CrossColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.FadeColor = System.Drawing.Color.Salmon;
            calendar.Style.HolidayDatesStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.HolidayDatesStyle.ForeColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.MarkColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.UnderlineColor = System.Drawing.Color.Transparent;

            // Each month selector part (year, month, selected) uses a Flat fill with the same back
            // and fade color, so no gradient is configured for any part.
            calendar.Style.MonthSelectorStyle.YearBackColor = System.Drawing.Color.Gray;
            calendar.Style.MonthSelectorStyle.YearFadeColor = System.Drawing.Color.Gray;
            calendar.Style.MonthSelectorStyle.YearFillStyle = FillStyle.Flat;
            calendar.Style.MonthSelectorStyle.YearForeColor = System.Drawing.Color.Black;
            calendar.Style.MonthSelectorStyle.MonthBackColor = System.Drawing.Color.LightGray;
            calendar.Style.MonthSelectorStyle.MonthFadeColor = System.Drawing.Color.LightGray;
            calendar.Style.MonthSelectorStyle.MonthFillStyle = FillStyle.Flat;
            calendar.Style.MonthSelectorStyle.MonthForeColor = System.Drawing.Color.Black;
            calendar.Style.MonthSelectorStyle.SelectedBackColor = System.Drawing.Color.White;
            calendar.Style.MonthSelectorStyle.SelectedFadeColor = System.Drawing.Color.White;
            calendar.Style.MonthSelectorStyle.SelectedFillStyle = FillStyle.Flat;
            calendar.Style.MonthSelectorStyle.SelectedForeColor = System.Drawing.Color.Black;
            calendar.Style.MonthSelectorStyle.BorderColor = System.Drawing.Color.Black;
            calendar.Style.MonthSelectorStyle.BorderStyle = BorderStyle.Solid;

            calendar.Style.RowHeaderStyle.BackColor = System.Drawing.Color.AliceBlue;
            calendar.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.LightSteelBlue;
            calendar.Style.RowHeaderStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.RowHeaderStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.RowHeaderStyle.LineColor = System.Drawing.Color.SteelBlue;
            calendar.Style.RowHeaderStyle.LineStyle = BorderStyle.None;

            // The selected-date fill uses VistaFading between two RGB values, (255, 199, 29) and
            // (255, 237, 185). The border is Transparent even though its BorderStyle is Solid.
            calendar.Style.SelectedDatesStyle.BackColor = System.Drawing.Color.FromArgb(255, 199, 29);
            calendar.Style.SelectedDatesStyle.BorderColor = System.Drawing.Color.Transparent;
            calendar.Style.SelectedDatesStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.SelectedDatesStyle.CrossColor = System.Drawing.Color.Black;
            calendar.Style.SelectedDatesStyle.FadeColor = System.Drawing.Color.FromArgb(255, 237, 185);
            calendar.Style.SelectedDatesStyle.FillStyle = FillStyle.VistaFading;
            calendar.Style.SelectedDatesStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.SelectedDatesStyle.MarkColor = System.Drawing.Color.Black;
            calendar.Style.SelectedDatesStyle.UnderlineColor = System.Drawing.Color.Red;
            // Transparency is assigned only in this section of the baseline.
            calendar.Style.SelectedDatesStyle.Transparency = 50;

            // TodayStyle sets just two properties; any others keep whatever value the control
            // already had.
            calendar.Style.TodayStyle.BackColor = System.Drawing.Color.Transparent;
            calendar.Style.TodayStyle.BorderColor = System.Drawing.Color.Red;

            // HueShift and Saturation are reset together with the colors, so each ApplyStyle call
            // starts from the same values.
            calendar.Style.ThemeStyle.HueShift = 0;
            calendar.Style.ThemeStyle.Saturation = 1;
        }
    }
}
