/*
 * Tracks one timer for a timed object: its start, end and last-fired ticks, the minimum gap
 * between firings, and its handler. InitTiming arms the timer and wakes the TimingManager worker
 * thread. That thread calls DoEvent whenever NextEstimatedTick has come. DoEvent raises progress
 * events unless only the final event is wanted. Once FinalTick is reached, FinishTiming marks the
 * timer inactive and raises the final event, after which the manager drops it from its collection.
 */
using System;
using System.Windows.Forms;

namespace ObriRex.ScheduleSet.Calendars.Common.Events
{
    /// <summary>
    /// 表示计时数据。
    /// </summary>
    internal class TimingData
    {
        public TimingData(object timedObject)
        {
            m_active = false;
            m_timedObject = timedObject;
        }

        /// <summary>
        /// 初始化计时。
        /// </summary>
        /// <remarks>
        /// 传入事件词柄，使用计时管理器所规定的时间值。
        /// </remarks>
        /// <param name="handler">事件词柄。</param>
        public void InitTiming(TimingEventHandler handler, int duration, int minDelta)
        {
            // The timer starts at the current Environment.TickCount.
            InitTiming(handler, TimingManager.TickCount, duration, minDelta);
        }

        /// <summary>
        /// 初始化计时。
        /// </summary>
        /// <param name="handler">事件词柄。</param>
        public void InitTiming(TimingEventHandler handler, int duration, int minDelta, bool onlyFinal)
        {
            // Only this overload sets the only-final flag; the other overloads keep whatever value
            // it last had.
            m_OnlyFinal = onlyFinal;

            InitTiming(handler, TimingManager.TickCount, duration, minDelta);
        }

        /// <summary>
        /// 初始化计时。
        /// </summary>
        /// <param name="handler">事件词柄。</param>
        /// <param name="currentTick">当前时间计数。</param>
        public void InitTiming(TimingEventHandler handler, int currentTick, int duration, int minDelta)
        {
            //如果此时还在计时状态，则先停止计时，激活FinishTiming事件。
            if (m_active)
            {
                // Restarting a running timer first raises the old run's final event, with the old
                // duration and elapsed time.
                FinishTiming(currentTick);
            }

            m_active = true;
            m_firstTick = currentTick;
            m_recentTick = currentTick;
            // For example, currentTick 1000, duration 300 and minDelta 20 give FinalTick 1300,
            // with the first event expected at 1020.
            m_finalTick = currentTick + duration;
            m_tickDelta = minDelta;
            m_handler = handler;

            //激活管理器的OnDataChanged方法
            TimingManager.Instance.OnDataChanged();
        }

        /// <summary>
        /// 完成计时。
        /// </summary>
        /// <param name="currentTick">当前时间计数。</param>
        public void FinishTiming(int currentTick)
        {
            // The timer is cleared before the handler runs, so the handler sees Active false and
            // GetProgress returns 1.
            m_active = false;
            this.InvokeHandler(new TimingEventArgs(Duration, currentTick - FirstTick, this.TimedObject, true));
        }

        /// <summary>
        /// 激活计时事件。
        /// </summary>
        internal void DoEvent(int currentTick)
        {
            lock (this)
            {
                // Any call at or after FinalTick ends the timer instead of raising a progress
                // event; for example, a call at 1310 with FinalTick 1300 finishes it.
                if (currentTick >= FinalTick)
                {
                    FinishTiming(currentTick);
                    return;
                }

                if (!m_OnlyFinal)
                {
                    TimingEventArgs ta = new TimingEventArgs(Duration, currentTick - FirstTick, TimedObject, false);
                    InvokeHandler(ta);
                }

                // Recording this tick moves NextEstimatedTick to currentTick + TickDelta, capped
                // at FinalTick.
                m_recentTick = currentTick;
            }
        }

        /// <summary>
        /// 取得从开始计时所经历的时间计数数。
        /// </summary>
        /// <returns>从开始计时所经历的时间计数数。</returns>
        public int GetElapsedTicks()
        {
            int currentTick = TimingManager.TickCount;
            return currentTick - FirstTick;
        }

        /// <summary>
        /// 取得计时进度。
        /// </summary>
        /// <returns>一个介于[0.0，1.0]之间的浮点值，表示完成进度。</returns>
        public float GetProgress()
        {
            if (!Active) //因为计时无效，所以返回1.0。
                return 1.0f;

            int elapsedTicks = GetElapsedTicks();

            // For example, 150 ticks elapsed out of 300 gives 0.5. Values outside [0, 1] are
            // clamped.
            float progress = (float)elapsedTicks / (float)Duration;
            if (progress < 0)
                return 0F;
            if (progress > 1)
                return 1F;

            return progress;
        }

        protected void InvokeHandler(TimingEventArgs args)
        {
            bool controlInvoked = false;
            // When the handler's target is a control with a created handle, the handler is posted
            // to that control's thread with BeginInvoke and returns at once. If BeginInvoke throws
            // InvalidOperationException, the handler is called directly on the current thread
            // instead. A null handler is skipped.
            if (Handler != null)
            {
                if (TimingManager.IsControlThatCanInvoke(Handler.Target))
                {
                    try
                    {
                        ((Control)Handler.Target).BeginInvoke(Handler, this, args);
                        controlInvoked = true;
                    }
                    catch (InvalidOperationException) //如果控其所在的容器没 Invoke，那么 throw InvalidOperationException。
                    {

                    }
                }
            }
            else
            {
                controlInvoked = true;
            }

            if (!controlInvoked) //如果 Control 不接受 Invoke 命令，则直接调用
            {
                Handler(this, args);
            }
        }

        #region 属性定义

        /// <summary>
        /// 取得计时器是否有效。
        /// </summary>
        public bool Active
        {
            get { return m_active; }
        }

        /// <summary>
        /// 取得动画开始时间。
        /// </summary>
        public int FirstTick
        {
            get { return m_firstTick; }
        }

        /// <summary>
        /// 取得上一次计时事件被激活时的时间计数。
        /// </summary>
        public int RecentTick
        {
            get { return m_recentTick; }
        }

        /// <summary>
        /// 取得下一次计时事件预计被激活时的时间计数。
        /// </summary>
        public int NextEstimatedTick
        {
            // For example, RecentTick 1000, TickDelta 20 and FinalTick 1010 give 1010, so the last
            // event lands exactly on the end tick.
            get { return Math.Min(RecentTick + TickDelta, FinalTick); }
        }

        /// <summary>
        /// 取得动画结束时间。
        /// </summary>
        public int FinalTick
        {
            get { return m_finalTick; }
        }

        /// <summary>
        /// 取得两次计时事件被激活的间隔的时间计数。
        /// </summary>
        public int TickDelta
        {
            get { return m_tickDelta; }
        }

        /// <summary>
        /// 取得计时持续的时间计数。
        /// </summary>
        public int Duration
        {
            // The duration is derived from the two ticks rather than stored, so it always matches
            // the last InitTiming call.
            get { return FinalTick - FirstTick; }
        }

        /// <summary>
        /// 取得事件词柄。
        /// </summary>
        public TimingEventHandler Handler
        {
            get { return m_handler; }
        }

        /// <summary>
        /// 取得指定的计时对象。
        /// </summary>
        public object TimedObject
        {
            get { return m_timedObject; }
        }

        #endregion

        #region 成员变量

        bool m_active = false;
        int m_firstTick;
        int m_recentTick;
        int m_finalTick;

        int m_tickDelta;
        TimingEventHandler m_handler;

        object m_timedObject;
        bool m_OnlyFinal = false;
        #endregion
    }
}
