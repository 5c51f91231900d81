/*
 * An emergency number with its category bits, for one executor and one UICC application handle.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILEMERGENCYNUMBER
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint hUiccApp;

        /// <summary>
        /// RILEMERGENCYNUMBERCATEGORY bits as a raw uint.
        /// </summary>
        public uint dwCategory;

        /// <summary>
        /// ByValTStr with SizeConst 8 keeps 8 UTF-16 characters inline, terminator included, so a
        /// longer number is cut to 7 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string wszEmergencyNumber;
    }
}
