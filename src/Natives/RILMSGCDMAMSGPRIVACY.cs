/*
 * Privacy class codes 1 to 4; MAX repeats SECRET, and a zeroed field matches no member.
 */
namespace ValneTro.Natives
{
    public enum RILMSGCDMAMSGPRIVACY : int
    {
        RIL_MSGPRIVACYCLASS_NOTRESTRICTED = 1,
        RIL_MSGPRIVACYCLASS_RESTRICTED = 2,
        RIL_MSGPRIVACYCLASS_CONFIDENTIAL = 3,
        RIL_MSGPRIVACYCLASS_SECRET = 4,
        RIL_MSGPRIVACYCLASS_MAX = 4
    }
}
