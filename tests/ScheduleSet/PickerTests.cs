/*
 * Exercises the date and time pickers: assigning and reading back values, parsing text, laying out
 * the combined picker, copying styles and painting the shown text. DatePicker tests reach into its
 * child controls and call a non-public DatePickerBase method through reflection. Tests call
 * LicenceDialogs.CloseWhenShown before constructing a picker, and tests that need painting or
 * layout show a Form and pump messages.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using ObriRex.ScheduleSet.Calendars;
using ObriRex.ScheduleSet.Calendars.EditBoxInternal;
using Tests.Common;
using Xunit;

namespace Tests.ScheduleSet
{
    public class PickerTests
    {
        [Fact]
        public void DateTimePickerValueRoundTripsDateAndTime()
        {
            LicenceDialogs.CloseWhenShown();
            using (DateTimePicker picker = new DateTimePicker())
            {
                int changes = 0;
                picker.ValueChanged += delegate { changes++; };

                DateTime value = new DateTime(2026, 3, 14, 9, 26, 0);
                picker.Value = value;

                Assert.Equal(value, picker.Value);
                // One assignment is expected to raise ValueChanged exactly twice, so changing how
                // often the picker raises it breaks this count.
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void DateTimePickerSizedBeforeItsFormIsShownShowsItsTimeBox()
        {
            LicenceDialogs.CloseWhenShown();
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                DateTimePicker picker = new DateTimePicker();
                form.Controls.Add(picker);
                // The width is set before the form is shown, so the child boxes must be laid out
                // again once the handle exists.
                picker.Width = 200;
                form.Show();
                System.Windows.Forms.Application.DoEvents();

                // The date box leaves the 75-pixel time box and a 1-pixel gap on its right.
                Assert.Equal(124, picker.Controls.OfType<DatePicker>().Single().Width);
                Assert.Equal(125, picker.Controls.OfType<TimePicker>().Single().Left);
            }
        }

        [Fact]
        public void DatePickerTakesTheDayOfItsValueAndParsesItsText()
        {
            LicenceDialogs.CloseWhenShown();
            using (DatePicker picker = new DatePicker())
            {
                picker.CustomFormat = "yyyy-MM-dd";
                picker.Value = new DateTime(2026, 11, 5, 17, 45, 0);
                // The 17:45 time is dropped and only the day is kept, which CustomFormat renders
                // as "2026-11-05".
                Assert.Equal(new DateTime(2026, 11, 5), picker.Value);
                Assert.Equal("2026-11-05", picker.Text);

                picker.Text = "2027-01-31";
                Assert.Equal(new DateTime(2027, 1, 31), picker.Value);

                // Text that is no date is refused and the value is kept.
                picker.Text = "not a date";
                // The failed parse also puts back the text of the kept value.
                Assert.Equal(new DateTime(2027, 1, 31), picker.Value);
                Assert.Equal("2027-01-31", picker.Text);

                // In Time format the text holds no date, so committing it keeps the day.
                picker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
                // UpdateValueFromTextbox is the non-public commit step declared on DatePickerBase.
                // It is invoked directly because changing Format alone does not run it.
                typeof(DatePickerBase).GetMethod("UpdateValueFromTextbox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, null);
                Assert.Equal(new DateTime(2027, 1, 31), picker.Value);
            }
        }

        [Fact]
        public void AppliedMonthPickerStyleKeepsTheStyleOfItsFont()
        {
            MonthPickerStyle style = new MonthPickerStyle();
            style.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Italic);
            MonthPickerStyle copy = new MonthPickerStyle();
            copy.ApplyStyle(style);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, copy.Font.Style);
            Assert.Equal(10f, copy.Font.Size);
        }

        [Fact]
        public void DatePickerShowsItsTextAfterAChange()
        {
            LicenceDialogs.CloseWhenShown();
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                DatePicker picker = new DatePicker();
                form.Controls.Add(picker);
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                picker.Value = new DateTime(2027, 1, 2);
                // A second message pump lets the value change repaint the box's image before it is
                // read.
                System.Windows.Forms.Application.DoEvents();

                // The box shows the bitmap it paints from its text box's look: the text is dark.
                TextBoxTransparent box = picker.Controls.OfType<TextBoxTransparent>().Single();
                Bitmap shown = (Bitmap)box.Controls.OfType<System.Windows.Forms.PictureBox>().Single().Image;
                int dark = 0;
                for (int x = 0; x < shown.Width; x++)
                    for (int y = 0; y < shown.Height; y++)
                        if (shown.GetPixel(x, y).A > 128 && shown.GetPixel(x, y).GetBrightness() < 0.3f)
                            dark++;
                Assert.True(dark > 20, dark + " dark pixels");
            }
        }
    }
}
