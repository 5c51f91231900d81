/*
 * CDMA teleservice IDs, listed out of numeric order (WEMT 4101 comes before VOICEMAIL_VMN_95
 * 4099), though member order does not affect the values. VOICEMAIL_MWI and SELFREG share 262144,
 * so Enum.ToString on that value may return either name.
 */
namespace ValneTro.Natives
{
    public enum RILMSGCDMATELESERVICE : int
    {
        RIL_MSGTELESERVICE_PAGING_OLD = 1,
        RIL_MSGTELESERVICE_MESSAGING_OLD = 2,
        RIL_MSGTELESERVICE_VOICEMAIL_OLD = 3,
        RIL_MSGTELESERVICE_WAP_OLD = 4,
        RIL_MSGTELESERVICE_BROADCAST_OLD = 5,
        RIL_MSGTELESERVICE_SELFREG_OLD = 6,
        RIL_MSGTELESERVICE_PAGING = 4097,
        RIL_MSGTELESERVICE_MESSAGING = 4098,
        RIL_MSGTELESERVICE_WEMT = 4101,
        RIL_MSGTELESERVICE_VOICEMAIL_VMN_95 = 4099,
        RIL_MSGTELESERVICE_VOICEMAIL_MWI = 262144,
        RIL_MSGTELESERVICE_WAP = 4100,
        RIL_MSGTELESERVICE_WAP_CT_MMS = 65002,
        RIL_MSGTELESERVICE_WAP_CT_OMA = 65009,
        RIL_MSGTELESERVICE_BROADCAST = 327680,
        RIL_MSGTELESERVICE_SELFREG = 262144
    }
}
