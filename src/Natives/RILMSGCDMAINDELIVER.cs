/*
 * Inbound CDMA message record stored as the unMsgCDMAInDeliver member of RILMESSAGE_RILMSGUNION.
 * Addresses, times, priority, privacy, language and encoding come first, and the header and body
 * close the record as inline buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public unsafe struct RILMSGCDMAINDELIVER
    {
        public RILADDRESS raOrigAddress;
        public RILSUBADDRESS rsaOrigSubaddr;
        public RILSYSTEMTIME stSCReceiveTime;
        public RILSYSTEMTIME stValidityPeriodAbs;
        public RILSYSTEMTIME stValidityPeriodRel;
        public RILSYSTEMTIME stDeferredDelTimeAbs;
        public RILSYSTEMTIME stDeferredDelTimeRel;
        public UInt32 dwNumMsgs;
        public RILADDRESS raCallBackNumber;
        public RILMSGCDMAMSGPRIORITY dwMsgPriority;
        public UInt32 dwAlertOnMsgDelivery;
        public RILMSGCDMAMSGPRIVACY dwMsgPrivacy;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bUserAckRequest;
        public RILMSGCDMAMSGDISPLAYMODE dwMsgDisplayMode;
        public UInt32 dwTeleservice;
        public UInt32 dwServiceID;
        public UInt32 dwMsgID;
        public RILMSGCDMALANGUAGE dwMsgLang;
        public RILMSGCDMAMSGENCODING dwMsgEncoding;
        /// <summary>
        /// cbHdrLength and cchMsgLength are plain counts beside the 140-byte rgbHdr and the
        /// 256-byte rgbMsg; nothing in the type limits them, so readers have to bound them by those
        /// sizes.
        /// </summary>
        public UInt32 cbHdrLength;
        public UInt32 cchMsgLength;
        /// <summary>
        /// Fixed inline buffers of the native lengths.
        /// </summary>
        public fixed byte rgbHdr[140];
        public fixed byte rgbMsg[256];
    }
}
