/*
 * Base element for feeds of securities and their mini tickers. Derived classes register securities
 * with AddSecurity, which raises SecurityAdded, and push ticks with NotifyNewTick. CreateTicker
 * builds a MiniTicker on the dispatcher thread, binds its Duration to GraphDuration and announces
 * it through TickerAdded. Ticker lookups and creation lock on the _tickers collection, while the
 * security lists are not locked. Start raises Started, where derived classes set up, before the
 * elapsed-time stopwatch begins.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

namespace Pelberen.Windows.Controls.LineGraph
{
    public abstract class TickerAdapter : FrameworkElement
    {
        private Stopwatch _timeSinceStart = new Stopwatch();
        private Collection<Security> _securities = new Collection<Security>();
        private ReadOnlyCollection<Security> _securitiesReadOnly;
        /// <summary>
        /// Ids match ignoring case, so "abc" and "ABC" are the same security; the ticker lookup
        /// below behaves the same way.
        /// </summary>
        private Dictionary<string, Security> _securitiesLookup = new Dictionary<string, Security>(StringComparer.InvariantCultureIgnoreCase);

        private readonly ObservableCollection<TickerInfo> _tickers = new ObservableCollection<TickerInfo>();
        private readonly Dictionary<string, TickerInfo> _tickersLookup = new Dictionary<string, TickerInfo>(StringComparer.InvariantCultureIgnoreCase);

        public TickerAdapter()
            : base()
        {
            // The read-only wrapper shows later additions to the list.
            _securitiesReadOnly = new ReadOnlyCollection<Security>(_securities);

            // This local value of one day is replaced once a binding is set on the property.
            GraphDuration = TimeSpan.FromDays(1);
        }

        public static DependencyProperty GraphDurationProperty =
            DependencyProperty.Register("GraphDuration", typeof(TimeSpan), typeof(TickerAdapter));

        protected TimeSpan ElapsedSinceStart { get { return _timeSinceStart.Elapsed; } }

        public ObservableCollection<TickerInfo> Tickers { get { return _tickers; } }
        public ReadOnlyCollection<Security> Securities { get { return _securitiesReadOnly; } }

        public TimeSpan GraphDuration
        {
            get { return (TimeSpan)GetValue(GraphDurationProperty); }
            set { SetValue(GraphDurationProperty, value); }
        }

        public bool ContainsTicker(string id)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            lock (_tickers)
                return _tickersLookup.ContainsKey(id);
        }

        public TickerAdapter.TickerInfo CreateTicker(Security security)
        {
            if (security == null)
                throw new ArgumentNullException("security");

            lock (_tickers)
            {
                if (_tickersLookup.ContainsKey(security.Id))
                    throw new ArgumentException("A ticker for the specified security already exists.");

                MiniTicker ticker = null;

                // Invoke blocks until the dispatcher thread has built the ticker, so ticker is
                // assigned before TickerInfo is created below. The lock stays held meanwhile.
                Dispatcher.Invoke(DispatcherPriority.Normal,
                    new MethodInvoker(() =>
                        {
                            ticker = new MiniTicker();
                            ticker.Title = security.Name;

                            var binding = new Binding("GraphDuration");
                            binding.Source = this;
                            binding.Mode = BindingMode.OneWay;

                            // The binding is OneWay, so later GraphDuration changes flow into
                            // every ticker's Duration.
                            ticker.SetBinding(MiniTicker.DurationProperty, binding);

                            ticker.Start();
                        }));

                var info = new TickerInfo(security, ticker);

                _tickersLookup.Add(security.Id, info);
                _tickers.Add(info);

                // TickerAdded is queued rather than raised here, so its handlers run after this
                // method returns and the lock is released.
                OnTickerAdded(new TickerAddedEventArgs(ticker));
                return info;
            }
        }

        /// <summary>
        /// Adding a security with an id already present throws from the dictionary, before it is
        /// put in the list.
        /// </summary>
        protected void AddSecurity(Security security)
        {
            if (security == null)
                throw new ArgumentNullException("security");

            _securitiesLookup.Add(security.Id, security);
            _securities.Add(security);

            // Handlers run synchronously, so a handler that calls CreateTicker has its ticker
            // before AddSecurity returns.
            OnSecurityAdded(new SecurityAddedEventArgs(security));
        }

        protected bool ContainsSecurity(string id)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            return _securitiesLookup.ContainsKey(id);
        }

        public void Start()
        {
            // Derived setup runs first, so ElapsedSinceStart does not count it.
            OnStarted(EventArgs.Empty);

            _timeSinceStart.Start();
        }

        protected void NotifyNewTick(string securityId, GraphTick tick)
        {
            if (securityId == null)
                throw new ArgumentNullException("securityId");

            // Ticks for securities without a ticker are silently dropped.
            if (ContainsTicker(securityId))
            {
                TickerInfo ticker = GetTicker(securityId);

                // The tick collection is changed only on the dispatcher thread, and the caller
                // waits until the tick is added.
                Dispatcher.Invoke(DispatcherPriority.Normal, new MethodInvoker(() =>
                {
                    GraphTickCollection collection = ticker.Ticker.Ticks;

                    // A late tick removes every stored tick later than it before being appended,
                    // which keeps time order. For example, ticks at 1, 3 and 5 followed by a new
                    // tick at 4 end as 1, 3, 4; ticks at equal times are kept.
                    if (tick.Time < collection.MaximumTime)
                    {
                        Console.WriteLine("ERROR: Tick is before the last tick.  Ticks out of order... cleaning up...");

                        // Walking backwards keeps RemoveAt from shifting indexes not yet visited.
                        for (int i = collection.Count - 1; i >= 0; i--)
                        {
                            if (collection[i].Time > tick.Time)
                                collection.RemoveAt(i);
                        }
                    }

                    collection.Add(tick);
                }));
            }
        }

        public TickerAdapter.TickerInfo GetTicker(string id)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            lock (_tickers)
            {
                TickerInfo info = null;

                // An unknown id throws instead of returning null, so callers check ContainsTicker
                // first.
                if (_tickersLookup.TryGetValue(id, out info))
                    return info;

                throw new InvalidOperationException("Cannot get a ticker that does not exist.");
            }
        }

        /// <summary>
        /// Pairs a security with its ticker; both are non-null and set only in the constructor.
        /// </summary>
        public class TickerInfo
        {
            public TickerInfo(Security security, MiniTicker ticker)
            {
                if (security == null)
                    throw new ArgumentNullException("security");

                if (ticker == null)
                    throw new ArgumentNullException("ticker");

                this.Security = security;
                this.Ticker = ticker;
            }

            public MiniTicker Ticker { get; private set; }
            public Security Security { get; private set; }
        }

        #region Events

        public event EventHandler<EventArgs> Started;

        protected virtual void OnStarted(EventArgs e)
        {
            EventHandler<EventArgs> handler = Started;

            if (handler != null)
            {
                try
                {
                    handler(this, e);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public event EventHandler<TickerAddedEventArgs> TickerAdded;

        protected virtual void OnTickerAdded(TickerAddedEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                new MethodInvoker(() =>
                    {
                        // The handler is read when the queued call runs, so subscribers added
                        // before then are also called.
                        EventHandler<TickerAddedEventArgs> handler = TickerAdded;

                        if (handler != null)
                        {
                            try
                            {
                                handler(this, e);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                    }));
        }

        public event EventHandler<SecurityAddedEventArgs> SecurityAdded;

        protected virtual void OnSecurityAdded(SecurityAddedEventArgs e)
        {
            EventHandler<SecurityAddedEventArgs> handler = SecurityAdded;

            if (handler != null)
            {
                try
                {
                    handler(this, e);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        #endregion
    }
}
