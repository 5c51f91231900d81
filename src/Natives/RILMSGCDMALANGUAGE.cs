/*
 * CDMA language codes 0 to 7; UNKNOWN is zero, which is the default, and MAX repeats HEBREW's
 * value.
 */
namespace ValneTro.Natives
{
    public enum RILMSGCDMALANGUAGE : int
    {
        RIL_MSGCDMALANG_UNKNOWN = 0,
        RIL_MSGCDMALANG_ENGLISH = 1,
        RIL_MSGCDMALANG_FRENCH = 2,
        RIL_MSGCDMALANG_SPANISH = 3,
        RIL_MSGCDMALANG_JAPANESE = 4,
        RIL_MSGCDMALANG_KOREAN = 5,
        RIL_MSGCDMALANG_CHINESE = 6,
        RIL_MSGCDMALANG_HEBREW = 7,
        RIL_MSGCDMALANG_MAX = 7
    }
}
