/*
 * An outgoing message to raDestAddress with its dwVPFormat and stVP. The header and message bytes
 * sit inline in fixed 256- and 512-byte buffers.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public unsafe struct RILMSGOUTSUBMIT
    {
        public RILADDRESS raDestAddress;
        public RILMSGPROTOCOLID dwProtocolID;
        public RILMSGDCS rmdDataCoding;
        public RILMSGOUTSUBMITVPFORMAT dwVPFormat;
        public RILSYSTEMTIME stVP;
        public uint dwMsgID;
        public uint cbHdrLength;
        public uint cchMsgLength;

        public fixed byte rgbHdr[256];

        public fixed byte rgbMsg[512];
    }
}
