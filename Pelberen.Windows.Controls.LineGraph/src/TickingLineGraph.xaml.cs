/*
 * Draws ticks as a polyline that scrolls left as tick time advances. Each added tick goes through
 * AddTick, which maps it to a point and either appends that point or calls Redraw; any other
 * collection change redraws. Redraw anchors drawing zero one Duration before the latest tick,
 * rebuilds the points from _window and resets Canvas.Left to 0. Once the ticks give a rate, it
 * also starts an animation that slides the line left at the simulated pace. When that animation
 * completes, Redraw runs again and starts a new one.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Media.Animation;
using Pelberen.Windows.Controls.LineGraph.Properties;
using System.Collections.Specialized;

namespace Pelberen.Windows.Controls.LineGraph
{
    public partial class TickingLineGraph : UserControl
    {
        public TickingLineGraph()
        {
            AutoStart = false; // Defaults to false.
            InitializeComponent();
            GraphMargin = .1m; // Defaults to 10%.

            // _window is built over _ticks using the Duration at this moment. Later Duration
            // changes reach it through DurationChanged, which expects _window to exist.
            _window = new GraphTickTimeWindow(Duration, _ticks);

            this.Ticks.CollectionChanged += new NotifyCollectionChangedEventHandler(Ticks_CollectionChanged);
            _window.MaximumValueChanged += new EventHandler(Ticks_MinMaxValueChanged);
            _window.MinimumValueChanged += new EventHandler(Ticks_MinMaxValueChanged);

            // AutoStart is read on Loaded rather than in the constructor, so a value set on the
            // control after construction still counts.
            this.Loaded += new RoutedEventHandler(TickingLineGraph_Loaded);
        }

        /// <summary>
        /// Starts only the stopwatch and sets the flag; drawing and scrolling are driven by
        /// arriving ticks, not by Start.
        /// </summary>
        public void Start()
        {
            if (_started) return; // Already started.

            _timeSinceStart.Start();
            _started = true;
        }

        // ---------------- Layout, rendering:

        protected override Size MeasureOverride(Size constraint)
        {
            Size stackDesired = base.MeasureOverride(constraint);
        
            return (stackDesired == Size.Empty) ? constraint : stackDesired;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            // Pixel positions depend on the control's and ViewWindow's sizes, so every resize
            // rebuilds all points.
            this.Redraw();
            base.OnRenderSizeChanged(sizeInfo);
        }

        // ---------------- "Public" methods:

        private void TickingLineGraph_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.AutoStart) this.Start();
        }

        private Stopwatch _timeSinceStart = new Stopwatch();
        private bool _started = false;

        private void Ticks_MinMaxValueChanged(object sender, EventArgs e)
        {

        }

        private void Ticks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    foreach (GraphTick tick in e.NewItems)
                        AddTick(tick);
                    break;
                case NotifyCollectionChangedAction.Remove:
                // Remove falls through to default, so removals, resets from Clear, replaces and
                // moves all rebuild the whole line.
                default:
                    this.Redraw();
                    break;
            }
        }
        
        public TimeSpan AverageSimulatedTimePerSecond
        {
            get
            {
                // Same estimate as Security.AverageSimulatedTimePerSecond, applied to this
                // control's ticks. Tick times of 40 s and 60 s received at 8 s and 12 s give 20 /
                // 4 = 5 s. Its seconds become the animation's speed ratio.
                if (Ticks.Count < 2) throw new InvalidOperationException("Cannot calculate the time because there are not enough ticks.");
                int lookbehindTicks = Math.Min(5, Ticks.Count); // Look behind 5 ticks
                GraphTick thisTick = Ticks[Ticks.Count - 1];
                GraphTick lookbehindTick = Ticks[Ticks.Count - lookbehindTicks];
                TimeSpan time = thisTick.TimeRecieved - lookbehindTick.TimeRecieved;
                TimeSpan tickerTime = thisTick.Time - lookbehindTick.Time;
                if (time < TimeSpan.Zero || tickerTime < TimeSpan.Zero)
                    throw new InvalidOperationException("The ticks in the ticks collection were not in the correct chronological order.");

                // Ticks received at the same moment give no rate, so no animation starts.
                if (time == TimeSpan.Zero) return TimeSpan.Zero;
                return TimeSpan.FromSeconds(tickerTime.TotalSeconds / time.TotalSeconds);
            }
        }


        // ---------------- Calculated Properties:

        protected double CurrentValueInPixelHeight
        {
            get
            {
                return (double)GetValue(CurrentValueInPixelHeightProperty);
            }
            set
            {
                SetValue(CurrentValueInPixelHeightProperty, value);
            }
        }

        protected double DurationInPoints
        {
            // TimeToWidth scales by view width per Duration, so this equals ViewWindow.ActualWidth
            // up to rounding: the view shows exactly one Duration.
            get { return TimeToWidth(this.Duration); }
        }


        /// <summary>
        /// The tick time that sits at X = 0 on the line; Redraw sets it to the last tick's time
        /// minus Duration.
        /// </summary>
        protected TimeSpan TimeAtDrawingZero
        {
            get { return _timeAtDrawingZero; }
            private set { _timeAtDrawingZero = value; }
        }

        protected double StartXRelativeToDrawingZero
        {
            // Canvas.Left read through GetValue includes the running animation, so when the line
            // has slid to Left -50 this returns 50.
            get { return (double)this.GraphLine.GetValue(Canvas.LeftProperty) * -1; }
        }

        /// <summary>
        /// The X on the line, in the same coordinates as its points, that currently sits at the
        /// right edge of the view.
        /// </summary>
        protected double EndXRelativeToDrawingZero { get { return this.StartXRelativeToDrawingZero + this.DurationInPoints; } }

        protected decimal TopValueInternal
        {
            get
            {
                // With no ticks, the range defaults to 0 to 100.
                if (this.Ticks.Count == 0) return 100;
                else
                {
                    // For example, a window maximum of 120, a collection spread of 40 and a
                    // GraphMargin of 0.1 give 120 + 4 = 124.
                    return this._window.MaximumValue.Value + this.GraphMarginValue;
                }
            }
        }

        /// <summary>
        /// A single tick, or ticks that all share one value, have zero spread, so a fixed margin of
        /// 1 keeps the range from collapsing to zero height.
        /// </summary>
        protected decimal GraphMarginValue { get { return this.Ticks.ValueSpread == 0 ? 1m : this.Ticks.ValueSpread * this.GraphMargin; } }

        protected decimal BaseValueInternal
        {
            get
            {
                if (this.Ticks.Count == 0) return 0;
                else
                {
                    // The margin is scaled by the spread of the whole collection, while the
                    // extremes come from _window, so both ends move by the same amount: a window
                    // minimum of 80 gives 76.
                    return this._window.MinimumValue.Value - this.GraphMarginValue;
                }
            }
        }

        protected decimal TotalValueSpread { get { return this.TopValueInternal - this.BaseValueInternal; } }


        // ---------------- Non-DP Properties:

        public GraphTickCollection Ticks
        {
            get
            {
                return _ticks;
            }
        }
        private GraphTickTimeWindow _window;
        private readonly GraphTickCollection _ticks = new GraphTickCollection();


        // ---------------- Dependency Properties:

        private static void DurationChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Zero and negative durations are rejected because TimeToWidth divides by Duration's
            // milliseconds.
            TimeSpan value = (TimeSpan)e.NewValue;
            if (value <= TimeSpan.Zero) throw new ArgumentException("Duration must be a positive, non-zero TimeSpan.");

            TickingLineGraph graph = (TickingLineGraph)obj;
            graph._window.Duration = value;
            graph.Redraw();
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

        public bool AutoStart
        {
            get
            {
                return (bool)GetValue(AutoStartProperty);
            }
            set
            {
                SetValue(AutoStartProperty, value);
            }
        }

        public decimal GraphMargin
        {
            get
            {
                return (decimal)GetValue(GraphMarginProperty);
            }
            set
            {
                SetValue(GraphMarginProperty, value);
            }
        }

        public decimal TopValue
        {
            get
            {
                return (decimal)GetValue(TopValueProperty);
            }
            private set
            {
                SetValue(TopValueProperty, value);
            }
        }

        public decimal BaseValue
        {
            get
            {
                return (decimal)GetValue(BaseValueProperty);
            }
            private set
            {
                SetValue(BaseValueProperty, value);
            }
        }

        public GraphTick CurrentValue
        {
            get
            {
                return (GraphTick)GetValue(CurrentValueProperty);
            }
            private set
            {
                SetValue(CurrentValueProperty, value);
            }
        }

        public Brush GraphLineStroke
        {
            get
            {
                return (Brush)GetValue(GraphLineStrokeProperty);
            }
            set
            {
                SetValue(GraphLineStrokeProperty, value);
            }
        }

        public Brush CurrentValueLineStroke
        {
            get
            {
                return (Brush)GetValue(CurrentValueLineStrokeProperty);
            }
            set
            {
                SetValue(CurrentValueLineStrokeProperty, value);
            }
        }

        public double GraphLineThickness
        {
            get
            {
                return (double)GetValue(GraphLineThicknessProperty);
            }
            set
            {
                SetValue(GraphLineThicknessProperty, value);
            }
        }

        public double CurrentValueLineThickness
        {
            get
            {
                return (double)GetValue(CurrentValueLineThicknessProperty);
            }
            set
            {
                SetValue(CurrentValueLineThicknessProperty, value);
            }
        }

        // ---------------- Private methods:

        private DoubleAnimation _animation; // If it's not null, the graph is currently being animated on the left.

        /// <summary>
        /// Adds the tick to the end of the line graph. Throws exception if the tick is before the previous tick.
        /// </summary>
        private void AddTick(GraphTick tick)
        {
            // The point is computed with the current drawing zero and range, so an appended point
            // lines up with the points already drawn.
            this.CurrentValue = tick;
            Point coordinate = this.TickToPoint(tick);

            this.CurrentValueInPixelHeight = coordinate.Y;

            // A redraw recomputes every point, including this one, so the point is appended only
            // in the other branch.
            if (this.NewTickRequiresRedraw(tick, coordinate))
            {
                this.Redraw();
            }
            else
            {
                this.GraphLine.Points.Add(coordinate);
            }
        }

        private void Redraw()
        {
            // Three widths give room for the visible span plus the two spans the animation slides
            // the line left, so points appended during the slide still fit.
            GraphLine.Width = ActualWidth * 3;
            // Places the latest tick at the right edge: a last tick at 90 s with a Duration of 60
            // s puts 30 s at X = 0 and 90 s at the full view width.
            TimeSpan drawingZero = Ticks.LastTick.Time - this.Duration;
            this.TimeAtDrawingZero = drawingZero;

            // The animation is stopped before Left is reset, because a running animation's value
            // takes precedence over the local value set below.
            this.EndGraphAnimation(); // Stop the old animation

            PointCollection drawingPoints = new PointCollection();
            foreach (GraphTick subTick in this._window)
            {
                drawingPoints.Add(TickToPoint(subTick));
            }
            
            // The new points are relative to the new drawing zero, so the line starts unshifted.
            GraphLine.SetValue(Canvas.LeftProperty, 0.0);
            GraphLine.Points = drawingPoints;
            if(drawingPoints.Count > 1) this.CurrentValueInPixelHeight = drawingPoints[drawingPoints.Count-1].Y;

            this.TopValue = this.TopValueInternal;
            this.BaseValue = this.BaseValueInternal;

            // The count check comes first because AverageSimulatedTimePerSecond throws with fewer
            // than two ticks; a zero rate leaves the line still.
            if (this.Ticks.Count > 2 && this.AverageSimulatedTimePerSecond != TimeSpan.Zero) this.StartGraphAnimation(); // Start a new animation
        }

        private bool NewTickRequiresRedraw(GraphTick tick, Point coordinate)
        {
            // Specifying a larger value here will establish this "time window" within the graph line.
            // The time window represents how much actual time falls between the start and end of the graph line. (aka drawing zero to the end)
            // It will decrease the total range of the graph points, but bring it closer to real-time.
            // A TimeWindow of 0.2, for example, would lag the graph up to 20% towards real time, at the cost of the graph containing less than 1 Duration of time if/when the graph is redrawn.

            if (this.TopValueInternal != this.TopValue || this.BaseValueInternal != this.BaseValue) return true;

            double actualValueWindow = DurationInPoints * 0.05; // 5% per redraw. thus, we can assume 20 redraws is a bit much, memory wise.
            // A 400 px view gives a 20 px tolerance. A new point more than 20 px left or right of
            // the line's current right edge, as when ticks outrun or lag the scroll, forces a
            // redraw.
            if (Math.Abs(coordinate.X - this.EndXRelativeToDrawingZero) > actualValueWindow) return true;

            return false;
        }

        private void StartGraphAnimation()
        {
            // At most one animation runs at a time; Redraw ends the old one before calling this.
            if (this._animation != null) return;

            this._animation = new DoubleAnimation();
            // With Stop, Left falls back to its local value of 0 when the animation finishes, and
            // Animation_Completed then redraws.
            this._animation.FillBehavior = FillBehavior.Stop;
            this._animation.From = 0;
            this._animation.To = this.DurationInPoints * -2d;
            this._animation.Completed += new EventHandler(Animation_Completed);
            // At speed ratio 1 the line moves one view width per Duration of real time. A ratio of
            // 5 makes it five times faster, matching how fast new ticks' X values grow at that
            // simulated rate.
            this._animation.Duration = new Duration(TimeSpan.FromMilliseconds(this.Duration.TotalMilliseconds * 2));
            this._animation.SpeedRatio = this.AverageSimulatedTimePerSecond.TotalSeconds;

            this.GraphLine.BeginAnimation(Canvas.LeftProperty, this._animation, HandoffBehavior.SnapshotAndReplace);
        }

        private void EndGraphAnimation()
        {
            if (this._animation == null) return;
            // Removing a new delegate for the same method and target detaches the one added in
            // StartGraphAnimation, because delegates compare by target and method.
            this._animation.Completed -= new EventHandler(Animation_Completed);
            this._animation = null;

            this.GraphLine.BeginAnimation(Canvas.LeftProperty, null, HandoffBehavior.SnapshotAndReplace);
        }

        private void Animation_Completed(object sender, EventArgs e)
        {
            // Clearing _animation first lets Redraw start a new animation.
            this.EndGraphAnimation();
            this.Redraw();
        }



        private Point TickToPoint(GraphTick tick)
        {
            return new Point(TimeToX(tick.Time), ValueToHeight(tick.Value));
        }

        private double ValueToHeight(decimal value)
        {
            // The ratio is pixels per unit of value: a 240 px view over a spread of 48 gives 5.
            double valuesPerHeight = ViewWindow.ActualHeight / (double)this.TotalValueSpread;
            // Y grows downward from the top value: top 124 maps to 0, base 76 to 240, and value
            // 100 to (124 - 100) x 5 = 120.
            double yPosition = (double)(this.TopValueInternal - value) * valuesPerHeight;

            return yPosition;
        }


        private TimeSpan _timeAtDrawingZero = TimeSpan.Zero; // Time at 0 pixels.

        private double TimeToX(TimeSpan time)
        {
            // With drawing zero at 30 s, a tick at 75 s, a 400 px view and a Duration of 60 s,
            // this gives 45000 ms x 400 / 60000 = 300 px.
            TimeSpan timeRelativeToDrawingZero = time - this.TimeAtDrawingZero;
            return TimeToWidth(timeRelativeToDrawingZero);
        }

        private double TimeToWidth(TimeSpan time)
        {
            return time.TotalMilliseconds * (ViewWindow.ActualWidth / Duration.TotalMilliseconds);
        }
    }
}
