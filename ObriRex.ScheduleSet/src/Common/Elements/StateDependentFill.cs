using System.Collections;
using ObriRex.ScheduleSet.Calendars.Common.Common;

namespace ObriRex.ScheduleSet.Calendars.Common.Elements
{
    /// <summary>
    /// One fill object (color, brush descriptor, image, frame, ...) per control state.
    /// </summary>
    internal class StateDependentFill
    {
        private Hashtable m_fills = new Hashtable();
        private ArrayList m_states = new ArrayList();

        public StateDependentFill()
        {
        }

        /// <summary>
        /// Sets the fill of a state; a state added again replaces its fill.
        /// </summary>
        public void AddState(ControlState state, object fill)
        {
            if (!m_states.Contains(state))
                m_states.Add(state);
            m_fills[state] = fill;
        }

        public bool ContainsState(ControlState state)
        {
            return m_states.Contains(state);
        }

        /// <summary>
        /// The states in the order they were added.
        /// </summary>
        public ICollection States
        {
            get { return m_states; }
        }

        /// <summary>
        /// The fill of the state, or the Default state's fill when the state has none.
        /// </summary>
        public object this[ControlState state]
        {
            get
            {
                if (m_fills.ContainsKey(state))
                    return m_fills[state];
                return m_fills[ControlState.Default];
            }
        }
    }
}
