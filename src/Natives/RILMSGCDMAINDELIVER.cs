using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// CDMA delivered message; every RILSYSTEMTIME and RILADDRESS is embedded by value, so their
    /// layouts set the offsets of later fields.
    /// </summary>
    public struct RILMSGCDMAINDELIVER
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
        /// cbHdrLength counts bytes used in rgbHdr (at most 140) and cchMsgLength counts bytes used
        /// in rgbMsg (at most 256).
        /// </summary>
        public UInt32 cbHdrLength;
        public UInt32 cchMsgLength;
        /// <summary>
        /// Fixed inline arrays; a managed array of a different length fails to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 140, ArraySubType = UnmanagedType.I1)]
        public byte[] rgbHdr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I1)]
        public byte[] rgbMsg;
    }
}
