/*
 * Int codes for an IMS failure context; MAX repeats INCALL's value 2, the highest.
 */
namespace ValneTro.Natives
{
    public enum RILIMSFAILUREMESSAGETYPE : int
    {
        RIL_IMSFAILUREMESSAGETYPE_REGISTER = 0,
        RIL_IMSFAILUREMESSAGETYPE_SUBSCRIBE = 1,
        RIL_IMSFAILUREMESSAGETYPE_INCALL = 2,
        RIL_IMSFAILUREMESSAGETYPE_MAX = 2,
    }
}
