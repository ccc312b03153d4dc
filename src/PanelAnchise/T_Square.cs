/*
 * Squares each sample of a frame; it is a stateless block that the level meter uses for its power
 * stages.
 */
using System;

namespace PanelAnchise
{
    public class T_Square : I_DSP_Block
    {
        protected int _FrameSize;

        #region I_DSP_Interface
        public int FrameSize_In
        {
            get { return 0; }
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
        /// Works element by element, so input and output may share one array. It processes
        /// _FrameSize samples, which stays 0 until FrameSize_In is set to a positive value.
        /// </summary>
        public bool Process(double[] data_in, int in_offs, double[] data_out, int out_offs)
        {
            for (int i = 0; i < _FrameSize; i++)
            {
                data_out[out_offs + i] = Math.Pow(data_in[in_offs + i], 2.0);
            }
            return true;
        }

        public void Reset()
        {

        }
        #endregion
    }
}
