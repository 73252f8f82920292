/*
 * Draws a frequency-response chart as a Windows Forms control: a black frame, gray grid lines
 * chosen by the PlotOptions axis modes, and a polyline through the caller's samples. Each axis
 * mode has a fixed value range. Remap (linear) or RemapLog (base-10 exponent) turns values in that
 * range into pixels. RescaleGrid computes the grid pixel positions when the control is created and
 * on every resize, then re-maps any stored data through SetYData and then SetXData. The two
 * setters fill the Y and X halves of one shared pixelData buffer, which OnPaint draws. The setters
 * read the axis modes from plotOptions, so SetOptions comes first.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;

namespace S_plane
{
    public class FrequencyPlot : Control
    {
        /// <summary>
        /// Lower frequency bound for the current horizontal mode: the linear limit 0.001, or the
        /// base-10 exponent -1 in Log mode. Any other mode value gets 10 raised to that exponent.
        /// </summary>
        public double MinFreq
        {
            get
            {
                switch (plotOptions.FreqHorizAxis)
                {
                    case PlotOptions.enumFreqHorizAxis.Linear:
                        return vertLinLimits[0];
                    case PlotOptions.enumFreqHorizAxis.Log:
                        return vertLogLimits[0];
                    default:
                        return Math.Pow(10, vertLogLimits[0]);
                }
            }
        }
        /// <summary>
        /// Chosen the same way as MinFreq: 10 for Linear, the exponent 2 for Log.
        /// </summary>
        public double MaxFreq
        {
            get
            {
                switch (plotOptions.FreqHorizAxis)
                {
                    case PlotOptions.enumFreqHorizAxis.Linear:
                        return vertLinLimits[1];
                    case PlotOptions.enumFreqHorizAxis.Log:
                        return vertLogLimits[1];
                    default:
                        return Math.Pow(10, vertLogLimits[1]);
                }
            }
        }


        //Components loaded from generated components file
        private System.ComponentModel.IContainer components = null;

        //Forcing dispose to release the graphics resources
        protected override void Dispose(bool disposing)
        {
            // components is created by InitializeComponent in the constructor, and it is only
            // released on the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Define the gridlines to display, in terms of real units:
        //#1: Vertical grid lines for a linear frequency axis:
        static float[] vertLinLimits = new float[] { 0.001F, 10F };
        /// <summary>
        /// Grid values in frequency units. Each p-prefixed array beside a grid has the same length
        /// and holds the matching pixel positions, which RescaleGrid fills.
        /// </summary>
        static float[] vertLinGrid = new float[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        float[] pVertLinGrid = new float[vertLinGrid.Length];

        //#2: Vertical grid lines for a log base-10 frequency axis:
        static int[] vertLogLimits = new int[] { -1, 2 };
        /// <summary>
        /// These values span the decades 0.1 to 100 given by the exponent limits -1 and 2. All of
        /// them are positive, so RemapLog can take their logarithm.
        /// </summary>
        static float[] vertLogGrid = new float[] { 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 20, 30, 40, 50, 60, 70, 80, 90 };
        float[] pVertLogGrid = new float[vertLogGrid.Length];

        //#3: Horizontal grid lines, linear magnitude options:
        static float[] horizLinLimits = new float[] { 0F, 10F };
        static float[] horizLinGrid = new float[] { 5 };
        float[] pHorizLinGrid = new float[horizLinGrid.Length];

        //#4: Horizontal grid lines, dB magnitude options:
        static float[] horizdBLimits = new float[] { -40F, 20F };
        /// <summary>
        /// Lines at -20 dB and 0 dB inside the -40..20 dB range.
        /// </summary>
        static float[] horizdBGrid = new float[] { -20, 0 };
        float[] pHorizdBGrid = new float[horizdBGrid.Length];

        //#5: Horizontal grid lines, phase options:
        static float[] horizPhaseLimits = new float[] { (float)-Math.PI, (float)Math.PI };
        static float[] horizPhaseGrid = new float[] { (float)(-Math.PI / 2), 0, (float)(Math.PI / 2) };
        float[] pHorizPhaseGrid = new float[horizPhaseGrid.Length];

        /// <summary>
        /// Axis modes. SetOptions sets them; if still null at the first paint, a default instance
        /// (MagLog, Log) is created.
        /// </summary>
        private PlotOptions plotOptions;

        /// <summary>
        /// The last samples given to the setters, kept so RescaleGrid can remap them after a size
        /// change.
        /// </summary>
        private double[] freqResponseDataY;
        private double[] freqResponseDataX;
        /// <summary>
        /// SetXData writes the X coordinates and SetYData writes the Y coordinates; OnPaint draws
        /// the whole buffer as one polyline.
        /// </summary>
        System.Drawing.PointF[] pixelData = null;

        //Define the functions the class will provide, and the relevant details for each
        public FrequencyPlot()
        {
            InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Width and Height are known once the control exists, so pixel positions are first
            // computed here.
            RescaleGrid();
        }

        /// <summary>
        /// Example: with Width 400, linear grid value 5 maps to (5-0.001)/(10-0.001)*400 ≈ 200.
        /// </summary>
        public void RescaleGrid()
        {
            float plot_pix_x_min = 0;
            // Grid x runs over 0..Width, while SetXData maps data over 0..Width-1.
            float plot_pix_x_max = Width;

            //#1: Linear Vert Grid Lines
            for (int i = 0; i < vertLinGrid.Length; i++)
                pVertLinGrid[i] = Remap(vertLinGrid[i], vertLinLimits[0], vertLinLimits[1], plot_pix_x_min, plot_pix_x_max);

            //#2: Log Vert Grid Lines
            for (int i = 0; i < vertLogGrid.Length; i++)
                pVertLogGrid[i] = RemapLog(vertLogGrid[i], vertLogLimits[0], vertLogLimits[1], plot_pix_x_min, plot_pix_x_max);

            // The dB grid is mapped with the pixel ends swapped so that higher dB sits higher on
            // screen. With Height 300, -20 dB gives (20/60)*(0-300)+300 = 200.
            float plot_pix_y_min = 0;
            float plot_pix_y_max = Height;

            //#1: Horizontal grid lines
            for (int i = 0; i < horizLinGrid.Length; i++)
                pHorizLinGrid[i] = Remap(horizLinGrid[i], horizLinLimits[0], horizLinLimits[1], plot_pix_y_min, plot_pix_y_max);

            //#2: Horizontal grid lines.
            for (int i = 0; i < horizdBGrid.Length; i++)
                pHorizdBGrid[i] = Remap(horizdBGrid[i], horizdBLimits[0], horizdBLimits[1], plot_pix_y_max, plot_pix_y_min);

            //#3: Horizontal grid lines.
            for (int i = 0; i < horizPhaseGrid.Length; i++)
                pHorizPhaseGrid[i] = Remap(horizPhaseGrid[i], horizPhaseLimits[0], horizPhaseLimits[1], plot_pix_y_min, plot_pix_y_max);
            // Y is remapped before X. If the sample count changed, SetYData allocates a new
            // buffer, and SetXData then fills X into it.
            if (freqResponseDataY != null)
                SetYData(freqResponseDataY);
            if (freqResponseDataX != null)
                SetXData(freqResponseDataX);
        }

        //Define the actual painting methods
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics CurrentGraphics = pe.Graphics;
            CurrentGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            //Draw axes and units
            using (Font font = new Font("Arial", 12))
                CurrentGraphics.DrawString("Frequency", font, Brushes.Black, new PointF(10, 10));

            // The frame uses the last pixel column and row so it stays inside the client area.
            int max_x = Width - 1;
            int max_y = Height - 1;
            CurrentGraphics.DrawLine(Pens.Black, 0, 0, max_x, 0);
            CurrentGraphics.DrawLine(Pens.Black, max_x, 0, max_x, max_y);
            CurrentGraphics.DrawLine(Pens.Black, 0, max_y, max_x, max_y);
            CurrentGraphics.DrawLine(Pens.Black, 0, 0, 0, max_y);

            //Draw Standard Grid: Horizonal and Vertical Lines
            System.Drawing.Pen gridPen = new Pen(Color.DarkGray, 2);

            // Lazy default so painting works before SetOptions is called.
            if (plotOptions == null)
                plotOptions = new PlotOptions();
            // Only the grid for the current mode is drawn, at positions from the last RescaleGrid.
            switch (plotOptions.FreqVertAxis)
            {
                case PlotOptions.enumFreqVertAxis.MagLinear:
                    foreach (float p in pHorizLinGrid) CurrentGraphics.DrawLine(gridPen, 0, p, max_x, p);
                    break;
                case PlotOptions.enumFreqVertAxis.MagLog:
                    foreach (float p in pHorizdBGrid) CurrentGraphics.DrawLine(gridPen, 0, p, max_x, p);
                    break;
                case PlotOptions.enumFreqVertAxis.Phase:
                    foreach (float p in pHorizPhaseGrid) CurrentGraphics.DrawLine(gridPen, 0, p, max_x, p);
                    break;
            }
            switch (plotOptions.FreqHorizAxis)
            {
                case PlotOptions.enumFreqHorizAxis.Linear:
                    foreach (float p in pVertLinGrid) CurrentGraphics.DrawLine(gridPen, p, 0, p, max_y);
                    break;
                case PlotOptions.enumFreqHorizAxis.Log:
                    foreach (float p in pVertLogGrid) CurrentGraphics.DrawLine(gridPen, p, 0, p, max_y);
                    break;
            }

            //Draw Actual Data as provided by UI
            System.Drawing.Pen dataPen = new Pen(Color.Black, 3);
            // Null until one of the data setters has run.
            if (pixelData != null)
            {
                CurrentGraphics.DrawLines(dataPen, pixelData);
            }
            gridPen.Dispose();
            dataPen.Dispose();
        }

        /// <summary>
        /// Grid and data pixels depend on Width and Height, so every size change recomputes them.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            //rescale:
            RescaleGrid();
        }

        /// <summary>
        /// Only the reference is stored. Pixel positions come from the setters and RescaleGrid, so
        /// they must run again to reflect new modes.
        /// </summary>
        public void SetOptions(PlotOptions plotOptions)
        {
            this.plotOptions = plotOptions;
        }
        /// <summary>
        /// Maps frequencies to x pixels using the limits of the current horizontal mode.
        /// </summary>
        public void SetXData(double[] freqResponseDataX)
        {
            this.freqResponseDataX = freqResponseDataX;
            int points = freqResponseDataX.Length;
            // The buffer is made anew whenever the number of samples changes.
            if (pixelData == null || pixelData.Length != points)
                pixelData = new PointF[points];
            // Example: Width 301 in Log mode, frequency 10 maps to (1-(-1))/3*300 = 200.
            int max_x = Width - 1;
            switch (plotOptions.FreqHorizAxis)
            {
                case PlotOptions.enumFreqHorizAxis.Linear:
                    for (int i = 0; i < points; i++)
                        pixelData[i].X = Remap((float)freqResponseDataX[i], vertLinLimits[0], vertLinLimits[1], 0, max_x);
                    break;
                case PlotOptions.enumFreqHorizAxis.Log:
                    for (int i = 0; i < points; i++)
                        pixelData[i].X = RemapLog((float)freqResponseDataX[i], vertLogLimits[0], vertLogLimits[1], 0, max_x);
                    break;
            }
        }
        /// <summary>
        /// Maps response values to y pixels using the range of the current vertical mode.
        /// </summary>
        public void SetYData(double[] freqResponseDataY)
        {
            this.freqResponseDataY = freqResponseDataY;
            int points = freqResponseDataY.Length;
            // A new buffer discards any X already stored, so X must be set after Y when the count
            // changes.
            if (pixelData == null || pixelData.Length != points)
                pixelData = new System.Drawing.PointF[points];
            // The lower limit lands on Height-1 and the upper on 0. In MagLog with Height 301, 0
            // dB gives (40/60)*(0-300)+300 = 100.
            int max_y = Height - 1;
            switch (plotOptions.FreqVertAxis)
            {
                case PlotOptions.enumFreqVertAxis.MagLinear:
                    for (int i = 0; i < points; i++)
                        pixelData[i].Y = Remap((float)freqResponseDataY[i], horizLinLimits[0], horizLinLimits[1], max_y, 0);
                    break;
                case PlotOptions.enumFreqVertAxis.MagLog:
                    for (int i = 0; i < points; i++)
                        pixelData[i].Y = Remap((float)freqResponseDataY[i], horizdBLimits[0], horizdBLimits[1], max_y, 0);
                    break;
                case PlotOptions.enumFreqVertAxis.Phase:
                    for (int i = 0; i < points; i++)
                        pixelData[i].Y = Remap((float)freqResponseDataY[i], horizPhaseLimits[0], horizPhaseLimits[1], max_y, 0);
                    break;
            }
        }


        /// <summary>
        /// Linear interpolation. Inputs outside fromMin..fromMax extrapolate past the target ends,
        /// and passing ToMin greater than ToMax flips direction.
        /// </summary>
        private float Remap(float from, float fromMin, float fromMax, float ToMin, float ToMax)
        {
            return ((from - fromMin) / (fromMax - fromMin)) * (ToMax - ToMin) + ToMin;
        }

        /// <summary>
        /// Takes log10 of the value and maps it between the integer exponents. With -1 and 2 over
        /// 0..300, 0.2 gives (log10 0.2 + 1)/3*300 ≈ 30.1. Zero or negative inputs have no finite
        /// logarithm.
        /// </summary>
        private float RemapLog(float from, int fromMinExp, int fromMaxExp, float ToMin, float ToMax)
        {
            return (((float)Math.Log10(from) - fromMinExp) / (fromMaxExp - fromMinExp)) * (ToMax - ToMin) + ToMin;
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
