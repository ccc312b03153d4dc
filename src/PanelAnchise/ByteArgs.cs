using System;

namespace PanelAnchise
{
    /// <summary>
    /// Progress of a download: bytes received so far and the size of the whole file.
    /// </summary>
    public class ByteArgs : EventArgs
    {
        public int downloaded;
        public int total;
    }
}
