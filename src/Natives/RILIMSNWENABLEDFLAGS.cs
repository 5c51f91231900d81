/*
 * Flags for enabled IMS network features; NONE is zero, and ALL, 15, is the OR of the four single
 * bits.
 */
namespace ValneTro.Natives
{
    public enum RILIMSNWENABLEDFLAGS : int
    {
        RIL_IMS_NW_ENABLED_FLAG_NONE = 0,
        RIL_IMS_NW_ENABLED_FLAG_PROVISION = 1,
        RIL_IMS_NW_ENABLED_FLAG_VOICE = 2,
        RIL_IMS_NW_ENABLED_FLAG_VIDEO = 4,
        RIL_IMS_NW_ENABLED_FLAG_EAB = 8,
        RIL_IMS_NW_ENABLED_FLAG_ALL = 15
    }
}
