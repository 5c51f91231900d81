namespace ValneTro.Models
{
    /// <summary>
    /// The radio system of a cell, as CellModel and the CellFrequency classes name it.
    /// </summary>
    public enum CellSystemType
    {
        GSM,
        UMTS,
        LTE
    }
}
