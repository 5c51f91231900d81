namespace ValneTro.Native
{
    /// <summary>
    /// The type ModemAccess imports with using static. The parameter masks it reads are the RIL
    /// ones in ValneTro.Natives (Ril.cs, RilUiccToWrite.cs, RilNatives.cs).
    /// </summary>
    public static class OemCellularIF
    {
    }
}
