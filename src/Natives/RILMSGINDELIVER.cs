using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public struct RILMSGINDELIVER
    {
        public RILADDRESS raOrigAddress;
        public RILMSGPROTOCOLID dwProtocolID;
        public RILMSGDCS rmdDataCoding;
        public RILSYSTEMTIME stSCReceiveTime;
        public uint dwMsgID;
        public uint cbHdrLength;
        public uint cchMsgLength;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.U1)]
        public byte[] rgbHdr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512, ArraySubType = UnmanagedType.U1)]
        public byte[] rgbMsg;
    }
}
