/*
 * Broadcast message record stored as the unMsgBcGeneral member of RILMESSAGE_RILMSGUNION; its
 * fields sit in declared order, and both bools are marshaled as 4-byte BOOLs.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// Broadcast message layout; the arrays are fixed buffers inline in the struct.
    /// </summary>
    public unsafe struct RILMSGBCGENERAL
    {
        public RILGEOSCOPE dwGeoScope;
        public UInt32 dwMsgCode;
        public UInt32 dwUpdateNumber;
        public UInt32 dwID;
        public UInt32 dwSerialNumber;
        public RILMSGDCS rmdDataCoding;
        public UInt32 dwTotalPages;
        public UInt32 dwPageNumber;
        public RILMSGBCGENERALWARNINGTYPE dwWarningType;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bEmergencyUserAlert;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bMessagePopup;
        public RILSYSTEMTIME stSCReceiveTime;
        public fixed byte digSig[43];
        /// <summary>
        /// Unsafe code indexes rgbMsg without bounds checks, so any read sized by cchMsgLength has
        /// to stop within the 512 bytes.
        /// </summary>
        public UInt32 cchMsgLength;
        public fixed byte rgbMsg[512];
    }
}
