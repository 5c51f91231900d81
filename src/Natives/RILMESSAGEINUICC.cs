/*
 * Reference to a stored message slot: size, executor, UICC app and index.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILMESSAGEINUICC
    {
        public UInt32 cbSize;
        public UInt32 dwExecutor;
        public UInt32 hUiccApp;
        public UInt32 dwIndex;
    }
}
