/*
 * Handover record that pairs the old and destination IMS system types with an int result code.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILIMSHANDOVERATTEMPT
    {
        public UInt32 cbSize;
        public RILIMSSYSTEMTYPE dwOldSystemType;
        public RILIMSSYSTEMTYPE dwDestSystemType;
        public int hrHandOverResult;
    }
}
