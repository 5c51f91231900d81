/*
 * Location record of unsigned fields in declared order: size, params, executor, UICC app, area
 * codes and cell ID.
 */
using System;

namespace ValneTro.Natives
{
    public struct RILLOCATIONINFO
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public UInt32 dwExecutor;
        public UInt32 hUiccApp;
        public UInt32 dwLocationAreaCode;
        public UInt32 dwTrackingAreaCode;
        public UInt32 dwCellID;
    }
}
