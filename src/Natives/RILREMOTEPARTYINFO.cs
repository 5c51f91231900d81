/*
 * Address, subaddress and description (at most 255 characters after marshalling) for one executor.
 * It adds separate number and name presentation indicators and an id.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILREMOTEPARTYINFO
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public RILADDRESS raAddress;
        public RILSUBADDRESS rsaSubAddress;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszDescription;

        public RILREMOTEPARTYINFOVALUE dwNumberPresentationIndicator;
        public RILREMOTEPARTYINFOVALUE dwNamePresentationIndicator;
        public uint dwID;
    }
}
