/*
 * Runs a fixed number of timed ticks on the calling thread. It raises OnTick after each sleep and
 * OnTickEnd once when done, both with a null sender.
 */
using System;
using System.Threading;
#pragma warning disable 1591

namespace ObriRex.EntrySet {
    [Serializable]
    class Ticker {
        private event EventHandler onTick;
        private event EventHandler onTickEnd;

        private int iterations;
        private int sleep;

        public event EventHandler OnTick {
            add {
                this.onTick += value;
            }
            remove {
                this.onTick -= value;
            }
        }

        public event EventHandler OnTickEnd {
            add {
                this.onTickEnd += value;
            }

            remove {
                this.onTickEnd -= value;
            }
        }


        public Ticker (int iterations, int sleep) {
            this.iterations = iterations;
            this.sleep = sleep;
        }

        /// <summary>
        /// Blocks the caller for about iterations times sleep milliseconds; 5 and 100 give roughly
        /// half a second. With iterations of zero or less, only OnTickEnd fires.
        /// </summary>
        public void Start () {
            for (int i = 0; i < iterations; i++) {
                Thread.Sleep(sleep);
                if (onTick != null)
                    onTick (null, EventArgs.Empty);
            }

            if (onTickEnd != null)
                onTickEnd(null, EventArgs.Empty);
        }
    }
}
