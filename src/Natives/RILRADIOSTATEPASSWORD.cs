/*
 * A password with its id. The 32-character inline field lets at most 31 characters through
 * marshalling.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILRADIOSTATEPASSWORD
    {
        public uint dwPasswordId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string wszPassword;
    }
}
