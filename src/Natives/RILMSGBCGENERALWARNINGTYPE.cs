/*
 * Warning type codes 0 to 5; EARTHQUAKE is zero, so a zeroed record reads as that type.
 */
namespace ValneTro.Natives
{
    public enum RILMSGBCGENERALWARNINGTYPE : int
    {
        RIL_WARNINGTYPE_EARTHQUAKE = 0,
        RIL_WARNINGTYPE_TSUNAMI = 1,
        RIL_WARNINGTYPE_EARTHQUAKETSUNAMI = 2,
        RIL_WARNINGTYPE_TEST = 3,
        RIL_WARNINGTYPE_OTHER = 4,
        RIL_WARNINGTYPE_RESERVED = 5,
        RIL_WARNINGTYPE_MAX = 5
    }
}
