/*
 * Runs one background thread that drives every TimingData in Data, and uses these timers to
 * animate integer properties. The worker copies the collection, fires each active timer whose next
 * tick has come, and removes timers that have become inactive. It then sleeps until the earliest
 * next tick. InitTiming calls OnDataChanged to wake the worker early when a timer is added or
 * restarted. A property change is keyed by property and object, so starting a new change on the
 * same property restarts the existing timer instead of adding a second one.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars.Common.Events {
    #region TimingEventArgs
    internal class TimingEventArgs : EventArgs {
        /// <summary>
        /// Duration in milliseconds of timer
        /// </summary>
        public readonly int Total;
        /// <summary>
        /// Elapsed time from the starting time of timer
        /// </summary>
        public readonly int Elapsed;
        /// <summary>
        /// Timed object (TimingData.TimedObject)
        /// </summary>
        public readonly object TimedObject;
        /// <summary>
        /// If true, timer has ended 
        /// </summary>
        public readonly bool Final;

        public TimingEventArgs(int total, int elapsed, object timedObject, bool final) {
            Total = total;
            Elapsed = elapsed;
            TimedObject = timedObject;
            Final = final;
        }
    }
    #endregion


    #region TimingManager
    internal class TimingManager {
        private static TimingManager s_instance;

        /// <summary>
        /// Instance of TimingManager object
        /// </summary>
        /// <seealso cref="ObriRex.EntrySet.Common.TimingManager"/>
        public static TimingManager Instance {
            get {
                // The instance is created lazily, and creating it starts the worker thread, so the
                // first access to Instance starts the thread.
                if (s_instance == null) {
                    s_instance = new TimingManager();
                }
                return s_instance;
            }
        }

        private TimingDataCollection m_data;

        /// <summary>
        /// Collection of all timers
        /// </summary>
        public TimingDataCollection Data {
            get {
                return m_data;
            }
        }

        private Sleeper m_sleeper;

        private TimingManager() {
            m_data = new TimingDataCollection();
            m_sleeper = new Sleeper();
            // As a background thread, the worker does not keep the process alive.
            Thread thread = new Thread(new ThreadStart(WorkingProc));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns tick count
        /// </summary>
        public static int TickCount {
            get {
                return Environment.TickCount;
            }
        }

        private void WorkingProc() {
            while(true) {
                int curT = TickCount;
                // Stays at Int32.MaxValue when no timer is active, so the worker sleeps until
                // OnDataChanged wakes it.
                int sleepT = Int32.MaxValue;

                TimingData[] backup;
                // Working on a copy lets handlers add timers while the loop runs without changing
                // the list being iterated.
                lock(Data) {
                    backup = Data.ToArray();
                }

                foreach (TimingData data in backup) {
                    // This is the same lock DoEvent takes. The lock is reentrant on the worker
                    // thread, so the state checks and the event fire as one step.
                    lock(data) {
                        if(!data.Active) {
                            continue;
                        }
                        if (data.NextEstimatedTick <= curT) {
                            data.DoEvent(curT);
                        }
                        if (data.Active) {
                            // DoEvent has just set RecentTick to curT, so the delay is TickDelta
                            // or the time left to FinalTick, whichever is smaller. For example,
                            // with TickDelta 20 and FinalTick curT + 5, the delay is 5.
                            int delay = data.NextEstimatedTick - curT;
                            Debug.Assert(delay >= 0);
                            if(delay < sleepT) {
                                sleepT = delay;
                            }
                        }
                    }
                }
                lock(Data) {
                    for (int i = 0; i < Data.Count; i++) {
                        if (!Data[i].Active) {
                            // Stepping the index back keeps the element that moved into slot i
                            // from being skipped.
                            Data.RemoveAt(i);
                            i--;
                        }
                    }
                }

                m_sleeper.Sleep(sleepT);
            }
        }

        public void GraduallyChangeIntProperty(System.Reflection.PropertyInfo prop, object obj, int startValue, int endValue, int duration, int minDelta, EventHandler changeFinishedHandler) {
            GraduallyChangeIntProperty(prop, obj, startValue, endValue, duration, minDelta, changeFinishedHandler, null);
        }

        public void GraduallyChangeIntProperty(System.Reflection.PropertyInfo prop, object obj, int startValue, int endValue, 
            int duration, int minDelta, EventHandler changeFinishedHandler, EventHandler singleChangeDoneHandler) {
            PropChangeInfo realData = new PropChangeInfo(prop, obj);
            // Finds the timer already keyed by this property and object, or adds a new one. The
            // stored instance is then taken back so that the fields are written to the object the
            // handler reads.
            TimingData tmpData = Data[realData];
            realData = (PropChangeInfo)tmpData.TimedObject;
            realData.Start = startValue;
            // If the timer was still running, InitTiming first finishes it synchronously. Since
            // progress is then 1, the property is set to the previous End and the previous finish
            // handler runs before End and the handlers are replaced below.
            tmpData.InitTiming(new TimingEventHandler(PropChangerHandler), duration, minDelta);
            realData.End = endValue;
            realData.ChangeFinishedHandler = changeFinishedHandler;
            realData.SingleChangeDoneHandler = singleChangeDoneHandler;
        }

        /// <summary>
        /// This method is tries to invoke delegate d using the target object's Invoke method. Works only for Controls.
        /// </summary>
        private void InvokeInTargetThreadIfPossible(Delegate d, object[] pars) {
            if (IsControlThatCanInvoke(d.Target)) {
                ((Control)d.Target).Invoke(d, pars);
            }
            else {
                d.DynamicInvoke(pars);
            }
        }

        internal static bool IsControlThatCanInvoke(object o) {
            // The "is" test is already false for null, and Invoke needs a created handle.
            return o is Control && o != null && ((Control)o).IsHandleCreated;
        }

        private delegate void PropertyChangerDelegate(object o, System.Reflection.PropertyInfo pi, object val);

        private class PropChangeInfo {
            public readonly System.Reflection.PropertyInfo Property;
            public readonly object Object;
            public int Start;
            public int End;
            public EventHandler ChangeFinishedHandler;
            public EventHandler SingleChangeDoneHandler;

            public PropChangeInfo(System.Reflection.PropertyInfo property, object o) {
                Property = property;
                Object = o;
                SingleChangeDoneHandler = null;
            }

            /// <summary>
            /// Equality compares the property and the object by reference, matching how the
            /// collection's lookup finds an existing timer.
            /// </summary>
            public override bool Equals(object obj) {
                return (obj is PropChangeInfo) && ((PropChangeInfo)obj).Property == Property && ((PropChangeInfo)obj).Object == Object;
            }
            public override int GetHashCode() {
                // Combines both hashes so that equal keys hash alike.
                return Property.GetHashCode() << 1 ^ Object.GetHashCode();
            }
        }

        private void PropChangerHandler(TimingData sender, TimingEventArgs e) {
            PropChangeInfo realData = (PropChangeInfo)sender.TimedObject;
            //set the property value (simplest would be to invoke Property.SetValue but this is thread unsafe for controls)
            int val = (int)(realData.Start + (realData.End - realData.Start) * sender.GetProgress());

            // Invoke blocks until the setter has run on the control's thread.
            if (IsControlThatCanInvoke(realData.Object)) {
                ((Control)realData.Object).Invoke(new PropertyChangerDelegate(PropertyChanger), new object[] { realData.Object, realData.Property, val });
            }
            else {
                realData.Property.SetValue(realData.Object, val, null);
            }
            if (realData.SingleChangeDoneHandler != null) {
                InvokeInTargetThreadIfPossible(realData.SingleChangeDoneHandler, new object[] { sender, EventArgs.Empty });
            }
            //are we finished?
            if (sender.GetProgress() == 1 && realData.ChangeFinishedHandler != null) {
                InvokeInTargetThreadIfPossible(realData.ChangeFinishedHandler, new object[] { sender, EventArgs.Empty });
            }
        }

        private void PropertyChanger(object o, System.Reflection.PropertyInfo pi, object val) {
            pi.SetValue(o, val, null);
        }

        public void OnDataChanged() {
            // Wakes the worker so that it recomputes its sleep from the current timers.
            m_sleeper.WakeUp();
        }

    }
    #endregion

}
