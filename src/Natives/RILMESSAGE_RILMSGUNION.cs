using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// All members share offset 0 so only one is meaningful at a time, chosen by the message type;
    /// each member's size sets the union size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct RILMESSAGE_RILMSGUNION
    {
        /// <summary>
        /// The members keep their arrays and strings as fixed buffers, so no reference field
        /// overlaps another member and the runtime loads the type.
        /// </summary>
        [FieldOffset(0)]
        public RILMSGINDELIVER unMsgInDeliver;
        [FieldOffset(0)]
        public RILMSGINSTATUS unMsgInStatus;
        [FieldOffset(0)]
        public RILMSGOUTSUBMIT unMsgOutSubmit;
        [FieldOffset(0)]
        public RILMSGBCGENERAL unMsgBcGeneral;
        [FieldOffset(0)]
        public RILMSGIS637INSTATUS unMsgIS637InStatus;
        [FieldOffset(0)]
        public RILMSGCDMAINDELIVER unMsgCDMAInDeliver;
        [FieldOffset(0)]
        public RILMSGCDMAOUTSUBMIT unMsgCDMAOutSubmit;
    }
}
