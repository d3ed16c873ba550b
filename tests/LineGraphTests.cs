/*
 * Checks the LineGraph types through their public members. GraphTickCollection is expected to keep
 * its minimum and maximum values and times, and its last tick, up to date as ticks are added,
 * inserted, removed or cleared, and to answer the same questions over a span. GraphTickTimeWindow
 * follows a collection and keeps the extremes of its last Duration of tick time. Further tests
 * cover GraphTick equality and range, and Security's average rate of tick time per received
 * second.
 */
using System;
using System.Linq;
using Pelberen.Windows.Controls.LineGraph;
using Xunit;

namespace Tests
{
	public class LineGraphTests
	{
		/// <summary>
		/// GraphTick takes the received time, then the tick time exposed as Time, then the value;
		/// here both times are equal.
		/// </summary>
		static GraphTick Tick(double seconds, decimal value)
		{
			return new GraphTick(TimeSpan.FromSeconds(seconds), TimeSpan.FromSeconds(seconds), value);
		}

		static GraphTickCollection Ticks(params GraphTick[] ticks)
		{
			GraphTickCollection collection = new GraphTickCollection();
			foreach (GraphTick tick in ticks)
				collection.Add(tick);
			return collection;
		}

		[Fact]
		public void CollectionKeepsRunningExtremesAndLastTick()
		{
			// Values 10, 5, 20 and 15 at 1 s to 4 s give a minimum of 5 at 2 s, a maximum of 20 at
			// 3 s and a latest time of 4 s.
			GraphTickCollection ticks = Ticks(Tick(1, 10), Tick(2, 5), Tick(3, 20), Tick(4, 15));

			Assert.Equal(Tick(2, 5), ticks.MinimumValue);
			Assert.Equal(Tick(3, 20), ticks.MaximumValue);
			Assert.Equal(TimeSpan.FromSeconds(4), ticks.MaximumTime);
			Assert.Equal(Tick(4, 15), ticks.LastTick);

			// LastTick is the tick inserted last, wherever it went.
			ticks.Insert(0, Tick(0, 7));
			Assert.Equal(Tick(0, 7), ticks.LastTick);
			// The tick inserted at 0 s moves MinimumTime down from 1 s to zero.
			Assert.Equal(TimeSpan.Zero, ticks.MinimumTime);
		}

		[Fact]
		public void RemovingATickRecomputesTheExtremesItHeld()
		{
			GraphTickCollection ticks = Ticks(Tick(1, 10), Tick(2, 5), Tick(3, 20), Tick(4, 15));

			// Remove finds ticks by equality; dropping 20 leaves 15 as the maximum, and dropping
			// the 1 s tick makes 2 s the earliest.
			ticks.Remove(Tick(3, 20));
			ticks.Remove(Tick(1, 10));

			Assert.Equal(Tick(4, 15), ticks.MaximumValue);
			Assert.Equal(Tick(2, 5), ticks.MinimumValue);
			Assert.Equal(TimeSpan.FromSeconds(2), ticks.MinimumTime);

			// Only the 4 s tick remains, so it becomes both extremes.
			ticks.Remove(Tick(2, 5));
			Assert.Equal(Tick(4, 15), ticks.MinimumValue);
			Assert.Equal(TimeSpan.FromSeconds(4), ticks.MaximumTime);
		}

		[Fact]
		public void ClearResetsTheExtremesSoTheNextTickSetsThemAll()
		{
			GraphTickCollection ticks = Ticks(Tick(1, 10), Tick(2, 5));

			ticks.Clear();
			// After Clear the extremes and LastTick are GraphTick.Empty and the times are zero.
			Assert.Equal(GraphTick.Empty, ticks.MaximumValue);
			Assert.Equal(GraphTick.Empty, ticks.LastTick);
			Assert.Equal(TimeSpan.Zero, ticks.MaximumTime);

			// A negative value still sets both extremes, since nothing is compared against the
			// reset state.
			ticks.Add(Tick(3, -4));
			Assert.Equal(Tick(3, -4), ticks.MaximumValue);
			Assert.Equal(Tick(3, -4), ticks.MinimumValue);
			Assert.Equal(TimeSpan.FromSeconds(3), ticks.MinimumTime);
		}

		[Fact]
		public void MinimumAndMaximumValueOverASpanLookOnlyWithinIt()
		{
			GraphTickCollection ticks = Ticks(Tick(1, 1), Tick(2, 8), Tick(3, 4), Tick(4, 6), Tick(5, 9));

			// The span from 2 s to 4 s, both ends included, holds 8, 4 and 6, so 4 at 3 s is the
			// minimum and 8 at 2 s the maximum; the 9 at 5 s lies outside it.
			Assert.Equal(Tick(3, 4), ticks.GetMinimumValue(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(4)));
			Assert.Equal(Tick(2, 8), ticks.GetMaximumValue(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(4)));
			// An empty collection gives Empty rather than throwing.
			Assert.Equal(GraphTick.Empty, new GraphTickCollection().GetMinimumValue(TimeSpan.Zero, TimeSpan.FromSeconds(1)));
			// A start after the end throws ArgumentException.
			Assert.Throws<ArgumentException>(() => ticks.GetMaximumValue(TimeSpan.FromSeconds(4), TimeSpan.FromSeconds(2)));
		}

		[Fact]
		public void WindowKeepsTheExtremesOfTheLastDuration()
		{
			GraphTickCollection ticks = new GraphTickCollection();
			// The window is made before any tick exists and follows later additions to the
			// collection.
			GraphTickTimeWindow window = new GraphTickTimeWindow(TimeSpan.FromSeconds(10), ticks);

			ticks.Add(Tick(0, 50));
			ticks.Add(Tick(5, 10));
			ticks.Add(Tick(8, 30));
			// With the last tick at 8 s the window reaches back to -2 s, so every tick so far is
			// inside it.
			Assert.Equal(Tick(0, 50), window.MaximumValue);
			Assert.Equal(Tick(5, 10), window.MinimumValue);

			// The maximum at 0 s slides out of the window [2 s, 12 s], then the minimum at 5 s out of [6 s, 16 s].
			ticks.Add(Tick(12, 20));
			Assert.Equal(Tick(8, 30), window.MaximumValue);
			ticks.Add(Tick(16, 25));
			Assert.Equal(Tick(12, 20), window.MinimumValue);

			// At 20 s the window runs from -4 s to 16 s, which brings the 0 s and 5 s ticks back.
			window.Duration = TimeSpan.FromSeconds(20);
			Assert.Equal(Tick(0, 50), window.MaximumValue);
			Assert.Equal(Tick(5, 10), window.MinimumValue);
		}

		[Fact]
		public void WindowRecomputesAnExtremeRemovedFromTheCollection()
		{
			GraphTickCollection ticks = Ticks(Tick(0, 50), Tick(5, 10), Tick(8, 30));
			GraphTickTimeWindow window = new GraphTickTimeWindow(TimeSpan.FromSeconds(10), ticks);

			// Removing the window's maximum from the collection makes the window find the next
			// one, 30 at 8 s.
			ticks.Remove(Tick(0, 50));

			Assert.Equal(Tick(8, 30), window.MaximumValue);
		}

		[Fact]
		public void WindowEnumerationBeginsOneTickBeforeTheWindow()
		{
			GraphTickCollection ticks = Ticks(Tick(0, 1), Tick(5, 2), Tick(8, 3), Tick(12, 4), Tick(16, 5));

			GraphTickTimeWindow window = new GraphTickTimeWindow(TimeSpan.FromSeconds(10), ticks);
			// The window from 6 s to 16 s holds 8, 12 and 16, and the enumeration starts one tick
			// earlier, at 5 s.
			Assert.Equal(new[] { 5d, 8, 12, 16 }, window.Select(t => t.Time.TotalSeconds));

			window.Duration = TimeSpan.FromSeconds(16);
			// The window from 0 s to 16 s holds all five ticks and there is no earlier tick to
			// add.
			Assert.Equal(5, window.Count());
			Assert.Empty(new GraphTickTimeWindow(TimeSpan.FromSeconds(10), new GraphTickCollection()));
		}

		[Fact]
		public void TicksAreEqualWhateverTheirReceivedTime()
		{
			// The two ticks differ only in received time and still compare equal, with equal hash
			// codes.
			GraphTick tick = new GraphTick(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(9), 3);
			GraphTick sameLater = new GraphTick(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(9), 3);

			Assert.True(tick == sameLater);
			Assert.Equal(tick.GetHashCode(), sameLater.GetHashCode());
			// A different value makes ticks unequal, and Equals on a non-tick gives false.
			Assert.True(tick != new GraphTick(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(9), 4));
			Assert.False(tick.Equals(9));
		}

		[Fact]
		public void ATickBeforeTheGraphStartThrows()
		{
			// A negative tick time throws; zero is allowed.
			Assert.Throws<ArgumentOutOfRangeException>(() => new GraphTick(TimeSpan.Zero, TimeSpan.FromSeconds(-1), 1));
			Assert.Equal(TimeSpan.Zero, new GraphTick(TimeSpan.Zero, TimeSpan.Zero, 1).Time);
		}

		[Fact]
		public void SecurityAveragesTickTimePerReceivedSecondOverTheLastFiveTicks()
		{
			Security security = new Security("id", "name");
			// Received one second apart: 100 s of tick time first, then 5 s a second.
			double[] times = { 0, 100, 105, 110, 115, 120, 125 };
			for (int i = 0; i < times.Length; i++)
				security.Ticks.Add(new GraphTick(TimeSpan.FromSeconds(i), TimeSpan.FromSeconds(times[i]), 1));

			// The last five ticks, received 2 s to 6 s with tick times 105 s to 125 s, give 20 s
			// over 4 s, so 5 s a second; including the jump to 100 s at the start would give a
			// much larger average.
			Assert.Equal(TimeSpan.FromSeconds(5), security.AverageSimulatedTimePerSecond);

			// Ticks received at the same moment give no rate.
			Security burst = new Security("id", "name");
			burst.Ticks.Add(new GraphTick(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(10), 1));
			burst.Ticks.Add(new GraphTick(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(20), 1));
			// A span of zero received seconds gives TimeSpan.Zero.
			Assert.Equal(TimeSpan.Zero, burst.AverageSimulatedTimePerSecond);
		}

		[Fact]
		public void SecurityAverageThrowsForTooFewTicksOrTicksOutOfOrder()
		{
			Security security = new Security("id", "name");
			security.Ticks.Add(new GraphTick(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(10), 1));
			// One tick is too few to give an average.
			Assert.Throws<InvalidOperationException>(() => security.AverageSimulatedTimePerSecond);

			security.Ticks.Add(new GraphTick(TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(5), 1));
			// A tick time of 5 s after one of 10 s is out of order and throws.
			Assert.Throws<InvalidOperationException>(() => security.AverageSimulatedTimePerSecond);
		}
	}
}
