/*
 * Event data carrying the MiniTicker that was added; the constructor refuses a null ticker.
 */
using System;

namespace Pelberen.Windows.Controls.LineGraph
{
    public class TickerAddedEventArgs : EventArgs
    {
        public TickerAddedEventArgs(MiniTicker ticker)
        {
            if (ticker == null) throw new ArgumentNullException("ticker");
            Ticker = ticker;
        }

        public MiniTicker Ticker { get; private set; }
    }
}
