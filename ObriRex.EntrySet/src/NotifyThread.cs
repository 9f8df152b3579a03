/*
 * Runs a background thread that sleeps, then raises OnTick, a set number of times, and finally
 * raises OnTickEnd. Start must come before Abort or ThreadState, because m_thread stays null until
 * then.
 */
using System;
using System.Threading;

namespace ObriRex.EntrySet
{
    [Serializable]
    class NotifyThread
    {
        public NotifyThread( int iterations, int sleep )
        {
            m_Iterations = iterations;
            m_Sleep = sleep;
        }

        public void Start()
        {
            m_thread = new Thread(new ThreadStart(StartImpl));
            // A background thread does not keep the process alive.
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void StartImpl()
        {
            m_TickRunning = true;

            for (int ii = 0; ii < m_Iterations; ii++)
            {
                // The sleep comes before each tick, so 3 iterations of 500 ms give ticks at about
                // 500, 1000 and 1500 ms.
                Thread.Sleep(m_Sleep);
                // Both events fire on the worker thread with a null sender.
                if (OnTick != null)
                    OnTick(null, EventArgs.Empty);
            }

            if (OnTickEnd != null)
                OnTickEnd(null, EventArgs.Empty);
            m_TickRunning = false;
        }

        public void Abort(bool OnTickEndAfterAbort)
        {
            m_thread.Abort();
            // Here OnTickEnd runs on the caller's thread, not the worker's.
            if( OnTickEndAfterAbort && OnTickEnd != null )
                OnTickEnd(null, EventArgs.Empty);
            m_TickRunning = false;
        }

        public event EventHandler OnTick;
        public event EventHandler OnTickEnd;

        public System.Threading.ThreadState ThreadState
        {
            get { return m_thread.ThreadState; }
        }

        public bool TickRunning
        {
            get { return m_TickRunning; }
        }
        private int m_Iterations;
        private int m_Sleep;
        private Thread m_thread;
        private bool m_TickRunning;
    }
}
