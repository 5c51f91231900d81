namespace ValneTro.Natives
{
    /// <summary>
    /// Whether a call barring is on. MAX repeats ENABLED.
    /// </summary>
    public enum RILCALLBARRINGSTATUSPARAMSSTATUS : int
    {
        RIL_BARRINGSTATUS_DISABLED = 1,
        RIL_BARRINGSTATUS_ENABLED = 2,
        RIL_BARRINGSTATUS_MAX = 2
    }
}
