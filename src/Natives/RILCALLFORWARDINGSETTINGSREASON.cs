namespace ValneTro.Natives
{
    /// <summary>
    /// Why a call is forwarded. The values are not listed in the documentation; they count up from
    /// the first member as in the neighbouring RIL enums, and MAX repeats the last one.
    /// </summary>
    public enum RILCALLFORWARDINGSETTINGSREASON : int
    {
        RIL_FWDREASON_UNCONDITIONAL = 1,
        RIL_FWDREASON_MOBILEBUSY = 2,
        RIL_FWDREASON_NOREPLY = 3,
        RIL_FWDREASON_UNREACHABLE = 4,
        RIL_FWDREASON_ALLFORWARDING = 5,
        RIL_FWDREASON_ALLCONDITIONAL = 6,
        RIL_FWDREASON_MAX = 6
    }
}
