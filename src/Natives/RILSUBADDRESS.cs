/*
 * A subaddress and its type. The 256 UTF-16 characters sit inline as a fixed buffer, hence unsafe.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct RILSUBADDRESS
    {
        public uint cbSize;
        public uint dwParams;
        public RILSUBADDRESSTYPE dwType;

        public fixed char wszSubAddress[256];
    }
}
