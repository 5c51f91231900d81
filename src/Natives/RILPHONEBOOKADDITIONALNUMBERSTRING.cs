/*
 * Text tagged with dwNumId. ByValTStr keeps 256 UTF-16 characters inline, so at most 255 survive
 * marshalling.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILPHONEBOOKADDITIONALNUMBERSTRING
    {
        public uint cbSize;
        public uint dwNumId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszText;
    }
}
