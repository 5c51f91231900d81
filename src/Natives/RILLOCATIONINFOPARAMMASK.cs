/*
 * One flag per location field from executor to cell ID; ALL, 31, is the OR of all five.
 */
namespace ValneTro.Natives
{
    public enum RILLOCATIONINFOPARAMMASK : int
    {
        RIL_PARAM_LU_EXECUTOR = 1,
        RIL_PARAM_LU_HUICCAPP = 2,
        RIL_PARAM_LU_LAC = 4,
        RIL_PARAM_LU_TAC = 8,
        RIL_PARAM_LU_CELLID = 16,
        RIL_PARAM_LU_ALL = 31
    }
}
