using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public struct RILRFSTATE
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwRFState;
        public uint dwRFDataSize;

        /// <summary>
        /// One inline byte; dwRFDataSize bytes follow in the native buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.U1)]
        public byte[] bRFData;
    }
}
