namespace ValneTro.Natives
{
    /// <summary>
    /// Which side ended a call; UNKNOWN (0) when the modem cannot tell. MAX repeats REMOTE.
    /// </summary>
    public enum RILCALLINFODISCONNECTINITIATOR : int
    {
        RIL_DISCINIT_UNKNOWN = 0,
        RIL_DISCINIT_LOCAL = 1,
        RIL_DISCINIT_REMOTE = 2,
        RIL_DISCINIT_MAX = 2
    }
}
