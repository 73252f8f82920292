/*
 * Checks how the two plot controls turn data into pixel points, reading their private fields
 * through Ui.Get. Each plot is sized first, then given x data and then y data. The mapped points
 * are checked once, and again after a resize or a new data set, which shows the mapping is redone
 * on a Width change with no further Set call.
 */
using System.Drawing;
using Xunit;

namespace S_plane.Tests
{
    public class PlotTests
    {
        [Fact]
        public void FrequencyPlotPutsItsAxisLimitsOnItsEdges()
        {
            FrequencyPlot plot = new FrequencyPlot { Width = 301, Height = 101 };
            plot.SetOptions(new PlotOptions());   // dB over log frequency, 0.1 to 100
            plot.SetXData(new[] { 0.1, 1, 100 });
            plot.SetYData(new[] { 20.0, -10, -40 });

            // With Width 301, the three decades from 0.1 to 100 span 300 pixels, so 1 lands at x =
            // 100. The 60 dB from 20 down to -40 span Height - 1 = 100 pixels, so -10 lands at y =
            // 50.
            Assert.Equal(new[] { new PointF(0, 0), new PointF(100, 50), new PointF(300, 100) },
                Ui.Get<PointF[]>(plot, "pixelData"));
            // The -20 and 0 dB grid lines run upward like the data.
            float[] dBGrid = Ui.Get<float[]>(plot, "pHorizdBGrid");
            // Grid lines are fractions of the full Height of 101, not of the 100 pixels the data
            // spans: -20 dB sits two thirds of the way down.
            Assert.Equal(101 * 2 / 3f, dBGrid[0], 3);
            Assert.Equal(101 / 3f, dBGrid[1], 3);
        }

        [Fact]
        public void FrequencyPlotRemapsItsDataWhenResizedAndTakesMoreSamples()
        {
            FrequencyPlot plot = new FrequencyPlot { Width = 301, Height = 101 };
            plot.SetOptions(new PlotOptions());
            plot.SetXData(new[] { 0.1, 100 });
            plot.SetYData(new[] { 20.0, -40 });

            // At Width 601 a decade is 200 pixels, and the two points already held are remapped
            // without any new data.
            plot.Width = 601;
            Assert.Equal(new[] { new PointF(0, 0), new PointF(600, 100) }, Ui.Get<PointF[]>(plot, "pixelData"));

            plot.SetXData(new[] { 0.1, 1, 100 });
            plot.SetYData(new[] { 20.0, -10, -40 });
            // x = 1 is one decade in, so at 200 pixels.
            Assert.Equal(new[] { new PointF(0, 0), new PointF(200, 50), new PointF(600, 100) },
                Ui.Get<PointF[]>(plot, "pixelData"));
        }

        [Fact]
        public void TimePlotClampsHugeValuesAndShowsTheImpulseMarkOnlyWithImpulses()
        {
            // The time axis starts 5 pixels in and ends at Width - 1, so 0 maps to 5 and 10 maps
            // to 104 here.
            TimePlot plot = new TimePlot { Width = 105, Height = 101 };
            plot.SetXData(new[] { 0.0, 10 });
            plot.SetYData(new[] { 1e300, -2 }, new double[0]);

            // The 1e300 sample is not scaled like the rest; its pixel is held at -1e8.
            Assert.Equal(new[] { new PointF(5, -1e8f), new PointF(104, 100) }, Ui.Get<PointF[]>(plot, "pixelData"));
            Assert.False(Ui.Get<bool>(plot, "showImpulse"));

            // An empty impulse array leaves the impulse mark off, and a single impulse turns it
            // on.
            plot.SetYData(new[] { 0.0, 0 }, new[] { 1.0 });
            Assert.True(Ui.Get<bool>(plot, "showImpulse"));
        }

        [Fact]
        public void TimePlotRemapsItsDataWhenResizedAndTakesMoreSamples()
        {
            TimePlot plot = new TimePlot { Width = 105, Height = 101 };
            plot.SetXData(new[] { 0.0, 10 });
            // null is taken as the impulse array here.
            plot.SetYData(new[] { 2.0, -2 }, null);

            plot.Width = 205;
            Assert.Equal(new[] { new PointF(5, 0), new PointF(204, 100) }, Ui.Get<PointF[]>(plot, "pixelData"));

            plot.SetXData(new[] { 0.0, 5, 10 });
            plot.SetYData(new[] { 2.0, 0, -2 }, null);
            // x = 5 is halfway from 5 to 204, which gives 104.5.
            Assert.Equal(new[] { new PointF(5, 0), new PointF(104.5f, 50), new PointF(204, 100) },
                Ui.Get<PointF[]>(plot, "pixelData"));
        }
    }
}
