using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public struct RILRADIOCONFIGURATION
    {
        public uint dwConfigId;
        public RILRADIOCONFIGURATIONRADIOTYPE dwRadioType;

        /// <summary>
        /// RILSYSTEMTYPE bits for each of the two executors.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U4)]
        public uint[] dwSystemTypes;
    }
}
