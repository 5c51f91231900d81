/*
 * Bit flags for IMS services, each a distinct power of two from 1 to 128, so ALL equals 255, with
 * the low byte fully set.
 */
namespace ValneTro.Natives
{
    public enum RILIMSSERVICE : int
    {
        RIL_IMS_SERVICE_SMS = 1,
        RIL_IMS_SERVICE_VOICE = 2,
        RIL_IMS_SERVICE_VIDEO = 4,
        RIL_IMS_SERVICE_CUSTOM = 8,
        RIL_IMS_SERVICE_SUPSVC = 16,
        RIL_IMS_SERVICE_RCS = 32,
        RIL_IMS_SERVICE_USSD = 64,
        RIL_IMS_SERVICE_E_VOICE = 128,
        RIL_IMS_SERVICE_ALL = 255
    }
}
