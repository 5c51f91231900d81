/*
 * A delivered message with its origin address and receive time. The header and message bytes sit
 * inline in fixed 256- and 512-byte buffers, hence unsafe.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public unsafe struct RILMSGINDELIVER
    {
        public RILADDRESS raOrigAddress;
        public RILMSGPROTOCOLID dwProtocolID;
        public RILMSGDCS rmdDataCoding;
        public RILSYSTEMTIME stSCReceiveTime;
        public uint dwMsgID;
        public uint cbHdrLength;
        public uint cchMsgLength;

        public fixed byte rgbHdr[256];

        public fixed byte rgbMsg[512];
    }
}
