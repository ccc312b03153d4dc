/*
 * Filters each input frame through a cascade of biquad sections loaded from a binary file and
 * keeps every M-th filtered sample. The sampling phase carries across frames, so the kept samples
 * stay evenly spaced over frame boundaries. FrameSize_In must be set before Process, because it
 * allocates the buffers, and Load_Sections supplies the sections. Kept samples gather in
 * _Out_Buffer and are handed out only in whole blocks of ceil(FrameSize_In / M).
 */
using System;
using System.Collections.Generic;

namespace PanelAnchise
{
    public class T_Decimator : I_DSP_Block
    {
        protected double _G;
        protected System.Collections.Generic.List<T_IIR_BiQuad> _SOS;
        protected bool _Taps_Loaded;
        protected double[] _In_Buffer;
        protected double[] _Out_Buffer;
        protected double[] _Filter_Buffer;
        protected int _FrameSize;
        protected int _M;
        /// <summary>
        /// _Rem is the index in the next frame of the first sample to keep, and _Rem_Idx counts
        /// samples gathered in _Out_Buffer toward a full output block.
        /// </summary>
        protected int _Rem;
        protected int _Rem_Idx;

        public T_Decimator(int M)
        {
            _SOS = new System.Collections.Generic.List<T_IIR_BiQuad>();
            _M = M;
            _Rem = 0;
        }
        #region I_DSP_Interface
        public int FrameSize_Out
        {
            get { return (int)Math.Ceiling(_FrameSize / (double)_M); }
            set { }
        }

        /// <summary>
        /// Expects an 8-byte gain followed by six doubles per section in the order B0, B1, B2, A0,
        /// A1, A2, and the length checks reject other sizes. A 104-byte file gives two sections and
        /// an 8-byte file gives none, while an empty file fails because -8 / 8 is not a multiple of
        /// 6. The file gain times M goes on the first section only, and new sections are appended
        /// to any already loaded.
        /// </summary>
        public bool Load_Sections(string fname)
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
                        BQ.G = G_T * _M;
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
                return false;
            }
        }

        public int FrameSize_In
        {
            get
            {
                return _FrameSize;
            }
            set
            {
                // Non-positive or unchanged sizes are ignored; a new size reallocates all three
                // buffers and restarts the decimation phase and the output count.
                if (_FrameSize != value && value > 0)
                {
                    _FrameSize = value;
                    _In_Buffer = new double[_FrameSize];
                    _Out_Buffer = new double[_FrameSize];
                    _Filter_Buffer = new double[_FrameSize];
                    _Rem_Idx = 0;
                    _Rem = 0;
                }
            }
        }

        public bool Process(double[] data_in, int in_offs, double[] data_out, int out_offs)
        {
            if (_In_Buffer == null) return false;
            if (_In_Buffer.Length != _FrameSize) return false;

            if (_Out_Buffer == null) return false;
            if (_Out_Buffer.Length != _FrameSize) return false;
            Array.Copy(data_in, in_offs, _In_Buffer, 0, _FrameSize);
            foreach (T_IIR_BiQuad bq in _SOS)
            {
                bq.Process(_In_Buffer, 0, _Filter_Buffer, 0, _FrameSize);
                Array.Copy(_Filter_Buffer, _In_Buffer, _FrameSize);
            }

            Int32 OutFrameSize = (int)Math.Ceiling(_FrameSize / (double)_M);
            bool out_ok = false;

            // With a frame of 10 and M of 3 the block is 4, so the first frame keeps indices 0, 3,
            // 6 and 9 and emits a block. The phase update then makes _Rem 2, so the next frame
            // keeps 2, 5 and 8, fills only 3 of 4 slots and returns false.
            for (int i = 0; i < OutFrameSize; i++)
            {
                if (!(i * _M + _Rem < _FrameSize))
                {
                    break;
                }
                _Out_Buffer[_Rem_Idx++] = _Filter_Buffer[i * _M + _Rem];
                if (_Rem_Idx == OutFrameSize)
                {
                    Array.Copy(_Out_Buffer, 0, data_out, 0, OutFrameSize);
                    _Rem_Idx = 0;
                    out_ok = true;
                }
            }

            if (_Rem_Idx == OutFrameSize)
            {
                Array.Copy(_Out_Buffer, 0, data_out, 0, OutFrameSize);
                _Rem_Idx = 0;
                out_ok = true;
            }

            // The next phase is the distance from this frame's last kept index to the next
            // multiple of M past the frame end: for 10 samples and _Rem 2 it is 3 - (8 % 3) = 1,
            // that is index 11 seen as index 1 of the next frame.
            if ((_FrameSize - _Rem) % _M == 0)
                _Rem = 0;
            else
                _Rem = _M - (_FrameSize - _Rem) % _M;

            return out_ok;

        }

        public void Reset()
        {
            Array.Clear(_In_Buffer, 0, _FrameSize);
            Array.Clear(_Out_Buffer, 0, _FrameSize);
            foreach (T_IIR_BiQuad bq in _SOS)
            {
                bq.Reset();
            }
        }
        #endregion
    }
}
