/*
 * Runs timed callbacks on one background thread. Callers register an object in the shared timing
 * collection and start its timing with a handler. The worker loop fires each entry once its next
 * estimated tick has come, then passes the time until the earliest upcoming tick to the sleeper,
 * which OnDataChanged can wake. The collection is locked while the worker copies or prunes it, and
 * each entry is locked while it is checked and fired. Two uses are built in: a delayed delegate
 * call, and a gradual linear change of an int property with an optional handler once it completes.
 */
using System;
using System.Diagnostics ;
using System.Reflection;
using System.Threading;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// data for an event from TimingManager
    /// </summary>
    public class TimingEventArgs : EventArgs
    {
        /// <summary>
        /// total time of timing
        /// </summary>
        public readonly int Total;
        /// <summary>
        /// elapsed time since timing started
        /// </summary>
        public readonly int Elapsed;
        /// <summary>
        /// object that subscribed for this timing
        /// </summary>
        public readonly object TimedObject;
        /// <summary>
        /// whether this is final event for this timing or there will be some more
        /// </summary>
        public readonly bool Final;

        public TimingEventArgs(int total, int elapsed, object timedObject, bool final)
        {
            Total = total;
            Elapsed = elapsed;
            TimedObject = timedObject;
            Final = final;
        }
    }

    /// <summary>
    /// Key object for a delayed call: the delegate to run plus a number taken from a counter that
    /// grows by one on each DelayDelegate call.
    /// </summary>
    internal class DelayData
    {
        public SimpleDelegate Target;
        public int Uid;

        public DelayData(SimpleDelegate target, int uid)
        {
            Target = target;
            Uid = uid;
        }
    }

    /// <summary>
    /// manager that calls subscribed methods at specified time (sometimes gradually)
    /// </summary>
    public class TimingManager
    {
        /// <summary>
        /// Key and state for one property change. Equality is by property and target object only,
        /// so a second request for the same property on the same object equals the first, whatever
        /// its start and end values.
        /// </summary>
        private class PropChangeInfo
        {
            public readonly PropertyInfo Property;
            public readonly object Object;
            public int Start;
            public int End;
            public EventHandler ChangeFinishedHandler;

            public PropChangeInfo(PropertyInfo property,object o)
            {
                Property = property;
                Object = o;
            }

            public override bool Equals(object obj)
            {
                return obj is PropChangeInfo && ((PropChangeInfo)obj).Property == Property && ((PropChangeInfo)obj).Object == Object;
            }

            public override int GetHashCode()
            {
                return (Property.GetHashCode() << 1) ^ Object.GetHashCode();
            }
        }

        #region Public members

        private static TimingManager s_instance;

        public static TimingManager Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new TimingManager();
                return s_instance;
            }
        }

        /// <summary>
        /// Milliseconds from Environment.TickCount; every tick the worker compares comes from here.
        /// </summary>
        public static int TickCount
        {
            get
            {
                return Environment.TickCount;
            }
        }

        public TimingDataCollection Data
        {
            get
            {
                return m_data;
            }
        }
		public void DelayDelegate (SimpleDelegate d,int delay)
		{
			DelayData dd = new DelayData (d, m_nextUid);
			++m_nextUid;
			TimingData td = Data[dd];
			td.InitTiming (new TimingEventHandler (DelayHandler), delay, int.MaxValue / 2);
		}

		public void GraduallyChangeIntProperty (PropertyInfo prop,object obj,int startValue,int endValue,int duration,int minDelta, EventHandler changeFinishedHandler)
		{
			TimingData td = Data[new PropChangeInfo (prop, obj)];
			// Start, end and handler are written to the record the entry holds as its timed
			// object, not necessarily the instance built on the line above.
			PropChangeInfo pci = (PropChangeInfo)td.TimedObject;
			pci.Start = startValue;
			td.InitTiming (new TimingEventHandler (PropChangerHandler), duration, minDelta);
			pci.End = endValue;
			pci.ChangeFinishedHandler = changeFinishedHandler;
		}

        #endregion

        #region Members concerning initialization, termination and worker thread

        private TimingDataCollection m_data;
        private Sleeper m_sleeper;
		private int m_nextUid;

        private TimingManager()
        {
            m_data = new TimingDataCollection();
            m_sleeper = new Sleeper();
            m_nextUid = 0;
            // A background thread, so it does not keep the process alive once the other threads
            // end.
            Thread t = new Thread(new ThreadStart(WorkingProc));
            t.IsBackground = true;
            t.Start();
        }

        private void WorkingProc()
        {
            while (true)
            {
                //time at the beginning of computation
                int tick = TickCount;
                //wait for at least this period before performing next computation
                int maxSleep = int.MaxValue;
                TimingData[] data;
				bool gotLock = false;
				try
				{
					// Copying under the collection lock lets the entries run without holding that
					// lock.
					Monitor.Enter (Data, ref gotLock);
					data = Data.ToArray ();
				}
				finally
				{
					if (gotLock)
						Monitor.Exit (Data);
				}
				foreach (TimingData d in data)
				{
					gotLock = false;
					try
					{
						Monitor.Enter (d, ref gotLock);
						// A continue still passes through finally, so the entry lock is released.
						if (!d.Active)
							continue;
						if (d.NextEstimatedTick <= tick)
							d.DoEvent (tick);
						if (!d.Active)
							continue;
						// Example: at tick 1000, with entries due at 1050 and 1200, maxSleep
						// becomes 50; with no active entries it stays int.MaxValue.
						int nextSleep = d.NextEstimatedTick - tick;
						Debug.Assert (nextSleep >= 0);
						if (nextSleep < maxSleep)
							maxSleep = nextSleep;
					}
					finally
					{
						if (gotLock)
							Monitor.Exit (d);
					}
				}
				bool gotLock2 = false;
				try
				{
					Monitor.Enter (Data, ref gotLock2);
					// Inactive entries are removed under the lock; i steps back after RemoveAt so
					// the element that shifted into slot i is checked too.
					for (int i = 0; i < Data.Count; ++i)
						if (!Data[i].Active)
						{
							Data.RemoveAt (i);
							--i;
						}
				}
				finally
				{
					if (gotLock2)
						Monitor.Exit (Data);
				}
                m_sleeper.Sleep(maxSleep);
            }
        }

        public void OnDataChanged()
        {
            // Ends the worker's current sleep, so a newly set timing is looked at without waiting
            // out the earlier wait.
            m_sleeper.WakeUp();
        }

		#endregion

		#region Event handlers

		private void DelayHandler (TimingData sender,TimingEventArgs e)
		{
			DelayData dd = (DelayData)e.TimedObject;
			dd.Target ();
		}

		private void PropChangerHandler (TimingData sender, TimingEventArgs e)
		{
			PropChangeInfo pci = (PropChangeInfo)sender.TimedObject;
			// Linear interpolation truncated to int: start 10, end 110 and progress 0.25 set 35.
			int value = (int)(pci.Start + (pci.End - pci.Start) * sender.GetProgress ());
			// The index array is empty, so prop must be a settable, non-indexed int property of
			// obj.
			pci.Property.SetValue (pci.Object, value, new object[] { });
			if (sender.GetProgress () == 1 && pci.ChangeFinishedHandler != null)
				pci.ChangeFinishedHandler (sender, EventArgs.Empty);
		}

		#endregion
	}
}
