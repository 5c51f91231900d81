/*
 * Holds one cell seen by a modem as bindable properties and turns raw GSM, UMTS or LTE readings
 * into display strings. FromCellData picks one radio type per call, in the order GSM, UMTS, LTE.
 * The matching FromCellData method merges the new numeric values over the old ones, then rebuilds
 * Cell, Signal, MccMncTac and AdditionalInfo from the merged values. Where a channel number is
 * known, a CellFrequency subclass is built, given the MCC and asked for band and frequency data to
 * append. Equals decides whether two models describe the same cell, with looser rules for neighbor
 * cells.
 */
using ValneTro.Api;
using ValneTro.Native;
using ValneTro.Utils;
using Microsoft.HockeyApp;
using Newtonsoft.Json;
using System;
using System.Linq;
using Template10.Mvvm;

namespace ValneTro.Models
{
    /// <summary>
    /// Each setter goes through Set so that bound views are notified of the change.
    /// </summary>
    public class CellModel : BindableBase
    {
        private string _Cell;

        public string Cell
        {
            get { return _Cell; }
            set { Set(ref _Cell, value); }
        }

        private string _MccMncTac;

        public string MccMncTac
        {
            get { return _MccMncTac; }
            set { Set(ref _MccMncTac, value); }
        }

        private string _AdditionalInfo;

        public string AdditionalInfo
        {
            get { return _AdditionalInfo; }
            set { Set(ref _AdditionalInfo, value); }
        }

        private string _Signal;

        public string Signal
        {
            get { return _Signal; }
            set { Set(ref _Signal, value); }
        }

        private string _SubSystem;

        public string SubSystem
        {
            get { return _SubSystem; }
            set { Set(ref _SubSystem, value); }
        }

        private bool _IsNeighbor = false;

        public bool IsNeighbor
        {
            get { return _IsNeighbor; }
            set { Set(ref _IsNeighbor, value); }
        }

        private CellSystemType _CellType;

        public CellSystemType CellType
        {
            get { return _CellType; }
            set { Set(ref _CellType, value); }
        }

        private int _ModemId;

        public int ModemId
        {
            get { return _ModemId; }
            set { Set(ref _ModemId, value); }
        }

        private uint? _MCC;

        public uint? MCC
        {
            get { return _MCC; }
            set { Set(ref _MCC, value); }
        }

        private uint? _MNC;

        public uint? MNC
        {
            get { return _MNC; }
            set { Set(ref _MNC, value); }
        }

        private uint? _CellID;

        public uint? CellID
        {
            get { return _CellID; }
            set { Set(ref _CellID, value); }
        }

        private uint? _ARFCN;

        public uint? ARFCN
        {
            get { return _ARFCN; }
            set { Set(ref _ARFCN, value); }
        }

        /// <summary>
        /// Shared slot for the GSM BSIC, the UMTS primary scrambling code or the LTE physical cell
        /// identity, depending on CellType.
        /// </summary>
        private uint? _PCI_PSC_BSID;

        public uint? PCI_PSC_BSID
        {
            get { return _PCI_PSC_BSID; }
            set { Set(ref _PCI_PSC_BSID, value); }
        }

        /// <summary>
        /// Holds the LAC for GSM and UMTS and the TAC for LTE.
        /// </summary>
        private uint? _LAC;

        public uint? LAC
        {
            get { return _LAC; }
            set { Set(ref _LAC, value); }
        }

        /// <summary>
        /// Starts at construction time and is reset by each FromCellData call.
        /// </summary>
        private DateTime _LastUpdate = DateTime.Now;

        public DateTime LastUpdate
        {
            get { return _LastUpdate; }
            set { Set(ref _LastUpdate, value); }
        }

        /// <summary>
        /// Two models must first share modem, radio type, channel and physical identity. For
        /// serving cells, and for any GSM pair, matching MCC and MNC then hand the decision to LAC
        /// and CellID, which must match and, unless the cell is GSM, be positive. If MCC or MNC
        /// differ, or a non-GSM cell is a neighbor, the pair is equal only when either side is a
        /// neighbor.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CellModel)
            {
                CellModel compareTo = obj as CellModel;
                if (ModemId == compareTo.ModemId)
                {
                    if (CellType == compareTo.CellType)
                    {
                        if (ARFCN == compareTo.ARFCN)
                        {
                            if (PCI_PSC_BSID == compareTo.PCI_PSC_BSID)
                            {
                                if ((!IsNeighbor && !compareTo.IsNeighbor) || CellType == CellSystemType.GSM)
                                {
                                    if (MCC == compareTo.MCC)
                                    {
                                        if (MNC == compareTo.MNC)
                                        {
                                            if (LAC == compareTo.LAC)
                                            {
                                                if (CellID == compareTo.CellID)
                                                {
                                                    // A null or zero CellID on either side fails this
                                                    // test, since a lifted comparison with null yields
                                                    // false.
                                                    if ((CellID > 0 && compareTo.CellID > 0) || CellType == CellSystemType.GSM) //Avoid empty cells from being accepted.
                                                        return true;
                                                }
                                            }
                                            // Reached only once MCC and MNC match, so a LAC or
                                            // CellID mismatch is final even for a neighbor.
                                            return false;
                                        }
                                    }
                                }

                                if (IsNeighbor || compareTo.IsNeighbor) //If it's neighbor cell, CellID is not mandatory.
                                    return true;
                            }

                        }
                    }
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public CellModel()
        {

        }

        /// <summary>
        /// Fields missing from the new reading keep their earlier values through ??, so repeated
        /// calls build up one picture of the cell. Cell also uses SubSystem, which must be set
        /// beforehand to appear.
        /// </summary>
        public void FromCellDataGSM(GSMCellInfo cellInfo)
        {
            CellType = CellSystemType.GSM;
            CellID = cellInfo.CellID ?? CellID;
            MCC = cellInfo.MCC ?? MCC;
            MNC = cellInfo.MNC ?? MNC;
            LAC = cellInfo.LAC ?? LAC;
            PCI_PSC_BSID = cellInfo.BSID ?? PCI_PSC_BSID;
            ARFCN = cellInfo.ARFCN ?? ARFCN;

            // Only the low 16 bits of the cell ID are shown, so 0x12345 (74565) shows as 9029.
            Cell = "Cell " + (CellID == null ? "UNKNOWN" : ((uint)CellID & 0xFFFF).ToString()) + " - GSM";
            if (SubSystem != null)
            {
                Cell += $" ({SubSystem})";
            }
            if (cellInfo.RxLevel != null)
            {
                // RxLevel goes straight into Signal with a dBm suffix; without it, Signal becomes
                // '-' instead of keeping the old text.
                Signal = cellInfo.RxLevel.ToString() + " dBm";
            }
            else
            {
                Signal = "-";
            }

            // Null parts are left out entirely; with MCC 262, MNC 1, LAC 100 and ARFCN 20, the
            // text reads MCC: 262, MNC: 1, LAC: 100, ARFCN: 20.
            MccMncTac = (MCC != null ? $"MCC: {MCC}, " : "") + (MNC != null ? $"MNC: {MNC}, " : "");
            MccMncTac += LAC != null ? $"LAC: {LAC}, " : "";
            MccMncTac += ARFCN != null ? $"ARFCN: {ARFCN}" : "";

            // Cleared first so that text from an earlier call does not pile up.
            AdditionalInfo = "";
            if (cellInfo.TimingAdvance != null)
            {
                AdditionalInfo = $"Timing Advance: {cellInfo.TimingAdvance}{Environment.NewLine}";
            }
            AdditionalInfo += PCI_PSC_BSID != null ? $"BSIC: {PCI_PSC_BSID}" : "";

            // setMCC runs before the calculation because doCalc reads the region to choose PCS
            // 1900 over DCS 1800.
            if (ARFCN != null)
            {
                CellFrequencyGSM freq = new CellFrequencyGSM((int)ARFCN);
                if (MCC != null)
                {
                    freq.setMCC((int)MCC);
                }
                freq.calculateFrequencyInformation();
                AdditionalInfo = AdditionalInfo + Environment.NewLine + "Band: " + freq.bandName;
                AdditionalInfo = AdditionalInfo + Environment.NewLine + "TX Frequency: " + freq.rxFrequency + " MHz";
                AdditionalInfo = AdditionalInfo + Environment.NewLine + "RX Frequency: " + freq.txFrequency + " MHz";
            }
        }

        /// <summary>
        /// Same merge-then-format pattern as the GSM method, with the PSC in the shared identity
        /// slot and the UARFCN in ARFCN.
        /// </summary>
        public void FromCellDataUMTS(UMTSCellInfo cellInfo)
        {
            CellType = CellSystemType.UMTS;
            LAC = cellInfo.LAC ?? LAC;
            PCI_PSC_BSID = cellInfo.PSC ?? PCI_PSC_BSID;
            MCC = cellInfo.MCC ?? MCC;
            MNC = cellInfo.MNC ?? MNC;
            ARFCN = cellInfo.UARFCN ?? ARFCN;
            CellID = cellInfo.CellID ?? CellID;

            Cell = "Cell " + (CellID == null ? "UNKNOWN" : ((uint)CellID & 0xFFFF).ToString()) + " - UMTS";
            if (SubSystem != null)
            {
                Cell += $" ({SubSystem})";
            }

            if (cellInfo.RSCP != null)
            {
                Signal = cellInfo.RSCP.ToString() + " dBm";
            }
            else
            {
                Signal = "-";
            }

            MccMncTac = (MCC != null ? $"MCC: {MCC}, " : "") + (MNC != null ? $"MNC: {MNC}, " : "");
            MccMncTac += LAC != null ? $"LAC: {LAC}, " : "";
            MccMncTac += ARFCN != null ? $"UARFCN: {ARFCN}" : "";

            // Assigned rather than appended, which resets the text left by a previous call.
            AdditionalInfo = (PCI_PSC_BSID != null ? $"UMTS Primary Scrambling Code: {PCI_PSC_BSID}" : "");

            if (cellInfo.ECNO != null)
            {
                AdditionalInfo += $"{Environment.NewLine}UMTS ECNO: {cellInfo.ECNO}";
            }

            if (cellInfo.PathLoss != null)
            {
                AdditionalInfo += $"{Environment.NewLine}UMTS Path Loss: {cellInfo.PathLoss}";
            }

            if (CellID != null)
            {
                // The bits above the low 16 are printed as the RNC-ID, so CellID 0x10002 (65538)
                // gives RNC-ID 1 while Cell shows 2.
                AdditionalInfo += $"{Environment.NewLine}RNC-ID: {CellID >> 16}";
                AdditionalInfo += $"{Environment.NewLine}UMTS Cell Identity: {CellID}";
            }

            // The region is set before the band lookup runs, as in the GSM method.
            if (ARFCN != null)
            {
                CellFrequencyUMTS freq = new CellFrequencyUMTS((int)ARFCN);
                if (MCC != null)
                {
                    freq.setMCC((int)MCC);
                }
                freq.calculateFrequencyInformation();
                AdditionalInfo += $"{Environment.NewLine}Band: {freq.bandNumber} - {freq.bandName}";
                AdditionalInfo += $"{Environment.NewLine}TX Frequency: {freq.rxFrequency} MHz";
                AdditionalInfo += $"{Environment.NewLine}RX Frequency: {freq.txFrequency} MHz";
            }
            // Shown if any of the three raw frequency values is present, with '-' for the missing
            // ones, and the same line is sent as a tracked event.
            if (cellInfo.FrequencyInfoDL != null || cellInfo.FrequencyInfoNT != null || cellInfo.FrequencyInfoUL != null)
            {
                string frequencyInfo = "UMTS Frequency info DL, UL, NT:" + (cellInfo.FrequencyInfoDL?.ToString() ?? "-") + ", " + (cellInfo.FrequencyInfoUL?.ToString() ?? "-") + ", " + (cellInfo.FrequencyInfoNT?.ToString() ?? "-");
                AdditionalInfo += Environment.NewLine + frequencyInfo;
                HockeyClient.Current.TrackEvent(frequencyInfo);
            }
        }

        /// <summary>
        /// LTE reuses the shared fields: the PCI goes to PCI_PSC_BSID, the EARFCN to ARFCN and the
        /// TAC to LAC.
        /// </summary>
        public void FromCellDataLTE(LTECellInfo cellInfo)
        {
            CellType = CellSystemType.LTE;
            PCI_PSC_BSID = cellInfo.PCI ?? PCI_PSC_BSID;
            ARFCN = cellInfo.EARFCN ?? ARFCN;
            CellID = cellInfo.CellID ?? CellID;
            MCC = cellInfo.MCC ?? MCC;
            MNC = cellInfo.MNC ?? MNC;
            LAC = cellInfo.TAC ?? LAC;

            // The cell ID splits into the part above the low 8 bits, shown as eNB ID, and the low
            // 8 bits, shown as Cell; 25601 gives eNB ID 100 Cell 1.
            Cell = (CellID == null ? "UNKNOWN" : "eNB ID " + ((uint)(CellID) >> 8) + " Cell " + ((uint)(CellID) & 0xFF)) + " - LTE";
            if (SubSystem != null)
            {
                Cell += $" ({SubSystem})";
            }

            if (cellInfo.RSRP != null)
            {
                Signal = cellInfo.RSRP.ToString() + " dBm";
            }
            else
            {
                Signal = "-";
            }

            MccMncTac = (MCC != null ? $"MCC: {MCC}, " : "") + (MNC != null ? $"MNC: {MNC}, " : "");
            MccMncTac += LAC != null ? $"TAC: {LAC}, " : "";
            MccMncTac += ARFCN != null ? $"EARFCN: {ARFCN}" : "";
            AdditionalInfo = PCI_PSC_BSID != null ? $"LTE Physical cell identity: {PCI_PSC_BSID.Value}" : "";

            if (cellInfo.RSRQ != null)
            {
                AdditionalInfo += $"{Environment.NewLine}LTE Reference Signal Received Quality: {cellInfo.RSRQ}";
            }

            // A timing advance of zero is treated like a missing one and left out.
            if (cellInfo.TimingAdvance != null && cellInfo.TimingAdvance.Value > 0)
            {
                AdditionalInfo += $"{Environment.NewLine}Timing Advance: {cellInfo.TimingAdvance}";
            }

            if (CellID != null)
            {
                AdditionalInfo += $"{Environment.NewLine}LTE Cell Identity: {CellID}";
            }

            if (ARFCN != null)
            {
                CellFrequencyLTE freq = new CellFrequencyLTE((int)ARFCN);
                if (MCC != null)
                {
                    freq.setMCC((int)MCC);
                }
                freq.calculateFrequencyInformation();
                AdditionalInfo += $"{Environment.NewLine}Band: {freq.bandNumber} - {freq.bandName}";
                AdditionalInfo += $"{Environment.NewLine}TX Frequency: {freq.rxFrequency} MHz";
                AdditionalInfo += $"{Environment.NewLine}RX Frequency: {freq.txFrequency} MHz";
            }
        }

        /// <summary>
        /// Only one radio type is read per call, with GSM checked first. When all three are null,
        /// only IsNeighbor, ModemId and LastUpdate change.
        /// </summary>
        public void FromCellData(ModemInfo modemInfo, int modemId)
        {
            IsNeighbor = modemInfo.IsNeighbor;

            ModemId = modemId;
            if (modemInfo.CellInfoGSM != null)
            {
                FromCellDataGSM(modemInfo.CellInfoGSM);
            }
            else if (modemInfo.CellInfoUMTS != null)
            {
                FromCellDataUMTS(modemInfo.CellInfoUMTS);
            }
            else if (modemInfo.CellInfoLTE != null)
            {
                FromCellDataLTE(modemInfo.CellInfoLTE);
            }

            // The timestamp is refreshed even when no cell data was present.
            LastUpdate = DateTime.Now;
        }
    }
}
