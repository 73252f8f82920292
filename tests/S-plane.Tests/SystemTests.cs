/*
 * Checks the system's time responses against closed forms worked out by partial fractions. Make
 * builds a system with default options and sets its time axis before any root is added, then adds
 * poles and zeros one at a time. EachTime compares every tenth sample to two decimals. Each
 * dictionary maps a case name to its roots and expected results, and the theories look up those
 * same names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Xunit;

namespace S_plane.Tests
{
    /// <summary>
    /// The numerics behind both plots: the time response built from the roots' polynomials, and
    /// the conjugate pairs kept in order while poles are dragged.
    /// </summary>
    public class SystemTests
    {
        static CT_PZK_System Make(Complex[] poles, Complex[] zeros)
        {
            PlotOptions options = new PlotOptions();
            CT_PZK_System system = new CT_PZK_System(options);
            system.SetTimePlotOptions(options, 10, 200);
            foreach (Complex p in poles) system.AddPole(p);
            foreach (Complex z in zeros) system.AddZero(z);
            return system;
        }

        static void EachTime(CT_PZK_System system, Func<double, double> expected)
        {
            double[] t = system.GetTimeX();
            double[] y = system.GetTimeY();
            for (int i = 0; i < t.Length; i += 10)
                Assert.Equal(expected(t[i]), y[i], 2);
        }

        static Complex J(double re, double im) { return new Complex(re, im); }

        // name: poles, zeros, h(t) for t > 0
        static readonly Dictionary<string, Tuple<Complex[], Complex[], Func<double, double>>> Impulse =
            new Dictionary<string, Tuple<Complex[], Complex[], Func<double, double>>>
        {
            { "three real poles", Tuple.Create(new Complex[] { -1, -2, -3 }, new Complex[0],
                (Func<double, double>)(t => 0.5 * Math.Exp(-t) - Math.Exp(-2 * t) + 0.5 * Math.Exp(-3 * t))) },
            { "a pair and a zero", Tuple.Create(new[] { J(-1, 1) }, new Complex[] { -2 },
                (Func<double, double>)(t => Math.Exp(-t) * (Math.Cos(t) + Math.Sin(t)))) },
            { "real pole then a pair", Tuple.Create(new[] { -1, J(-1, 1) }, new Complex[0],
                (Func<double, double>)(t => Math.Exp(-t) * (1 - Math.Cos(t)))) },
            { "a pair then a real pole", Tuple.Create(new[] { J(-1, 1), -2 }, new Complex[0],
                (Func<double, double>)(t => 0.5 * Math.Exp(-2 * t) + 0.5 * Math.Exp(-t) * (Math.Sin(t) - Math.Cos(t)))) },
        };

        [Theory]
        [InlineData("three real poles")]
        [InlineData("a pair and a zero")]
        [InlineData("real pole then a pair")]
        [InlineData("a pair then a real pole")]
        public void ProperSystemsGiveTheirImpulseResponse(string name)
        {
            var c = Impulse[name];
            CT_PZK_System system = Make(c.Item1, c.Item2);

            EachTime(system, c.Item3);
            // A proper system has no impulse terms.
            Assert.Empty(system.GetTimeYImpulses());
        }

        // name: poles, zeros, impulse terms (highest derivative first), tail for t > 0
        static readonly Dictionary<string, Tuple<Complex[], Complex[], double[], Func<double, double>>> Improper =
            new Dictionary<string, Tuple<Complex[], Complex[], double[], Func<double, double>>>
        {
            { "no poles", Tuple.Create(new Complex[0], new Complex[] { -1 }, new[] { 1.0, 1 },
                (Func<double, double>)(t => 0)) },
            { "s/(s+1)", Tuple.Create(new Complex[] { -1 }, new Complex[] { 0 }, new[] { 1.0 },
                (Func<double, double>)(t => -Math.Exp(-t))) },
            { "s^2/(s+1)", Tuple.Create(new Complex[] { -1 }, new Complex[] { 0, 0 }, new[] { 1.0, -1 },
                (Func<double, double>)(t => Math.Exp(-t))) },
            { "s^2/((s+1)(s+2))", Tuple.Create(new Complex[] { -1, -2 }, new Complex[] { 0, 0 }, new[] { 1.0 },
                (Func<double, double>)(t => Math.Exp(-t) - 4 * Math.Exp(-2 * t))) },
            { "s^3/((s+1)(s+2))", Tuple.Create(new Complex[] { -1, -2 }, new Complex[] { 0, 0, 0 }, new[] { 1.0, -3 },
                (Func<double, double>)(t => -Math.Exp(-t) + 8 * Math.Exp(-2 * t))) },
        };

        [Theory]
        [InlineData("no poles")]
        [InlineData("s/(s+1)")]
        [InlineData("s^2/(s+1)")]
        [InlineData("s^2/((s+1)(s+2))")]
        [InlineData("s^3/((s+1)(s+2))")]
        public void ImproperSystemsSplitIntoImpulsesAndATail(string name)
        {
            var c = Improper[name];
            CT_PZK_System system = Make(c.Item1, c.Item2);

            EachTime(system, c.Item4);
            Assert.Equal(c.Item3, system.GetTimeYImpulses());
        }

        [Fact]
        public void DraggedPoleSplitsAndJoinsPairsAndTheResponseFollows()
        {
            CT_PZK_System system = Make(new Complex[] { -1, -2 }, new Complex[0]);

            // real, dragged below the axis: the pair is stored upper first
            Assert.Equal(1, system.MovePole(0, J(-1, -1)));
            Assert.Equal(new[] { J(-1, 1), J(-1, -1), -2 }, system.PoleLocations());
            EachTime(system, Impulse["a pair then a real pole"].Item3);

            // lower member dragged above the axis
            Assert.Equal(0, system.MovePole(1, J(-2, 1)));
            Assert.Equal(new[] { J(-2, 1), J(-2, -1), -2 }, system.PoleLocations());

            // upper member dragged onto the axis: its partner goes
            Assert.Equal(0, system.MovePole(0, -3));
            Assert.Equal(new Complex[] { -3, -2 }, system.PoleLocations());
            EachTime(system, t => Math.Exp(-2 * t) - Math.Exp(-3 * t));

            // Deleting -3 leaves 1/(s+2).
            system.DeletePole(0);
            EachTime(system, t => Math.Exp(-2 * t));
        }
    }
}
