/*
 * Holds a parameterless callback as a weak reference to its target plus its MethodInfo, so holding
 * the callback does not keep the target object alive. Invoke and EqualsToDelegate both check
 * IsAlive first and treat an InvalidOperationException as a silent no-op or as a mismatch.
 */
using System;
using System.Reflection;
using ObriRex.ScheduleSet.Calendars.Common.Events;

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
    internal class WeakBoundSimpleDelegate
    {
        private WeakReference m_Target;
        private MethodInfo m_Method;

        public WeakBoundSimpleDelegate(SimpleDelegate d)
        {
            m_Target = new WeakReference(d.Target);
            m_Method = d.Method;
        }

        public void Invoke()
        {
            try
            {
                if (m_Target.IsAlive)
                    m_Method.Invoke(m_Target.Target, new object[] { });
            }
            catch (System.InvalidOperationException)
            {   // handle "registry system is over" exception when app is closing
            }
        }

        public bool EqualsToDelegate(SimpleDelegate d)
        {
            try
            {
                if (!m_Target.IsAlive)
                    return false;
                // A match needs the same target instance, compared by reference, and an equal
                // MethodInfo; a collected target never matches.
                return (m_Target.Target == d.Target) && (m_Method.Equals(d.Method));
            }
            catch (System.InvalidOperationException)
            {   // handle "registry system is over" exception when app is closing
                return false;
            }
        }

        public bool IsAlive { get { return m_Target.IsAlive; } }

    }
}
