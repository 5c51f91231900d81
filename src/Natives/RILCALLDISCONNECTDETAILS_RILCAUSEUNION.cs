using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// All members start at offset 0; the largest two are 8 bytes, so the union is 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct RILCALLDISCONNECTDETAILS_RILCAUSEUNION
    {
        [FieldOffset(0)]
        public RILGPPCAUSE unGPPCause;
        [FieldOffset(0)]
        public RILGPPREJECTCAUSE unGPPRejectCause;
        [FieldOffset(0)]
        public RILGPP2CAUSE unGPP2Cause;
        [FieldOffset(0)]
        public RILIMSSIPCAUSE unIMSSIPCause;
        [FieldOffset(0)]
        public uint dwASCode;
        [FieldOffset(0)]
        public uint dwOtherCode;
    }
}
