using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// A phone number or other address. The 256 UTF-16 characters of wszAddress are inline, so the
    /// struct is 528 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct RILADDRESS
    {
        public uint cbSize;
        public uint dwParams;

        /// <summary>
        /// RILADDRESSTYPE and RILADDRESSNUMPLAN values, kept as raw uints because those enums are
        /// not declared here.
        /// </summary>
        public uint dwType;

        public uint dwNumPlan;

        public fixed char wszAddress[256];
    }
}
