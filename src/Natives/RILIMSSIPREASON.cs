/*
 * SIP reason codes; MAX shares the value 1 with NOT_AUTHORIZED_FOR_SERVICE.
 */
namespace ValneTro.Natives
{
    public enum RILIMSSIPREASON : int
    {
        RIL_IMSSIPREASON_NONE = 0,
        RIL_IMSSIPREASON_NOT_AUTHORIZED_FOR_SERVICE = 1,
        RIL_IMSSIPREASON_MAX = 1
    }
}
