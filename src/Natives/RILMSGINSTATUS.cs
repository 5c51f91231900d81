/*
 * A status report for message dwMsgID, with its recipient, delivery status, protocol and coding.
 * The header and message bytes sit inline in fixed 256- and 512-byte buffers, hence unsafe.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public unsafe struct RILMSGINSTATUS
    {
        public uint dwMsgID;
        public RILADDRESS raTgtRecipAddress;
        /// <summary>
        /// Two RILSYSTEMTIME values in a row, 16 bytes each.
        /// </summary>
        public RILSYSTEMTIME stTgtSCReceiveTime;
        public RILSYSTEMTIME stTgtDischargeTime;
        public uint dwReserved;
        public RILMSGINSTATUSTGTDLVSTATUS dwTgtDlvStatus;
        public RILMSGPROTOCOLID dwProtocolID;
        public RILMSGDCS rmdDataCoding;
        public uint cbHdrLength;
        public uint cchMsgLength;

        public fixed byte rgbHdr[256];

        public fixed byte rgbMsg[512];
    }
}
