/*
 * Subscriber address, description and service. The description keeps 256 UTF-16 characters inline,
 * so at most 255 survive marshalling.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILSUBSCRIBERINFO
    {
        public uint cbSize;
        public uint dwParams;
        public RILADDRESS raAddress;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszDescription;

        public RILSUBSCRIBERINFOSERVICE dwService;
    }
}
