/*
 * Builds one form in code, puts a heading label, a chevron and a details label on it, then runs
 * it. The only behaviour is the ChevronPressed handler, which sets both the details' visibility
 * and the chevron's caption from the chevron's State, so the two always change together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mideria.Common.Controls.Example
{
    /// <summary>
    /// A heading drawn by AntiAliasLabel and a ChevronControl that shows or hides the details
    /// below it each time its button is pressed.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            Form form = new Form();
            form.Text = "Mideria.Common.Controls example";
            form.ClientSize = new Size(320, 200);

            AntiAliasLabel heading = new AntiAliasLabel();
            heading.Style = AntiAliasLabel.AntiAliasLabelStyle.Heading;
            heading.Text = "Backup settings";
            heading.SetBounds(8, 8, 300, 32);

            // The caption starts as "Hide details" because the details label begins visible.
            ChevronControl chevron = new ChevronControl();
            chevron.Text = "Hide details";
            chevron.Location = new Point(8, 44);

            // Placed at y 78, just below the chevron at y 44, so folding it clears the space under
            // the chevron.
            AntiAliasLabel details = new AntiAliasLabel();
            details.Style = AntiAliasLabel.AntiAliasLabelStyle.Normal;
            details.Text = "Every day at 18:00, to the folder Backups.";
            details.SetBounds(8, 78, 300, 60);

            chevron.ChevronPressed += delegate(object sender, EventArgs e)
            {
                // Up: the details are folded away.
                details.Visible = chevron.State == ChevronControl.ChevronState.Down;
                // The caption names what the next press will do, not the current state.
                chevron.Text = details.Visible ? "Hide details" : "Show details";
            };

            form.Controls.Add(heading);
            form.Controls.Add(chevron);
            form.Controls.Add(details);
            Application.Run(form);
        }
    }
}
