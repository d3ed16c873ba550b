/*
 * Registers the line graph's dependency properties: its timing settings, the value range it shows,
 * and the brushes and thicknesses of its two lines.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Pelberen.Windows.Controls.LineGraph.Properties;

namespace Pelberen.Windows.Controls.LineGraph
{
    public partial class TickingLineGraph
    {
        /// <summary>
        /// Pixel Y of the latest tick, measured down from the top of the view; AddTick and Redraw
        /// keep it current.
        /// </summary>
        protected static DependencyProperty CurrentValueInPixelHeightProperty = DependencyProperty.Register("CurrentValueInPixelHeight", typeof(double), typeof(TickingLineGraph));

        /// <summary>
        /// Only Duration has a change callback. DurationChanged rejects values that are not above
        /// zero, passes the new value to the tick window and redraws.
        /// </summary>
        public static DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(TimeSpan), typeof(TickingLineGraph), new PropertyMetadata(new PropertyChangedCallback(DurationChanged)));
        public static DependencyProperty AutoStartProperty = DependencyProperty.Register("AutoStart", typeof(bool), typeof(TickingLineGraph));
        /// <summary>
        /// A fraction of the overall value spread that is added above and below the drawn range;
        /// the constructor sets it to 0.1.
        /// </summary>
        public static DependencyProperty GraphMarginProperty = DependencyProperty.Register("GraphMargin", typeof(decimal), typeof(TickingLineGraph));

        /// <summary>
        /// TopValue and BaseValue hold the range as of the last Redraw, and NewTickRequiresRedraw
        /// compares them with freshly computed values to detect a range change.
        /// </summary>
        public static DependencyProperty TopValueProperty = DependencyProperty.Register("TopValue", typeof(decimal), typeof(TickingLineGraph));
        public static DependencyProperty BaseValueProperty = DependencyProperty.Register("BaseValue", typeof(decimal), typeof(TickingLineGraph));
        public static DependencyProperty CurrentValueProperty = DependencyProperty.Register("CurrentValue", typeof(GraphTick), typeof(TickingLineGraph));

        public static DependencyProperty GraphLineStrokeProperty = DependencyProperty.Register("GraphLineStroke", typeof(Brush), typeof(TickingLineGraph));
        public static DependencyProperty CurrentValueLineStrokeProperty = DependencyProperty.Register("CurrentValueLineStroke", typeof(Brush), typeof(TickingLineGraph));
        public static DependencyProperty GraphLineThicknessProperty = DependencyProperty.Register("GraphLineThickness", typeof(double), typeof(TickingLineGraph));
        public static DependencyProperty CurrentValueLineThicknessProperty = DependencyProperty.Register("CurrentValueLineThickness", typeof(double), typeof(TickingLineGraph));
    }
}
