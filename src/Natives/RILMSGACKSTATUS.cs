/*
 * Acknowledgement status codes 1 to 3; MAX repeats ERROR.
 */
namespace ValneTro.Natives
{
    public enum RILMSGACKSTATUS : int
    {
        RIL_MSGACKSTATUS_STORED = 1,
        RIL_MSGACKSTATUS_FAIL_MEM_FULL = 2,
        RIL_MSGACKSTATUS_ERROR = 3,
        RIL_MSGACKSTATUS_MAX = 3
    }
}
