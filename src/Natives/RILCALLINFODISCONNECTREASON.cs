namespace ValneTro.Natives
{
    /// <summary>
    /// Why a call ended; NULL (0) when no reason is given. MAX repeats HANDOVER_MERGE.
    /// </summary>
    public enum RILCALLINFODISCONNECTREASON : int
    {
        RIL_DISCREASON_NULL = 0,
        RIL_DISCREASON_BUSY = 1,
        RIL_DISCREASON_NETWORKERROR = 2,
        RIL_DISCREASON_RADIOFADE = 3,
        RIL_DISCREASON_CONGESTION = 4,
        RIL_DISCREASON_EMERGENCYONLY = 5,
        RIL_DISCREASON_NOSERVICE = 6,
        RIL_DISCREASON_OTHEREXECUTORBUSY = 7,
        RIL_DISCREASON_EMERGENCYFAILOVER = 8,
        RIL_DISCREASON_HANDOVER_MERGE = 9,
        RIL_DISCREASON_MAX = 9
    }
}
