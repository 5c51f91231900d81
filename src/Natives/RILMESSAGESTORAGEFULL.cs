/*
 * Storage-full notice carrying size, executor and UICC app handle.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILMESSAGESTORAGEFULL
    {
        public UInt32 cbSize;
        public UInt32 dwExecutor;
        public UInt32 hUiccApp;
    }
}
