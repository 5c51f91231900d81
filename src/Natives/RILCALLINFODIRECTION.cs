namespace ValneTro.Natives
{
    /// <summary>
    /// Whether a call came in or went out. MAX repeats OUTGOING.
    /// </summary>
    public enum RILCALLINFODIRECTION : int
    {
        RIL_CALLDIR_INCOMING = 1,
        RIL_CALLDIR_OUTGOING = 2,
        RIL_CALLDIR_MAX = 2
    }
}
