/*
 * Event argument types for modem queries. PositionInfoEventArgs carries one position-info
 * completion: Context is the can index set by the request, and Result is the completion's result
 * code.
 */
using System;
using System.Collections.Generic;
using OemCellularIF;

namespace ValneTro.Native
{
    public class ModemInfoGetEventArgs : EventArgs
    {
        public int ModemId { get; set; }
        public List<ModemInfo> Cells { get; set; }
        public RILSYSTEMTYPE SystemType;
    }

    public class ModemInfoGetFailedEventArgs : EventArgs
    {
        public int ModemId { get; set; }
        public int ErrorCode { get; set; }
    }

    public class PositionInfoEventArgs : EventArgs
    {
        public int Context { get; set; }
        public int Result { get; set; }
        public RILPOSITIONINFO_V2 PositionInfo { get; set; }
    }
}
