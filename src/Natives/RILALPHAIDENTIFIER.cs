using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILALPHAIDENTIFIER
    {
        public uint cbSize;
        public uint dwParams;

        /// <summary>
        /// A RILALPHAIDENTIFIDERTYPE value, kept as a raw uint.
        /// </summary>
        public uint dwType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszReason;
    }
}
