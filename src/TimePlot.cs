using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace S_plane
{
    /// <summary>
    /// Draws a time response over a fixed window of 0 to 10 seconds and -2 to 2 units, with an
    /// optional step/impulse icon.
    /// </summary>
    public class TimePlot : Control
    {

        //Components loaded from generated components file
        private System.ComponentModel.IContainer components = null;

        //Forcing dispose to release the graphics resources
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        //Define the built-in sizes that all Plot controls will possess
        const int pix_x_min = 5;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        const int pix_y_max = 20;

        //Define the gridlines to display, in terms of real units:
        static float[] horizLimits = new float[] { 0, 10 };
        /// <summary>
        /// One grid line per second inside the 0..10 window, so the edges get no line of their own.
        /// </summary>
        static float[] horizGrid = new float[] { 1,2,3,4,5,6,7,8,9};

        static float[] vertLimits = new float[] { -2, 2 };
        static float[] vertGrid = new float[] { -1, 1 };

        //Define the placement of grid lines, in pixel units
        float[] pHorizGrid = new float[horizGrid.Length];
        float[] pVertGrid = new float[vertGrid.Length];
        /// <summary>
        /// Both zero fields hold half the height; the icon uses the integer form, the zero grid
        /// line the float form.
        /// </summary>
        int pix_y_zero;
        float pVertZeroGrid;

        private PlotOptions plotOptions;

        private double[] timeResponseDataY;
        private double[] timeResponseDataX;
        private double[] timeResponseImpulsesY;

        private bool showImpulse = true;
        /// <summary>
        /// Reads and sets the showImpulse field that OnPaint reads.
        /// </summary>
        public bool ShowImpulse { get { return showImpulse; } set { showImpulse = value; } }

        System.Drawing.PointF[] pixelData = null;
        System.Drawing.PointF[] pixelImpulseData = null;

        //Define the functions the class will provide, and the relevant details for each
        public TimePlot()
        {
            InitializeComponent();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Pixel positions depend on Width and Height, which are first final once the handle
            // exists.
            RescaleGrid();
        }

        public double MinTime
        {
            get
            {
                return horizLimits[0];
            }
        }

        public double MaxTime
        {
            get
            {
                return horizLimits[1];
            }
        }

        //Define the functions the class will provide, and the relevant details for each
        //--Calculate pixel lines for each grid line--
        public void RescaleGrid()
        {
            float plot_pix_x_min = pix_x_min;
            // The grid spans to Width while data spans to Width-1, so a point at 10 lands one
            // pixel left of the last grid slot.
            float plot_pix_x_max = Width;
            //Standard Grid: Horizonal Lines
            for (int i = 0; i < horizGrid.Length; i++)
                pHorizGrid[i] = Remap(horizGrid[i], horizLimits[0], horizLimits[1], plot_pix_x_min, plot_pix_x_max);

            float plot_pix_y_min = 0;
            float plot_pix_y_max = Height;
            //Standard Grid: Vertical Lines
            for (int i = 0; i < vertGrid.Length; i++)
                pVertGrid[i] = Remap(vertGrid[i], vertLimits[0], vertLimits[1], plot_pix_y_min, plot_pix_y_max);

            //Zero line
            pVertZeroGrid = Height / 2f;
            pix_y_zero = Height / 2;

            // Step / Impulse icons
            // Step
            float x1s = 2.5f, x2s = 5f, x3s = 7.5f, x4s = 10f;
            float y1s = 20f, y2s = 22f, y3s = 25f;
            float y0s = pix_y_zero;
            pixelImpulseData = new PointF[] {
                new PointF(x1s, y0s), new PointF(x1s, y2s), new PointF(0f, y3s), new PointF(x2s, y1s),
                new PointF(x4s, y3s), new PointF(x3s, y2s), new PointF(x3s, y0s) };
            // Pixels are tied to Width and Height, so stored data is remapped after a size change.
            if (timeResponseDataY != null)
                SetYData(timeResponseDataY, timeResponseImpulsesY);
            if (timeResponseDataX != null)
                SetXData(timeResponseDataX);
        }

        public void SetOptions(PlotOptions plotOptions)
        {
            this.plotOptions = plotOptions;
        }
        public void SetXData(double[] timeResponseDataX)
        {
            //-Calculate pixel lines for each data point--
            this.timeResponseDataX = timeResponseDataX;
            int points = timeResponseDataX.Length;
            //allocate, anew whenever the number of samples changes
            if (pixelData == null || pixelData.Length != points)
                pixelData = new System.Drawing.PointF[points];
            float plot_pix_x_max = Width - 1;
            for (int i = 0; i < points; i++)
                pixelData[i].X = Remap((float)timeResponseDataX[i], horizLimits[0], horizLimits[1], pix_x_min, plot_pix_x_max);
        }
        public void SetYData(double[] timeResponseDataY, double[] timeResponseImpulsesY)
        {
            //-Calculate pixel lines for each data point--
            this.timeResponseDataY = timeResponseDataY;
            this.timeResponseImpulsesY = timeResponseImpulsesY;
            int points = timeResponseDataY.Length;
            if (pixelData == null || pixelData.Length != points)
                pixelData = new System.Drawing.PointF[points];
            float plot_pix_y_max = Height - 1;
            for (int i = 0; i < points; i++)
                pixelData[i].Y = Remap(timeResponseDataY[i], vertLimits[0], vertLimits[1], plot_pix_y_max, 0);

            // The icon is drawn only when impulse data holds at least one entry; null or empty
            // hides it.
            showImpulse = timeResponseImpulsesY != null && timeResponseImpulsesY.Length > 0; 
        }


        //Define the actual painting methods
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics CurrentGraphics = pe.Graphics;
            CurrentGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            //Draw axes and units
            using (Font font = new Font("Arial", 12))
                CurrentGraphics.DrawString("Time", font, Brushes.Black, new PointF(10, 10));

            int max_x = Width - 1;
            int max_y = Height - 1;
            CurrentGraphics.DrawLine(Pens.Black, 0, 0, max_x, 0);
            CurrentGraphics.DrawLine(Pens.Black, max_x, 0, max_x, max_y);
            CurrentGraphics.DrawLine(Pens.Black, 0, max_y, max_x, max_y);
            CurrentGraphics.DrawLine(Pens.Black, 0, 0, 0, max_y);

            //Draw Standard Grid: Horizonal and Vertical Lines
            System.Drawing.Pen gridPen = new Pen(Color.DarkGray, 2);
            System.Drawing.Pen zeroPen = new Pen(Color.Gray, 3);
            foreach (float p in pHorizGrid) CurrentGraphics.DrawLine(gridPen, p, 0, p, max_y);
            foreach (float p in pVertGrid) CurrentGraphics.DrawLine(gridPen, pix_x_min, p, max_x, p);
            // The zero line starts at pix_x_min like the data, not at the left edge.
            CurrentGraphics.DrawLine(zeroPen, pix_x_min, pVertZeroGrid, max_x, pVertZeroGrid);

            //Draw Actual Data as provided by UI
            System.Drawing.Pen dataPen = new Pen(Color.Black, 3);
            // DrawLines needs at least two points, so pixelData must hold two or more entries by
            // the first paint.
            if (pixelData != null) CurrentGraphics.DrawLines(dataPen, pixelData);

            System.Drawing.Pen dataImpulsePen = new Pen(Color.Maroon, 3);
            dataImpulsePen.LineJoin = LineJoin.MiterClipped;
            if (showImpulse)
                CurrentGraphics.DrawLines(dataImpulsePen, pixelImpulseData);
            gridPen.Dispose();
            zeroPen.Dispose();
            dataPen.Dispose();
            dataImpulsePen.Dispose();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // RescaleGrid sets the same value, so this line changes nothing on its own.
            pix_y_zero = Height / 2;
            RescaleGrid();
        }

        //Define methods for converting between engineerng and pixel units
        private float Remap(double from, float fromMin, float fromMax, float ToMin, float ToMax)
        {
            var result = (from - fromMin) / (fromMax - fromMin) * (ToMax - ToMin) + ToMin;
            // The result is clamped to plus or minus 1e8 so very large values or a flat axis do
            // not hand GDI+ a coordinate it cannot draw.
            return (float) System.Math.Min(System.Math.Max(result, -1e8), 1e8);
        }
    }
}
