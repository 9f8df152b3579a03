/*
 * Stores a name and the current DateTime ticks at construction, and Dispose computes the time
 * elapsed since then.
 */
using System;

namespace ObriRex.EntrySet.Common
{
    internal class PerformanceCounter : IDisposable
    {
        public PerformanceCounter(string name)
        {
            m_Ticks = DateTime.Now.Ticks;
            m_Name = name;
        }

        ~PerformanceCounter()
        {
        }

        long m_Ticks;
        string m_Name;

        public void Dispose()
        {
            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - m_Ticks);
        }
    }
}
