/*
 * Simulates a market feed. On start it registers a fixed list of names as securities and starts a
 * one-shot timer. Each firing takes the real time since the previous firing from a stopwatch and
 * scales it into virtual time. It then pushes one tick per security, with the last value plus a
 * random step. Finally it advances both running clocks, restarts the stopwatch and rearms the
 * timer.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Windows.Threading;

namespace Pelberen.Windows.Controls.LineGraph
{
	public class RandomTickerAdapter : TickerAdapter
	{
		private Timer _timer;

		private string[] _symbols = new string[] 
		{
			"Microsoft", "Yahoo", "Sun", "Google", "General Motors", "Lab 49", "BlackRock", "BEA", "Apple",
			"Intel", "AT&T", "EBay", "General Electric", "Citibank", "HP", "Exxon",
		};

		private Random _rand = new Random();
		private TimeSpan _virtualTimePassed = TimeSpan.Zero;
		private TimeSpan _realTimePassed = TimeSpan.Zero;
		private Stopwatch _stopwatch = new Stopwatch();
		
		private double _virtualSecondsPerSecond = 500000;
		/// <summary>
		/// The random step is drawn from a range this wide, centred on zero.
		/// </summary>
		private double _maxMinDelta = 40;
		private double _timerSpeedMilliseconds = 1500;
		private bool _randomTimerSpeed = true;
		private bool _randomVirtualSpeed = false;

		public RandomTickerAdapter(TimeSpan virtualTimePerRealSecond, TimeSpan tickInterval, bool randomTickInterval, bool randomVirtualSpeed)
			:base()
		{
			_virtualSecondsPerSecond = virtualTimePerRealSecond.TotalSeconds;
			_timerSpeedMilliseconds = tickInterval.TotalMilliseconds;
			_randomTimerSpeed = randomTickInterval;
			_randomVirtualSpeed = randomVirtualSpeed;
		}

		protected override void OnStarted(EventArgs e)
		{
			foreach (string symbol in _symbols)
				AddSecurity(new Security(symbol, symbol));

			_timer = new Timer(_timerSpeedMilliseconds);
			_timer.Elapsed += Timer_Elapsed;
			// With AutoReset off, the next firing is scheduled only when the handler rearms the
			// timer, so handler runs never overlap.
			_timer.AutoReset = false;
			_timer.Start();
			_stopwatch.Start();

			base.OnStarted(e);
		}

		/// <summary>
		/// Runs on a thread-pool thread, so NotifyNewTick marshals each tick to the dispatcher.
		/// </summary>
		void Timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			TimeSpan realInterval = _stopwatch.Elapsed;
			// With random speed on, the factor lies in [0.5, 1.5).
			double percent = _randomVirtualSpeed ? (_rand.NextDouble() + 0.5) : 1.0;
			// For example, 0.5 real seconds at 86400 virtual seconds per second with a factor of 1
			// gives 43200 seconds, which is 12 hours.
			TimeSpan virtualInterval = TimeSpan.FromSeconds(realInterval.TotalSeconds * _virtualSecondsPerSecond * percent);
			
			foreach (Security security in Securities)
			{
				// With a width of 40, the step lies in [-20, 20).
				var delta = _maxMinDelta * _rand.NextDouble() - _maxMinDelta / 2;

				TickerInfo tickerInfo = GetTicker(security.Id);
                MiniTicker ticker = tickerInfo.Ticker;

				// The tick carries the cumulative real and virtual times, which include the
				// current interval, since the clocks advance only after the loop.
				GraphTick tick = new GraphTick(realInterval + _realTimePassed, virtualInterval + _virtualTimePassed, ticker.Ticks.LastTick.Value + (decimal)delta);
				NotifyNewTick(security.Id, tick);
			}

			_realTimePassed += realInterval;
			_virtualTimePassed += virtualInterval;

			_stopwatch.Reset();
			_stopwatch.Start();

			if (_randomTimerSpeed)
				_timer.Interval = _rand.NextDouble() * _timerSpeedMilliseconds;

			_timer.Start();
		}
	}
}
