/*
 * Adapts the ticker's layout to its height, exposes Title and Duration as dependency properties,
 * and starts the embedded GraphLine at most once.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Pelberen.Windows.Controls.LineGraph.Properties;
using System.Collections.Specialized;
using System.Windows.Media.Animation;

namespace Pelberen.Windows.Controls.LineGraph
{
    public partial class MiniTicker : UserControl
    {
        public MiniTicker()
        {
            InitializeComponent();

            // Ticks is read through GraphLine, so the glow handler can be attached only after
            // InitializeComponent has created the named elements.
            Ticks.CollectionChanged += new NotifyCollectionChangedEventHandler(Ticks_CollectionChanged);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            // Above 170 px of height a 30 px bottom padding row appears. Below 110 px both labels
            // are hidden, which keeps their layout space.
            if (sizeInfo.NewSize.Height > 170d) this.BottomPaddingRow.Height = new GridLength(30d);
            else this.BottomPaddingRow.Height = new GridLength(0d);

            this.TopLabel.Visibility = this.BottomLabel.Visibility = sizeInfo.NewSize.Height < 110d ? Visibility.Hidden : Visibility.Visible;
            base.OnRenderSizeChanged(sizeInfo);
        }

        public static DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(String), typeof(MiniTicker));
        public static DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(TimeSpan), typeof(MiniTicker));

        private Boolean _started = false;

        public String Title
        {
            get
            {
                return (String)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public TimeSpan Duration
        {
            get
            {
                return (TimeSpan)GetValue(DurationProperty);
            }
            set
            {
                SetValue(DurationProperty, value);
            }
        }

        public void Start()
        {
            // The flag makes repeated calls harmless, so GraphLine.Start runs at most once per
            // control.
            if (_started) return; // Already started.
            this.GraphLine.Start();
            _started = true;
        }
    }
}
