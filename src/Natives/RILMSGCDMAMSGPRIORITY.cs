/*
 * Priority codes 1 to 4; MAX repeats EMERGENCY, and zero has no name.
 */
namespace ValneTro.Natives
{
    public enum RILMSGCDMAMSGPRIORITY : int
    {
        RIL_MSGPRIORITY_NORMAL = 1,
        RIL_MSGPRIORITY_HIGH = 2,
        RIL_MSGPRIORITY_URGENT = 3,
        RIL_MSGPRIORITY_EMERGENCY = 4,
        RIL_MSGPRIORITY_MAX = 4
    }
}
