/*
 * LTE kind codes start at 1, so a zero value names no member.
 */
namespace ValneTro.Natives
{
    public enum RILLTEKIND : int
    {
        RIL_LTEKIND_FDD = 1,
        RIL_LTEKIND_TDD = 2,
        RIL_LTEKIND_Unknown3 = 3,
        RIL_LTEKIND_LteA = 4,
        RIL_LTEKIND_MAX = 2
    }
}
