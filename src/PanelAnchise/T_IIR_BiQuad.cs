/*
 * Implements biquad IIR sections and blocks built from them. T_IIR_SOS runs a frame through its
 * sections in series, loading them from a binary file or, in the two subclasses, from fixed
 * coefficients set in the constructor. T_Average passes frames through unchanged and records their
 * mean. Callers set FrameSize_In first and then call Process once per frame. Each biquad keeps its
 * delay state between frames until Reset.
 */
using System;
using System.Collections.Generic;

namespace PanelAnchise
{
    /// <summary>
    /// One second-order section in direct form I; its delays persist across calls, so consecutive
    /// frames are filtered as one continuous signal.
    /// </summary>
    public class T_IIR_BiQuad
    {
        /// <summary>
        /// Filter Gain
        /// </summary>
        public double G;
        /// <summary>
        /// Filter Coefficients
        /// </summary>
        public double[] A;
        /// <summary>
        /// Filter Coefficients
        /// </summary>
        public double[] B;
        /// <summary>
        /// _X and _Y hold the previous two inputs and outputs, with the newest at index 0.
        /// </summary>
        protected double[] _X;
        protected double[] _Y;

        /// <summary>
        /// Constructor
        /// </summary>
        public T_IIR_BiQuad()
        {
            A = new double[3];
            B = new double[3];
            G = 1;
            _X = new double[2];
            _Y = new double[2];
        }

        public void Reset()
        {
            Array.Clear(_X, 0, _X.Length);
            Array.Clear(_Y, 0, _Y.Length);
        }

        /// <summary>
        /// Computes y = G·(B0·x + B1·x1 + B2·x2) − A1·y1 − A2·y2. G scales only the feed-forward
        /// terms, and A[0] is never read, so A1 and A2 are used as if already divided by it. The
        /// delays then shift, dropping the oldest value.
        /// </summary>
        public double Process(double x_in)
        {
            double y_out = 0;

            y_out = G * B[0] * x_in;
            y_out += G * B[1] * _X[0];
            y_out += G * B[2] * _X[1];
            y_out -= A[1] * _Y[0];
            y_out -= A[2] * _Y[1];

            _X[1] = _X[0];
            _X[0] = x_in;
            _Y[1] = _Y[0];
            _Y[0] = y_out;

            return y_out;
        }

        /// <summary>
        /// Filters nsample values one by one and returns without writing anything on a null array,
        /// a negative offset or an input too short for the range. Each input is read before the
        /// output at the same index is written, so x_in and y_out may be the same array.
        /// </summary>
        public void Process(double[] x_in, int x_offs, double[] y_out, int y_offs, int nsample)
        {
            if (x_in == null) return;
            if (y_out == null) return;
            if (x_offs < 0 || y_offs < 0) return;
            if (x_in.Length < x_offs + nsample) return;

            for (int i = 0; i < nsample; i++)
            {
                y_out[y_offs + i] = Process(x_in[x_offs + i]);
            }
        }
    }


    public class T_IIR_SOS : I_DSP_Block
    {
        protected double _G;
        protected System.Collections.Generic.List<T_IIR_BiQuad> _SOS;
        protected bool _Taps_Loaded;
        protected double[] _In_Buffer;
        protected double[] _Out_Buffer;
        protected int _FrameSize;

        public T_IIR_SOS()
        {
            _SOS = new System.Collections.Generic.List<T_IIR_BiQuad>();
            _In_Buffer = null;
            _Out_Buffer = null;
            _FrameSize = 0;
            _G = 0;
        }

        /// <summary>
        /// Uses the same file layout and size checks as T_Decimator, but the file gain goes on the
        /// first section unscaled. Any exception, including a rejected size, shows an error box
        /// naming the file and returns false; new sections are appended after any already present.
        /// </summary>
        public virtual bool Load_Sections(string fname)
        {
            try
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(fname);

                long size = fi.Length;
                long data_size = 0;
                long num_sos = 0;

                bool first_sos = true;


                if (size % 8 != 0)
                    throw new Exception();

                data_size = size - 8;

                if (data_size % 8 != 0)
                    throw new Exception();
                if (((data_size / 8) % 6) != 0)
                    throw new Exception();

                num_sos = (data_size / 8) / 6;



                System.IO.Stream s = System.IO.File.OpenRead(fname);
                System.IO.BinaryReader br = new System.IO.BinaryReader(s);
                double G_T = br.ReadDouble();

                for (int i = 0; i < num_sos; i++)
                {
                    T_IIR_BiQuad BQ = new T_IIR_BiQuad();
                    if (first_sos)
                    {
                        BQ.G = G_T;
                        first_sos = false;
                    }
                    else
                    {
                        BQ.G = 1;
                    }
                    BQ.B[0] = br.ReadDouble();
                    BQ.B[1] = br.ReadDouble();
                    BQ.B[2] = br.ReadDouble();
                    BQ.A[0] = br.ReadDouble();
                    BQ.A[1] = br.ReadDouble();
                    BQ.A[2] = br.ReadDouble();
                    _SOS.Add(BQ);
                }

                _Taps_Loaded = true;
                br.Close();
                return true;

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("FILE " + fname + " NOT FOUND!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

        }

        public void Reset()
        {
            foreach (T_IIR_BiQuad bq in _SOS)
            {
                bq.Reset();
            }
        }
        #region I_DSP_Interface
        public int FrameSize_In
        {
            get { return _FrameSize; }
            set
            {
                // Non-positive or unchanged sizes are ignored; reallocating the buffers does not
                // clear the sections' delay state.
                if (_FrameSize != value && value > 0)
                {
                    _FrameSize = value;
                    _In_Buffer = new double[_FrameSize];
                    _Out_Buffer = new double[_FrameSize];
                }
            }
        }

        public int FrameSize_Out
        {
            get { return _FrameSize; }
            set { }
        }

        /// <summary>
        /// Copies the frame into _In_Buffer first, so data_in and data_out may be the same array.
        /// Each section writes _Out_Buffer, which is copied back so the next section filters the
        /// previous one's output. Returns false until FrameSize_In has been set.
        /// </summary>
        public bool Process(double[] data_in, int in_offs, double[] data_out, int out_offs)
        {
            if (_In_Buffer == null) return false;
            if (_In_Buffer.Length != _FrameSize) return false;

            if (_Out_Buffer == null) return false;
            if (_Out_Buffer.Length != _FrameSize) return false;
            Array.Copy(data_in, in_offs, _In_Buffer, 0, _FrameSize);
            foreach (T_IIR_BiQuad bq in _SOS)
            {
                bq.Process(_In_Buffer, 0, _Out_Buffer, 0, _FrameSize);
                Array.Copy(_Out_Buffer, _In_Buffer, _FrameSize);
            }
            Array.Copy(_Out_Buffer, 0, data_out, out_offs, _FrameSize);

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Three fixed sections with hard-coded coefficients, each with A[0] of 1 and gain 1.
    /// </summary>
    public class T_Freq_A_Weighting_SOS : T_IIR_SOS
    {
        public T_Freq_A_Weighting_SOS()
            : base()
        {
            T_IIR_BiQuad bq = null;

            bq = new T_IIR_BiQuad();
            bq.G = 1;
            bq.B[0] = 0.95616638497;
            bq.B[1] = -1.31960414122;
            bq.B[2] = 0.36343775625;
            bq.A[0] = 1;
            bq.A[1] = -1.31861375911;
            bq.A[2] = 0.32059452332;
            _SOS.Add(bq);

            bq = new T_IIR_BiQuad();
            bq.G = 1;
            bq.B[0] = 0.9431713858;
            bq.B[1] = -1.8863427716;
            bq.B[2] = 0.9431713858;
            bq.A[0] = 1;
            bq.A[1] = -1.8855860742;
            bq.A[2] = 0.8870994690;
            _SOS.Add(bq);

            bq = new T_IIR_BiQuad();
            bq.G = 1;
            bq.B[0] = 0.69736775447;
            bq.B[1] = -0.42552769920;
            bq.B[2] = -0.27184005527;
            bq.A[0] = 1;
            bq.A[1] = -1.31859445445;
            bq.A[2] = 0.32058831623;
            _SOS.Add(bq);

        }
    }

    public class T_Time_Weighting_SOS : T_IIR_SOS
    {
        protected double _Tau;

        public T_Time_Weighting_SOS()
            : base()
        {

            _Tau = 0.1250;
            // With B0 = p and A1 = −e^(−p) the section becomes y = p·x + e^(−p)·y_prev, a one-pole
            // smoother. At a rate of 8000, for example, p is 1 / (0.125 · 8000) = 0.001.
            double p = 1.0 / (_Tau * T_Audio_Interface.SAMPLE_RATE);
            T_IIR_BiQuad bq = null;

            bq = new T_IIR_BiQuad();

            bq.G = 1;
            bq.B[0] = p;
            bq.B[1] = 0;
            bq.B[2] = 0;
            bq.A[0] = 1;
            bq.A[1] = -Math.Pow(Math.E, -p);
            bq.A[2] = 0;
            _SOS.Add(bq);

        }
    }




    public class T_Average : I_DSP_Block
    {
        protected int _FrameSize;
        public double Mean;

        #region I_DSP_Interface
        public int FrameSize_In
        {
            get { return _FrameSize; }
            set
            {
                if (_FrameSize != value && value > 0)
                {
                    _FrameSize = value;
                }
            }
        }

        public int FrameSize_Out
        {
            get { return _FrameSize; }
            set { }
        }

        /// <summary>
        /// Copies the frame through unchanged and stores its arithmetic mean in Mean, returning
        /// true in every case. If FrameSize_In was never set, nothing is copied and Mean becomes 0
        /// / 0, which is NaN.
        /// </summary>
        public bool Process(double[] data_in, int in_offs, double[] data_out, int out_offs)
        {
            double mean = 0;
            Array.Copy(data_in, in_offs, data_out, out_offs, _FrameSize);

            for (int i = 0; i < _FrameSize; i++)
            {
                mean = mean + data_in[i + in_offs];
            }

            mean = mean / _FrameSize;
            Mean = mean;

            return true;
        }

        public void Reset()
        {

        }
        #endregion
    }
}
