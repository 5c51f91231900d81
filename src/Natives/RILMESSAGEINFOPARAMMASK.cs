/*
 * Flags for message index, status and body; ALL is 7.
 */
namespace ValneTro.Natives
{
    public enum RILMESSAGEINFOPARAMMASK : int
    {
        RIL_PARAM_MI_INDEX = 1,
        RIL_PARAM_MI_STATUS = 2,
        RIL_PARAM_MI_MESSAGE = 4,
        RIL_PARAM_MI_ALL = 7
    }
}
