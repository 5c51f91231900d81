using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// The five kinds share one 4-byte slot; only the member that belongs to the enclosing
    /// dwSystemType is meaningful (dwGsmKind for RIL_SYSTEMTYPE_GSM, dwUmtsKind for UMTS, dwLteKind
    /// for LTE).
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct RILACCESSTECHNOLOGY_RILACCESSTECHNOLOGYKINDUNION
    {
        [FieldOffset(0)]
        public RILEVDOKIND dwEvdoKind;
        [FieldOffset(0)]
        public RILGSMKIND dwGsmKind;
        [FieldOffset(0)]
        public RILUMTSKIND dwUmtsKind;
        [FieldOffset(0)]
        public RILTDSCDMAKIND dwTdscdmaKind;
        [FieldOffset(0)]
        public RILLTEKIND dwLteKind;
    }
}
