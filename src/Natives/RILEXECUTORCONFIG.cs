using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public struct RILEXECUTORCONFIG
    {
        public uint cbSize;
        public uint dwFlags;

        /// <summary>
        /// How many of the two lphUiccApps handles are set.
        /// </summary>
        public uint dwNumApps;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U4)]
        public uint[] lphUiccApps;
    }
}
