/*
 * Turns each name of a given enum type into a help menu item whose caption splits the name at
 * capital letters. Every click on those items is routed to the designer passed in most recently,
 * but only when that designer implements IDesignerStyleManager.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.ScheduleSet.Calendars.Design
{
    class DesignerStyleManager
    {
        ControlDesigner m_designer;
        
        internal DesignerStyleManager()
        {

        }

        internal void CreateHelpMeMenuCommands(ArrayList commands, string categoryName, ControlDesigner designer, Type themeStyleType)
        {
            m_designer = designer;

            foreach (string name in Enum.GetNames(themeStyleType))
            {
                string text = name;
                // Inserts a space before each capital letter that follows a word character, so a
                // name such as DarkBlue becomes the caption Dark Blue.
                text = System.Text.RegularExpressions.Regex.Replace(text, @"(?<=\w)(?=[A-Z])", " ", System.Text.RegularExpressions.RegexOptions.Multiline);
                HelpMeItem helpMeItem = new HelpMeItem(categoryName, text, name, new EventHandler(OnApplyStyle));
                helpMeItem.ThemeType = themeStyleType.ToString();
                commands.Add(helpMeItem);
            }
        }

        internal void OnApplyStyle(object sender, EventArgs e)
        {

            if (m_designer is IDesignerStyleManager)
                ((IDesignerStyleManager)m_designer).ApplyStyle(sender, e);
        }


        internal virtual void ApplyStyle(Control list, object themeStyle)
        {
        }
    }
}
