/*
 * Call management request: executor, a command code and an unsigned ID, in that order.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILMANAGECALLSPARAMS_V1
    {
        public UInt32 dwExecutor;
        public RILMANAGECALLPARAMSCOMMAND dwCommand;
        public UInt32 dwID;
    }
}
