namespace ValneTro.Natives
{
    /// <summary>
    /// Tone a 3GPP2 (CDMA) network asks the phone to play; TONEOFF (0) stops it. MAX repeats PIP.
    /// </summary>
    public enum RIL3GPP2TONE : int
    {
        RIL_3GPP2TONE_TONEOFF = 0,
        RIL_3GPP2TONE_DIAL = 1,
        RIL_3GPP2TONE_RINGBACK = 2,
        RIL_3GPP2TONE_INTERCEPT = 3,
        RIL_3GPP2TONE_ABRVINTERCEPT = 4,
        RIL_3GPP2TONE_REORDER = 5,
        RIL_3GPP2TONE_ABRVREORDER = 6,
        RIL_3GPP2TONE_BUSY = 7,
        RIL_3GPP2TONE_CONFIRM = 8,
        RIL_3GPP2TONE_ANSWER = 9,
        RIL_3GPP2TONE_CALLWAITING = 10,
        RIL_3GPP2TONE_PIP = 11,
        RIL_3GPP2TONE_MAX = 11
    }
}
