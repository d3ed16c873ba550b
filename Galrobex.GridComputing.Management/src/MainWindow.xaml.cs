using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Galrobex.GridComputing.GridServices;
using Pelberen.Windows.Controls.LineGraph;

namespace Galrobex.GridComputing.Management
{
	/// <summary>
	///     MainWindow.xaml.cs
	/// </summary>
	public partial class MainWindow : Window
	{
		const string TransferRateGraph = "TransferRate";

		private GridAdapter _adapter;
		private GridServiceClient _client;
		private DispatcherTimer _timer;

		/// <summary>
		/// Graphs the transfer rate to the grid server, whose address is the first argument, measured
		/// by a 100 KB download about once a second; the slider sets graph duration.
		/// </summary>
		public MainWindow() : base()
		{
			InitializeComponent();

			_adapter = new GridAdapter();
			_adapter.SecurityAdded += Adapter_SecurityAdded;
			_adapter.TickerAdded += Adapter_TickerAdded;
			_adapter.Start();
			_adapter.AddGraph(TransferRateGraph, "Transfer rate to the grid server (KB/s)");

			var binding = new Binding("Value");
			binding.Source = TimeSlider;
			binding.Converter = new DoubleToTimeSpanConverter();
			// GridAdapter runs virtualSecondsPerSecond simulated seconds a real second, so the
			// slider's 100 shows the last two real minutes.
			binding.ConverterParameter = TimeSpan.FromSeconds(GridAdapter.virtualSecondsPerSecond * 120);
			_adapter.SetBinding(TickerAdapter.GraphDurationProperty, binding);

			string[] args = Environment.GetCommandLineArgs();
			string address = args.Length > 1 ? args[1] : "http://localhost:8733/GridService/";
			BasicHttpBinding serviceBinding = new BasicHttpBinding();
			// The answer of Download100KB is larger than the default quota of 64 KB.
			serviceBinding.MaxReceivedMessageSize = serviceBinding.MaxBufferSize = 1024 * 1024;
			_client = new GridServiceClient(serviceBinding, new EndpointAddress(address));
			_client.Download100KBCompleted += Client_Download100KBCompleted;

			_timer = new DispatcherTimer();
			_timer.Interval = TimeSpan.FromSeconds(1);
			_timer.Tick += (sender, e) => _client.Download100KBAsync(Stopwatch.StartNew());
			_timer.Start();
		}

		void Client_Download100KBCompleted(object sender, Download100KBCompletedEventArgs e)
		{
			// A failed download adds no value; the next tick of the timer tries again.
			if (e.Error != null || e.Cancelled)
				return;

			TimeSpan elapsed = ((Stopwatch)e.UserState).Elapsed;
			_adapter.AddValue(TransferRateGraph, (decimal)(e.Result.Length / 1024.0 / elapsed.TotalSeconds));
		}

		void Adapter_SecurityAdded(object sender, SecurityAddedEventArgs e)
		{
			_adapter.CreateTicker(e.Security);
		}

		void Adapter_TickerAdded(object sender, TickerAddedEventArgs e)
		{
			TickerPanel.Children.Add(e.Ticker);

			// NaN clears any fixed size so the chart stretches to fill its cell.
			e.Ticker.Height = double.NaN;
			e.Ticker.Width = double.NaN;
			e.Ticker.HorizontalAlignment = HorizontalAlignment.Stretch;
			e.Ticker.VerticalAlignment = VerticalAlignment.Stretch;
			e.Ticker.Margin = new Thickness(0, 0, 6, 6);
		}
	}
}
