/*
 * Turns each value into a graph tick stamped with cumulative real time and a scaled virtual time,
 * then hands it on through NotifyNewTick. OnStarted starts the stopwatch, and until then each
 * interval reads as zero.
 */
using System;
using System.Diagnostics;
using Pelberen.Windows.Controls.LineGraph;

namespace Galrobex.GridComputing.Management
{
	class GridAdapter : TickerAdapter
	{
		readonly Stopwatch stopwatch = new Stopwatch();

		public GridAdapter()
		{
		}

		protected override void OnStarted( EventArgs e )
		{
			stopwatch.Start();
			base.OnStarted(e);
		}

		internal static readonly double virtualSecondsPerSecond = 500000;

		TimeSpan realTimePassed = TimeSpan.Zero;
		TimeSpan virtualTimePassed = TimeSpan.Zero;

		public void AddValue( string id, decimal value )
		{
			TimeSpan realInterval = stopwatch.Elapsed;
			// Example: 0.002 real seconds times 500000 gives 1000 virtual seconds.
			TimeSpan virtualInterval = TimeSpan.FromSeconds( realInterval.TotalSeconds * virtualSecondsPerSecond );

			GraphTick tick = new GraphTick( realInterval + realTimePassed, virtualInterval + virtualTimePassed, value );
			NotifyNewTick( id, tick );

			realTimePassed += realInterval;
			virtualTimePassed += virtualInterval;

			// Restarts timing so the next call measures only its own interval.
			stopwatch.Reset();
			stopwatch.Start();
		}

		public void AddGraph( string id, string title )
		{
			this.AddSecurity( new Security( id, title ) );
		}
	}
}
