/*
 * Two unsigned 32-bit values, a SIP cause and a reason, in declared order.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILIMSSIPCAUSE
    {
        public UInt32 dwCauseValue;
        public UInt32 dwReasonValue;
    }
}
