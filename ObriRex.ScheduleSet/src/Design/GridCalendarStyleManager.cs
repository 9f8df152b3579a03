/*
 * Applies preset color themes to a GridCalendar's style from the designer. ApplyStyle reacts only
 * to a CalendarColorStyleTheme value. Each case first calls SetDefaultColorTheme to write a full
 * baseline over every style group, then overrides the background, column header, footer, grid,
 * header and row header colors for its theme. Because the baseline always runs first, switching
 * themes never leaves a previous theme's values behind, and any property a theme does not set
 * keeps the default value. The holiday, selected-date, today, month selector and theme adjustments
 * come only from the baseline.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    /// <summary>
    /// Theme applier for GridCalendar, attached to the designer through the DesignerStyleManager
    /// base and its ApplyStyle override.
    /// </summary>
    internal class GridCalendarStyleManager : DesignerStyleManager
    {
        /// <summary>
        /// control must be a GridCalendar or the cast throws InvalidCastException. A themeStyle of
        /// any other type, or a theme value the switch does not list, changes nothing.
        /// </summary>
        internal override void ApplyStyle(Control control, object themeStyle)
        {
            // Every write goes through c.Style, so the calendar's style object and its style
            // groups must already exist when a theme is applied.
            GridCalendar c = (GridCalendar)control;

            if (themeStyle is CalendarColorStyleTheme)
            {
                CalendarColorStyleTheme colorTheme = (CalendarColorStyleTheme)themeStyle;
                switch (colorTheme)
                {
                    // The default theme is exactly the baseline with no overrides.
                    case CalendarColorStyleTheme.Default:
                        SetDefaultColorTheme(c);
                        break;
                    case CalendarColorStyleTheme.Orange:
                        {
                            // The baseline call must come before the overrides; if it ran after
                            // them, it would overwrite every color the theme had just set.
                            SetDefaultColorTheme(c);

                            // As in every non-default theme, the background changes from the
                            // baseline's Silver DiagonalForward fill to DarkGray with
                            // VerticalFading. Its FadeColor stays Gray from the baseline, and only
                            // the border color differs per theme.
                            c.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                            c.Style.BackgroundStyle.BorderColor = System.Drawing.Color.OrangeRed;
                            c.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                            // Column and row headers get the same three colors, and LineColor
                            // replaces the baseline's Transparent; the row header LineStyle keeps
                            // the None value from the baseline.
                            c.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.PeachPuff;
                            c.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.SandyBrown;
                            c.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.OrangeRed;

                            // Footer and header share one set of colors per theme, with
                            // BorderColor equal to FadeColor; their fill style, border style and
                            // white text come from the baseline.
                            c.Style.FooterStyle.BackColor = System.Drawing.Color.SandyBrown;
                            c.Style.FooterStyle.BorderColor = System.Drawing.Color.OrangeRed;
                            c.Style.FooterStyle.FadeColor = System.Drawing.Color.OrangeRed;

                            c.Style.GridStyle.BackColor = System.Drawing.Color.Honeydew;
                            // The grid uses one color for both border and fade, as in every theme
                            // here.
                            c.Style.GridStyle.BorderColor = System.Drawing.Color.FromArgb(155, 241, 207);
                            c.Style.GridStyle.FadeColor = System.Drawing.Color.FromArgb(155, 241, 207);

                            c.Style.HeaderStyle.BackColor = System.Drawing.Color.SandyBrown;
                            c.Style.HeaderStyle.BorderColor = System.Drawing.Color.OrangeRed;
                            c.Style.HeaderStyle.FadeColor = System.Drawing.Color.OrangeRed;

                            c.Style.RowHeaderStyle.BackColor = System.Drawing.Color.PeachPuff;
                            c.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.SandyBrown;
                            c.Style.RowHeaderStyle.LineColor = System.Drawing.Color.OrangeRed;
                        }
                        break;
                    // Noir sets the same properties as Orange, with the footer and header framed
                    // in Black.
                    case CalendarColorStyleTheme.Noir:
                        {
                            SetDefaultColorTheme(c);

                            c.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                            c.Style.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
                            c.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                            c.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                            c.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.DarkGray;
                            c.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.Gray;

                            c.Style.FooterStyle.BackColor = System.Drawing.Color.Silver;
                            c.Style.FooterStyle.BorderColor = System.Drawing.Color.Black;
                            c.Style.FooterStyle.FadeColor = System.Drawing.Color.Black;

                            c.Style.GridStyle.BackColor = System.Drawing.Color.OldLace;
                            c.Style.GridStyle.BorderColor = System.Drawing.Color.Moccasin;
                            c.Style.GridStyle.FadeColor = System.Drawing.Color.Moccasin;

                            c.Style.HeaderStyle.BackColor = System.Drawing.Color.Silver;
                            c.Style.HeaderStyle.BorderColor = System.Drawing.Color.Black;
                            c.Style.HeaderStyle.FadeColor = System.Drawing.Color.Black;

                            c.Style.RowHeaderStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                            c.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.DarkGray;
                            c.Style.RowHeaderStyle.LineColor = System.Drawing.Color.Gray;
                        }
                        break;
                    // Green sets the same properties as Orange. Its custom RGB values repeat in
                    // groups: one is shared by the header fades and lines, another by the footer
                    // and header borders and fades.
                    case CalendarColorStyleTheme.Green:
                        {
                            SetDefaultColorTheme(c);

                            c.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                            c.Style.BackgroundStyle.BorderColor = System.Drawing.Color.SeaGreen;
                            c.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                            // Column and row header backs also share one custom value, so changing
                            // a theme's header look means editing both groups.
                            c.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(193, 248, 193);
                            c.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(66, 165, 66);
                            c.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.FromArgb(66, 165, 66);

                            c.Style.FooterStyle.BackColor = System.Drawing.Color.FromArgb(66, 198, 121);
                            c.Style.FooterStyle.BorderColor = System.Drawing.Color.FromArgb(32, 96, 59);
                            c.Style.FooterStyle.FadeColor = System.Drawing.Color.FromArgb(32, 96, 59);

                            c.Style.GridStyle.BackColor = System.Drawing.Color.Linen;
                            c.Style.GridStyle.BorderColor = System.Drawing.Color.MistyRose;
                            c.Style.GridStyle.FadeColor = System.Drawing.Color.MistyRose;

                            c.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(66, 198, 121);
                            c.Style.HeaderStyle.BorderColor = System.Drawing.Color.FromArgb(32, 96, 59);
                            c.Style.HeaderStyle.FadeColor = System.Drawing.Color.FromArgb(32, 96, 59);

                            c.Style.RowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(193, 248, 193);
                            c.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(66, 165, 66);
                            c.Style.RowHeaderStyle.LineColor = System.Drawing.Color.FromArgb(66, 165, 66);
                        }
                        break;
                    // Blue sets the same properties as the other themes, and its footer and header
                    // borders use Navy to match the background border.
                    case CalendarColorStyleTheme.Blue:
                        {
                            SetDefaultColorTheme(c);

                            c.Style.BackgroundStyle.BackColor = System.Drawing.Color.DarkGray;
                            c.Style.BackgroundStyle.BorderColor = System.Drawing.Color.Navy;
                            c.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

                            // As in Green, the column and row header groups repeat the same three
                            // custom values.
                            c.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(174, 236, 255);
                            c.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(60, 160, 255);
                            c.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.FromArgb(60, 160, 255);

                            c.Style.FooterStyle.BackColor = System.Drawing.Color.CornflowerBlue;
                            c.Style.FooterStyle.BorderColor = System.Drawing.Color.Navy;
                            c.Style.FooterStyle.FadeColor = System.Drawing.Color.Navy;

                            c.Style.GridStyle.BackColor = System.Drawing.Color.Azure;
                            c.Style.GridStyle.BorderColor = System.Drawing.Color.PaleTurquoise;
                            c.Style.GridStyle.FadeColor = System.Drawing.Color.PaleTurquoise;

                            c.Style.HeaderStyle.BackColor = System.Drawing.Color.CornflowerBlue;
                            c.Style.HeaderStyle.BorderColor = System.Drawing.Color.Navy;
                            c.Style.HeaderStyle.FadeColor = System.Drawing.Color.Navy;

                            c.Style.RowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(174, 236, 255);
                            c.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.FromArgb(60, 160, 255);
                            c.Style.RowHeaderStyle.LineColor = System.Drawing.Color.FromArgb(60, 160, 255);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the baseline for every style group of calendar, including the groups no theme
        /// overrides: holiday dates, selected dates, today, the month selector, and the theme hue
        /// and saturation. Each ApplyStyle case relies on this to reset whatever an earlier theme
        /// changed.
        /// </summary>
        private void SetDefaultColorTheme(GridCalendar calendar)
        {
            // Background: a Silver-to-Gray DiagonalForward fill with a solid SteelBlue border.
            calendar.Style.BackgroundStyle.BackColor = System.Drawing.Color.Silver;
            calendar.Style.BackgroundStyle.BorderColor = System.Drawing.Color.SteelBlue;
            calendar.Style.BackgroundStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.BackgroundStyle.FadeColor = System.Drawing.Color.Gray;
            calendar.Style.BackgroundStyle.FillStyle = FillStyle.DiagonalForward;

            // Column header: a vertical fade with black text; BorderStyle None and a Transparent
            // line leave it without visible lines until a theme sets LineColor.
            calendar.Style.ColumnHeaderStyle.BackColor = System.Drawing.Color.AliceBlue;
            calendar.Style.ColumnHeaderStyle.FadeColor = System.Drawing.Color.LightSteelBlue;
            calendar.Style.ColumnHeaderStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.ColumnHeaderStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.ColumnHeaderStyle.BorderColor = System.Drawing.Color.SteelBlue;
            calendar.Style.ColumnHeaderStyle.BorderStyle = BorderStyle.None;
            calendar.Style.ColumnHeaderStyle.LineColor = System.Drawing.Color.Transparent;

            // Footer and header, below, get identical values: LightSkyBlue fading to SteelBlue, a
            // solid SteelBlue border and white text.
            calendar.Style.FooterStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            calendar.Style.FooterStyle.BorderColor = System.Drawing.Color.SteelBlue;
            calendar.Style.FooterStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.FooterStyle.FadeColor = System.Drawing.Color.SteelBlue;
            calendar.Style.FooterStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.FooterStyle.ForeColor = System.Drawing.Color.White;

            // Grid: the Red underline color is set only here, and no theme changes it.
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

            // Holiday dates have no border, and every color is Transparent except the Salmon
            // FadeColor.
            calendar.Style.HolidayDatesStyle.BackColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.BorderColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.BorderStyle = BorderStyle.None;
            calendar.Style.HolidayDatesStyle.CrossColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.FadeColor = System.Drawing.Color.Salmon;
            calendar.Style.HolidayDatesStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.HolidayDatesStyle.ForeColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.MarkColor = System.Drawing.Color.Transparent;
            calendar.Style.HolidayDatesStyle.UnderlineColor = System.Drawing.Color.Transparent;

            // The month selector has year, month and selected states, each flat with matching back
            // and fade colors and black text; all three share one solid black border.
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

            // The row header matches the column header's fill and text; its LineColor is
            // SteelBlue, but its LineStyle is None.
            calendar.Style.RowHeaderStyle.BackColor = System.Drawing.Color.AliceBlue;
            calendar.Style.RowHeaderStyle.FadeColor = System.Drawing.Color.LightSteelBlue;
            calendar.Style.RowHeaderStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.RowHeaderStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.RowHeaderStyle.LineColor = System.Drawing.Color.SteelBlue;
            calendar.Style.RowHeaderStyle.LineStyle = BorderStyle.None;

            // Selected dates use custom back and fade colors with a VistaFading fill, a black
            // cross and mark, a red underline and a transparent solid border.
            calendar.Style.SelectedDatesStyle.BackColor = System.Drawing.Color.FromArgb(255, 199, 29);
            calendar.Style.SelectedDatesStyle.BorderColor = System.Drawing.Color.Transparent;
            calendar.Style.SelectedDatesStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.SelectedDatesStyle.CrossColor = System.Drawing.Color.Black;
            calendar.Style.SelectedDatesStyle.FadeColor = System.Drawing.Color.FromArgb(255, 237, 185);
            calendar.Style.SelectedDatesStyle.FillStyle = FillStyle.VistaFading;
            calendar.Style.SelectedDatesStyle.ForeColor = System.Drawing.Color.Black;
            calendar.Style.SelectedDatesStyle.MarkColor = System.Drawing.Color.Black;
            calendar.Style.SelectedDatesStyle.UnderlineColor = System.Drawing.Color.Red;
            // Transparency is set on the selected-date style only, to 50.
            calendar.Style.SelectedDatesStyle.Transparency = 50;

            // Today keeps a Transparent back and a Red border, and no theme changes either.
            calendar.Style.TodayStyle.BackColor = System.Drawing.Color.Transparent;
            calendar.Style.TodayStyle.BorderColor = System.Drawing.Color.Red;

            // HueShift 0 and Saturation 1 are written on every call, so applying any theme also
            // resets an earlier hue or saturation change.
            calendar.Style.ThemeStyle.HueShift = 0.0d;
            calendar.Style.ThemeStyle.Saturation = 1.0d;
        }
    }
}
