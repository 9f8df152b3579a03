/*
 * Holds one search hit as a search string, a start, a length and a RichEditBoxHelper.Interval. All
 * four are set once by the internal constructor and exposed only through read-only properties.
 */
using System;

namespace ObriRex.EntrySet.Controls
{
    [Serializable]
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
    public class StringSearchInterval
    {
        string m_SearchString;
        int m_Start;
        int m_Length;
        RichEditBoxHelper.Interval m_Interval;

        /// <summary>
        /// With no public constructor, code outside the assembly cannot create instances.
        /// </summary>
        StringSearchInterval()
        { }

        /// <summary>
        /// Stores the values exactly as given, with no range or null checks.
        /// </summary>
        internal StringSearchInterval(string searchString, int start, int length, RichEditBoxHelper.Interval i)
        {
            m_SearchString = searchString;
            m_Start = start;
            m_Length = length;
            m_Interval = i;
        }

        public string SearchString
        {
            get { return m_SearchString; }
        }

        public int Start
        {
            get { return m_Start; }
        }

        public int Length
        {
            get { return m_Length; }
        }

        internal RichEditBoxHelper.Interval Interval
        {
            get { return m_Interval; }
        }

    }

}
