// Stand-in for the phone's OEM cellular COM objects: a modem per modem of the drive (Stubs.Drive),
// one channel each, answering GetPositionInfo with a RILPOSITIONINFO_V2 made from the drive's
// current step. Compiled with the app because it implements the app's interop interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Stubs;
using Masks = ValneTro.Natives;

namespace OemCellularIF
{
    public class OemCellular
    {
        private readonly List<OemModem> modems = Enumerable.Range(0, Drive.Instance.ModemCount).Select(i => new OemModem(i)).ToList();

        /// <summary>
        /// Lists every modem of the drive, then marks the list done; no modem comes or goes later.
        /// </summary>
        public void RegisterForOemModemExistenceChanges(IOemCellularModemExistenceChange pCallback)
        {
            foreach (var modem in modems)
            {
                pCallback.OnOemModemAdded(modem);
            }
            pCallback.OnOemModemExistenceDone();
        }

        /// <summary>
        /// Nothing to stop: no existence change follows the initial list.
        /// </summary>
        public void UnregisterForOemModemExistenceChanges(IOemCellularModemExistenceChange pCallback)
        {
        }
    }

    public class OemModem : IOemCellularModem
    {
        private readonly OemCan can;

        public OemModem(int index) => can = new OemCan(index);

        /// <summary>
        /// Announces the modem's one channel, then marks the list done.
        /// </summary>
        public void RegisterForOemCanAvailabilityChanges(IOemCellularCanAvailabilityChange pCallback)
        {
            pCallback.OnOemCanAdded(can);
            pCallback.OnOemCanDone();
        }

        /// <summary>
        /// Nothing to stop: no channel comes or goes after the first announcement.
        /// </summary>
        public void UnregisterForOemCanAvailabilityChanges(IOemCellularCanAvailabilityChange pCallback)
        {
        }
    }

    public class OemCan : IOemCan
    {
        /// <summary>
        /// The RIL record field behind each name that a drive cell may give.
        /// </summary>
        private static readonly Dictionary<string, string> Fields = new Dictionary<string, string>
        {
            ["MCC"] = "dwMobileCountryCode", ["MNC"] = "dwMobileNetworkCode", ["LAC"] = "dwLocationAreaCode",
            ["CELLID"] = "dwCellID", ["TA"] = "dwTimingAdvance", ["ARFCN"] = "dwARFCN", ["BSID"] = "dwBaseStationID",
            ["RXLEVEL"] = "dwRxLevel", ["EARFCN"] = "dwEARFCN", ["PHYSCELLID"] = "dwPhysCellID", ["TAC"] = "dwTAC",
            ["RSRP"] = "dwRSRP", ["RSRQ"] = "dwRSRQ", ["FREQINFO_UL"] = "dwFrequencyInfoUL",
            ["FREQINFO_DL"] = "dwFrequencyInfoDL", ["FREQINFO_NT"] = "dwFrequencyInfoNT", ["UARFCN"] = "dwUARFCN",
            ["PRIMARY_SC"] = "dwPrimaryScramblingCode", ["RSCP"] = "dwRSCP", ["ECNO"] = "dwECNO", ["PATHLOSS"] = "dwPathLoss",
        };

        private readonly int modem;

        public OemCan(int modem) => this.modem = modem;

        void IOemCan.ReservedSlot1() => throw new NotSupportedException();
        void IOemCan.ReservedSlot2() => throw new NotSupportedException();
        void IOemCan.ReservedSlot3() => throw new NotSupportedException();

        /// <summary>
        /// Answers with what this modem sees in the drive's current step. The first modem's
        /// request starts a poll, which moves the drive on a step.
        /// </summary>
        public void GetPositionInfo(IPositionInfoCompletion pCallback, int context)
        {
            if (modem == 0)
            {
                Drive.Instance.Poll();
            }
            var info = PositionInfo(Drive.Instance.Current.Modem(modem));
            pCallback.OnGetPositionInfoCompletion(0, ref info, context);
        }

        private static RILPOSITIONINFO_V2 PositionInfo(DriveModem seen)
        {
            var info = new RILPOSITIONINFO_V2
            {
                cbSize = (uint)Marshal.SizeOf<RILPOSITIONINFO_V2>(),
                dwSystemType = seen.SystemType,
                stLTEServingCellInfo = Record<RILPOSITIONINFOLTE, Masks.RILPOSITIONINFOLTEPARAMMASK>(seen.Lte, "RIL_PARAM_POSITION_LTE_"),
                stUMTSServingCellInfo = Record<RILPOSITIONINFOUMTS, Masks.RILPOSITIONINFOUMTSPARAMMASK>(seen.Umts, "RIL_PARAM_POSITION_UMTS_"),
                stGSMServingCellInfo = Record<RILPOSITIONINFOGSM, Masks.RILPOSITIONINFOGSMPARAMMASK>(seen.Gsm, "RIL_PARAM_POSITION_GSM_"),
                rgNMR = new RILGSMNMR[15],
                ruMRL = new RILUMTSMRL[15],
                rtMRL = new RILTDSCDMAMRL[15],
                reMRL = new RILEUTRAMRL[15],
                rc2kMRL = new RILC2KMRL[12],
            };
            info.dwCntEUTRAMRL = List<RILEUTRAMRL, Masks.RILEUTRAMRLPARAMMASK>(seen.LteNeighbours, info.reMRL, "RIL_PARAM_EUTRAMRL_");
            info.dwCntUMTSMRL = List<RILUMTSMRL, Masks.RILUMTSMRLPARAMMASK>(seen.UmtsNeighbours, info.ruMRL, "RIL_PARAM_UMTSMRL_");
            info.dwCntGSMNMR = List<RILGSMNMR, Masks.RILGSMMNMRPARAMMASK>(seen.GsmNeighbours, info.rgNMR, "RIL_PARAM_GSMNMR_");
            return info;
        }

        /// <summary>
        /// Fills the first slots of a neighbour list and returns how many it filled.
        /// </summary>
        private static uint List<T, TMask>(List<Dictionary<string, long>> cells, T[] slots, string prefix)
            where T : struct
            where TMask : struct, Enum
        {
            if (cells.Count > slots.Length)
            {
                throw new InvalidOperationException($"The drive gives {cells.Count} neighbours; the record holds {slots.Length}.");
            }
            for (int i = 0; i < cells.Count; i++)
            {
                slots[i] = Record<T, TMask>(cells[i], prefix);
            }
            return (uint)cells.Count;
        }

        /// <summary>
        /// Makes a RIL record from a drive cell: each field the cell gives is set and its mask bit
        /// (prefix + name) raised in dwParams.
        /// </summary>
        private static T Record<T, TMask>(Dictionary<string, long> cell, string prefix)
            where T : struct
            where TMask : struct, Enum
        {
            object record = new T();
            uint mask = 0;
            foreach (var field in cell ?? new Dictionary<string, long>())
            {
                mask |= Convert.ToUInt32(Enum.Parse<TMask>(prefix + field.Key));
                var target = typeof(T).GetField(Fields[field.Key]);
                target.SetValue(record, target.FieldType == typeof(int) ? (object)(int)field.Value : (uint)field.Value);
            }
            typeof(T).GetField("dwParams").SetValue(record, mask);
            return (T)record;
        }
    }
}
