using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public struct RILMSGINSTATUS
    {
        public uint dwMsgID;
        public RILADDRESS raTgtRecipAddress;
        public RILSYSTEMTIME stTgtSCReceiveTime;
        public RILSYSTEMTIME stTgtDischargeTime;
        public uint dwReserved;
        public RILMSGINSTATUSTGTDLVSTATUS dwTgtDlvStatus;
        public RILMSGPROTOCOLID dwProtocolID;
        public RILMSGDCS rmdDataCoding;
        public uint cbHdrLength;
        public uint cchMsgLength;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.U1)]
        public byte[] rgbHdr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512, ArraySubType = UnmanagedType.U1)]
        public byte[] rgbMsg;
    }
}
