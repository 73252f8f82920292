/*
 * Checks the window that Ui.Start opens: the default roots in their stored order, 200 samples in
 * each plot, and that the first frequency point and two time samples match the closed forms given
 * in the comments.
 */
using System.Numerics;
using Xunit;

namespace S_plane.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDefaultSystemAndBothPlots()
        {
            FormMain form = Ui.Start();
            CT_PZK_System system = Ui.System(form);

            Assert.Equal(new[] { new Complex(-1, 1), new Complex(-1, -1), Complex.Zero }, system.PoleLocations());
            Assert.Equal(new[] { new Complex(1, 1), new Complex(1, -1) }, system.ZeroLocations());

            double[] freqY = Ui.Get<double[]>(Ui.Get<FrequencyPlot>(form, "frequencyPlot1"), "freqResponseDataY");
            double[] timeY = Ui.Get<double[]>(Ui.Get<TimePlot>(form, "timePlot1"), "timeResponseDataY");
            Assert.Equal(200, freqY.Length);
            Assert.Equal(200, timeY.Length);
            // |H(j0.1)| is about 1/0.1, a pole at the origin: 20 dB.
            Assert.Equal(20, freqY[0], 0);
            // h(t) = 1 - 4 e^-t sin t
            Assert.Equal(1, timeY[0], 2);
            // Index 20 is read from the system's own time axis, so the check holds whatever the
            // sample spacing is.
            double t = system.GetTimeX()[20];
            Assert.Equal(1 - 4 * System.Math.Exp(-t) * System.Math.Sin(t), timeY[20], 2);
        }
    }
}
