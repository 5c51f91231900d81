/*
 * Bit flags, one per IMS failure field; ALL is 31, the OR of the five single bits 1, 2, 4, 8 and
 * 16.
 */
namespace ValneTro.Natives
{
    public enum RILIMSFAILUREPARAMMASK : int
    {
        RIL_PARAM_IMSFAILURE_EXECUTOR = 1,
        RIL_PARAM_IMSFAILURE_MESSAGETYPE = 2,
        RIL_PARAM_IMSFAILURE_MESSAGESUBTYPE = 4,
        RIL_PARAM_IMSFAILURE_ERRORCODE = 8,
        RIL_PARAM_IMSFAILURE_ERRORSTRING = 16,
        RIL_PARAM_IMSFAILURE_ALL = 31
    }
}
