/*
 * Pairs a required id and name with the object's own tick collection, and estimates how fast tick
 * time runs compared with the times the ticks were received, using the latest few ticks.
 */
using System;
using System.Linq;

namespace Pelberen.Windows.Controls.LineGraph
{
    public class Security
    {
        private GraphTickCollection _ticks = new GraphTickCollection();

        public Security(String id, String name)
        {
            // A null id or name is rejected at construction; empty strings are accepted.
            if (id == null) throw new ArgumentNullException("id");
            if (name == null) throw new ArgumentNullException("name");
            
            this.Id = id;
            this.Name = name;
        }

        public String Id { get; private set; }
        public String Name { get; private set; }
        public GraphTickCollection Ticks { get { return _ticks; } }

        /// <summary>
        /// Uses the same five-tick lookbehind as TickingLineGraph. With 10 s of tick time over 2 s
        /// received, this returns 5 s.
        /// </summary>
        public TimeSpan AverageSimulatedTimePerSecond
        {

            get
            {

                if (Ticks.Count < 2) throw new InvalidOperationException("Cannot calculate the time because there are not enough ticks.");
                // Compares the newest tick with the one lookbehindTicks - 1 positions earlier:
                // with 8 ticks that is index 7 against index 3, and with 2 ticks it is index 1
                // against index 0.
                int lookbehindTicks = Math.Min(5, Ticks.Count); // Look behind 5 ticks
                GraphTick thisTick = Ticks[Ticks.Count - 1];
                GraphTick lookbehindTick = Ticks[Ticks.Count - lookbehindTicks];
                TimeSpan time = thisTick.TimeRecieved - lookbehindTick.TimeRecieved;
                TimeSpan tickerTime = thisTick.Time - lookbehindTick.Time;
                if (time < TimeSpan.Zero || tickerTime < TimeSpan.Zero)
                    throw new InvalidOperationException("The ticks in the ticks collection were not in the correct chronological order.");

                // Ticks received at the same instant would divide by zero, so zero is returned
                // instead.
                if (time == TimeSpan.Zero) return TimeSpan.Zero;
                return TimeSpan.FromSeconds(tickerTime.TotalSeconds / time.TotalSeconds);
            }

        }
    }
}
