/*
 * Applies a named color theme to a LightCalendar by writing colors, fill styles and border styles
 * into the sections of its Style object. Every theme case first calls SetDefaultColorTheme, which
 * sets every property a theme later overrides, and then overrides a subset of those properties.
 * Because of this order, the result of applying a theme does not depend on which theme was applied
 * before. A value that is not one of the five enum members matches no case, so the calendar is
 * left unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars;


namespace ObriRex.ScheduleSet.Calendars.Design {
    class CalendarStyleManager : DesignerStyleManager {
        internal override void ApplyStyle(Control control, object themeStyle) {
            // The cast runs before the theme check, so a control that is not a LightCalendar
            // throws InvalidCastException even when themeStyle is not a theme value.
            LightCalendar lightCalendar = (LightCalendar)control;

            // Any other object, including null, makes the whole call a no-op.
            if (themeStyle is CalendarColorStyleTheme) {
                CalendarColorStyleTheme st = (CalendarColorStyleTheme)themeStyle;
                switch (st) {
                    // ==================================================
                    case CalendarColorStyleTheme.Default:
                        // Default applies the baseline alone, with no overrides.
                        this.SetDefaultColorTheme(lightCalendar);
                        break;
                    // ==================================================
                    case CalendarColorStyleTheme.Orange:
                        // ----------------
                        this.SetDefaultColorTheme(lightCalendar);
                        // ----------------
                        // background style, applies to Calendar
                        lightCalendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
                        lightCalendar.Style.BackgroundStyle.BorderColor = Color.OrangeRed;
                        // After this block the background has a DarkGray back color, an OrangeRed
                        // border and VerticalFading fill. Its Gray fade color and Solid border
                        // style are still the values set by SetDefaultColorTheme.
                        lightCalendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;
                        // ----------------
                        // weekday background style
                        lightCalendar.Style.WeekDayStyle.BackColor = Color.PeachPuff;
                        // Only the back and fade colors change here; the fill style, fore color,
                        // line color, border style and border color stay as SetDefaultColorTheme
                        // set them.
                        lightCalendar.Style.WeekDayStyle.FadeColor = Color.SandyBrown;

                        // week number background style
                        lightCalendar.Style.WeekNumberStyle.BackColor = Color.PeachPuff;
                        // Week numbers use the same PeachPuff to SandyBrown pair as the weekday
                        // band.
                        lightCalendar.Style.WeekNumberStyle.FadeColor = Color.SandyBrown;

                        // footer background style
                        lightCalendar.Style.FooterStyle.BackColor = Color.SandyBrown;
                        lightCalendar.Style.FooterStyle.BorderColor = Color.OrangeRed;
                        // Border and fade share OrangeRed. The footer keeps the fill style, Solid
                        // border style and White fore color set by the baseline.
                        lightCalendar.Style.FooterStyle.FadeColor = Color.OrangeRed;

                        // day background style
                        lightCalendar.Style.DayStyle.BackColor = Color.Honeydew;
                        lightCalendar.Style.DayStyle.BorderColor = Color.FromArgb(155, 241, 207);
                        // One FromArgb(155, 241, 207) value serves as both border and fade color,
                        // the same pairing the other themes use for day cells.
                        lightCalendar.Style.DayStyle.FadeColor = Color.FromArgb(155, 241, 207);

                        // header background style
                        lightCalendar.Style.MonthStyle.HeaderStyle.BackColor = Color.PeachPuff;
                        // Only the month header changes; the MonthStyle body keeps the Transparent
                        // back color and Flat fill from the baseline.
                        lightCalendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.SandyBrown;
                        lightCalendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.OrangeRed;
                        break;
                    // ==================================================
                    case CalendarColorStyleTheme.Noir:
                        // ----------------
                        this.SetDefaultColorTheme(lightCalendar);
                        // ----------------
                        // background style
                        lightCalendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
                        // Noir writes exactly the same properties as Orange in the same sections;
                        // only the colors differ.
                        lightCalendar.Style.BackgroundStyle.BorderColor = Color.Gray;
                        lightCalendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;
                        // ----------------
                        // week day style
                        lightCalendar.Style.WeekDayStyle.BackColor = Color.WhiteSmoke;
                        lightCalendar.Style.WeekDayStyle.FadeColor = Color.DarkGray;

                        // week numbers style
                        lightCalendar.Style.WeekNumberStyle.BackColor = Color.WhiteSmoke;
                        lightCalendar.Style.WeekNumberStyle.FadeColor = Color.DarkGray;

                        // footer style
                        lightCalendar.Style.FooterStyle.BackColor = Color.Silver;
                        lightCalendar.Style.FooterStyle.BorderColor = Color.Black;
                        lightCalendar.Style.FooterStyle.FadeColor = Color.Black;

                        // day style
                        lightCalendar.Style.DayStyle.BackColor = Color.OldLace;
                        lightCalendar.Style.DayStyle.BorderColor = Color.Moccasin;
                        lightCalendar.Style.DayStyle.FadeColor = Color.Moccasin;

                        // months style
                        lightCalendar.Style.MonthStyle.HeaderStyle.BackColor = Color.WhiteSmoke;
                        lightCalendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.DarkGray;
                        lightCalendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.Gray;
                        break;
                    // ==================================================
                    case CalendarColorStyleTheme.Green:
                        // ----------------
                        this.SetDefaultColorTheme(lightCalendar);
                        // ----------------
                        // background style
                        lightCalendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
                        // Green writes the same sections as Orange and Noir except
                        // MonthStyle.HeaderStyle. The header therefore keeps the AliceBlue to
                        // LightSteelBlue fade set by SetDefaultColorTheme.
                        lightCalendar.Style.BackgroundStyle.BorderColor = Color.SeaGreen;
                        lightCalendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;
                        // ----------------
                        // week day style
                        lightCalendar.Style.WeekDayStyle.BackColor = Color.FromArgb(193, 248, 193);
                        // The weekday band and the week numbers get identical back and fade pairs
                        // in every theme, including the baseline.
                        lightCalendar.Style.WeekDayStyle.FadeColor = Color.FromArgb(66, 165, 66);

                        // week numbers styles
                        lightCalendar.Style.WeekNumberStyle.BackColor = Color.FromArgb(193, 248, 193);
                        lightCalendar.Style.WeekNumberStyle.FadeColor = Color.FromArgb(66, 165, 66);

                        // footer style
                        lightCalendar.Style.FooterStyle.BackColor = Color.FromArgb(66, 198, 121);
                        lightCalendar.Style.FooterStyle.BorderColor = Color.FromArgb(32, 96, 59);
                        // The border and fade share FromArgb(32, 96, 59), which is lower in every
                        // component than the footer back color FromArgb(66, 198, 121).
                        lightCalendar.Style.FooterStyle.FadeColor = Color.FromArgb(32, 96, 59);

                        // day style
                        lightCalendar.Style.DayStyle.BackColor = Color.Linen;
                        lightCalendar.Style.DayStyle.BorderColor = Color.MistyRose;
                        // The day cells use MistyRose for both border and fade, following the same
                        // pairing as the other themes.
                        lightCalendar.Style.DayStyle.FadeColor = Color.MistyRose;
                        break;
                    // ==================================================
                    case CalendarColorStyleTheme.Blue:
                        // ----------------
                        this.SetDefaultColorTheme(lightCalendar);
                        // ----------------
                        // background style
                        lightCalendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
                        // The Navy border matches the footer border and fade colors set further
                        // down in this case.
                        lightCalendar.Style.BackgroundStyle.BorderColor = Color.Navy;
                        lightCalendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;
                        // ----------------
                        // week day style
                        lightCalendar.Style.WeekDayStyle.BackColor = Color.FromArgb(174, 236, 255);
                        lightCalendar.Style.WeekDayStyle.FadeColor = Color.FromArgb(60, 160, 255);

                        // week numbers style
                        lightCalendar.Style.WeekNumberStyle.BackColor = Color.FromArgb(174, 236, 255);
                        lightCalendar.Style.WeekNumberStyle.FadeColor = Color.FromArgb(60, 160, 255);

                        // footer style
                        lightCalendar.Style.FooterStyle.BackColor = Color.CornflowerBlue;
                        lightCalendar.Style.FooterStyle.BorderColor = Color.Navy;
                        lightCalendar.Style.FooterStyle.FadeColor = Color.Navy;

                        // day style
                        lightCalendar.Style.DayStyle.BackColor = Color.Azure;
                        lightCalendar.Style.DayStyle.BorderColor = Color.PaleTurquoise;
                        lightCalendar.Style.DayStyle.FadeColor = Color.PaleTurquoise;

                        // header style
                        lightCalendar.Style.MonthStyle.HeaderStyle.BackColor = Color.FromArgb(174, 236, 255);
                        lightCalendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.FromArgb(60, 160, 255);
                        // The header reuses the weekday pair for back and fade, and the fade value
                        // FromArgb(60, 160, 255) again as the border color.
                        lightCalendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.FromArgb(60, 160, 255);
                        break;
                        // ==================================================
                }
            }
        }

        /// <summary>
        /// Writes the baseline look into every Style section a theme touches. It also fills
        /// sections that no theme overrides: MonthSelectorStyle, the MonthStyle body,
        /// TrailingDayStyle, SelectedDatesStyle, TodayStyle and ThemeStyle. It sets the colors that
        /// themes change and also the properties that themes leave alone, such as FillStyle,
        /// BorderStyle and ForeColor. As a result, a theme applied after it starts from the same
        /// state every time.
        /// </summary>
        private void SetDefaultColorTheme(LightCalendar calendar) {
            calendar.Style.BackgroundStyle.BackColor = Color.Silver;
            calendar.Style.BackgroundStyle.BorderColor = Color.SteelBlue;
            calendar.Style.BackgroundStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.BackgroundStyle.FadeColor = Color.Gray;
            // DiagonalForward is the baseline background fill; four of the five themes replace it
            // with VerticalFading.
            calendar.Style.BackgroundStyle.FillStyle = FillStyle.DiagonalForward;

            calendar.Style.WeekDayStyle.BackColor = Color.AliceBlue;
            calendar.Style.WeekDayStyle.FadeColor = Color.LightSteelBlue;
            calendar.Style.WeekDayStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.WeekDayStyle.ForeColor = Color.Black;
            calendar.Style.WeekDayStyle.LineColor = Color.Transparent;
            calendar.Style.WeekDayStyle.BorderStyle = BorderStyle.None;
            // BorderColor is stored even though BorderStyle is None, so changing only BorderStyle
            // later gives a SteelBlue border.
            calendar.Style.WeekDayStyle.BorderColor = Color.SteelBlue;

            calendar.Style.WeekNumberStyle.BackColor = Color.AliceBlue;
            calendar.Style.WeekNumberStyle.FadeColor = Color.LightSteelBlue;
            calendar.Style.WeekNumberStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.WeekNumberStyle.ForeColor = Color.Black;
            calendar.Style.WeekNumberStyle.LineColor = Color.Transparent;
            calendar.Style.WeekNumberStyle.BorderStyle = BorderStyle.None;
            // These values mirror the WeekDayStyle block above property for property.
            calendar.Style.WeekNumberStyle.BorderColor = Color.SteelBlue;

            calendar.Style.FooterStyle.BackColor = Color.LightSkyBlue;
            calendar.Style.FooterStyle.BorderColor = Color.SteelBlue;
            calendar.Style.FooterStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.FooterStyle.FadeColor = Color.SteelBlue;
            calendar.Style.FooterStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.FooterStyle.ForeColor = Color.White;

            calendar.Style.DayStyle.BackColor = Color.Cornsilk;
            calendar.Style.DayStyle.BorderColor = Color.Khaki;
            calendar.Style.DayStyle.BorderStyle = BorderStyle.Solid;
            calendar.Style.DayStyle.FadeColor = Color.Khaki;
            calendar.Style.DayStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.DayStyle.ForeColor = Color.Black;
            // This matches the Red UnderlineColor given to SelectedDatesStyle below.
            calendar.Style.DayStyle.UnderlineColor = Color.Red;

            // The year, month and selected entries each have their own back, fade, fill and fore
            // settings. All three use Flat fill, with the fade color equal to the back color.
            calendar.Style.MonthSelectorStyle.YearBackColor = Color.Gray;
            calendar.Style.MonthSelectorStyle.YearFadeColor = Color.Gray;
            calendar.Style.MonthSelectorStyle.YearFillStyle = FillStyle.Flat;
            calendar.Style.MonthSelectorStyle.YearForeColor = Color.Black;
            calendar.Style.MonthSelectorStyle.MonthBackColor = Color.LightGray;
            calendar.Style.MonthSelectorStyle.MonthFadeColor = Color.LightGray;
            calendar.Style.MonthSelectorStyle.MonthFillStyle = FillStyle.Flat;
            calendar.Style.MonthSelectorStyle.MonthForeColor = Color.Black;
            calendar.Style.MonthSelectorStyle.SelectedBackColor = Color.White;
            calendar.Style.MonthSelectorStyle.SelectedFadeColor = Color.White;
            calendar.Style.MonthSelectorStyle.SelectedFillStyle = FillStyle.Flat;
            calendar.Style.MonthSelectorStyle.SelectedForeColor = Color.Black;
            calendar.Style.MonthSelectorStyle.BorderColor = Color.Black;
            calendar.Style.MonthSelectorStyle.BorderStyle = BorderStyle.Solid;

            // No theme changes the MonthStyle body values; themes only write
            // MonthStyle.HeaderStyle.
            calendar.Style.MonthStyle.BackColor = Color.Transparent;
            calendar.Style.MonthStyle.FadeColor = Color.RoyalBlue;
            calendar.Style.MonthStyle.FillStyle = FillStyle.Flat;
            calendar.Style.MonthStyle.BorderColor = Color.RoyalBlue;
            calendar.Style.MonthStyle.BorderStyle = BorderStyle.None;
            calendar.Style.MonthStyle.HeaderStyle.BackColor = Color.AliceBlue;
            calendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.LightSteelBlue;
            calendar.Style.MonthStyle.HeaderStyle.FillStyle = FillStyle.VerticalFading;
            calendar.Style.MonthStyle.HeaderStyle.ForeColor = Color.Black;
            calendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.SteelBlue;
            calendar.Style.MonthStyle.HeaderStyle.BorderStyle = BorderStyle.None;

            // Trailing days get transparent back, fade and border colors, and DimGray is the only
            // opaque value in this section.
            calendar.Style.TrailingDayStyle.BackColor = Color.Transparent;
            calendar.Style.TrailingDayStyle.FadeColor = Color.Transparent;
            calendar.Style.TrailingDayStyle.FillStyle = FillStyle.Flat;
            calendar.Style.TrailingDayStyle.BorderStyle = BorderStyle.None;
            calendar.Style.TrailingDayStyle.BorderColor = Color.Transparent;
            calendar.Style.TrailingDayStyle.ForeColor = Color.DimGray;

            calendar.Style.SelectedDatesStyle.BackColor = Color.FromArgb(255, 199, 29);
            calendar.Style.SelectedDatesStyle.BorderColor = Color.Orange;
            calendar.Style.SelectedDatesStyle.BorderStyle = BorderStyle.None;
            calendar.Style.SelectedDatesStyle.CrossColor = Color.Black;
            calendar.Style.SelectedDatesStyle.FadeColor = Color.FromArgb(255, 237, 185);
            // This is the only VistaFading fill in the baseline. It runs between FromArgb(255,
            // 199, 29) and FromArgb(255, 237, 185).
            calendar.Style.SelectedDatesStyle.FillStyle = FillStyle.VistaFading;
            calendar.Style.SelectedDatesStyle.ForeColor = Color.Black;
            calendar.Style.SelectedDatesStyle.MarkColor = Color.Black;
            calendar.Style.SelectedDatesStyle.UnderlineColor = Color.Red;

            // Only the back and border colors are set for today; the other TodayStyle properties
            // keep whatever values they already had.
            calendar.Style.TodayStyle.BackColor = Color.Transparent;
            calendar.Style.TodayStyle.BorderColor = Color.Red;

            // HueShift and Saturation are reset to 0 and 1 on every ApplyStyle call that carries a
            // theme value, discarding any earlier values.
            calendar.Style.ThemeStyle.HueShift = 0;
            calendar.Style.ThemeStyle.Saturation = 1;
        }
    }
}
