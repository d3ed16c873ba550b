/*
 * Keeps an observable list of ticks that tracks the lowest and highest tick value and the earliest
 * and latest tick time as items come and go. InsertItem widens these extremes one tick at a time.
 * RemoveItem recomputes only an extreme the removed tick held. ClearItems resets them all, and
 * _valueRangeDefined records whether any tick has set them yet. GetMinimumValue and
 * GetMaximumValue answer the same question for a time window by scanning from the end of the list.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace Pelberen.Windows.Controls.LineGraph
{
    public class GraphTickCollection : ObservableCollection<GraphTick>
    {
        /// <summary>
        /// Walks from the newest index toward the oldest, skipping ticks after endTime and stopping
        /// at the first tick before startTime, so it relies on ticks being in ascending time order.
        /// Both bounds are inclusive, and only a strictly smaller value replaces the current pick.
        /// On a tie, the tick nearest the end of the list wins. If no tick falls in the window,
        /// GraphTick.Empty is returned.
        /// </summary>
        public GraphTick GetMinimumValue(TimeSpan startTime, TimeSpan endTime)
        {
            // Equal start and end times are allowed; they select only ticks at exactly that time.
            if (startTime > endTime) throw new ArgumentException("The start time must be less than the end time.");
            if (this.Count == 0) return GraphTick.Empty;
            else
            {
                Boolean foundOne = false;
                GraphTick minimumValue = GraphTick.Empty;
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    GraphTick tick = base[i];
                    if (tick.Time > endTime) continue;
                    if (tick.Time < startTime)
                    {
                        // The tick is outside the window, and so is going backwards from here, so we're done.
                        break;
                    }
                    // foundOne lets the first tick inside the window win outright, so the value of
                    // GraphTick.Empty never takes part in the comparison.
                    if (foundOne == false || tick.Value < minimumValue.Value)
                    {
                        minimumValue = tick;
                        foundOne = true;
                    }
                }

                return minimumValue;
            }
        }

        /// <summary>
        /// Mirrors GetMinimumValue with the comparison reversed: values 4, 9, 9 at 1 s, 2 s and 3
        /// s, with a window of 1 s to 3 s, return the 9 at 3 s because it is seen first.
        /// </summary>
        public GraphTick GetMaximumValue(TimeSpan startTime, TimeSpan endTime)
        {
            if (startTime > endTime) throw new ArgumentException("The start time must be less than the end time.");
            if (this.Count == 0) return GraphTick.Empty;
            else
            {
                Boolean foundOne = false;
                GraphTick maximumValue = GraphTick.Empty;
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    GraphTick tick = base[i];
                    if (tick.Time > endTime) continue;
                    if (tick.Time < startTime)
                    {
                        // The tick is outside the window, and so is going backwards from here, so we're done.
                        break;
                    }
                    if (foundOne == false || tick.Value > maximumValue.Value)
                    {
                        maximumValue = tick;
                        foundOne = true;
                    }
                }

                return maximumValue;
            }
        }

        GraphTick _minValue;
        GraphTick _maxValue;
        GraphTick _lastTick;

        /// <summary>
        /// False after construction and after a clear; while it is false, InsertItem takes the
        /// incoming tick as every extreme instead of comparing it against the empty defaults.
        /// </summary>
        Boolean _valueRangeDefined = false;

        /// <summary>
        /// Every assignment raises MinimumValueChanging before the store and MinimumValueChanged
        /// after it, even when the same tick is assigned again.
        /// </summary>
        public GraphTick MinimumValue
        {
            get { return _minValue; }
            private set
            {
                this.OnMinimumValueChanging(EventArgs.Empty);
                _minValue = value;
                this.OnMinimumValueChanged(EventArgs.Empty);
            }
        }

        public GraphTick MaximumValue
        {
            get { return _maxValue; }
            private set
            {
                this.OnMaximumValueChanging(EventArgs.Empty);
                _maxValue = value;
                this.OnMaximumValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Midpoint of the lowest and highest values rather than a median of all ticks: minimum 10
        /// and maximum 20 give 15.
        /// </summary>
        public decimal MedianValue
        {
            get
            {
                return (this.MinimumValue.Value + this.MaximumValue.Value) / 2;
            }
        }

        public TimeSpan MinimumTime { get; private set; }
        public TimeSpan MaximumTime { get; private set; }

        public decimal ValueSpread { get { return this.MaximumValue.Value - this.MinimumValue.Value; } }

        /// <summary>
        /// The tick most recently passed to InsertItem, whatever index it went in at.
        /// </summary>
        public GraphTick LastTick { get { return _lastTick; } }



        /// <summary>
        /// The extremes are reset before base.ClearItems, so the value events fire while the old
        /// items are still in the list.
        /// </summary>
        protected override void ClearItems()
        {
            this.MaximumTime = TimeSpan.Zero;
            this.MinimumTime = TimeSpan.Zero;

            this.MaximumValue = GraphTick.Empty;
            this.MinimumValue = GraphTick.Empty;

            this._lastTick = GraphTick.Empty;

            this._valueRangeDefined = false;

            base.ClearItems();
        }

        /// <summary>
        /// The extremes are updated before base.InsertItem raises CollectionChanged, so handlers of
        /// that event already see the new tick in the extremes and in LastTick. Inserting values 5,
        /// 3 and 8 leaves minimum 3 and maximum 8.
        /// </summary>
        protected override void InsertItem(int index, GraphTick item)
        {
            if(item.Value > this.MaximumValue.Value || !this._valueRangeDefined) this.MaximumValue = item;
            if (item.Value < this.MinimumValue.Value || !this._valueRangeDefined) this.MinimumValue = item;

            if (item.Time > this.MaximumTime || !this._valueRangeDefined) this.MaximumTime = item.Time;
            if (item.Time < this.MinimumTime || !this._valueRangeDefined) this.MinimumTime = item.Time;

            this._valueRangeDefined = true;
            this._lastTick = item;

            base.InsertItem(index, item);
        }

        /// <summary>
        /// Recalculates the time and value extremes that the removed tick held.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            GraphTick removedTick = base[index];
            base.RemoveItem(index);

            // We may have to reacculumate the ranges, etc...
            if(this.Count == 0){ this.Clear(); return;}

            // An extreme is rescanned only when the removed tick held it; removing a tick that
            // holds no extreme costs no scan.
            if(this.MaximumTime == removedTick.Time) this.MaximumTime = this.Max(t => t.Time);
            if (this.MinimumTime == removedTick.Time) this.MinimumTime = this.Min(t => t.Time);
            if (this.MaximumValue == removedTick) this.MaximumValue = this.MaxBy(t => t.Value);
            if (this.MinimumValue == removedTick) this.MinimumValue = this.MinBy(t => t.Value);
        }


        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization of the
        /// collection.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler MaximumValueChanging;
        [field: NonSerialized]
        public event EventHandler MaximumValueChanged;

        protected virtual void OnMaximumValueChanging(EventArgs e)
        {
            if (MaximumValueChanging != null)
            {
                MaximumValueChanging(this, e);
            }
        }

        protected virtual void OnMaximumValueChanged(EventArgs e)
        {
            if (MaximumValueChanged != null)
            {
                MaximumValueChanged(this, e);
            }
        }

        [field: NonSerialized]
        public event EventHandler MinimumValueChanging;
        [field: NonSerialized]
        public event EventHandler MinimumValueChanged;

        protected virtual void OnMinimumValueChanging(EventArgs e)
        {
            if (MinimumValueChanging != null)
            {
                MinimumValueChanging(this, e);
            }
        }

        protected virtual void OnMinimumValueChanged(EventArgs e)
        {
            if (MinimumValueChanged != null)
            {
                MinimumValueChanged(this, e);
            }
        }
    }
}
