using System.Threading;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Lets a thread sleep and be woken up early.
	/// </summary>
	public class Sleeper
	{
		/// <summary>
		/// The waiting event ends a sleep early; the restoring event lets WakeUp wait until the
		/// sleeper has reset it.
		/// </summary>
		private ManualResetEvent m_waitingEvent;
		private ManualResetEvent m_restoringEvent;
		private bool m_awake;
		private int m_wakeUpsRemaining;
		private readonly object m_sync = new object();

		// Constructor
		public Sleeper()
		{
			// create sleeping events
			m_waitingEvent = new ManualResetEvent(false);
			m_restoringEvent = new ManualResetEvent(false);

			m_wakeUpsRemaining = 0;

			m_awake = true;
		}
	
		public void Sleep( int ms )
		{
			lock (m_sync)
			{
				// if have wakeups for this thread
				if ( m_wakeUpsRemaining > 0 )
				{
					m_wakeUpsRemaining--;
					return;
				}

				// Cleared before waiting so WakeUp signals the event instead of banking a wakeup.
				m_awake = false;
			}
			m_waitingEvent.WaitOne( ms, false );

			lock (m_sync)
			{
				m_awake = true;
				// Reset before signalling restoring so the next sleep starts unsignalled.
				m_waitingEvent.Reset();
				m_restoringEvent.Set();
			}
		}

		public void WakeUp()
		{
			lock (this)
			{
				lock (m_sync)
				{
					// if thread is not sleeping - remember wakeup forthis thread
					if ( m_awake )
					{
						// A wakeup that arrives while awake is banked and makes the next Sleep return at
						// once.
						m_wakeUpsRemaining++;
						return;
					}

					m_restoringEvent.Reset();
					m_waitingEvent.Set();
				}
				// Blocks until Sleep has finished its reset, so the event is never left set.
				m_restoringEvent.WaitOne();
				m_restoringEvent.Reset();
			}
		}
	}
}
