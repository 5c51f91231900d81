/*
 * IMS system types; UNKNOWN is zero, which is also the default of an uninitialised field.
 */
namespace ValneTro.Natives
{
    public enum RILIMSSYSTEMTYPE : int
    {
        RIL_IMSSYSTEMTYPE_UNKNOWN = 0,
        RIL_IMSSYSTEMTYPE_WIFI = 1,
        RIL_IMSSYSTEMTYPE_LTE = 2,
        RIL_IMSSYSTEMTYPE_MAX = 2
    }
}
