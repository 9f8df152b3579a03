/*
 * A plain data record for one Help Me menu entry. ThemeType defaults to empty, and the
 * three-argument constructor leaves Handler null.
 */
using System;

namespace ObriRex.EntrySet.Controls.Design
{
    class HelpMeItem
    {
        public string Group;
        public string Text;
        public string Keyword;
        public string ThemeType=string.Empty;
        public EventHandler Handler;
        public HelpMeItem(string group, string text, string keyword)
        {
            Group = group;
            Text = text;
            Keyword = keyword;
        }
        public HelpMeItem(string group, string text, string keyword, EventHandler  handler)
        {
            Group = group;
            Text = text;
            Keyword = keyword;
            Handler = handler;
        }
    }
}
