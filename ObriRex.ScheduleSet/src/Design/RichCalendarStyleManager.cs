/*
 * Sets a RichCalendar's colours to one of the named CalendarColorStyleTheme values. ApplyStyle
 * casts the control, checks the theme, and first calls SetDefaultColorTheme to write a full
 * baseline across the calendar's style groups. It then overwrites a chosen subset of colours for
 * the Orange, Noir, Green and Blue themes. Because every theme starts from the baseline, a
 * property that a theme doesn't touch shows the default value and never a value left over from an
 * earlier theme. The theme cases also share a layout: header and footer use the same colour
 * triple, week-day and week-number cells match, and the month header repeats the week-day back and
 * fade colours.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using ObriRex.ScheduleSet.Calendars.Design;

namespace ObriRex.ScheduleSet.Calendars.Design
{
	/// <summary>
	/// Applies the predefined color themes to a RichCalendar.
	/// </summary>
	internal class RichCalendarStyleManager : DesignerStyleManager
	{
        /// <summary>
        /// Overrides the DesignerStyleManager entry point. The calendar's Style object is changed
        /// in place, and nothing is returned.
        /// </summary>
        internal override void ApplyStyle(Control control, object themeStyle)
		{
			// The direct cast throws InvalidCastException if the control is not a RichCalendar, so
			// only RichCalendar instances may be passed in.
			RichCalendar calendar = (RichCalendar) control;

            // A themeStyle that is not a CalendarColorStyleTheme, including null, is ignored and
            // leaves the calendar unchanged.
            if (themeStyle is CalendarColorStyleTheme)
			{
                CalendarColorStyleTheme theme = (CalendarColorStyleTheme) themeStyle;

				// An enum value not listed below matches no case, so the calendar keeps its
				// current colours and the defaults are not applied either.
				switch (theme)
				{
                    case CalendarColorStyleTheme.Default:
						// The Default theme is exactly the baseline, with no overrides.
						SetDefaultColorTheme(calendar);
						break;
                    case CalendarColorStyleTheme.Orange:
						// Resetting to the baseline first means that properties such as
						// BorderStyle, ForeColor, the selected-date, holiday, today and
						// month-selector styles keep their default values under this theme.
						SetDefaultColorTheme(calendar);
						// The four non-default themes all use a DarkGray background that fades
						// vertically toward the baseline Gray fade colour. Only the border colour
						// changes from theme to theme.
						calendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
						calendar.Style.BackgroundStyle.BorderColor = Color.OrangeRed;
						calendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

						// Week-day and week-number cells get identical back and fade colours, so
						// the two strips look alike.
						calendar.Style.WeekDayStyle.BackColor = Color.PeachPuff;
						calendar.Style.WeekDayStyle.FadeColor = Color.SandyBrown;
						calendar.Style.WeekNumberStyle.BackColor = Color.PeachPuff;
						calendar.Style.WeekNumberStyle.FadeColor = Color.SandyBrown;

						// Footer and header get the same back, border and fade colours. Border and
						// fade are both OrangeRed, so the gradient ends in the border colour.
						calendar.Style.FooterStyle.BackColor = Color.SandyBrown;
						calendar.Style.FooterStyle.BorderColor = Color.OrangeRed;
						calendar.Style.FooterStyle.FadeColor = Color.OrangeRed;

						// Day cells keep the baseline VerticalFading fill. Using one colour for
						// both border and fade makes the border blend into the gradient.
						calendar.Style.DayStyle.BackColor = Color.Honeydew;
						calendar.Style.DayStyle.BorderColor = Color.FromArgb(155, 241, 207);
						calendar.Style.DayStyle.FadeColor = Color.FromArgb(155, 241, 207);

						calendar.Style.HeaderStyle.BackColor = Color.SandyBrown;
						calendar.Style.HeaderStyle.BorderColor = Color.OrangeRed;
						calendar.Style.HeaderStyle.FadeColor = Color.OrangeRed;

						// The month header repeats the week-day back and fade colours, with the
						// border taken from the footer.
						calendar.Style.MonthStyle.HeaderStyle.BackColor = Color.PeachPuff;
						calendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.SandyBrown;
						calendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.OrangeRed;
						break;
                    // Noir follows the same pattern as Orange, using greys, black and warm
                    // off-whites.
                    case CalendarColorStyleTheme.Noir:
						SetDefaultColorTheme(calendar);
						calendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
						calendar.Style.BackgroundStyle.BorderColor = Color.Gray;
						calendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

						calendar.Style.WeekDayStyle.BackColor = Color.WhiteSmoke;
						calendar.Style.WeekDayStyle.FadeColor = Color.DarkGray;
						calendar.Style.WeekNumberStyle.BackColor = Color.WhiteSmoke;
						calendar.Style.WeekNumberStyle.FadeColor = Color.DarkGray;
													   
						// Footer and header again share one colour triple: Silver fading to Black.
						calendar.Style.FooterStyle.BackColor = Color.Silver;
						calendar.Style.FooterStyle.BorderColor = Color.Black;
						calendar.Style.FooterStyle.FadeColor = Color.Black;
																	   
						// Day cells fade from OldLace to Moccasin, and the border is also
						// Moccasin.
						calendar.Style.DayStyle.BackColor = Color.OldLace;
						calendar.Style.DayStyle.BorderColor = Color.Moccasin;
						calendar.Style.DayStyle.FadeColor = Color.Moccasin;
																	   
						calendar.Style.HeaderStyle.BackColor = Color.Silver;
						calendar.Style.HeaderStyle.BorderColor = Color.Black;
						calendar.Style.HeaderStyle.FadeColor = Color.Black;
																	   
						// The month header's border is Gray, the same as the background border,
						// instead of the Black used for the header and footer.
						calendar.Style.MonthStyle.HeaderStyle.BackColor = Color.WhiteSmoke;
						calendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.DarkGray;
						calendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.Gray;
						break;     
                    // Green uses the same layout, with explicit RGB values for the pale and mid
                    // greens.
                    case CalendarColorStyleTheme.Green:
						SetDefaultColorTheme(calendar);
						calendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
						calendar.Style.BackgroundStyle.BorderColor = Color.SeaGreen;
						calendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

						calendar.Style.WeekDayStyle.BackColor = Color.FromArgb(193, 248, 193);
						calendar.Style.WeekDayStyle.FadeColor = Color.FromArgb(66, 165, 66);
						calendar.Style.WeekNumberStyle.BackColor = Color.FromArgb(193, 248, 193);
						calendar.Style.WeekNumberStyle.FadeColor = Color.FromArgb(66, 165, 66);

						// Footer and header share the same three RGB values. Border and fade use
						// the darker green.
						calendar.Style.FooterStyle.BackColor = Color.FromArgb(66, 198, 121);
						calendar.Style.FooterStyle.BorderColor = Color.FromArgb(32, 96, 59);
						calendar.Style.FooterStyle.FadeColor = Color.FromArgb(32, 96, 59);

						// Green's day cells use pink-toned colours, Linen fading to MistyRose, and
						// not greens.
						calendar.Style.DayStyle.BackColor = Color.Linen;
						calendar.Style.DayStyle.BorderColor = Color.MistyRose;
						calendar.Style.DayStyle.FadeColor = Color.MistyRose;

						calendar.Style.HeaderStyle.BackColor = Color.FromArgb(66, 198, 121);
						calendar.Style.HeaderStyle.BorderColor = Color.FromArgb(32, 96, 59);
						calendar.Style.HeaderStyle.FadeColor = Color.FromArgb(32, 96, 59);

						// The month header copies the week-day back and fade values and uses the
						// fade colour as its border as well.
						calendar.Style.MonthStyle.HeaderStyle.BackColor = Color.FromArgb(193, 248, 193);
						calendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.FromArgb(66, 165, 66);
						calendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.FromArgb(66, 165, 66);
						break;
					// Blue uses the same layout as Green, with light and mid blues.
					case CalendarColorStyleTheme.Blue:
						SetDefaultColorTheme(calendar);
						calendar.Style.BackgroundStyle.BackColor = Color.DarkGray;
						calendar.Style.BackgroundStyle.BorderColor = Color.Navy;
						calendar.Style.BackgroundStyle.FillStyle = FillStyle.VerticalFading;

						calendar.Style.WeekDayStyle.BackColor = Color.FromArgb(174, 236, 255);
						calendar.Style.WeekDayStyle.FadeColor = Color.FromArgb(60, 160, 255);
						calendar.Style.WeekNumberStyle.BackColor = Color.FromArgb(174, 236, 255);
						calendar.Style.WeekNumberStyle.FadeColor = Color.FromArgb(60, 160, 255);

						// Footer and header both fade from CornflowerBlue to Navy, with a Navy
						// border.
						calendar.Style.FooterStyle.BackColor = Color.CornflowerBlue;
						calendar.Style.FooterStyle.BorderColor = Color.Navy;
						calendar.Style.FooterStyle.FadeColor = Color.Navy;

						// Day cells fade from Azure to PaleTurquoise, and the border is also
						// PaleTurquoise.
						calendar.Style.DayStyle.BackColor = Color.Azure;
						calendar.Style.DayStyle.BorderColor = Color.PaleTurquoise;
						calendar.Style.DayStyle.FadeColor = Color.PaleTurquoise;

						calendar.Style.HeaderStyle.BackColor = Color.CornflowerBlue;
						calendar.Style.HeaderStyle.BorderColor = Color.Navy;
						calendar.Style.HeaderStyle.FadeColor = Color.Navy;

						// The month header matches the week-day colours, and its border is the
						// fade colour.
						calendar.Style.MonthStyle.HeaderStyle.BackColor = Color.FromArgb(174, 236, 255);
						calendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.FromArgb(60, 160, 255);
						calendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.FromArgb(60, 160, 255);
						break;
                }
            }
        }

		/// <summary>
		/// Writes the baseline for the style groups that any theme touches, and more. Each theme
		/// case calls it first, so it has to set every property a theme relies on but does not
		/// override.
		/// </summary>
		private void SetDefaultColorTheme(RichCalendar calendar)
		{
			// BackgroundStyle
			calendar.Style.BackgroundStyle.BackColor = Color.Silver;
			calendar.Style.BackgroundStyle.BorderColor = Color.SteelBlue;
			// The baseline background has a solid border and a diagonal fill. Each non-default
			// theme switches the fill to VerticalFading.
			calendar.Style.BackgroundStyle.BorderStyle = BorderStyle.Solid;
			calendar.Style.BackgroundStyle.FadeColor = Color.Gray;
			calendar.Style.BackgroundStyle.FillStyle = FillStyle.DiagonalForward;

			// WeekDayStyle
			calendar.Style.WeekDayStyle.BackColor = Color.AliceBlue;
			calendar.Style.WeekDayStyle.FadeColor = Color.LightSteelBlue;
			calendar.Style.WeekDayStyle.FillStyle = FillStyle.VerticalFading;
			calendar.Style.WeekDayStyle.ForeColor = Color.Black;
			// A Transparent line colour together with BorderStyle.None leaves the week-day strip
			// with no visible separators. Week-number cells get the same settings below.
			calendar.Style.WeekDayStyle.LineColor = Color.Transparent;
			calendar.Style.WeekDayStyle.BorderStyle = BorderStyle.None;
			calendar.Style.WeekDayStyle.BorderColor = Color.SteelBlue;

			// WeekNumberStyle
			calendar.Style.WeekNumberStyle.BackColor = Color.AliceBlue;
			calendar.Style.WeekNumberStyle.FadeColor = Color.LightSteelBlue;
			calendar.Style.WeekNumberStyle.FillStyle = FillStyle.VerticalFading;
			calendar.Style.WeekNumberStyle.ForeColor = Color.Black;
			calendar.Style.WeekNumberStyle.LineColor = Color.Transparent;
			calendar.Style.WeekNumberStyle.BorderStyle = BorderStyle.None;
			calendar.Style.WeekNumberStyle.BorderColor = Color.SteelBlue;

			// FooterStyle
			calendar.Style.FooterStyle.BackColor = Color.LightSkyBlue;
			calendar.Style.FooterStyle.BorderColor = Color.SteelBlue;
			calendar.Style.FooterStyle.BorderStyle = BorderStyle.Solid;
			calendar.Style.FooterStyle.FadeColor = Color.SteelBlue;
			calendar.Style.FooterStyle.FillStyle = FillStyle.VerticalFading;
			// White text on the sky-blue to steel-blue footer. The themes never change ForeColor,
			// so footer text stays white in every theme.
			calendar.Style.FooterStyle.ForeColor = Color.White;

			// DayStyle
			calendar.Style.DayStyle.BackColor = Color.Cornsilk;
			calendar.Style.DayStyle.BorderColor = Color.Khaki;
			calendar.Style.DayStyle.BorderStyle = BorderStyle.Solid;
			calendar.Style.DayStyle.FadeColor = Color.Khaki;
			calendar.Style.DayStyle.FillStyle = FillStyle.VerticalFading;
			calendar.Style.DayStyle.ForeColor = Color.Black;
			// Day cells are underlined in Red.
			calendar.Style.DayStyle.UnderlineColor = Color.Red;

			// HeaderStyle
			calendar.Style.HeaderStyle.BackColor = Color.LightSkyBlue;
			calendar.Style.HeaderStyle.BorderColor = Color.SteelBlue;
			calendar.Style.HeaderStyle.BorderStyle = BorderStyle.Solid;
			calendar.Style.HeaderStyle.FadeColor = Color.SteelBlue;
			calendar.Style.HeaderStyle.FillStyle = FillStyle.VerticalFading;
			calendar.Style.HeaderStyle.ForeColor = Color.White;

			// HolidayDatesStyle
			calendar.Style.HolidayDatesStyle.BackColor = Color.Transparent;
			calendar.Style.HolidayDatesStyle.BorderColor = Color.Transparent;
			calendar.Style.HolidayDatesStyle.BorderStyle = BorderStyle.None;
			calendar.Style.HolidayDatesStyle.CrossColor = Color.Black;
			calendar.Style.HolidayDatesStyle.FadeColor = Color.Transparent;
			calendar.Style.HolidayDatesStyle.FillStyle = FillStyle.Flat;
			calendar.Style.HolidayDatesStyle.ForeColor = Color.Black;
			calendar.Style.HolidayDatesStyle.MarkColor = Color.Black;
			calendar.Style.HolidayDatesStyle.UnderlineColor = Color.Black;

			// MonthSelectorStyle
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

			// MonthStyle
			calendar.Style.MonthStyle.BackColor = Color.Transparent;
			calendar.Style.MonthStyle.FadeColor = Color.RoyalBlue;
			calendar.Style.MonthStyle.FillStyle = FillStyle.Flat;
			calendar.Style.MonthStyle.BorderColor = Color.RoyalBlue;
			calendar.Style.MonthStyle.BorderStyle = BorderStyle.None;

			// MonthStyle.MonthHeaderStyle
			calendar.Style.MonthStyle.HeaderStyle.BackColor = Color.AliceBlue;
			calendar.Style.MonthStyle.HeaderStyle.FadeColor = Color.LightSteelBlue;
			calendar.Style.MonthStyle.HeaderStyle.FillStyle = FillStyle.VerticalFading;
			calendar.Style.MonthStyle.HeaderStyle.ForeColor = Color.Black;
			calendar.Style.MonthStyle.HeaderStyle.BorderColor = Color.SteelBlue;
			calendar.Style.MonthStyle.HeaderStyle.BorderStyle = BorderStyle.None;

			// TrailingDayStyle
			calendar.Style.TrailingDayStyle.BackColor = Color.Transparent;
			calendar.Style.TrailingDayStyle.FadeColor = Color.Transparent;
			calendar.Style.TrailingDayStyle.FillStyle = FillStyle.Flat;
			calendar.Style.TrailingDayStyle.BorderStyle = BorderStyle.None;
			calendar.Style.TrailingDayStyle.BorderColor = Color.Transparent;
			calendar.Style.TrailingDayStyle.ForeColor = Color.DimGray;

			// SelectedDatesStyle
			calendar.Style.SelectedDatesStyle.BackColor = Color.FromArgb(255, 199, 29);
			calendar.Style.SelectedDatesStyle.BorderColor = Color.Orange;
			calendar.Style.SelectedDatesStyle.BorderStyle = BorderStyle.None;
			calendar.Style.SelectedDatesStyle.CrossColor = Color.Black;
			calendar.Style.SelectedDatesStyle.FadeColor = Color.FromArgb(255, 237, 185);
			calendar.Style.SelectedDatesStyle.FillStyle = FillStyle.VistaFading;
			calendar.Style.SelectedDatesStyle.ForeColor = Color.Black;
			calendar.Style.SelectedDatesStyle.MarkColor = Color.Black;
			calendar.Style.SelectedDatesStyle.UnderlineColor = Color.Red;

			// TodayStyle
			calendar.Style.TodayStyle.BackColor = Color.Transparent;
			calendar.Style.TodayStyle.BorderColor = Color.Red;

			// ThemeStyle
			calendar.Style.ThemeStyle.HueShift = 0.0;
			calendar.Style.ThemeStyle.Saturation = 1.0;
		}
	}
}
