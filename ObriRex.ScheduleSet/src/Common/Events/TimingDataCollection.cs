/*
 * A typed list of TimingData. An indexer keyed by the timed object returns the matching timer, or
 * creates and adds one when none exists.
 */
using System;
using System.Collections;

namespace ObriRex.ScheduleSet.Calendars.Common.Events
{
	internal class TimingDataCollection:CollectionBase
	{
		public TimingDataCollection()
		{
		}

        public int Add( TimingData s )
		{

            return ( List.Add( s ) );
		}

        public void Insert( int i, TimingData s )
		{
            List.Insert( i, s );
		}

        public void Remove( TimingData s )
		{
            List.Remove( s );
		}

        /// <summary>
        /// Copies the timers into a new array in list order, so callers can iterate over it while
        /// the list changes.
        /// </summary>
        public TimingData[] ToArray()
        {
            TimingData[] a = new TimingData[this.Count];

            for ( int i = 0; i < List.Count; i++ )
            {
                a[i] = (TimingData)List[i];
            }

            return ( a );

        }

        public TimingData this[int i]
        {
            get
            {
                return ( TimingData ) List[i];
            }
            set
            {
                List[i] = value;
            }
        }

        public TimingData this[object o]
        {
            get
            {
                // Locks the collection, which is the same object TimingManager's worker locks for
                // its snapshot and cleanup. A match is found by reference or by Equals on the
                // stored timed object.
                lock (this)
                {
                    foreach (TimingData td in List )
                        if (td.TimedObject == o || td.TimedObject.Equals(o))
                            return td;
                
                    // If we make it here, no match was found, so we need to create
                    // a new TimingData instance:
                    TimingData result = new TimingData(o);
                    // The new timer is inactive until InitTiming is called on it.
                    Add(result);
                    return result;
                }
            }
        }


    }
}
