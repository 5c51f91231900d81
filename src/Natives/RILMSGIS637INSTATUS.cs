/*
 * A CDMA message status with origin address and subaddress, receive time, cause, reply and
 * response codes, status type, language and encoding. Unlike the 3GPP message structs it has no
 * header buffer, only a fixed inline 512-byte message buffer.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    public unsafe struct RILMSGIS637INSTATUS
    {
        public RILADDRESS raOrigAddress;
        public RILSUBADDRESS rsaOrigSubaddr;
        public RILSYSTEMTIME stSCReceiveTime;
        public uint dwCauseCode;
        public uint dwReplySeqNumber;
        public uint dwUserResponseCode;
        public RILMSGCDMAMSGSTATUSTYPE dwMsgStatusType;
        public uint dwMsgID;
        public RILMSGCDMALANGUAGE dwMsgLang;
        public RILMSGCDMAMSGENCODING dwMsgEncoding;
        public uint cchMsgLength;

        public fixed byte rgbMsg[512];
    }
}
