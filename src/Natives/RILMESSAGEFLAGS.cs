/*
 * Message flags, each a single bit from 1 to 64; NONE is zero, and ALL, 127, is the OR of all
 * seven.
 */
namespace ValneTro.Natives
{
    public enum RILMESSAGEFLAGS : int
    {
        RIL_MSGFLAG_NONE = 0,
        RIL_MSGFLAG_MORETOSEND = 1,
        RIL_MSGFLAG_REPLYPATH = 2,
        RIL_MSGFLAG_HEADER = 4,
        RIL_MSGFLAG_REJECTDUPS = 8,
        RIL_MSGFLAG_STATUSREPORTRETURNED = 16,
        RIL_MSGFLAG_STATUSREPORTREQUESTED = 32,
        RIL_MSGFLAG_CAUSEDBYCOMMAND = 64,
        RIL_MSGFLAG_ALL = 127
    }
}
