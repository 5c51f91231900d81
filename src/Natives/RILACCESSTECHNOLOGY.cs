namespace ValneTro.Natives
{
    /// <summary>
    /// The radio technology a registration is on: dwSystemType holds one RILSYSTEMTYPE bit and
    /// Union1 the kind of access within that system.
    /// </summary>
    public struct RILACCESSTECHNOLOGY
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwSystemType;
        public RILACCESSTECHNOLOGY_RILACCESSTECHNOLOGYKINDUNION Union1;
    }
}
