/*
 * Presence bits for message fields. Many values are reused under other names; for example, 8388608
 * is HDRLENGTH, SERIALNUMBER, DELIVERYACK and ALERTONMSGDELIVERY. A set bit alone therefore does
 * not identify one field, and Enum.ToString on a shared value may return any of its names.
 */
namespace ValneTro.Natives
{
    public enum RILMESSAGEPARAMMASK : int
    {
        RIL_PARAM_M_SVCCTRADDRESS = 1,
        RIL_PARAM_M_TYPE = 2,
        RIL_PARAM_M_FLAGS = 4,
        RIL_PARAM_M_ORIGADDRESS = 8,
        RIL_PARAM_M_TGTRECIPADDRESS = 16,
        RIL_PARAM_M_DESTADDRESS = 32,
        RIL_PARAM_M_SCRECEIVETIME = 64,
        RIL_PARAM_M_TGTSCRECEIVETIME = 128,
        RIL_PARAM_M_TGTDISCHARGETIME = 256,
        RIL_PARAM_M_PROTOCOLID = 512,
        RIL_PARAM_M_DATACODING = 2048,
        RIL_PARAM_M_TGTDLVSTATUS = 4096,
        RIL_PARAM_M_VPFORMAT = 16384,
        RIL_PARAM_M_VP = 32768,
        RIL_PARAM_M_GEOSCOPE = 131072,
        RIL_PARAM_M_MSGCODE = 262144,
        RIL_PARAM_M_UPDATENUMBER = 524288,
        RIL_PARAM_M_ID = 1048576,
        RIL_PARAM_M_TOTALPAGES = 2097152,
        RIL_PARAM_M_PAGENUMBER = 4194304,
        RIL_PARAM_M_HDRLENGTH = 8388608,
        RIL_PARAM_M_SERIALNUMBER = 8388608,
        RIL_PARAM_M_MSGLENGTH = 16777216,
        RIL_PARAM_M_HDR = 67108864,
        RIL_PARAM_M_MSG = 134217728,
        RIL_PARAM_M_WARNINGTYPE = 536870912,
        RIL_PARAM_M_EUSERALERT = 1073741824,
        /// <summary>
        /// -2147483648 is bit 31; the int base type stores it as the sign bit, so this value and
        /// every composite that includes it are negative.
        /// </summary>
        RIL_PARAM_M_POPUP = -2147483648,
        RIL_PARAM_M_MSGID = 536870912,
        RIL_PARAM_M_ORIGSUBADDRESS = 1073741824,
        RIL_PARAM_M_DESTSUBADDRESS = -2147483648,
        RIL_PARAM_M_DIGIT = 65536,
        RIL_PARAM_M_PRIVACY = 256,
        RIL_PARAM_M_PRIORITY = 512,
        RIL_PARAM_M_TELESERVICE = 1024,
        RIL_PARAM_M_LANG = 2048,
        RIL_PARAM_M_VALIDITYPERIODABS = 4096,
        RIL_PARAM_M_VALIDITYPERIODREL = 8192,
        RIL_PARAM_M_DEFERREDDELTIMEABS = 16384,
        RIL_PARAM_M_DEFERREDDELTIMEREL = 32768,
        RIL_PARAM_M_ENCODING = 131072,
        RIL_PARAM_M_USERRESPONSECODE = 262144,
        RIL_PARAM_M_DISPLAYMODE = 524288,
        RIL_PARAM_M_CALLBACKNUM = 16,
        RIL_PARAM_M_NUMMSGS = 128,
        RIL_PARAM_M_CAUSECODE = 1048576,
        RIL_PARAM_M_REPLYSEQNUMBER = 2097152,
        RIL_PARAM_M_SERVICEID = 2097152,
        RIL_PARAM_M_USERACK = 4194304,
        RIL_PARAM_M_DELIVERYACK = 8388608,
        RIL_PARAM_M_ALERTONMSGDELIVERY = 8388608,
        RIL_PARAM_M_HDRLENGTHCDMA = 33554432,
        RIL_PARAM_M_MSGSTATUSTYPE = 268435456,
        RIL_PARAM_M_BEARERREPLYACK = 268435456,
        /// <summary>
        /// 226495054 = MSG 134217728 + HDR 67108864 + MSGLENGTH 16777216 + HDRLENGTH 8388608 +
        /// DATACODING 2048 + PROTOCOLID 512 + SCRECEIVETIME 64 + ORIGADDRESS 8 + FLAGS 4 + TYPE 2.
        /// </summary>
        RIL_PARAM_M_ALL_IN_DELIVER = 226495054,
        RIL_PARAM_M_ALL_IN_STATUS = 763370390,
        RIL_PARAM_M_ALL_OUT_SUBMIT = 226544166,
        RIL_PARAM_M_ALL_BC_GENERAL = 159254530,
        RIL_PARAM_M_ALL_IN_IS637DELIVER = 1766465498,
        /// <summary>
        /// This composite includes bit 31, which is why it is negative.
        /// </summary>
        RIL_PARAM_M_ALL_OUT_IS637SUBMIT = -1177813198,
        RIL_PARAM_M_ALL_IN_IS637STATUS = 2033584202,
        RIL_PARAM_M_ALL_OUT_IS637STATUS = -1457059806
    }
}
