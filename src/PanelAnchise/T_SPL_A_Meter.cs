/*
 * Computes sound levels in decibels from frames of samples. These are an instantaneous level from
 * the last sample, a time-weighted level of the squared signal, and a time-weighted level after
 * T_Freq_A_Weighting_SOS with its running minimum and maximum. An average over Measure_Time
 * seconds is also kept. FrameSize_In must be set before Process or Reset, because its setter
 * builds all filters and work buffers through Init_Filters.
 */
using System;

namespace PanelAnchise
{
    public class T_SPL_A_Meter : I_DSP_Block
    {
        protected int _FrameSize;
        protected double _L;
        protected double _L_F;
        protected double _LA_eq;
        protected double _LA_F;
        protected double _LA_F_Min;
        protected double _LA_F_Max;
        protected int _Measure_Time;
        protected int _LongSize;
        protected int _Pos;
        protected double _Accum;

        public bool _Terminated;

        //FILTRI
        protected T_Freq_A_Weighting_SOS _A_Weight;
        protected T_Time_Weighting_SOS _A_Time_Weight;
        protected T_Time_Weighting_SOS _Z_Time_Weight;
        protected T_Square _A_Square;
        protected T_Square _Z_Square;
        protected double[] _A_WorkBuffer;
        protected double[] _Z_WorkBuffer;

        public T_SPL_A_Meter()
        {
            // Sets _LongSize to 15 seconds of samples; no filters are built here, so the 5000
            // frame size takes effect only when FrameSize_In is assigned.
            Measure_Time = 15;
            _FrameSize = 5000;
            // Max starts at -200 and Min at 0, so Min moves only once a level below 0 dB is seen.
            _LA_F_Max = -200;
            _LA_F_Min = 0;
        }

        public double L
        {
            get { return _L; }
            set { }
        }

        public double L_F
        {
            get { return _L_F; }
            set { }
        }

        public double LA_Eq
        {
            get { return _LA_eq; }
            set { }
        }

        public double LA_F
        {
            get { return _LA_F; }
            set { }
        }

        public double LA_F_Min
        {
            get { return _LA_F_Min; }
            set { }
        }

        public double LA_F_Max
        {
            get { return _LA_F_Max; }
            set { }
        }

        public int Measure_Time
        {
            get { return _Measure_Time; }
            set
            {
                _Measure_Time = value;
                _LongSize = _Measure_Time * T_Audio_Interface.SAMPLE_RATE;
            }
        }

        public double C_dB { get; set; } = 0.0;
        #region I_DSP_Interface
        public int FrameSize_In
        {
            get { return _FrameSize; }
            set { _FrameSize = value; Init_Filters(); }
        }

        public int FrameSize_Out
        {
            get { return _FrameSize; }
            set { }
        }

        public bool Process(double[] data_in, int in_offs, double[] data_out, int out_offs)
        {
            _Z_Square.Process(data_in, in_offs, _Z_WorkBuffer, 0);

            // Uses only the last sample of the frame; a zero sample gives negative infinity.
            _L = 20.0 * Math.Log10(Math.Abs(data_in[in_offs + _FrameSize - 1]));

            _Z_Time_Weight.Process(_Z_WorkBuffer, 0, _Z_WorkBuffer, 0);

            //SPL masurato con la costante di tempo FAST
            _L_F = 10.0 * Math.Log10(_Z_WorkBuffer[_FrameSize - 1]);

            _A_Weight.Process(data_in, in_offs, _A_WorkBuffer, 0);

            _A_Square.Process(_A_WorkBuffer, 0, _A_WorkBuffer, 0);

            // Until _Terminated is set, the squared weighted samples of every frame add to _Accum
            // for the average.
            if (!_Terminated)
            {
                for (int i = 0; i < _FrameSize; i++) _Accum += _A_WorkBuffer[i];
            }

            _A_Time_Weight.Process(_A_WorkBuffer, 0, _A_WorkBuffer, 0);

            //SPL masurato con la costante di tempo FAST

            _LA_F = 10.0 * Math.Log10(_A_WorkBuffer[_FrameSize - 1]);
            if (_LA_F_Min > _LA_F) _LA_F_Min = _LA_F;
            if (_LA_F_Max < _LA_F) _LA_F_Max = _LA_F;

            _Pos += _FrameSize;



            // The average divides by _LongSize even though whole frames are summed. With _LongSize
            // 12000 and frames of 5000, the third frame brings _Pos to 15000, so 15000 samples are
            // summed and divided by 12000. After that _Accum stops growing and the same value is
            // recomputed each frame.
            if (_Pos >= _LongSize)
            {
                double L_Mean = _Accum / _LongSize;
                _LA_eq = 10.0 * Math.Log10(L_Mean);
                _Terminated = true;
            }
            return true;
        }

        /// <summary>
        /// Clears the accumulation and statistics for a new measurement and clears the filter
        /// delays; the square blocks hold no state.
        /// </summary>
        public void Reset()
        {
            _Accum = 0;
            _Pos = 0;
            _LA_eq = 0;
            _LA_F = 0.0;
            _LA_F_Max = -200;
            _LA_F_Min = 0;

            _Terminated = false;

            _A_Time_Weight.Reset();
            _A_Weight.Reset();
            _Z_Time_Weight.Reset();
        }

        #endregion

        #region Private functions
        /// <summary>
        /// Rebuilds every filter, which discards their state, and resets _Accum and _Pos.
        /// _Terminated and the level statistics are left as they were.
        /// </summary>
        protected void Init_Filters()
        {
            _Accum = 0;
            _Pos = 0;

            _A_Weight = new T_Freq_A_Weighting_SOS();
            _A_Weight.FrameSize_In = _FrameSize;

            _A_Time_Weight = new T_Time_Weighting_SOS();
            _A_Time_Weight.FrameSize_In = _FrameSize;

            _Z_Time_Weight = new T_Time_Weighting_SOS();
            _Z_Time_Weight.FrameSize_In = _FrameSize;

            _A_Square = new T_Square();
            _A_Square.FrameSize_In = _FrameSize;

            _Z_Square = new T_Square();
            _Z_Square.FrameSize_In = _FrameSize;

            _A_WorkBuffer = new double[_FrameSize];
            _Z_WorkBuffer = new double[_FrameSize];
        }
        #endregion
    }
}
