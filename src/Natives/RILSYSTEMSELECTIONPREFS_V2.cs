using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// V1 followed by the acquisition order; dwAcquisitionOrderSize says how many of the 16 entries
    /// are used.
    /// </summary>
    public struct RILSYSTEMSELECTIONPREFS_V2
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwSystemTypes;
        public RILSYSTEMSELECTIONPREFSMODE dwMode;
        public RILOPERATORNAMES plmnInfo;
        public RILSYSTEMSELECTIONPREFSROAMINGMODE dwRoamingMode;
        public uint dwAcquisitionOrderSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U4)]
        public uint[] AcquisitionOrder;
    }
}
