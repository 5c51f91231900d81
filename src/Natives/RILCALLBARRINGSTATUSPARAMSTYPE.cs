namespace ValneTro.Natives
{
    /// <summary>
    /// Which calls a barring applies to. The values are not listed in the documentation; they count
    /// up from the first member as in the neighbouring RIL enums.
    /// </summary>
    public enum RILCALLBARRINGSTATUSPARAMSTYPE : int
    {
        RIL_BARRTYPE_ALLOUTGOING = 1,
        RIL_BARRTYPE_OUTGOINGINT = 2,
        RIL_BARRTYPE_OUTGOINGINTEXTOHOME = 3,
        RIL_BARRTYPE_ALLINCOMING = 4,
        RIL_BARRTYPE_INCOMINGROAMING = 5,
        RIL_BARRTYPE_INCOMINGNOTINUICC = 6,
        RIL_BARRTYPE_ALLBARRING = 7,
        RIL_BARRTYPE_ALLOUTGOINGBARRING = 8,
        RIL_BARRTYPE_ALLINCOMINGBARRING = 9,
        RIL_BARRTYPE_ALL = 10
    }
}
