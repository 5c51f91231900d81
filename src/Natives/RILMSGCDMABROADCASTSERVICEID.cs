/*
 * CDMA broadcast service IDs, five consecutive values from 4096 to 4100, with no zero member.
 */
namespace ValneTro.Natives
{
    public enum RILMSGCDMABROADCASTSERVICEID : int
    {
        RIL_1xBROADCAST_CMAS_PRESIDENTIAL = 4096,
        RIL_1xBROADCAST_CMAS_EXTREME = 4097,
        RIL_1xBROADCAST_CMAS_SEVERE = 4098,
        RIL_1xBROADCAST_CMAS_AMBER = 4099,
        RIL_1xBROADCAST_CMAS_TEST = 4100
    }
}
