/*
 * Main window that starts a random feed with one virtual day per real second and places mini
 * tickers into the cells of TickerPanel. Each added security gets a ticker while free cells
 * remain. Each announced ticker is put in the next cell in row-major order. A slider value, read
 * as a percentage, sets the adapter's graph duration.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Pelberen.Windows.Controls.LineGraph
{
	/// <summary>
	///     Window1.xaml.cs
	/// </summary>
	public partial class Window1 : Window
	{
		private TickerAdapter _adapter;
		private int _currentTickerCount;

		public Window1() : base()
		{
			InitializeComponent();

			TimeSpan virtualTimePerRealSecond = TimeSpan.FromDays(1.0);

			_adapter = new RandomTickerAdapter(virtualTimePerRealSecond, TimeSpan.FromSeconds(.5), true, false);
			_adapter.SecurityAdded += Adapter_SecurityAdded;
			_adapter.TickerAdded += Adapter_TickerAdded;
			_adapter.Start();

			var binding = new Binding("Value");
			binding.Source = TimeSlider;
			binding.Converter = new DoubleToTimeSpanConverter();
			// This is 120 virtual days, the simulated span of two real minutes; a slider value of
			// 50 gives 60 days.
			binding.ConverterParameter = TimeSpan.FromSeconds(virtualTimePerRealSecond.TotalSeconds * 120);
			_adapter.SetBinding(TickerAdapter.GraphDurationProperty, binding);
		}

		public int CurrentTickerCount
		{
			get { return _currentTickerCount; }
			set { _currentTickerCount = value; }
		}

		public int TotalRows
		{
			// One grid row is left out of ticker placement.
			get { return TickerPanel.RowDefinitions.Count - 1; }
		}

		public int TotalColumns
		{
			get { return TickerPanel.ColumnDefinitions.Count; }
		}

		public int TotalTickerCount
		{
			get { return TotalRows * TotalColumns; }
		}

		void Adapter_SecurityAdded(object sender, SecurityAddedEventArgs e)
		{
			if (CurrentTickerCount < TotalTickerCount)
				_adapter.CreateTicker(e.Security);
		}

		void Adapter_TickerAdded(object sender, TickerAddedEventArgs e)
		{
			TickerPanel.Children.Add(e.Ticker);
			// For example, with 3 columns the fifth ticker (count 4) goes to row 1, column 1.
			int row = CurrentTickerCount / TotalColumns;
			int column = CurrentTickerCount - row * TotalColumns;

			e.Ticker.SetValue(Grid.RowProperty, row);
			e.Ticker.SetValue(Grid.ColumnProperty, column);

			// NaN sizes together with Stretch let the ticker fill its cell, leaving a 6-unit gap
			// to the right and below.
			e.Ticker.Height = double.NaN;
			e.Ticker.Width = double.NaN;
			e.Ticker.HorizontalAlignment = HorizontalAlignment.Stretch;
			e.Ticker.VerticalAlignment = VerticalAlignment.Stretch;
			e.Ticker.Margin = new Thickness(0, 0, 6, 6);

			CurrentTickerCount++;
		}
	}
}
