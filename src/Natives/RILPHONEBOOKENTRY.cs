using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// The additional numbers and e-mail addresses follow the entry in the native buffer; the
    /// Offset fields give their place from the start of the entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILPHONEBOOKENTRY
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwIndex;
        public RILADDRESS raAddress;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszText;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszSecondName;

        public uint dwGroupIdCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.U4)]
        public uint[] rgdwGroupId;

        public uint dwAdditionalNumCount;
        public uint dwAdditionalNumSize;
        public uint dwAdditionalNumOffset;
        public uint dwEmailCount;
        public uint dwEmailSize;
        public uint dwEmailOffset;
    }
}
