/*
 * Builds one window that shows each calendar and picker control of the library. The runtime key is
 * assigned before any control is created. The larger calendars get fixed bounds on the left and
 * top, and the five pickers are stacked in a right-hand column by Labelled, which moves a shared y
 * coordinate down through its ref parameter. Application.Run then shows the form until it is
 * closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ScheduleSet.Calendars;

namespace ObriRex.ScheduleSet.Example
{
    /// <summary>
    /// Shows each ScheduleSet calendar and picker on one form. The licence key is set as the
    /// program sets it; the licence check then runs on the first control.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The key is assigned before any control below is constructed, so it is already set
            // when the first control runs its check.
            ObriRex.ScheduleSet.Licensing.RunTimeLicenseKey = "<SCHEDULESET_RUNTIME_LICENSE_KEY>";

            Form form = new Form();
            form.Text = "ObriRex ScheduleSet";
            form.ClientSize = new Size(1010, 640);

            RichCalendar richCalendar = new RichCalendar();
            richCalendar.Bounds = new Rectangle(10, 10, 420, 200);
            // Called before the date item is added, because that item refers to its style only by
            // the name "RedBox".
            richCalendar.InitDefaultDateItemStyles();
            // The item is dated three days after today, so the marked day moves with the date of
            // each run.
            CalendarDateItem item = new CalendarDateItem(DateTime.Today.AddDays(3));
            item.StyleName = "RedBox";
            item.Text = "Review";
            richCalendar.DateItems.Add(item);
            form.Controls.Add(richCalendar);

            LightCalendar lightCalendar = new LightCalendar();
            lightCalendar.Location = new Point(440, 10);
            form.Controls.Add(lightCalendar);

            MonthSelector monthSelector = new MonthSelector();
            monthSelector.Location = new Point(650, 10);
            form.Controls.Add(monthSelector);

            CalendarDay calendarDay = new CalendarDay();
            calendarDay.Bounds = new Rectangle(800, 10, 60, 50);
            form.Controls.Add(calendarDay);

            GridCalendar gridCalendar = new GridCalendar();
            gridCalendar.Bounds = new Rectangle(10, 230, 640, 200);
            form.Controls.Add(gridCalendar);

            Roster roster = new Roster();
            roster.Bounds = new Rectangle(10, 440, 640, 190);
            roster.Categories.Add(new RosterCategory("Anna"));
            roster.Categories.Add(new RosterCategory("Ben"));
            form.Controls.Add(roster);

            // The picker column starts level with the grid calendar's top at 230. Each Labelled
            // call adds 34, so the five rows sit at 230, 264, 298, 332 and 366.
            int y = 230;
            form.Controls.Add(Labelled("DatePicker", new DatePicker(), ref y));
            form.Controls.Add(Labelled("MonthPicker", new MonthPicker(), ref y));
            form.Controls.Add(Labelled("TimePicker", new TimePicker(), ref y));
            // The full name is needed because System.Windows.Forms also has a DateTimePicker and
            // both namespaces are imported.
            form.Controls.Add(Labelled("DateTimePicker", new ObriRex.ScheduleSet.Calendars.DateTimePicker(), ref y));
            form.Controls.Add(Labelled("RichCalendarCombo", new RichCalendarCombo(), ref y));

            Application.Run(form);
        }

        /// <summary>
        /// Puts a 120-wide label and the control, resized to 180 wide at x 125, into a 330 by 28
        /// panel at x 670 and the current y. It then adds 34 to y, so the next row starts 6 pixels
        /// below this one's bottom edge.
        /// </summary>
        static Control Labelled(string text, Control control, ref int y)
        {
            Panel panel = new Panel();
            panel.Bounds = new Rectangle(670, y, 330, 28);
            Label label = new Label();
            label.Text = text;
            label.Bounds = new Rectangle(0, 4, 120, 20);
            control.Location = new Point(125, 2);
            control.Width = 180;
            panel.Controls.Add(label);
            panel.Controls.Add(control);
            y += 34;
            return panel;
        }
    }
}
