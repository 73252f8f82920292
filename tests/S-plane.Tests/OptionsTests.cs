/*
 * xUnit makes a new instance for each test, so the constructor resets the system to the one pole
 * before every test. The helpers drive the Options dialog as a user would, then read the plotted
 * arrays and the plane's painting back out of the main window through Ui. Expected curves follow
 * from H(jω) = 1/(1+jω).
 */
using System;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using Xunit;

namespace S_plane.Tests
{
    /// <summary>
    /// Options > a choice > OK, on a system with a single pole at -1: H(s) = 1/(s+1).
    /// </summary>
    public class OptionsTests
    {
        readonly FormMain form = Ui.Start();
        CT_PZK_System System { get { return Ui.System(form); } }

        public OptionsTests()
        {
            System.Clear();
            System.AddPole(-1);
        }

        /// <summary>
        /// Check boxes are flipped relative to the state the dialog opened with, while radio
        /// buttons are simply checked; any name that is not a check box must be a radio button.
        /// </summary>
        FormOptions Options(params string[] choices)
        {
            Ui.Click(form, "optionsToolStripMenuItem");
            FormOptions options = Ui.Open<FormOptions>();
            foreach (string choice in choices)
            {
                CheckBox box = Ui.Get<object>(options, choice) as CheckBox;
                if (box != null)
                    box.Checked = !box.Checked;
                else
                    Ui.Get<RadioButton>(options, choice).Checked = true;
            }
            return options;
        }

        void Choose(params string[] choices)
        {
            Ui.Get<Button>(Options(choices), "buttonOK").PerformClick();
        }

        /// <summary>
        /// Compares every tenth sample, to two decimal places; EachFrequency below is stricter, at
        /// six places.
        /// </summary>
        void EachTime(Func<double, double> expected)
        {
            double[] t = System.GetTimeX();
            double[] y = Ui.Get<double[]>(Ui.Get<TimePlot>(form, "timePlot1"), "timeResponseDataY");
            for (int i = 0; i < t.Length; i += 10)
                Assert.Equal(expected(t[i]), y[i], 2);
        }

        void EachFrequency(Func<double, double> expected)
        {
            double[] w = System.GetFreqX();
            double[] y = Ui.Get<double[]>(Ui.Get<FrequencyPlot>(form, "frequencyPlot1"), "freqResponseDataY");
            for (int i = 0; i < w.Length; i += 10)
                Assert.Equal(expected(w[i]), y[i], 6);
        }

        /// <summary>
        /// Whether the plane shows a pole at s: a point on one arm of its cross is dark.
        /// </summary>
        bool PoleDrawnAt(Complex s)
        {
            Control plane = Ui.Plane(form);
            using (Bitmap bitmap = new Bitmap(plane.Width, plane.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                Ui.Raise(plane, "OnPaint", new PaintEventArgs(g, plane.ClientRectangle));
                // The plane spans -2 to 2 on both axes with the imaginary part upward: s = -1 on a
                // 400 by 400 plane gives x = 100, y = 200. The 6-pixel offset lands on one arm of
                // the cross, and a red value under 100 counts as dark.
                float x = (float)((s.Real + 2) / 4 * plane.Width), y = (float)((-s.Imaginary + 2) / 4 * plane.Height);
                return bitmap.GetPixel((int)x + 6, (int)y + 6).R < 100;
            }
        }

        [Fact]
        public void StepGivesTheStepResponseAndHidesTheOriginPole()
        {
            Choose("radioButtonStep");

            EachTime(t => 1 - Math.Exp(-t));
            // 20·log10|1/(1+jω)| = -10·log10(1+ω²), so ω = 1 gives about -3.01 dB; the dialog
            // keeps the vertical axis it opened with.
            EachFrequency(w => -10 * Math.Log10(1 + w * w));
            Assert.False(PoleDrawnAt(0));
            Assert.True(PoleDrawnAt(-1));
        }

        [Fact]
        public void LeavingStepKeepsTheUsersPoles()
        {
            Choose("radioButtonStep");
            Choose("radioButtonImpulse");

            Assert.Equal(new Complex[] { -1 }, System.PoleLocations());
            EachTime(t => Math.Exp(-t));
        }

        [Fact]
        public void SteadyStateSinusoidAtOmegaOne()
        {
            // |H(j1)| = 1/√2 and its phase is -π/4, giving cos(t - π/4)/√2. Omega is set to 2
            // first, which shows that the dialog copies it before it is changed.
            form.SetOptions(new PlotOptions { Omega = 2 });
            FormOptions options = Options("radioButtonSSS");
            NumericUpDown omega = Ui.Get<NumericUpDown>(options, "numericUpDownOmega");
            Assert.Equal(2, omega.Value);
            omega.Value = 1;
            Ui.Get<Button>(options, "buttonOK").PerformClick();

            EachTime(t => Math.Cos(t - Math.PI / 4) / Math.Sqrt(2));
        }

        [Fact]
        public void PhaseAxisGivesThePhase()
        {
            Choose("radioButtonPhase");

            // Phase is in radians: ω = 1 gives -π/4, about -0.785.
            EachFrequency(w => -Math.Atan(w));
        }

        [Fact]
        public void LinearFrequencyAxis()
        {
            Choose("radioButtonLinear");

            double[] w = System.GetFreqX();
            Assert.Equal(0.001, w[0], 9);
            Assert.Equal(10, w.Last(), 9);
            Assert.Equal(w[2] - w[1], w[1] - w[0], 9);
            EachFrequency(x => -10 * Math.Log10(1 + x * x));
        }

        [Fact]
        public void HidingThePlotsResizesTheirRows()
        {
            TableLayoutRowStyleCollection rows = Ui.Get<TableLayoutPanel>(form, "tableLayoutPanel1").RowStyles;

            Choose("checkBoxTimeVisible");
            Assert.Equal(new[] { 100f, 0f }, new[] { rows[0].Height, rows[1].Height });

            // Both boxes flip again from the state the first OK left, so the frequency plot is now
            // hidden and the time plot shown.
            Choose("checkBoxFreqVisible", "checkBoxTimeVisible");
            Assert.Equal(new[] { 0f, 100f }, new[] { rows[0].Height, rows[1].Height });
        }

        [Fact]
        public void CancelChangesNothing()
        {
            PlotOptions before = Ui.Get<PlotOptions>(form, "plotOptions");
            Ui.Get<Button>(Options("radioButtonStep", "radioButtonPhase"), "buttonCancel").PerformClick();

            // This checks for the same instance, not just equal values: Cancel must not replace
            // the main window's settings object.
            Assert.Same(before, Ui.Get<PlotOptions>(form, "plotOptions"));
            Assert.Equal(new Complex[] { -1 }, System.PoleLocations());
            Assert.Empty(Application.OpenForms.OfType<FormOptions>());
        }
    }
}
