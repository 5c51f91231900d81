namespace ValneTro.Natives
{
    /// <summary>
    /// Tone a 3GPP network asks the phone to play; TONEOFF (0) stops it. MAX repeats CALLDROPPED.
    /// </summary>
    public enum RIL3GPPTONE : int
    {
        RIL_3GPPTONE_TONEOFF = 0,
        RIL_3GPPTONE_RINGBACK = 1,
        RIL_3GPPTONE_BUSY = 2,
        RIL_3GPPTONE_CONGESTION = 3,
        RIL_3GPPTONE_AUTHENTICATIONFAILURE = 4,
        RIL_3GPPTONE_NUMBERUNOBTAINABLE = 5,
        RIL_3GPPTONE_CALLDROPPED = 6,
        RIL_3GPPTONE_MAX = 6
    }
}
