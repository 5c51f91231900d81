/*
 * Sequential IMS status record: size, a params word, then executor, UICC app handle, services and
 * SMS format.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILIMSSTATUS_V1
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public UInt32 dwExecutor;
        public UInt32 hUiccApp;
        public UInt32 dwAvailableServices;
        public RILSMSFORMAT dwSMSSupportedFormat;
    }
}
