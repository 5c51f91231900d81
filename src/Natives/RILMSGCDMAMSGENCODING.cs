/*
 * Message encoding codes; the value 1 is skipped, UNKNOWN is zero, and MAX shares 11 with LATIN,
 * so converting 11 to a name may give either.
 */
namespace ValneTro.Natives
{
    public enum RILMSGCDMAMSGENCODING : int
    {
        RIL_MSGCODING_UNKNOWN = 0,
        RIL_MSGCODING_7BITASCII = 2,
        RIL_MSGCODING_UNICODE = 3,
        RIL_MSGCODING_7BITGSM = 4,
        RIL_MSGCODING_8BITGSM = 5,
        RIL_MSGCODING_OCTET = 6,
        RIL_MSGCODING_IA5 = 7,
        RIL_MSGCODING_JIS = 8,
        RIL_MSGCODING_KOREAN = 9,
        RIL_MSGCODING_LATIN_HEBREW = 10,
        RIL_MSGCODING_LATIN = 11,
        RIL_MSGCODING_MAX = 11
    }
}
