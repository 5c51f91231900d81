/*
 * Outbound CDMA message record stored as the unMsgCDMAOutSubmit member of RILMESSAGE_RILMSGUNION.
 * Destination addressing, timing, acknowledgement requests and coding come first, then an inline
 * 140-byte header buffer and an inline 256-byte body buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public unsafe struct RILMSGCDMAOUTSUBMIT
    {
        public RILADDRESS raDestAddress;
        public RILSUBADDRESS rsaDestSubaddr;
        /// <summary>
        /// Each bool here is marshaled as a 4-byte Win32 BOOL, which keeps the native offsets of
        /// all the fields that follow it.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool bDigit;
        public RILSYSTEMTIME stValidityPeriodAbs;
        public RILSYSTEMTIME stValidityPeriodRel;
        public RILSYSTEMTIME stDeferredDelTimeAbs;
        public RILSYSTEMTIME stDeferredDelTimeRel;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bDeliveryAckRequest;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bUserAckRequest;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bBearerReplyRequest;
        public UInt32 dwReplySeqNumber;
        public RILMSGCDMAMSGDISPLAYMODE dwMsgDisplayMode;
        public RILADDRESS raCallBackNumber;
        public RILMSGCDMAMSGPRIORITY dwMsgPriority;
        public RILMSGCDMAMSGPRIVACY dwMsgPrivacy;
        public UInt32 dwTeleservice;
        public UInt32 dwMsgID;
        public RILMSGCDMALANGUAGE dwMsgLang;
        public RILMSGCDMAMSGENCODING dwMsgEncoding;
        /// <summary>
        /// These are the counts for rgbHdr and rgbMsg; fixed buffers are not bounds-checked, so the
        /// counts must stay within 140 and 256.
        /// </summary>
        public UInt32 cbHdrLength;
        public UInt32 cchMsgLength;
        public fixed byte rgbHdr[140];
        public fixed byte rgbMsg[256];
    }
}
