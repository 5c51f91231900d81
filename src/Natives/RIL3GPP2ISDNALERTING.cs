namespace ValneTro.Natives
{
    /// <summary>
    /// ISDN alerting pattern of a 3GPP2 (CDMA) network; ALERTINGOFF (0) stops it. MAX repeats
    /// PINGRING.
    /// </summary>
    public enum RIL3GPP2ISDNALERTING : int
    {
        RIL_3GPP2ISDNALERTING_ALERTINGOFF = 0,
        RIL_3GPP2ISDNALERTING_NORMAL = 1,
        RIL_3GPP2ISDNALERTING_INTERGROUP = 2,
        RIL_3GPP2ISDNALERTING_SPECIAL = 3,
        RIL_3GPP2ISDNALERTING_PINGRING = 4,
        RIL_3GPP2ISDNALERTING_MAX = 4
    }
}
