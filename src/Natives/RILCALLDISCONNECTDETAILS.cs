namespace ValneTro.Natives
{
    /// <summary>
    /// dwDisconnectGroup (a RILCALLDISCONNECTDETAILSDISCONNECTGROUP value, kept as a raw uint)
    /// tells which member of Union1 holds the cause.
    /// </summary>
    public struct RILCALLDISCONNECTDETAILS
    {
        public uint dwDisconnectGroup;
        public RILCALLDISCONNECTDETAILS_RILCAUSEUNION Union1;
    }
}
