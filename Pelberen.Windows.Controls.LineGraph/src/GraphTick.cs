using System;

namespace Pelberen.Windows.Controls.LineGraph
{
    /// <summary>
    /// A tick on the graph.
    /// </summary>
    public struct GraphTick
    {
        TimeSpan _time;
        decimal _value;
        TimeSpan _receivedTime;

        /// <summary>
        /// Creates a new tick for the graph.
        /// </summary>
        /// <param name="timeReceived">The time at which the tick was recieved.</param>
        /// <param name="timeFromStart">The time of the tick relative to the start of the graph.</param>
        /// <param name="value">The value of the tick.</param>
        public GraphTick(TimeSpan timeReceived, TimeSpan timeFromStart, decimal value)
        {
            // A negative offset throws, while zero is allowed and marks the graph start.
            if (timeFromStart.TotalMilliseconds < 0)
                throw new ArgumentOutOfRangeException("A graph tick cannot be before the start time of the graph.");
            _time = timeFromStart;
            _value = value;
            _receivedTime = timeReceived;
        }
        /// <summary>
        /// Gets the time the tick was recieved.
        /// </summary>
        public TimeSpan TimeRecieved { get { return _receivedTime; } }
        /// <summary>
        /// Gets the time on the graph for the tick.
        /// </summary>
        public TimeSpan Time { get { return _time; } }
        /// <summary>
        /// Gets the value of the tick.
        /// </summary>
        public decimal Value { get { return _value; } }
        /// <summary>
        /// Gets an empty GraphTick object representing a tick at 0,0.
        /// </summary>
        public static readonly GraphTick Empty = new GraphTick();
        /// <summary>
        /// Determines if the two GraphTick objects point to the same location.
        /// </summary>
        /// <param name="obj">The other tick object to compare.</param>
        /// <returns>A boolean value indicating if the two pointers are the same.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type match is required, so only a boxed GraphTick compares equal.
            if (!System.Object.ReferenceEquals(obj.GetType(), typeof(GraphTick)))
                return false;
            GraphTick tick = (GraphTick)obj;
            // TimeRecieved is left out, so two ticks at the same position and value are equal even
            // if received at different times.
            return tick.Time == this.Time && tick.Value == this.Value;
        }
        /// <summary>
        /// Determines if the two tick objects point to the same location.
        /// </summary>
        /// <param name="left">The left tick.</param>
        /// <param name="right">The right tick.</param>
        /// <returns>A boolean value indicating whether the two tick objects point to the same location.</returns>
        public static bool operator ==(GraphTick left, GraphTick right)
        {
            return left.Equals(right);
        }
        /// <summary>
        /// Determines if the two tick objects point do not to point to the same location.
        /// </summary>
        /// <param name="left">The left tick.</param>
        /// <param name="right">The right tick.</param>
        /// <returns>A boolean value indicating whether the two tick objects do not point to the same location.</returns>
        public static bool operator !=(GraphTick left, GraphTick right)
        {
            return !left.Equals(right);
        }
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current Object.</returns>
        public override int GetHashCode()
        {
            // OR-ing the two hashes keeps equal ticks hashing alike, since Equals compares only
            // Time and Value, but it sets bits and never clears them, so many distinct ticks share
            // a hash.
            return Value.GetHashCode() | Time.GetHashCode();
        }

        public override string ToString()
        {
            // Prints the offset and value as "time,value", using TimeSpan's and decimal's own
            // formatting.
            return string.Format("{0},{1}", Time, Value);
        }
    }
}
