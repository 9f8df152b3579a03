using System;
using System.Reflection;
using ObriRex.ActionSet.Events;

namespace ObriRex.ActionSet.Common
{
    /// <summary>
    /// Represents a weak bound to a simple delegate
    /// </summary>
    internal class WeakBoundSimpleDelegate
    {
        /// <summary>
        /// Only the target is held weakly, so registering through this does not keep the target
        /// alive. The method info is held strongly.
        /// </summary>
        private readonly WeakReference m_Target;
        private readonly MethodInfo m_Method;

        public WeakBoundSimpleDelegate(SimpleDelegate d)
        {
            m_Target = new WeakReference(d.Target);
            m_Method = d.Method;
        }

        /// <summary>
        /// Invokes this weak-bound delegate
        /// </summary>
        public void Invoke()
        {
            try
            {
                // Once the target is collected, the call is skipped silently.
                if (m_Target.IsAlive)
                {
                    // Exceptions from the callback arrive wrapped in TargetInvocationException and
                    // are not caught. Only InvalidOperationException is swallowed.
                    m_Method.Invoke(m_Target.Target, new object[0]);
                }
            }
            catch (InvalidOperationException)
            {
                // skip it
            }
        }

        /// <summary>
        /// Checks whether given simple delegate is equal to this weak bound delegate
        /// </summary>
        public bool EqualsToDelegate(SimpleDelegate d)
        {
            try
            {
                if (!m_Target.IsAlive)
                {
                    return false;
                }
                // Equal only for the same target instance and the same method. A collected target
                // never matches.
                return (m_Target.Target == d.Target) && m_Method.Equals(d.Method);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public bool IsAlive
        {
            get
            {
                return m_Target.IsAlive;
            }
        }
    }
}
