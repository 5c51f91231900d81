using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILSUBADDRESS
    {
        public uint cbSize;
        public uint dwParams;
        public RILSUBADDRESSTYPE dwType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszSubAddress;
    }
}
