/*
 * Drives the glow of the ticker's container button from where the latest tick sits between the
 * lowest and highest values. Every change to Ticks, which belongs to GraphLine, calls SetGlow.
 * SetGlow animates one of two opacity properties toward a level and the other down to zero.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Pelberen.Windows.Controls.LineGraph.Properties;
using System.Collections.Specialized;
using System.Windows.Media.Animation;

namespace Pelberen.Windows.Controls.LineGraph
{
    public partial class MiniTicker
    {
        public GraphTickCollection Ticks { get { return GraphLine.Ticks; } }

        private void Ticks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetGlow();
        }

        private void SetGlow()
        {
            decimal lastTick = Ticks.LastTick.Value;

            double maximumOpacity = 0.8;

            // With fewer than two ticks, or a latest value of exactly zero, both glows fade out.
            if (lastTick == 0 || this.Ticks.Count < 2)
            {
                this.SetGlowValue(IndicatorButtonExtension.NegativeOpacityProperty, 0);
                this.SetGlowValue(IndicatorButtonExtension.PositiveOpacityProperty, 0);
                return;
            }

            if (lastTick < this.Ticks.MedianValue)
            {
                // The negative glow scales with the distance toward the minimum: min 10, max 20
                // and last 12 give (12 - 15) / (10 - 15) = 0.6, so opacity 0.48. The divisor is
                // nonzero because the last value lies below the midpoint.
                double value = (double)((lastTick - this.Ticks.MedianValue) / (this.Ticks.MinimumValue.Value - this.Ticks.MedianValue));
                this.SetGlowValue(IndicatorButtonExtension.PositiveOpacityProperty, 0);
                this.SetGlowValue(IndicatorButtonExtension.NegativeOpacityProperty, value * maximumOpacity);
            }
            else
            {
                decimal upperSpread = this.Ticks.MaximumValue.Value - this.Ticks.MedianValue;
                // When all values are equal the upper half is empty, so the glow is zero instead
                // of dividing by zero.
                double value = upperSpread == 0 ? 0 : (double)((lastTick - this.Ticks.MedianValue) / upperSpread);
                this.SetGlowValue(IndicatorButtonExtension.NegativeOpacityProperty, 0);
                this.SetGlowValue(IndicatorButtonExtension.PositiveOpacityProperty, value * maximumOpacity);
            }
        }

        private void SetGlowValue(DependencyProperty prop, double value)
        {
            DoubleAnimation oa = new DoubleAnimation();
            oa.To = value;
            oa.Duration = TimeSpan.FromSeconds(0.3);
            oa.FillBehavior = FillBehavior.HoldEnd;
            // SnapshotAndReplace starts each 0.3 s fade from the current animated opacity, and
            // HoldEnd keeps the final value after the fade ends.
            this.ContainerButton.BeginAnimation(prop, oa, HandoffBehavior.SnapshotAndReplace);
        }
    }
}
