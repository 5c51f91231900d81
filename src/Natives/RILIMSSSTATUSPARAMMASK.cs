/*
 * Bit flags for six IMS status fields, the powers of two from 1 to 32; ALL, 63, sets every one of
 * them.
 */
namespace ValneTro.Natives
{
    public enum RILIMSSSTATUSPARAMMASK : int
    {
        RIL_PARAM_IMSSTATUS_EXECUTOR = 1,
        RIL_PARAM_IMSSTATUS_HUICCAPP = 2,
        RIL_PARAM_IMSSTATUS_AVAILABLESERVICES = 4,
        RIL_PARAM_IMSSTATUS_SMSSUPPORTEDFORMAT = 8,
        RIL_PARAM_IMSSTATUS_SERVINGDOMAIN = 16,
        RIL_PARAM_IMSSTATUS_SYSTEMTYPE = 32,
        RIL_PARAM_IMSSTATUS_ALL = 63
    }
}
