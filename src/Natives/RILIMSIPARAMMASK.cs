/*
 * Bit flags for IMSI fields; ALL, 7, is 1, 2 and 4 combined.
 */
namespace ValneTro.Natives
{
    public enum RILIMSIPARAMMASK : int
    {
        RIL_PARAM_IMSI_IMSI = 1,
        RIL_PARAM_IMSI_MCC = 2,
        RIL_PARAM_IMSI_MNC = 4,
        RIL_PARAM_IMSI_ALL = 7
    }
}
