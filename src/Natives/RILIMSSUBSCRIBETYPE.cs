/*
 * Subscription type codes 0 to 2; MAX repeats CONFERENCE's value.
 */
namespace ValneTro.Natives
{
    public enum RILIMSSUBSCRIBETYPE : int
    {
        RIL_IMSSUBSCRIBETYPE_REG = 0,
        RIL_IMSSUBSCRIBETYPE_MWI = 1,
        RIL_IMSSUBSCRIBETYPE_CONFERENCE = 2,
        RIL_IMSSUBSCRIBETYPE_MAX = 2
    }
}
