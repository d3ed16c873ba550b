/*
 * Follows a GraphTickCollection and keeps the ticks with the highest and lowest values inside a
 * trailing time window of length Duration. It listens to the collection's change notifications.
 * Added ticks update the extremes, removed ticks trigger a new search over the window ending at
 * the collection's last tick, and a reset clears them. Changing Duration rebuilds the extremes
 * from the whole collection. Every change to an extreme raises a Changing event before the
 * assignment and a Changed event after it. Enumeration yields the windowed tail of the collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Pelberen.Windows.Controls.LineGraph
{
	public class GraphTickTimeWindow : IEnumerable<GraphTick>
	{
		private TimeSpan _duration;
		private GraphTickCollection _collection;
		/// <summary>
		/// False until a tick has been inserted since the last clear, so the first tick becomes
		/// both extremes whatever values GraphTick.Empty holds.
		/// </summary>
		private bool _valueRangeDefined = false;

		private GraphTick _minValue;
		private GraphTick _maxValue;

		public GraphTickTimeWindow(TimeSpan duration, GraphTickCollection collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");

			_duration = duration;
			_collection = collection;

			_collection.CollectionChanged += Collection_CollectionChanged;
			
			Initialize();
		}

        private void Initialize()
        {
            // Only ticks between the collection's last tick time minus Duration and that last time
            // are fed in.
            ClearItems();

            foreach (var tick in _collection)
            {
                if (IsTickInWindow(tick))
                    InsertItem(tick);
            }
        }

        void Collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (GraphTick tick in e.NewItems)
					{
						InsertItem(tick);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (GraphTick tick in e.OldItems)
					{
						RemoveItem(tick);
					}
					break;
				// A reset only clears the extremes without rescanning, so they stay empty until
				// the next add.
				case NotifyCollectionChangedAction.Reset:
					ClearItems();
					break;
				// Replace and Move notifications are not handled and throw.
				default:
					throw new NotImplementedException(string.Format(
						"GraphTickTimeWindow cannot handle the ccollection modification of type '{0}'.", e.Action));
			}
		}

		public TimeSpan Duration
		{
			get { return _duration; }
            set
            {
                TimeSpan oldValue = _duration;
                _duration = value;
                // The rebuild runs only when the value actually changes.
                if (oldValue != value)
                    Initialize();
            }
		}

		public GraphTick MinimumValue
		{
			get { return _minValue; }
			private set
			{
				OnMinimumValueChanging(EventArgs.Empty);
				_minValue = value;
				OnMinimumValueChanged(EventArgs.Empty);
			}
		}

		public GraphTick MaximumValue
		{
			get { return _maxValue; }
			private set
			{
				OnMaximumValueChanging(EventArgs.Empty);
				_maxValue = value;
				OnMaximumValueChanged(EventArgs.Empty);
			}
		}

		public decimal ValueSpread
		{
			get { return MaximumValue.Value - MinimumValue.Value; }
		}

		private void ClearItems()
		{
			MaximumValue = GraphTick.Empty;
			MinimumValue = GraphTick.Empty;

			_valueRangeDefined = false;
		}
		
		private void InsertItem(GraphTick item)
		{
			TimeSpan desiredMinimumTime = item.Time - _duration;

			// An extreme whose time falls before this tick's window start has left the window and
			// is searched again over [start, tick time]. For example, with a duration of 10 and a
			// tick at 25, a stored minimum at time 12 is replaced.
			if (MinimumValue.Time < desiredMinimumTime)
				MinimumValue = _collection.GetMinimumValue(desiredMinimumTime, item.Time);

			if (MaximumValue.Time < desiredMinimumTime)
				MaximumValue = _collection.GetMaximumValue(desiredMinimumTime, item.Time);

			// The new tick then wins if it is beyond the current extreme, or unconditionally when
			// no range is defined yet.
			if (item.Value > MaximumValue.Value || !_valueRangeDefined)
				MaximumValue = item;

			if (item.Value < MinimumValue.Value || !_valueRangeDefined)
				MinimumValue = item;

			_valueRangeDefined = true;
		}
		
		private void RemoveItem(GraphTick tick)
		{
			if (_collection.Count == 0)
				ClearItems();
			else
			{
				GraphTick lastTick = _collection[_collection.Count - 1];
				TimeSpan minimum = lastTick.Time - _duration;

				// The match is by value, so removing any tick that ties an extreme also triggers a
				// search of the window ending at the collection's last tick.
				if (MaximumValue.Value == tick.Value)
					MaximumValue = _collection.GetMaximumValue(minimum, lastTick.Time);

				if (MinimumValue.Value == tick.Value)
					MinimumValue = _collection.GetMinimumValue(minimum, lastTick.Time);
			}
		}

		private bool IsTickInWindow(GraphTick tick)
		{
			// With an empty collection there is no last tick to measure from, so every tick counts
			// as inside.
			if (_collection.Count == 0)
				return true;

			GraphTick lastTick = _collection[_collection.Count - 1];
			TimeSpan minimum = lastTick.Time - _duration;

			return tick.Time >= minimum && tick.Time <= lastTick.Time;
		}

		#region Events

		[field: NonSerialized]
		public event EventHandler MaximumValueChanging;

		protected virtual void OnMaximumValueChanging(EventArgs e)
		{
			EventHandler handler = MaximumValueChanging;
			if (handler != null)
				handler(this, e);
		}

		[field: NonSerialized]
		public event EventHandler MaximumValueChanged;

		protected virtual void OnMaximumValueChanged(EventArgs e)
		{
			EventHandler handler = MaximumValueChanged;
			if (handler != null)
				handler(this, e);
		}

		[field: NonSerialized]
		public event EventHandler MinimumValueChanging;

		protected virtual void OnMinimumValueChanging(EventArgs e)
		{
			EventHandler handler = MinimumValueChanging;
			if (handler != null)
				handler(this, e);
		}

		[field: NonSerialized]
		public event EventHandler MinimumValueChanged;

		protected virtual void OnMinimumValueChanged(EventArgs e)
		{
			EventHandler handler = MinimumValueChanged;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		public IEnumerator<GraphTick> GetEnumerator()
		{
			// GetWindowEnumerator reads the last element, which an empty collection lacks, so the
			// plain enumerator (yielding nothing) is used instead.
			if (_collection.Count == 0)
				return _collection.GetEnumerator();
			else
				return GetWindowEnumerator();
		}

		private IEnumerator<GraphTick> GetWindowEnumerator()
		{
            TimeSpan lastTime = _collection[_collection.Count - 1].Time;
            TimeSpan minimumTime = lastTime - _duration;

            // When even the first tick lies inside the window, every tick is yielded.
            if (_collection[0].Time >= minimumTime)
            {
                foreach (GraphTick item in _collection)
                    yield return item;
            }
            else
            {
                // The loop scans backwards for the newest tick older than the window start and
                // yields from that tick to the end, so one tick just before the window is
                // included. For example, ticks at 1, 2, 5 and 9 with a duration of 5 give a start
                // of 4, and 2, 5 and 9 are yielded.
                for (int index = _collection.Count - 1; index >= 0; index--)
                {
                    var currentItem = _collection[index];

                    if (currentItem.Time < minimumTime)
                    {
                        for (; index < _collection.Count; index++)
                            yield return _collection[index];

                        break;
                    }
                }
            }
		}

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
