/*
 * Holds display settings as plain read/write properties with defaults. The frequency plot is
 * visible, showing dB magnitude over a log frequency axis; the time plot is visible, showing the
 * impulse response; omega is 1. FrequencyPlot reads FreqVertAxis and FreqHorizAxis to pick its
 * grid and value mapping.
 */
namespace S_plane
{
    public class PlotOptions
    {
        public enum enumFreqHorizAxis { Linear, Log };
        /// <summary>
        /// In FrequencyPlot each value selects a Y range: MagLinear 0..10, MagLog -40..20 dB, Phase
        /// -π..π.
        /// </summary>
        public enum enumFreqVertAxis { MagLinear, MagLog, Phase };

        private bool freqVisible=true;
        public bool FreqVisible
        {
            get { return freqVisible; }
            set { freqVisible = value; }
        }

        private enumFreqVertAxis freqVertAxis = enumFreqVertAxis.MagLog;
        public enumFreqVertAxis FreqVertAxis
        {
            get { return freqVertAxis; }
            set { freqVertAxis = value; }
        }

        private enumFreqHorizAxis freqHorizAxis = enumFreqHorizAxis.Log;
        public enumFreqHorizAxis FreqHorizAxis
        {
            get { return freqHorizAxis; }
            set { freqHorizAxis = value; }
        }

        private bool timeVisible = true;
        public bool TimeVisible
        {
            get { return timeVisible; }
            set { timeVisible = value; }
        }

        public enum enumTimeType { Impulse, Step, SSS};
        private enumTimeType timeType=enumTimeType.Impulse;
        public enumTimeType TimeType
        {
            get { return timeType; }
            set { timeType = value; }
        }

        private double omega = 1;
        public double Omega
        {
            get { return omega; }
            set { omega = value; }
        }
    }
}
