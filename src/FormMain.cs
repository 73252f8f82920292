/*
 * Runs an interactive pole-zero editor. Poles and zeros are placed, dragged and deleted on a
 * square s-plane panel, and after each change the frequency and time plots are redrawn. The
 * CT_PZK_System field holds the poles and zeros and produces the plot data; the plot controls only
 * receive x and y arrays from it. Mouse and key handlers move a single mode field through a small
 * state machine, and iMode carries the index of the pole or zero involved from one event to the
 * next. Each edit is followed by Calculate, to push new y data, and then Refresh or UpdateGraphs,
 * to repaint.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using System.Numerics;


namespace S_plane
{
    public partial class FormMain
    {
        /// <summary>
        /// Width and height in pixels of the circle or cross that marks a zero or pole, also passed
        /// to the cursor builders.
        /// </summary>
        const int PZSIZE = 25;
        /// <summary>
        /// Pixel distance from the panel's centre lines within which the cursor is pulled onto that
        /// line by ComplexCursorLocation.
        /// </summary>
        const int PTOL = 5;
        /// <summary>
        /// Number of sample points used for both the frequency and time x axes.
        /// </summary>
        const int NUMPTS = 200;

        /// <summary>
        /// States of the mouse state machine. Highlight states mean the cursor is over an item,
        /// Move states mean a highlighted item is being dragged, and the Delete states belong to
        /// trash mode.
        /// </summary>
        enum ModeEnum
        {
            Normal,
            AddZero,
            AddPole,
            MoveZero,
            MovePole,
            HighlightZero,
            HighlightPole,
            Delete,
            DeleteZeroHighlight,
            DeletePoleHighlight
        }

        /// <summary>
        /// Current interaction state, read by the paint handler to choose which item to highlight
        /// and which pen to use.
        /// </summary>
        ModeEnum mode = ModeEnum.Normal;
        /// <summary>
        /// Index of the highlighted, dragged or to-be-deleted zero or pole; it means a zero index
        /// in the Zero modes and a pole index in the Pole modes.
        /// </summary>
        int iMode = 0;
        

        PlotOptions plotOptions;
        CT_PZK_System system;
 

        /// <summary>
        /// The call order matters: the plots get the options before SetFreqPlotOptions reads their
        /// MinFreq and MaxFreq, and SetXData runs only after the system has built its axes. The
        /// constructor then places a starting set of two poles, at -1+j and at the origin, and a
        /// zero at 1-j, and computes and draws them.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            plotOptions = new PlotOptions();
            system = new CT_PZK_System(plotOptions);

            frequencyPlot1.SetOptions(plotOptions);
            timePlot1.SetOptions(plotOptions);

            system.SetFreqPlotOptions(plotOptions, NUMPTS, frequencyPlot1.MinFreq, frequencyPlot1.MaxFreq);
            system.SetTimePlotOptions(plotOptions, timePlot1.MaxTime, NUMPTS);

            frequencyPlot1.SetXData(system.GetFreqX());
            timePlot1.SetXData(system.GetTimeX());

            system.AddPole(new Complex(-1, 1));
            system.AddZero(new Complex(1, -1));
            system.AddPole(new Complex(0.0, 0.0));

            Calculate();
            UpdateGraphs();
        }
      
        /// <summary>
        /// Row heights are percentages of the table. Both flags true splits the rows 50/50,
        /// frequency alone gives 100/0, and any other combination, including both false, shows only
        /// the time plot. Both plots are then rescaled and redrawn to fit their new rows.
        /// </summary>
        public void ShowWhichResponse(bool showFrequency, bool showTime)
        {
            if (showFrequency == true && showTime == true)
            {
                tableLayoutPanel1.RowStyles[0].Height = 50.0f;
                tableLayoutPanel1.RowStyles[1].Height = 50.0f;
            }
            else if (showFrequency == true && showTime == false)
            {
                tableLayoutPanel1.RowStyles[0].Height = 100.0f;
                tableLayoutPanel1.RowStyles[1].Height = 0.0f;
            }
            else
            {
                tableLayoutPanel1.RowStyles[0].Height = 0.0f;
                tableLayoutPanel1.RowStyles[1].Height = 100.0f;
            }

            frequencyPlot1.RescaleGrid();
            frequencyPlot1.Refresh();

            timePlot1.RescaleGrid();
            timePlot1.Refresh();

        }

      

        /// <summary>
        /// The step checks compare the old options with the new ones, so they must run before the
        /// field is replaced. Entering step mode inserts a pole at the origin at index 0, and
        /// leaving it removes that pole. The paint handler hides that pole while step mode is on.
        /// Both x axes are then rebuilt from the new options.
        /// </summary>
        public void SetOptions(PlotOptions plotOptions)
        {
            if(this.plotOptions.TimeType != PlotOptions.enumTimeType.Step &&
                plotOptions.TimeType == PlotOptions.enumTimeType.Step)
                system.AddPoleAtOriginAtIndex0();

            if (this.plotOptions.TimeType == PlotOptions.enumTimeType.Step &&
                plotOptions.TimeType != PlotOptions.enumTimeType.Step)
                system.DeletePoleAtOriginAtIndex0();            

            this.plotOptions = plotOptions;
            
            // pass the new plotOptions to all the regions
            frequencyPlot1.SetOptions(plotOptions);
            system.SetFreqPlotOptions(plotOptions, NUMPTS, frequencyPlot1.MinFreq, frequencyPlot1.MaxFreq);
            frequencyPlot1.SetXData(system.GetFreqX());

            timePlot1.SetOptions(plotOptions);
            system.SetTimePlotOptions(plotOptions, timePlot1.MaxTime, NUMPTS);
            timePlot1.SetXData(system.GetTimeX());
        }

        /// <summary>
        /// Copies the system's current responses into the plots without repainting. The time plot
        /// receives the impulse data as well as the sampled response.
        /// </summary>
        public void Calculate()
        {       
            frequencyPlot1.SetYData(system.GetFreqY());
            timePlot1.SetYData(system.GetTimeY(), system.GetTimeYImpulses());            
        }

        /// <summary>
        /// Repaints the two plots and the s-plane panel directly.
        /// </summary>
        public void UpdateGraphs()
        {
            frequencyPlot1.Refresh();
            timePlot1.Refresh();
            panelSPlane.Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            // Mono's Invalidate(true) reaches only the form's direct children, not the plane and
            // the plots inside splitContainer1.
            UpdateGraphs();
        }


#region File
        /// <summary>
        /// Removes every pole and zero before the mode and cursor are reset, so that no stale iMode
        /// index is used by the next paint.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            system.Clear();
            // No item is left to highlight, drag or delete.
            mode = ModeEnum.Normal;
            Cursor = System.Windows.Forms.Cursors.Arrow;
            // Step mode keeps its origin pole at index 0.
            if (plotOptions.TimeType == PlotOptions.enumTimeType.Step)
                system.AddPoleAtOriginAtIndex0();
            Calculate();
            Refresh();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The options window is modeless and receives the current options object.
        /// </summary>
        private void optionsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            new FormOptions(plotOptions).Show();
        }
#endregion

#region Help
        private void instructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormInstructions().Show();
        }

        private void abtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormAbout().Show();
        }
#endregion

#region S-plane

        /// <summary>
        /// Draws the s-plane with the visible range fixed at -2..2 on both axes. The thick axes lie
        /// at the panel's centre, and the thinner grid lines at the quarter points mark ±1. Zeros
        /// are drawn as circles and poles as crosses; the item at iMode is drawn again on top with
        /// the highlight pen.
        /// </summary>
        private void panelSPlane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            int PWIDTH = panelSPlane.Size.Width;
            int PHEIGHT = panelSPlane.Size.Height;
            Pen axisPen = new Pen(Color.Gray, 3);
            Pen gridPen = new Pen(Color.DarkGray, 2);
            float PWIDTHP4 = PWIDTH / 4f;
            float PHEIGHTP4 = PHEIGHT / 4f;
            
            float X1 = PWIDTHP4;
            float X2 = PWIDTHP4 * 2;
            float X3 = PWIDTHP4 * 3;
            float Y1 = PHEIGHTP4;
            float Y2 = PHEIGHTP4 * 2;
            float Y3 = PHEIGHTP4 * 3;

            g.DrawLine(gridPen, X1, 0, X1, PHEIGHT);
            g.DrawLine(gridPen, X3, 0, X3, PHEIGHT);
            g.DrawLine(gridPen, 0, Y1, PWIDTH, Y1);
            g.DrawLine(gridPen, 0, Y3, PWIDTH, Y3);
            g.DrawLine(axisPen, X2, 0, X2, PHEIGHT);
            g.DrawLine(axisPen, 0, Y2, PWIDTH, Y2);

            Pen zPen = new Pen(Color.Black, 3);
            Pen zHiPen = new Pen(Color.Blue, 5);

            // A dark red highlight shows that a click will delete the item.
            if (mode == ModeEnum.DeleteZeroHighlight || mode == ModeEnum.DeletePoleHighlight)
                zHiPen.Color = Color.DarkRed;

            // While the item is being dragged, the highlight is drawn at the normal line width, so
            // only its colour marks it.
            if (mode == ModeEnum.MoveZero || mode == ModeEnum.MovePole)
                zHiPen.Width = 3;


            PointF P;
            float PZSIZE2 = PZSIZE/2;

            int n;

            Complex[] zL = system.ZeroLocations();
            for (n = 0; n < zL.Length; n++)
            {
                P = Complex2Pixel(zL[n]);
                g.DrawEllipse(zPen, P.X - PZSIZE2, P.Y - PZSIZE2, PZSIZE, PZSIZE);
            }

            // The highlight is drawn only in zero states, because in pole states iMode is a pole
            // index.
            if (mode == ModeEnum.HighlightZero || mode == ModeEnum.DeleteZeroHighlight || mode == ModeEnum.MoveZero)
            {
                P = Complex2Pixel(system.GetZeroAt(iMode));
                g.DrawEllipse(zHiPen, P.X - PZSIZE2, P.Y - PZSIZE2, PZSIZE, PZSIZE);
            }

            //for step response plots the pole at the origin is kept at index 0
            //will hide it
            Complex[] pL = system.PoleLocations();
            for (n = 0; n < pL.Length; n++ )
            {
                // In step mode, index 0 holds the pole at the origin that SetOptions added, and it
                // is not drawn.
                if (n == 0 && plotOptions.TimeType == PlotOptions.enumTimeType.Step)
                    continue; // skip first one
                
                P = Complex2Pixel(pL[n]);
                X1 = P.X - PZSIZE2;
                X3 = P.X + PZSIZE2;
                Y1 = P.Y - PZSIZE2;
                Y2 = P.Y + PZSIZE2;
                g.DrawLine(zPen, X1, Y1, X3, Y2);
                g.DrawLine(zPen, X1, Y2, X3, Y1);
            }

            if (mode == ModeEnum.HighlightPole || mode == ModeEnum.DeletePoleHighlight || mode == ModeEnum.MovePole)
            {
                P = Complex2Pixel(system.GetPoleAt(iMode));
                X1 = P.X - PZSIZE2;
                X3 = P.X + PZSIZE2;
                Y1 = P.Y - PZSIZE2;
                Y2 = P.Y + PZSIZE2;
                g.DrawLine(zHiPen, X1, Y1, X3, Y2);
                g.DrawLine(zHiPen, X1, Y2, X3, Y1);
            }
            axisPen.Dispose();
            gridPen.Dispose();
            zPen.Dispose();
            zHiPen.Dispose();
        }


        /// <summary>
        /// Pressing the button toggles add-zero mode, and the cursor shows a zero marker while the
        /// mode is active. Pressing it again cancels the mode.
        /// </summary>
        private void buttonZero_MouseDown(object sender, MouseEventArgs e)
        {            
            if (mode == ModeEnum.AddZero) 
            {
                mode = ModeEnum.Normal;
                Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            else 
            {
                mode = ModeEnum.AddZero;
                Cursor = AlviriaCursor.ZeroCursor(PZSIZE);
            }
            
        }

        /// <summary>
        /// Toggles add-pole mode in the same way, with a pole-shaped cursor.
        /// </summary>
        private void buttonPole_MouseDown(object sender, MouseEventArgs e)
        {            
            if (mode == ModeEnum.AddPole)
            {
                mode = ModeEnum.Normal;
                Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            else 
            {
                mode = ModeEnum.AddPole;
                Cursor = AlviriaCursor.PoleCursor(PZSIZE);
            }
        }

        /// <summary>
        /// Toggles trash mode. While it is active, hovering highlights items in dark red and a
        /// click deletes them.
        /// </summary>
        private void buttonTrash_MouseDown(object sender, MouseEventArgs e)
        {
            if (mode == ModeEnum.Delete)
            {
                mode = ModeEnum.Normal;
                Cursor = System.Windows.Forms.Cursors.Arrow;
            }
            else
            {
                mode = ModeEnum.Delete;
                Cursor = AlviriaCursor.DeleteCursor(PZSIZE);
            }
        }

        /// <summary>
        /// A click adds a pole or zero at the cursor, starts dragging the highlighted item, or
        /// deletes the item highlighted in trash mode. A click in any other mode does nothing here,
        /// but MouseUp still resets the mode afterwards.
        /// </summary>
        private void panelSPlane_MouseDown(object sender, MouseEventArgs e)
        {

            switch (mode)
            {
                case ModeEnum.AddZero:
                    system.AddZero(ComplexCursorLocation());
                    Calculate();
                    Refresh();
                    mode = ModeEnum.Normal;
                    Cursor = System.Windows.Forms.Cursors.Arrow;
                    break;
                case ModeEnum.AddPole:
                    system.AddPole(ComplexCursorLocation());
                    Calculate();
                    Refresh();
                    mode = ModeEnum.Normal;
                    Cursor = System.Windows.Forms.Cursors.Arrow;
                    break;
                case ModeEnum.HighlightZero:
                    mode = ModeEnum.MoveZero;
                    break;
                case ModeEnum.HighlightPole:
                    mode = ModeEnum.MovePole;
                    break;
                case ModeEnum.DeleteZeroHighlight:
                    system.DeleteZero(iMode);
                    mode = ModeEnum.Normal;
                    Calculate();
                    Refresh();
                    break;
                case ModeEnum.DeletePoleHighlight:
                    system.DeletePole(iMode);                    
                    mode = ModeEnum.Normal;
                    Calculate();
                    Refresh();
                    break;
            }            
        }

        private void panelSPlane_MouseMove(object sender, MouseEventArgs e)
        {
            // The tolerance is in s-plane units. On a 320-pixel-wide panel spanning 4 units, 0.14
            // is about 11 pixels (0.14 / 4 × 320 ≈ 11.2).
            double appliedTol = 0.14;
            Complex C = ComplexCursorLocation();
           
            switch (mode)
            {
                // IsZero and IsPole return -1 when nothing lies within the tolerance. Zeros are
                // checked first, so a zero wins where a zero and a pole overlap.
                case ModeEnum.Normal:
                    iMode = system.IsZero(C, appliedTol);
                    if (iMode != -1)
                    {
                        mode = ModeEnum.HighlightZero;
                        Refresh();
                    }
                    else
                    {
                        iMode = system.IsPole(C, appliedTol);
                        if (iMode != -1)
                        {
                            mode = ModeEnum.HighlightPole;
                            Refresh();
                        }
                    }
                    
                    break;

                // While the cursor stays on the same zero, the method returns early so the panel
                // is not repainted on every mouse move. Leaving the zero hands the highlight to a
                // nearby pole or drops back to Normal.
                case ModeEnum.HighlightZero:
                    iMode = system.IsZero(C,appliedTol);
                    if (iMode != -1) return;
                        iMode = system.IsPole(C, appliedTol);
                        if (iMode != -1) mode = ModeEnum.HighlightPole;
                        else mode = ModeEnum.Normal;
                        Refresh();
                        
                    break;

                case ModeEnum.HighlightPole:
                    iMode = system.IsPole(C, appliedTol);
                    if (iMode != -1) return;
                        iMode = system.IsZero(C, appliedTol);
                        if (iMode != -1) mode = ModeEnum.HighlightZero;
                        else mode = ModeEnum.Normal;
                        Refresh();
                    break;

                // MoveZero returns the index that iMode must hold afterwards, so the dragged zero
                // stays selected. Only the plots and panel are repainted here, not the whole form.
                case ModeEnum.MoveZero:
                    iMode = system.MoveZero(iMode, C);

                    Calculate();
                    UpdateGraphs();
                    break;

                case ModeEnum.MovePole:
                    iMode = system.MovePole(iMode, C);

                    Calculate();
                    UpdateGraphs();
                    break;

                // Trash mode uses the same hover logic as Normal, but moves into the Delete
                // highlight states so the paint handler uses the dark red pen.
                case ModeEnum.Delete:
                    iMode = system.IsZero(C, appliedTol);
                    if (iMode != -1)
                    {
                        mode = ModeEnum.DeleteZeroHighlight;
                        Refresh();
                    }
                    else
                    {
                        iMode = system.IsPole(C, appliedTol);
                        if (iMode != -1)
                        {
                            mode = ModeEnum.DeletePoleHighlight;
                            Refresh();
                        }
                    }
                    break;

                // Leaving the highlighted item returns to Delete, not Normal, so trash mode stays
                // active while the mouse moves around.
                case ModeEnum.DeleteZeroHighlight:
                    iMode = system.IsZero(C, appliedTol);
                    if (iMode != -1) return;
                        
                    iMode = system.IsPole(C, appliedTol);
                    if (iMode != -1) mode = ModeEnum.DeletePoleHighlight;
                    else mode = ModeEnum.Delete;
                    Refresh();

                    break;

                case ModeEnum.DeletePoleHighlight:
                    iMode = system.IsPole(C, appliedTol);
                    if (iMode != -1) return;

                    iMode = system.IsZero(C, appliedTol);
                    if (iMode != -1) mode = ModeEnum.DeleteZeroHighlight;
                    else mode = ModeEnum.Delete;
                    Refresh();
                    break;
            }
        }

        /// <summary>
        /// Releasing a dragged item more than 0.05 beyond the ±2 visible edge deletes it, so
        /// dragging off the panel removes the item. For example, releasing at 2.3+0j deletes it,
        /// while 2.03+0j keeps it just outside the view. The mode is set back to Normal at the end
        /// whatever it was, which also ends add and trash modes.
        /// </summary>
        private void panelSPlane_MouseUp(object sender, MouseEventArgs e)
        {
            const double realZlimit = 2.05;
            const double imagZlimit = 2.05;
            
            Complex C = ComplexCursorLocation();
            if (Math.Abs(C.Real) > realZlimit || Math.Abs(C.Imaginary) > imagZlimit)
            {
                if (mode == ModeEnum.MoveZero)
                { 
                    system.DeleteZero(iMode);
                    mode = ModeEnum.Normal;

                    Calculate();
                    Refresh();
                }
                if (mode == ModeEnum.MovePole)
                {
                    system.DeletePole(iMode);
                    mode = ModeEnum.Normal;

                    Calculate();
                    Refresh();
                }
            }

            mode = ModeEnum.Normal;
            Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        /// <summary>
        /// Reads the global mouse position instead of the event arguments, so the same method
        /// serves every handler. Points within PTOL pixels of the panel's centre pixel row or
        /// column are pulled onto it. This lets a pole or zero dropped near an axis land on or next
        /// to it.
        /// </summary>
        private Complex ComplexCursorLocation()
        {
            Point P = Control.MousePosition;
            PointF CP = panelSPlane.PointToClient(P);
            float PWIDTHD2 = panelSPlane.Width / 2;
            float PHEIGHTD2 = panelSPlane.Height / 2;

            if (Math.Abs(CP.X - PWIDTHD2) < PTOL) CP.X = PWIDTHD2;
            if (Math.Abs(CP.Y - PHEIGHTD2) < PTOL) CP.Y = PHEIGHTD2;
            
            return Pixel2Complex(CP);
        }

        /// <summary>
        /// Maps -2..2 on each axis onto the panel's full width and height, with the imaginary axis
        /// flipped so that positive values are drawn upward. For example, on a 320×368 panel the
        /// point 1+1j maps to x = (3/4)·320 = 240 and y = (1/4)·368 = 92.
        /// </summary>
        private PointF Complex2Pixel(Complex c)
        {
            const float XSTART = 0.0f;
            const float YSTART = 0.0f;
            float xMax, yMax;

            xMax = panelSPlane.Width;
            yMax = panelSPlane.Height;

            float xPixel = (float)(((c.Real + 2) / 4.0) * xMax + XSTART);
            float yPixel = (float)(((-c.Imaginary + 2) / 4.0) * yMax + YSTART);

            return new PointF(xPixel, yPixel);
        }

        /// <summary>
        /// Inverse of Complex2Pixel. For example, pixel (240, 92) on a 320×368 panel gives
        /// 240/320·4 − 2 = 1 and −92/368·4 + 2 = 1, which is 1+1j.
        /// </summary>
        private Complex Pixel2Complex(PointF p)
        {
            double w, h;

            w = panelSPlane.Width;
            h = panelSPlane.Height;

            double ComplexX = (p.X / w) * 4.0 - 2.0;
            double ComplexY = (-(p.Y / h) * 4.0 + 2.0);

            return new Complex(ComplexX, ComplexY);
        }
#endregion

#region Resize  
        /// <summary>
        /// A resize changes the plots' sizes, so both x axes are fetched from the system again and
        /// handed to the plots before everything is repainted.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Auto-scaling in InitializeComponent resizes the form before the system exists.
            if (system == null) return;
            frequencyPlot1.SetXData(system.GetFreqX());
            timePlot1.SetXData(system.GetTimeX());            
            Refresh();
        }

        /// <summary>
        /// Moving the splitter resizes the plane and the plots, so it is handled the same way as a
        /// form resize.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            frequencyPlot1.SetXData(system.GetFreqX());
            timePlot1.SetXData(system.GetTimeX());      
            Refresh();
        }
             
#endregion

        /// <summary>
        /// Escape cancels add and trash modes. Delete removes the item currently highlighted,
        /// whether it was highlighted by hovering or in trash mode. Keys in any other state go to
        /// the base processing, and so do handled keys, through the final return.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (((int)msg.WParam) == (int)Keys.Escape)
            {
                if (mode == ModeEnum.AddZero || mode == ModeEnum.AddPole || mode == ModeEnum.Delete ||
                    mode == ModeEnum.DeleteZeroHighlight || mode == ModeEnum.DeletePoleHighlight)
                {
                    Cursor = System.Windows.Forms.Cursors.Arrow;
                    mode = ModeEnum.Normal;
                    Refresh();
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }


            if (((int)msg.WParam) == (int)Keys.Delete)
            {
                if (mode == ModeEnum.DeleteZeroHighlight || mode == ModeEnum.HighlightZero ||
                    mode == ModeEnum.DeletePoleHighlight || mode == ModeEnum.HighlightPole)
                {
                    // The Zero highlight states hold a zero index in iMode and the Pole states
                    // hold a pole index, so the mode chooses which list to delete from.
                    if(mode == ModeEnum.DeleteZeroHighlight || mode == ModeEnum.HighlightZero)
                        system.DeleteZero(iMode);
                    else
                        system.DeletePole(iMode);

                    Cursor = System.Windows.Forms.Cursors.Arrow;
                    mode = ModeEnum.Normal;
                    Calculate();
                    Refresh();
                }
                else
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Attached to the button panel and both plots. A click there cancels a pending add or
        /// trash mode but leaves highlight and drag states unchanged.
        /// </summary>
        private void MouseDownNotInSPlane(object sender, MouseEventArgs e)
        {
            if (mode == ModeEnum.AddZero || mode == ModeEnum.AddPole || mode == ModeEnum.Delete)
            {
                Cursor = System.Windows.Forms.Cursors.Arrow;
                mode = ModeEnum.Normal;                
            }
        }

        /// <summary>
        /// Linear rescale of a value from one range to another. For example, Remap(5, 0, 10, 100,
        /// 200) gives 5/10 · 100 + 100 = 150. Equal fromMin and fromMax make the divisor zero.
        /// </summary>
        float Remap(float from, float fromMin, float fromMax, float ToMin, float ToMax)
        {
            return (from - fromMin) / (fromMax - fromMin) * (ToMax - ToMin) + ToMin;
        }
        /// <summary>
        /// Works like Remap, but on the base-10 logarithm of the value, with the source range given
        /// as exponents. For example, from = 100 with exponents 0..4 onto 0..400 gives (2 − 0)/4 ·
        /// 400 = 200. Values that are zero or negative give a non-finite log.
        /// </summary>
        float RemapLog(float from, int fromMinExp, int fromMaxExp, float ToMin, float ToMax)
        {
            return ((float)Math.Log10(from) - fromMinExp) / (fromMaxExp - fromMinExp) * (ToMax - ToMin) + ToMin;
        }           
    }
}
