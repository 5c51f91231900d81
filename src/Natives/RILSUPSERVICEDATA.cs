using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILSUPSERVICEDATA
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public RILSUPSERVICEDATASTATUS dwStatus;
        public uint dwNetworkSSErrorCause;
        public uint dwNetworkCCErrorCause;
        public uint dwVendorErrorCause;
        public uint dwDataSize;

        /// <summary>
        /// Only the first character of the data is inline; the rest (dwDataSize bytes in all)
        /// follows in the native buffer.
        /// </summary>
        public char wszData;
    }
}
