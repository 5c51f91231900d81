using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// cszAppName is an 8-bit string (the struct's default ANSI charset), unlike the UTF-16 names
    /// elsewhere.
    /// </summary>
    public struct RILUICCAPPINFO
    {
        public uint cbSize;
        public uint dwParams;
        public uint hUiccApp;
        public RILUICCAPPTYPE dwUiccAppType;
        public uint dwAppIdLength;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        public byte[] bAppId;

        public uint dwAppNameLength;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string cszAppName;

        public uint dwNumPins;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
        public byte[] bPinRef;
    }
}
