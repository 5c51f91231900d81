/*
 * Message status codes 1 to 5; MAX equals STOSENT, and zero has no name.
 */
namespace ValneTro.Natives
{
    public enum RILMESSAGESTATUS : int
    {
        RIL_MSGSTATUS_UNKNOWN = 1,
        RIL_MSGSTATUS_RECUNREAD = 2,
        RIL_MSGSTATUS_RECREAD = 3,
        RIL_MSGSTATUS_STOUNSENT = 4,
        RIL_MSGSTATUS_STOSENT = 5,
        RIL_MSGSTATUS_MAX = 5
    }
}
