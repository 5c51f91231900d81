/*
 * A group's id, type and flags with its text. The text keeps 32 UTF-16 characters inline, so at
 * most 31 survive marshalling.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILRADIOSTATEGROUP
    {
        public uint dwGroupId;
        public uint dwGroupType;
        public uint dwGroupFlags;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string wszGroupText;
    }
}
