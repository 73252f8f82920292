using System;
using System.Numerics;
using System.Collections.Generic;

namespace S_plane
{
    /// <summary>
    /// Holds a continuous-time system as lists of zeros and poles and builds frequency and time
    /// plot data from them on demand. Complex roots are always stored as adjacent conjugate pairs,
    /// positive imaginary part first, and the delete, move and polynomial code all rely on that
    /// order.
    /// </summary>
    class CT_PZK_System
    {
        PlotOptions plotOptions;

        List<Complex> zeros = new List<Complex>();     // locations of all zeros
        List<Complex> poles = new List<Complex>();     // locations of all poles

        // Working buffer spaces for plots
        double[] freqX=null;
        double[] freqY=null;

        double[] timeX=null;
        double[] timeY=null;
        double[] timeYImpulses = null;

        // These four variables are used only in 'ComputeTimeResponse' method but are here to reduce quantity of allocations performed
        double[,] _A;
        /// <summary>
        /// All four matrices are sized (poles.Count + 1) square and must be reallocated whenever
        /// the pole count changes, or ComputeTimeResponse will index past their bounds.
        /// </summary>
        double[,] _a;
        double[,] _term0;
        double[,] _term1;

        /// <summary>
        /// Each flag is set by every mutation and cleared at the start of the matching Compute
        /// method, so a getter recomputes at most once per change.
        /// </summary>
        bool isDirtyFreqY = true;
        bool isDirtyTimeY = true;

        /// <summary>
        /// CT_PZK_System constructor.
        /// </summary>
        /// <param name="plotOptions">Reference to the structure used to determine which frequency plot and time plot types to use</param>
        public CT_PZK_System(PlotOptions plotOptions)
        {
            this.plotOptions = plotOptions;
        }

        /// <summary>
        /// Erases all zeros and poles.
        /// Marks plots as dirty.
        /// </summary>
        public void Clear()
        {
            zeros.Clear();
            poles.Clear();
            // The pole count changed, so the time-response matrices must be resized to match.
            UpdateInternalMemoryAllocation();
            isDirtyFreqY = true;
            isDirtyTimeY = true;
        }

        /// <summary>
        /// Obtain array containing location of all zeros in the system.
        /// </summary>
        /// <returns>Complex array</returns>
        public Complex[] ZeroLocations()
        {
            return zeros.ToArray();
        }

        /// <summary>
        /// Obtain array containing location of all poles in the system.
        /// </summary>
        /// <returns>Complex array</returns>
        public Complex[] PoleLocations()
        {
            return poles.ToArray();
        }

        /// <summary>
        /// Obtain location of zero at the desired internal index.
        /// </summary>
        /// <param name="i">Desired zero's internal index</param>
        /// <returns>Complex value for zero location</returns>
        public Complex GetZeroAt(int i)
        {
            return zeros[i];
        }

        /// <summary>
        /// Obtain location of pole at the desired internal index.
        /// </summary>
        /// <param name="i">Desired pole's internal index</param>
        /// <returns>Complex value for pole location</returns>
        public Complex GetPoleAt(int i)
        {
            return poles[i];
        }

        /// <summary>
        /// Adds a zero to the system.
        /// If the zero has an imaginary part, its complex conjugate will be automatically added.
        /// Marks plots as dirty.
        /// </summary>
        /// <param name="zero"></param>
        /// <returns>The index at which the zero (or its complex conjugate) has been booked</returns>
        public int AddZero(Complex zero)
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            // An exact zero test, so a point with a tiny imaginary part still becomes a conjugate
            // pair.
            if (zero.Imaginary == 0) // zero is real
            {
                zeros.Add(zero);
                return zeros.Count - 1;
            }
            else
            {
                if (zero.Imaginary < 0) // zero has negative phase
                {
                    // The positive-imaginary member is stored first, so the returned index Count -
                    // 1 points at the root the caller passed in, the second of the pair.
                    zeros.Add(Complex.Conjugate(zero));
                    zeros.Add(zero);
                    return zeros.Count - 1;
                }
                else // zero has positive phase
                {
                    zeros.Add(zero);
                    zeros.Add(Complex.Conjugate(zero));
                    // The caller's root was stored first, so its index is Count - 2.
                    return zeros.Count - 2;
                }
            }
        }

        /// <summary>
        /// Adds a pole to the system.
        /// If the pole has an imaginary part, its complex conjugate will be automatically added.
        /// Marks plots as dirty.
        /// </summary>
        /// <param name="pole"></param>
        /// <returns>The index at which the pole (or its complex conjugate) has been booked</returns>
        public int AddPole(Complex pole)
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            if (pole.Imaginary == 0) // pole is real
            {
                poles.Add(pole);
                UpdateInternalMemoryAllocation();
                return poles.Count - 1;
            }
            else
            {
                if (pole.Imaginary < 0) // pole has negative phase
                {
                    poles.Add(Complex.Conjugate(pole));
                    poles.Add(pole);
                    UpdateInternalMemoryAllocation();
                    return poles.Count - 1;
                }
                else // pole has positive phase
                {
                    poles.Add(pole);
                    poles.Add(Complex.Conjugate(pole));
                    UpdateInternalMemoryAllocation();
                    return poles.Count - 2;
                }
            }
        }

        /// <summary>
        /// Prepends a pole at the origin (0,0) to the system.
        /// Useful when a Step signal is being operated on.
        /// Marks plots as dirty.
        /// </summary>
        public void AddPoleAtOriginAtIndex0()
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            // Inserting at index 0 shifts every existing pole index up by one; any index held by a
            // caller is stale after this call.
            poles.Insert(0, Complex.Zero);
            UpdateInternalMemoryAllocation();
        }

        /// <summary>
        /// Removes a zero from the system.
        /// If the zero has an imaginary part, its complex conjugate will be automatically removed.
        /// Marks plots as dirty.
        /// </summary>
        /// <param name="i">Index of zero to remove</param>
        public void DeleteZero(int i)
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            double imaginary = zeros[i].Imaginary;
            zeros.RemoveAt(i);
            // A negative imaginary part means the conjugate sat just before index i, which now
            // holds the next item, so the conjugate is removed at i - 1.
            if (imaginary < 0) zeros.RemoveAt(i - 1);
            // A positive imaginary part means the conjugate sat at i + 1, which has slid down to i
            // after the first removal.
            if (imaginary > 0) zeros.RemoveAt(i);
        }

        /// <summary>
        /// Removes a pole from the system.
        /// If the pole has an imaginary part, its complex conjugate will be automatically removed.
        /// Marks plots as dirty.
        /// </summary>
        /// <param name="i">index of pole to remoce</param>
        public void DeletePole(int i)
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            double imaginary = poles[i].Imaginary;
            poles.RemoveAt(i);
            if (imaginary < 0) poles.RemoveAt(i - 1);
            if (imaginary > 0) poles.RemoveAt(i);
            UpdateInternalMemoryAllocation();
        }

        /// <summary>
        /// Removes the pole at the origin (0,0), which is always at index 0 after processing a Step signal.
        /// Marks plots as dirty.
        /// </summary>
        public void DeletePoleAtOriginAtIndex0()
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            // The caller must have called AddPoleAtOriginAtIndex0 first; otherwise this drops
            // whatever pole is at index 0.
            poles.RemoveAt(0);
            UpdateInternalMemoryAllocation();
        }

        /// <summary>
        /// Moves a zero to a new location, using its index.
        /// If the new zero location has an imaginary part and the old one didn't,
        ///  old zero's complex conjugate will be automatically added.
        /// If the new zero location has no imaginary part and the (old one did,
        ///  old zero's complex conjugate will be automatically deleted.
        /// Marks plots as dirty.
        /// </summary>
        /// <param name="i">Index of zero to move</param>
        /// <param name="c1">New location</param>
        /// <returns></returns>
        public int MoveZero(int i, Complex c1)
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            // The return value is the new index of the root the caller dragged, which can change
            // when a pair is created, split or flipped across the real axis.
            Complex c0 = zeros[i];

            if (c0.Imaginary == 0) // c0 is real
            {
                if (c1.Imaginary == 0) // c0 is real, c1 is real
                {
                    zeros[i] = c1;
                    return i;
                }
                else if (c1.Imaginary > 0)  // c0 is real, c1 has a +'ve imaginary part
                {
                    zeros[i] = c1;
                    // Creates the conjugate right after the moved root, so every later zero shifts
                    // up by one index.
                    zeros.Insert(i + 1, Complex.Conjugate(c1));
                    return i;
                }
                else // c0 is real, c1 has a -'ve imaginary part
                {
                    // Moving below the axis keeps the positive member first, so the dragged root
                    // ends up at i + 1.
                    zeros[i] = Complex.Conjugate(c1);
                    zeros.Insert(i + 1, c1);
                    return i + 1;
                }
            }
            else if (c0.Imaginary > 0) // c0 has a +'ve imaginary part
            {
                if (c1.Imaginary == 0) // c0 has +ve imag part, c1 is real
                {
                    zeros[i] = c1;
                    // Going real drops the partner, which always sits at i + 1 for a
                    // positive-imaginary root.
                    zeros.RemoveAt(i + 1);
                    return i;
                }
                else if (c1.Imaginary > 0) // c0 has +ve imag part, c1 has a positive imaginary part
                {
                    zeros[i] = c1;
                    zeros[i + 1] = Complex.Conjugate(c1);
                    return i;
                }
                else // c0 has a +ve imaginary part, c1 is has a negative imaginary part
                {
                    zeros[i] = Complex.Conjugate(c1);
                    zeros[i + 1] = c1;
                    return i + 1;
                }
            }
            else // c0 has a -ve imaginary part
            {
                if (c1.Imaginary == 0) // c0 has a -ve imag part, c1 is real
                {
                    zeros[i] = c1;
                    // The partner sits at i - 1, so removing it shifts the dragged root down to i
                    // - 1.
                    zeros.RemoveAt(i - 1);
                    return i - 1;
                }
                else if (c1.Imaginary > 0) // c0 has -ve imag part, c1 has a positive imaginary part
                {
                    // The pair slots keep their order; only their values swap, so the dragged root
                    // moves to the first slot.
                    zeros[i - 1] = c1;
                    zeros[i] = Complex.Conjugate(c1);
                    return i - 1;
                }
                else // c0 has a -ve imaginary part, c1 has a negative imaginary part
                {
                    zeros[i - 1] = Complex.Conjugate(c1);
                    zeros[i] = c1;
                    return i;
                }
            }
        }

        /// <summary>
        /// Moves a pole to a new location, using its index.
        /// If the new pole location has an imaginary part and the old one didn't,
        ///  old pole's complex conjugate will be automatically added.
        /// If the new pole location has no imaginary part and the old one did,
        ///  old pole's complex conjugate will be automatically deleted.
        /// Marks plots as dirty.
        /// </summary>
        /// <param name="i">Index of pole to move</param>
        /// <param name="c1">New location</param>
        /// <returns></returns>
        public int MovePole(int i, Complex c1)
        {
            isDirtyFreqY = true;
            isDirtyTimeY = true;
            Complex c0 = poles[i];

            if (c0.Imaginary == 0) // c0 is real
            {
                if (c1.Imaginary == 0) // c0 is real, c1 is real
                {
                    poles[i] = c1;
                    return i;
                }
                else if (c1.Imaginary > 0)  // c0 is real, c1 has a +'ve imaginary part
                {
                    poles[i] = c1;
                    poles.Insert(i + 1, Complex.Conjugate(c1));
                    // The pole count grew, so the time-response matrices are resized. Moves that
                    // keep the count unchanged skip this step.
                    UpdateInternalMemoryAllocation();
                    return i;
                }
                else // c0 is real, c1 has a -'ve imaginary part
                {
                    poles[i] = Complex.Conjugate(c1);
                    poles.Insert(i + 1, c1);
                    UpdateInternalMemoryAllocation();
                    return i + 1;
                }
            }
            else if (c0.Imaginary > 0) // c0 has a +'ve imaginary part
            {
                if (c1.Imaginary == 0) // c0 has +ve imag part, c1 is real
                {
                    poles[i] = c1;
                    poles.RemoveAt(i + 1);
                    UpdateInternalMemoryAllocation();
                    return i;
                }
                else if (c1.Imaginary > 0) // c0 has +ve imag part, c1 has a positive imaginary part
                {
                    poles[i] = c1;
                    poles[i + 1] = Complex.Conjugate(c1);
                    return i;
                }
                else // c0 has a +ve imaginary part, c1 is has a negative imaginary part
                {
                    poles[i] = Complex.Conjugate(c1);
                    poles[i + 1] = c1;
                    return i + 1;
                }
            }
            else // c0 has a -ve imaginary part
            {
                if (c1.Imaginary == 0) // c0 has a -ve imag part, c1 is real
                {
                    poles[i] = c1;
                    poles.RemoveAt(i - 1);
                    UpdateInternalMemoryAllocation();
                    return i - 1;
                }
                else if (c1.Imaginary > 0) // c0 has -ve imag part, c1 has a positive imaginary part
                {
                    poles[i-1] = c1;
                    poles[i] = Complex.Conjugate(c1);
                    return i - 1;
                }
                else // c0 has a -ve imaginary part, c1 has a negative imaginary part
                {
                    poles[i - 1] = Complex.Conjugate(c1);
                    poles[i] = c1;
                    return i;
                }
            }
        }

        /// <summary>
        /// Determines if a given location has a zero.
        /// </summary>
        /// <param name="zero">Test location</param>
        /// <param name="tol">Decision radius around zero location</param>
        /// <returns>The index of the zero, or -1 if no zero exists</returns>
        public int IsZero(Complex zero, double tol)
        {
            for (int k = 0; k < zeros.Count; k++)
                if (Complex.Abs(zero - zeros[k]) < tol) return k;
            return -1;
        }

        /// <summary>
        /// Determines if a given location has a pole.
        /// </summary>
        /// <param name="pole">Test location</param>
        /// <param name="tol">Decision radius around zero location</param>
        /// <returns>The index of the pole, or -1 if no pole exists</returns>
        public int IsPole(Complex pole, double tol)
        {
            for (int k = 0; k < poles.Count; k++)
                if (Complex.Abs(pole - poles[k]) < tol) return k;
            return -1;
        }

        /// <summary>
        /// Sets the frequency plot options.
        /// Creates frequency coordinate vector (frequency of the independent variable)
        /// Marks the frequency plot as dirty.
        /// </summary>
        /// <param name="plotOptions">Reference to the structure used to determine which frequency plot and time plot types to use</param>
        /// <param name="numFreqPoints">Smoothness of the frequency plot</param>
        /// <param name="minFreq">Minimum frequency of the frequency plot</param>
        /// <param name="maxFreq">Maximum frequency of the frequency plot</param>
        /// <returns>The independent variable frequency vector</returns>
        public double[] SetFreqPlotOptions(PlotOptions plotOptions, int numFreqPoints, double minFreq, double maxFreq)
        {
            this.plotOptions = plotOptions;
            // The buffers are reused when the point count is unchanged, so arrays returned earlier
            // stay live and are overwritten.
            if (freqX == null || numFreqPoints != freqX.Length)
            {
                freqX = new double[numFreqPoints];
                freqY = new double[numFreqPoints];
            }
            if (plotOptions.FreqHorizAxis == PlotOptions.enumFreqHorizAxis.Linear)
            {
                for (int k = 0; k < numFreqPoints; k++)
                    freqX[k] = (maxFreq - minFreq) * k / (numFreqPoints - 1) + minFreq;
            }
            else
            {
                for (int k = 0; k < numFreqPoints; k++)
                    freqX[k] = Math.Pow(10, (maxFreq - minFreq) * k / (numFreqPoints - 1) + minFreq);
            }
            isDirtyFreqY = true;
            return freqX;
        }

        /// <summary>
        /// Sets the time plot options.
        /// Creates time coordinate vector (time of the independent variable).
        /// Marks the impulse response plot as dirty.
        /// </summary>
        /// <param name="plotOptions">Reference to the structure used to determine which frequency plot and time plot types to use</param>
        /// <param name="maxTime">Maximum time of the time plot</param>
        /// <param name="numTimePoints">Smoothness of the time plot</param>
        /// <returns></returns>
        public double[] SetTimePlotOptions(PlotOptions plotOptions, double maxTime, int numTimePoints)
        {
            this.plotOptions = plotOptions;
            timeX = new double[numTimePoints];
            timeY = new double[numTimePoints];
            // This is the time step. timeX[0] is always 0 and the last point equals maxTime.
            // ComputeTimeResponse reads the step size as timeX[1] - timeX[0], so at least two
            // points are needed.
            double k = maxTime / (numTimePoints - 1);
            for (int i = 0; i < numTimePoints; i++)
                timeX[i] = k * i;
            isDirtyTimeY = true;
            return timeX;
        }

        /// <summary>
        /// Obtain frequency plot horizontal data array (of the independent variable)
        /// </summary>
        /// <returns>Horizontal data array</returns>
        public double[] GetFreqX()
        {
            return freqX;
        }

        /// <summary>
        /// Obtain frequency plot vertical data array (of the dependent variable)
        /// Calculates the array if it is marked dirty
        /// </summary>
        /// <returns>Vertical data array</returns>
        public double[] GetFreqY()
        {
            if (isDirtyFreqY) ComputeFreqResponse();
            return freqY;
        }

        /// <summary>
        /// Obtain time plot horizontal data array (of the independent variable)
        /// </summary>
        /// <returns>Horizontal data array</returns>
        public double[] GetTimeX()
        {
            return timeX;
        }

        /// <summary>
        /// Obtain time plot vertical data array (of the dependent variable)
        /// Calculates the array if it is marked dirty
        /// </summary>
        /// <returns>Vertical data array</returns>
        public double[] GetTimeY()
        {
            if (isDirtyTimeY) ComputeTimeResponse();
            return timeY;
        }

        /// <summary>
        /// Obtain time impulses plot vertical data array (of the dependent variable)
        /// Calculates the array if it is marked dirty
        /// </summary>
        /// <returns>Vertical data array</returns>
        public double[] GetTimeYImpulses()
        {
            if (isDirtyTimeY) ComputeTimeResponse();
            return timeYImpulses;
        }

        /// <summary>
        /// Computes the frequency plot vertical data array
        /// This method is private to prevent it from being called more than once in any particular time
        /// freqY is the private variable to hold the information.
        /// </summary>
        void ComputeFreqResponse()
        {
            isDirtyFreqY = false;
            // Evaluates H(s) = product of (s - zero) / product of (s - pole) at s = jf, with unity
            // gain.
            Complex num=Complex.One, den=Complex.One, result;
            double f;
            for (int i = 0; i < freqX.Length; i++)
            {
                f = freqX[i];
                num = Complex.One;
                den = Complex.One;
                for (int k = 0; k < zeros.Count; k++)
                    num *= new Complex(0, f) - zeros[k];
                // For a Step input, index 0 is taken to be the origin pole added by
                // AddPoleAtOriginAtIndex0, and it is left out so that the plot shows the system
                // itself.
                for (int k = plotOptions.TimeType == PlotOptions.enumTimeType.Step ? 1 : 0; k < poles.Count; k++)
                    den *= new Complex(0, f) - poles[k];
                result = num / den;
                if (plotOptions.FreqVertAxis == PlotOptions.enumFreqVertAxis.MagLinear)
                    freqY[i] = result.Magnitude;
                else if (plotOptions.FreqVertAxis == PlotOptions.enumFreqVertAxis.MagLog)
                    freqY[i] = 20 * Math.Log10(result.Magnitude);
                else
                    freqY[i] = result.Phase;
            }
        }

        /// <summary>
        /// Computes the time plot vertical data array
        /// This method is private to prevent it from being called more than once in any particular time
        /// timeY is the private variable to hold the information.
        /// </summary>
        void ComputeTimeResponse()
        {
            isDirtyTimeY = false;
            int r, j;
            double sum;
            if (plotOptions.TimeType == PlotOptions.enumTimeType.SSS)    // Steady-state-sinusoid plot
            {
                Complex num = Complex.One, den = Complex.One;
                double f = plotOptions.Omega;
                for (int k = 0; k < zeros.Count; k++)
                    num *= new Complex(0, f) - zeros[k];
                for (int k = plotOptions.TimeType == PlotOptions.enumTimeType.Step ? 1 : 0; k < poles.Count; k++)
                    den *= new Complex(0, f) - poles[k];
                double gain;
                double phase;
                // A pole on the jω axis at the driving frequency makes the gain unbounded.
                if (den == 0)
                {
                    gain = double.PositiveInfinity;
                    phase = 0;
                }
                else
                {
                    Complex result = num / den;
                    gain = result.Magnitude;
                    phase = result.Phase;
                }
                Console.WriteLine("w = {0}, gain = {1}, phase = {2}", f, gain, phase);
                for (int i = 0; i < timeY.Length; i++)
                    timeY[i] = gain * Math.Cos(timeX[i] * f + phase);
            }
            else // impulse, step or ramp
            {
                // Determine the coefficients of the numerator and the denominator of the symbolic expression
                double[] num = Roots2RealPoly(zeros.ToArray());
                // Coefficients come highest power first, with a leading coefficient of 1.
                double[] den = Roots2RealPoly(poles.ToArray());
                // Deconvolve (divide) the numerator by the denominator: a complete deconvolution removes all denominatior
                //  terms and leaves only the impulses.
                double[] rem;
                // The quotient holds the coefficients of the impulse terms (delta and its
                // derivatives) for an improper or biproper H; it is empty when H is strictly
                // proper.
                timeYImpulses = Deconv(num, den, out rem);
                if (rem.Length == 0) // "rem" is the remainder of the deconvolution, which is empty if deconvolution is complete
                {
                    for (int i = 0; i < timeY.Length; i++)
                        timeY[i] = 0;
                }
                else
                {
                    // Use the residues in "rem" to compute the impulse response
                    // Solution based on the solution obtained for:
                    // http://www.dsprelated.com/showmessage/107447/1.php
                    // This algorithm is based on the exponential function deconvolution

                    // make _A filled with zeros
                    int n = den.Length - 1;
                    // Assumes uniform spacing of timeX, as built by SetTimePlotOptions.
                    double Δt = timeX[1] - timeX[0];

                    for (int i = 1; i <= n; i++)
                        for (int k = 0; k <= n; k++)
                            _A[i, k] = 0;

                    // Builds Δt times a companion-form state matrix from the denominator, with one
                    // extra column at index n. The exponential of this matrix is then taken as a
                    // truncated Taylor series.
                    for (int i = 0; i < n; i++)
                        _A[0, i] = -den[i + 1]*Δt;
                    _A[0,n] = Δt;
                    for (int i = 1; i < n; i++)
                        _A[i, i - 1] = Δt;
                    // _term1 starts as A itself, the first-order Taylor term, and _a starts as I +
                    // A.
                    Array.Copy(_A, _term1, (n + 1) * (n + 1));
                    Array.Copy(_A, _a, (n + 1) * (n + 1));
                    for (int i = 0; i < n + 1; i++)
                        _a[i, i]++;

                    // Two Taylor terms are added per pass, each being the previous term times A
                    // divided by the next factorial index, so _term0 = A^k/k! and _term1 =
                    // A^(k+1)/(k+1)!.
                    int factor = 2;
                    while (true)
                    {
                        // _term0 = 1/factor * _term1 * _A;
                        for (int i = 0; i <= n; i++)
                        {
                            for (int k = 0; k <= n; k++)
                            {
                                sum = 0;
                                for (j = 0; j <= n; j++)
                                    sum += _term1[i, j] * _A[j, k];
                                sum /= factor;
                                _term0[i, k] = sum;
                                _a[i, k] += sum;
                            }
                        }

                        factor++;

                        // _term1 = 1/factor * _term0 * _A;
                        for (int i = 0; i <= n; i++)
                        {
                            for (int k = 0; k <= n; k++)
                            {
                                sum = 0;
                                for (j = 0; j <= n; j++)
                                    sum += _term0[i, j] * _A[j, k];
                                sum /= factor;
                                _term1[i, k] = sum;
                                _a[i, k] += sum;
                            }
                        }

                        factor++;

                        // if _term0 closes to _term1, don't need to do any more calculations
                        bool converged = true;
                        for (int i = 0; i <= n && converged; i++)
                            for (int k = 0; k <= n && converged; k++)
                                if (Math.Abs(_term0[i, k] - _term1[i, k]) > 0.00001) converged = false;
                        if (converged) break;
                    }

                    // At this point, _a holds the discrete approximation of the exponential
                    // function.
                    int ctimeY = timeX.Length;
                    int crem = rem.Length;
                    // At t = 0 the response is the remainder's leading coefficient when the
                    // remainder has full length n; otherwise it is 0.
                    timeY[0] = (crem == n ? rem[0] : 0);

                    double[] vec = new double[n];
                    double[] vec2 = new double[n];
                    // Starts from a unit state. Each step multiplies by _a, which approximates
                    // exp(AΔt), to advance the state by one Δt.
                    vec[0] = 1;

                    // A shorter remainder means its coefficients line up with the trailing state
                    // entries, so they are offset by delta.
                    int delta = n - crem;
                    for (int i = 1; i < ctimeY; i++)
                    {
                        for (r = 0; r < n; r++)
                        {
                            sum = 0;
                            for (j = 0; j < n; j++)
                                sum += _a[r, j] * vec[j];
                            vec2[r] = sum;
                        }
                        Array.Copy(vec2, vec, n);
                        sum = 0;
                        for (r = 0; r < crem; r++)
                            sum += rem[r] * vec[r+delta];
                        timeY[i] = sum;
                    }
                }
            }
        }

        /// <summary>
        /// Converts roots to a real polynomial 
        /// </summary>
        /// <param name="roots">Array of roots from which the polynomial will be derived</param>
        /// <returns></returns>
        static double[] Roots2RealPoly(Complex[] roots)
        {
            // The result has roots.Length + 1 coefficients, highest power first, with vec[0] = 1.
            // Complex roots must arrive as adjacent conjugate pairs, and only the first member of
            // each pair is read.
            int cr = roots.Length;
            double[] vec = new double[cr + 1];
            vec[0] = 1;

            if (cr == 0)
                return vec;
            else if (cr == 1)
            {
                vec[1] = -roots[0].Real;
                return vec;
            }
            else if (cr == 2)
            {
                Complex c = roots[0];
                double re = c.Real;
                double im = c.Imaginary;
                if (im == 0)
                {
                    // When there are two real roots, im is reused to hold the second root.
                    im = roots[1].Real;
                    vec[1] = -(re + im);
                    vec[2] = re * im;
                }
                else
                {
                    vec[1] = -(re + re);
                    // For the pair re ± j·im this gives s² - 2re·s + (re² + im²). For example, -1
                    // ± 2j gives 1, 2, 5.
                    vec[2] = re * re + im * im;
                }
                return vec;
            }

            int i;
            double a, a2;
            for (int k = 0; k < cr; k++)
            {
                Complex c = roots[k];
                double re = c.Real;
                double im = c.Imaginary;
                if (im == 0)
                {
                    if (k == 0)
                    {
                        vec[1] = -re;
                    }
                    else
                    {
                        // Add polynomial (1-re*z^-1)*sum
                        vec[k + 1] = -vec[k] * re;
                        for (i = k; i > 1; i--)
                            vec[i] -= vec[i - 1] * re;
                        vec[1] -= re;
                    }
                }
                else // we have a complex pair
                {
                    // Add polynomial (1-2re*z^-1+(re^2+im^2)*z^-2)*sum 
                    a = -2 * re;
                    a2 = re * re + im * im;
                    if (k == 0)
                    {
                        vec[1] = a;
                        vec[2] = a2;
                        // Skips the conjugate partner, which the quadratic factor already covers.
                        k++; // jump an iteration
                    }
                    else
                    {
                        // Multiplies the polynomial so far, of degree k, by the quadratic factor,
                        // writing from the highest index down to keep the lower coefficients
                        // unread-safe.
                        vec[k + 2] = vec[k] * a2;
                        vec[k + 1] = vec[k] * a + vec[k - 1] * a2;
                        for (i = k; i > 1; i--)
                            vec[i] += vec[i - 1] * a + vec[i - 2] * a2;
                        vec[1] += a;
                        k++; // jump an iteration
                    }
                }
            }
            return vec;
        }

        /// <summary>
        /// numeric array polynomial deconvolution
        /// </summary>
        /// <param name="num">Numerator polynomial array</param>
        /// <param name="den">Denominator polynomial array</param>
        /// <param name="rem">Deconvolution remainder (empty array if deconvolution is complete)</param>
        /// <returns></returns>
        static double[] Deconv(double[] num, double[] den, out double[] rem)
        {
            int cn = num.Length;
            int cd = den.Length;
            // A numerator of lower degree than the denominator is already proper; the whole
            // numerator is the remainder and the quotient is empty.
            if (cd > cn) // no deconvolution possible
            {
                rem = new double[cn];
                Array.Copy(num, rem, cn);
                return new double[0];
            }
            // process linear terms
            if (cn == 2)
            {
                if (cd == 1)
                {
                    rem = new double[0];
                    double d = den[0];
                    return new double[2] { num[0] / d, num[1] / d };
                }
                if (cd == 2)
                {
                    double n0 = num[0];
                    double d0 = den[0];
                    // A degree-1 numerator over a degree-1 denominator leaves a single constant in
                    // the remainder.
                    rem = new double[1] { num[1] - n0 * den[1] / d0 };
                    return new double[1] { n0 / d0 };
                }
            }
            if (cd == 1)
            {
                rem = new double[0];
                double d = den[0];
                double[] quo = new double[cn];
                // cn > 2 and cd == 1
                // divide each term by den
                for (int k = 0; k < cn; k++)
                    quo[k] = num[k] / d;
                return quo;
            }
            if (cn == 3)
            {
                if (cd == 2)
                {
                    // cn == 3 && cd == 2
                    // n2*z^-2 + n1*z^-1 + n0
                    // (d1*z^-1 + d0)*q1 = n1*z^-1 + n0

                    double d0 = den[0];
                    double d1 = den[1];
                    double q1 = num[0] / d0;
                    double q0 = (num[1] - q1 * d1) / d0;
                    rem = new double[1] { num[2] - q0 * d1 };
                    return new double[2] { q1, q0 };
                }
                else
                {
                    // cn == 3 && cd == 3
                    // n2*z^-2 + n1*z^-1 + n0
                    // (d2*z^-2 + d1*z^-1 + d0)*q0 = n2*z^-2 + n1*z^-1 + n0
                    double n2 = num[0];
                    double d0 = den[0];
                    double q0 = n2 / d0;
                    rem = new double[2] { num[1] - q0 * den[1], num[2] - q0 * den[2] };
                    return new double[1] { q0 };
                }
            }

            // Long division with highest power first. The quotient has cn - cd + 1 terms and the
            // remainder always has cd - 1 terms, which can include a leading zero.
            int c_quo = cn - cd + 1;
            int c_rem = cd - 1;
            double lead = den[0]; // leading coefficient of the denominator
            double[] tem = new double[cd]; // the polynomial remainder during the deconvolution
            double[] quotient = new double[c_quo];
            rem = new double[c_rem];
            Array.Copy(num, tem, cd);
            for (int i = 0; i < c_quo - 1; i++)
            {
                double q = tem[0] / lead;
                quotient[i] = q;
                for (int k = 0; k < cd - 1; k++)
                    tem[k] = tem[k + 1] - den[k + 1] * q;
                // Brings down the next numerator coefficient into the window, which slides by one
                // for each quotient term.
                tem[cd - 1] = num[cd + i];
            }
            double qLast = tem[0] / lead;
            quotient[c_quo - 1] = qLast;
            for (int i = 0; i < c_rem; i++)
                rem[i] = tem[i + 1] - den[i + 1] * qLast;
            return quotient;
        }


        void UpdateInternalMemoryAllocation()
        {
            // One more than the pole count, to match the extra column and row used by
            // ComputeTimeResponse.
            int width = poles.Count + 1;
            _a = new double[width, width];
            _A = new double[width, width];
            _term0 = new double[width, width];
            _term1 = new double[width, width];
        }

    }
}
