/*
 * Drives the main window through Ui as a user would, then checks the pole and zero lists of the
 * form's system. Each test gets a fresh window from Ui.Start, and the default roots fix the
 * indices the tests expect. Positions go through Ui.MoveTo, which rounds to whole pixels, so
 * located roots are compared within a tolerance. Changes that should update the display are
 * wrapped in Shown, which counts paints and compares the response data before and after the
 * change.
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
    /// Placing, dragging and deleting zeros and poles with the mouse and keys, from the default
    /// system (poles at -1±j and 0, zeros at 1±j).
    /// </summary>
    public class SPlaneTests
    {
        readonly FormMain form = Ui.Start();
        CT_PZK_System System { get { return Ui.System(form); } }

        static void Near(Complex expected, Complex actual)
        {
            // 0.03 allows for MoveTo rounding the target to a whole pixel.
            Assert.True(Complex.Abs(expected - actual) < 0.03, expected + " != " + actual);
        }

        double[] FreqY()
        {
            // ToArray makes a copy, so the values taken before a change stay fixed even if the
            // field's array is later changed in place.
            return Ui.Get<double[]>(Ui.Get<FrequencyPlot>(form, "frequencyPlot1"), "freqResponseDataY").ToArray();
        }

        /// <summary>
        /// Runs a change and checks that the plane and both plots were repainted and that both
        /// plots got new data.
        /// </summary>
        void Shown(Action change)
        {
            Control[] views = { Ui.Plane(form), Ui.Get<Control>(form, "frequencyPlot1"), Ui.Get<Control>(form, "timePlot1") };
            int[] paints = new int[3];
            for (int i = 0; i < 3; i++)
            {
                // Each pass gets its own copy in k. Without it, every handler would capture the
                // one loop variable and index with its final value of 3, past the end of the
                // array.
                int k = i;
                views[i].Paint += (s, e) => paints[k]++;
            }
            double[] freqBefore = FreqY();
            // The time data from before the change is read from the system, but afterwards it is
            // compared with the time plot's own field.
            double[] timeBefore = System.GetTimeY().ToArray();

            change();

            Assert.All(paints, n => Assert.True(n > 0));
            Assert.NotEqual(freqBefore, FreqY());
            Assert.NotEqual(timeBefore, Ui.Get<double[]>(views[2], "timeResponseDataY"));
        }

        [Fact]
        public void ZeroPlacedOffTheAxisComesWithItsConjugate()
        {
            Shown(() => Ui.Place(form, "buttonZero", new Complex(0.5, -1.5)));

            // The new pair follows the two default zeros, so it sits at indices 2 and 3 with the
            // upper member first.
            Assert.Equal(4, System.ZeroLocations().Length);
            Near(new Complex(0.5, 1.5), System.GetZeroAt(2));
            Near(new Complex(0.5, -1.5), System.GetZeroAt(3));
            Assert.Equal(Cursors.Arrow, form.Cursor);
        }

        [Fact]
        public void PolePlacedNearTheAxisSnapsOntoIt()
        {
            Shown(() => Ui.Place(form, "buttonPole", new Complex(-1.5, 0.02)));

            // Being 0.02 off the axis is close enough to snap, so one real pole is added with an
            // imaginary part of exactly 0, not a conjugate pair.
            Assert.Equal(4, System.PoleLocations().Length);
            Assert.Equal(0, System.GetPoleAt(3).Imaginary);
            Near(-1.5, System.GetPoleAt(3));
        }

        [Fact]
        public void ZeroPairDraggedOntoTheRealAxisJoins()
        {
            // The mouse is put over the zero before the press so that the press picks it up. Only
            // the move is wrapped in Shown, so the display must update during the drag itself.
            Ui.MoveTo(form, new Complex(1, -1));
            Ui.Press(Ui.Plane(form));
            Shown(() => Ui.MoveTo(form, new Complex(1.5, 0)));
            Ui.Release(Ui.Plane(form));

            Assert.Single(System.ZeroLocations());
            Near(1.5, System.GetZeroAt(0));
        }

        [Fact]
        public void ItemDroppedOutsideThePlaneIsDeleted()
        {
            Ui.MoveTo(form, new Complex(-1, -1));
            Ui.Press(Ui.Plane(form));
            Ui.MoveTo(form, new Complex(-1, -1.9));
            Ui.Release(Ui.Plane(form));
            // -1.9 is still inside the plane's -2 to 2 range, so the pair is only moved.
            Assert.Equal(3, System.PoleLocations().Length);

            Ui.MoveTo(form, new Complex(-1, -1.9));
            Ui.Press(Ui.Plane(form));
            // -2.2 maps below the bottom edge of the plane. Releasing there deletes the whole pair
            // and leaves only the origin pole.
            Ui.MoveTo(form, new Complex(-1, -2.2));
            Shown(() => Ui.Release(Ui.Plane(form)));

            Assert.Equal(new[] { Complex.Zero }, System.PoleLocations());
        }

        [Fact]
        public void TrashToolDeletesTheClickedItem()
        {
            Ui.Press(Ui.Get<Control>(form, "buttonTrash"));
            Ui.MoveTo(form, Complex.Zero);
            // With the trash tool, the press alone deletes the origin pole, and the zeros are left
            // as they were.
            Shown(() => Ui.Press(Ui.Plane(form)));

            Assert.Equal(2, System.PoleLocations().Length);
            Assert.Equal(2, System.ZeroLocations().Length);
        }

        [Fact]
        public void DeleteKeyRemovesTheHighlightedItem()
        {
            // Hovering over 1+j is enough to pick out that zero. Delete then removes it together
            // with its conjugate.
            Ui.MoveTo(form, new Complex(1, 1));
            Shown(() => Ui.Key(form, Keys.Delete));

            Assert.Empty(System.ZeroLocations());
        }

        [Fact]
        public void EscapeOrAClickOnAPlotCancelsTheTool()
        {
            Ui.Press(Ui.Get<Control>(form, "buttonZero"));
            // Mono draws a cursor only when its width is a multiple of 8
            Assert.Equal(new Size(32, 32), form.Cursor.Size);
            Ui.Key(form, Keys.Escape);
            Assert.Equal(Cursors.Arrow, form.Cursor);
            Ui.Press(Ui.Get<Control>(form, "buttonPole"));
            // A press on a plot cancels the pole tool, just as Escape cancelled the zero tool. The
            // later click on the plane must therefore add nothing.
            Ui.Press(Ui.Get<Control>(form, "timePlot1"));
            Assert.Equal(Cursors.Arrow, form.Cursor);

            Ui.MoveTo(form, new Complex(0.5, 0.5));
            Ui.Press(Ui.Plane(form));

            Assert.Equal(3, System.PoleLocations().Length);
            Assert.Equal(2, System.ZeroLocations().Length);
        }

        [Fact]
        public void NewClearsEverything()
        {
            Ui.MoveTo(form, new Complex(1, 1));
            Shown(() => Ui.Click(form, "newToolStripMenuItem"));

            Assert.Empty(System.PoleLocations());
            Assert.Empty(System.ZeroLocations());
            // With no roots left, the frequency response is 0 at every point.
            Assert.All(FreqY(), y => Assert.Equal(0, y));
        }

        [Fact]
        public void NewInStepModeKeepsTheOriginPoleHidden()
        {
            form.SetOptions(new PlotOptions { TimeType = PlotOptions.enumTimeType.Step });
            Ui.Click(form, "newToolStripMenuItem");
            Ui.Place(form, "buttonPole", -1);

            // In step mode the list keeps a pole at the origin, even after New. Real parts are
            // rounded because the placed pole is only accurate to the pixel.
            Assert.Equal(new Complex[] { 0, -1 }, System.PoleLocations().Select(p => new Complex(Math.Round(p.Real, 1), p.Imaginary)));
            form.SetOptions(new PlotOptions());
            // Back in the default mode, the origin pole leaves the list and only the placed pole
            // remains.
            Near(-1, System.PoleLocations().Single());
        }
    }
}
