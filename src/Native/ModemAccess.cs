/*
 * Wraps an OemCellApi instance to read serving- and neighbor-cell information from the modem and
 * republish it as managed objects through two events. Init creates the API, attaches
 * OemCellApi_GotPositionInfo to its GotPositionInfo event and starts it. GetModemInfo then sends a
 * request, and its answer comes back through that handler. The handler converts each native RIL
 * record into an LTE, UMTS, GSM or CDMA cell-info object and raises ModemInfoGetEvent with the
 * list, or ModemInfoGetEventFailed on a non-zero result. Init must run before GetModemInfo, and
 * Dispose releases the API.
 */
using System;
using System.Collections.Generic;
using OemCellularIF;
using RILPOSITIONINFOLTEPARAMMASK = ValneTro.Natives.RILPOSITIONINFOLTEPARAMMASK;
using RILEUTRAMRLPARAMMASK = ValneTro.Natives.RILEUTRAMRLPARAMMASK;
using RILPOSITIONINFOGSMPARAMMASK = ValneTro.Natives.RILPOSITIONINFOGSMPARAMMASK;
using RILGSMMNMRPARAMMASK = ValneTro.Natives.RILGSMMNMRPARAMMASK;
using RILPOSITIONINFOUMTSPARAMMASK = ValneTro.Natives.RILPOSITIONINFOUMTSPARAMMASK;
using RILUMTSMRLPARAMMASK = ValneTro.Natives.RILUMTSMRLPARAMMASK;

namespace ValneTro.Native
{
    /// <summary>
    /// Owns one OemCellApi for its lifetime and turns its position-info callbacks into
    /// ModemInfoGetEvent and ModemInfoGetEventFailed notifications.
    /// </summary>
    public class ModemAccess : IDisposable
    {
        /// <summary>
        /// Stays null until Init runs. GetModemInfo calls it without a null check, so Init is a
        /// precondition for requesting data. Dispose tolerates the null.
        /// </summary>
        private OemCellApi oemCellApi;
        /// <summary>
        /// Set to true by Init, which returns false without doing anything while it is already
        /// true.
        /// </summary>
        public bool IsInited { get; set; }

        public ModemAccess()
        {
            IsInited = false;
        }

        /// <summary>
        /// Creates, wires and starts the API exactly once per instance; a second call returns false
        /// and leaves the existing API in place. The handler is attached before oemCellApi.Init so
        /// that it is in place when the API is started.
        /// </summary>
        public bool Init()
        {
            if (IsInited) return false;

            oemCellApi = new OemCellApi();
            oemCellApi.GotPositionInfo += OemCellApi_GotPositionInfo;
            oemCellApi.Init();

            IsInited = true;

            return true;
        }

        /// <summary>
        /// Only issues the request and always returns true. Whether data was obtained is reported
        /// later through ModemInfoGetEvent or ModemInfoGetEventFailed, not by this return value.
        /// </summary>
        public bool GetModemInfo()
        {
            oemCellApi.RequestModemInfo();
            return true;
        }

        /// <summary>
        /// Builds one ModemInfo for the serving cell plus one per neighbor record, in this order:
        /// LTE, UMTS, GSM, TD-SCDMA, then C2K neighbors, with the serving cell appended last.
        /// Consumers can find the serving cell as the final list element or by IsNeighbor being
        /// false.
        /// </summary>
        private void OemCellApi_GotPositionInfo(object sender, PositionInfoEventArgs e)
        {
            // Any non-zero Result is treated as failure. The request context is passed on as
            // ModemId so subscribers can tell which request failed, and no cell list is built.
            if (e.Result != 0)
            {
                OnModemInfoGetEventFailed(new ModemInfoGetFailedEventArgs
                {
                    ModemId = e.Context,
                    ErrorCode = e.Result,
                });

                return;
            }

            List<ModemInfo> cells = new List<ModemInfo>();

            // A single serving-cell object collects every technology whose flag is set, so one
            // entry can carry LTE, UMTS and GSM info at the same time.
            ModemInfo servingCell = new ModemInfo();
            servingCell.IsNeighbor = false;

            RILPOSITIONINFO_V2 positionInfo = e.PositionInfo;

            // dwSystemType is a bit mask, so several of the HasFlag checks below can be true for
            // the same report.
            RILSYSTEMTYPE systemType = (RILSYSTEMTYPE)positionInfo.dwSystemType;

            // The serving LTE info must be filled before the LTE neighbor loop, because the
            // duplicate check inside the loop compares against it. If this order were swapped, the
            // comparison would see null and no duplicate would be cleared.
            if (systemType.HasFlag(RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE))
            {
                servingCell.CellInfoLTE = RilToManagedLTE(positionInfo.stLTEServingCellInfo);
            }

            // Neighbor loops run on their count fields alone, independent of the system-type
            // flags. A technology whose flag is clear can still contribute neighbors, which are
            // then compared against a null serving entry and kept unchanged.
            for (int i = 0; i < positionInfo.dwCntEUTRAMRL; i++)
            {
                ModemInfo neighbour = new ModemInfo();
                neighbour.IsNeighbor = true;
                neighbour.CellInfoLTE = RilToManagedLTEMRL(positionInfo.reMRL[i]);
                // sometimes the neighbor cell has the exact same information as the serving cell
                if (servingCell.CellInfoLTE != null &&
                    servingCell.CellInfoLTE.CellID.HasValue && 
                    neighbour.CellInfoLTE.CellID.HasValue &&
                    servingCell.CellInfoLTE.CellID == neighbour.CellInfoLTE.CellID)
                {
                    // Only the CellID is cleared, and the neighbor is still added. Example:
                    // serving CellID 1234 and neighbor CellID 1234 give a neighbor with a null
                    // CellID but its other fields intact. Neighbors whose CellID differs, or is
                    // absent on either side, are left unchanged.
                    neighbour.CellInfoLTE.CellID = null;
                }
                cells.Add(neighbour);
            }

            if (systemType.HasFlag(RILSYSTEMTYPE.RIL_SYSTEMTYPE_UMTS))
            {
                // Same ordering rule as for LTE: the serving UMTS info is set before its neighbors
                // are compared against it.
                servingCell.CellInfoUMTS = RilToManagedUMTS(positionInfo.stUMTSServingCellInfo);
            }

            for (int i = 0; i < positionInfo.dwCntUMTSMRL; i++)
            {
                ModemInfo neighbour = new ModemInfo();
                neighbour.IsNeighbor = true;
                neighbour.CellInfoUMTS = RilToManagedUMTSMRL(positionInfo.ruMRL[i]);
                if (servingCell.CellInfoUMTS != null &&
                    servingCell.CellInfoUMTS.CellID.HasValue &&
                    neighbour.CellInfoUMTS.CellID.HasValue &&
                    servingCell.CellInfoUMTS.CellID == neighbour.CellInfoUMTS.CellID)
                {
                    neighbour.CellInfoUMTS.CellID = null;
                }
                cells.Add(neighbour);
            }

            if (systemType.HasFlag(RILSYSTEMTYPE.RIL_SYSTEMTYPE_GSM))
            {
                // Same ordering rule for GSM: the serving info is converted before the GSM
                // neighbor loop reads its CellID.
                servingCell.CellInfoGSM = RilToManagedGSM(positionInfo.stGSMServingCellInfo);
            }

            for (int i = 0; i < positionInfo.dwCntGSMNMR; i++)
            {
                ModemInfo neighbour = new ModemInfo();
                neighbour.IsNeighbor = true;
                neighbour.CellInfoGSM = RilToManagedGSMNMR(positionInfo.rgNMR[i]);
                if (servingCell.CellInfoGSM != null &&
                    servingCell.CellInfoGSM.CellID.HasValue &&
                    neighbour.CellInfoGSM.CellID.HasValue &&
                    servingCell.CellInfoGSM.CellID == neighbour.CellInfoGSM.CellID)
                {
                    neighbour.CellInfoGSM.CellID = null;
                }
                cells.Add(neighbour);
            }

            if (systemType.HasFlag(RILSYSTEMTYPE.RIL_SYSTEMTYPE_TDSCDMA))
            {
                // The TD-SCDMA serving cell is stored in CellInfoCDMA. Both the TD-SCDMA and the
                // C2K neighbor loops below compare against this same value.
                servingCell.CellInfoCDMA = RilToManagedCDMA(positionInfo.stTDSCDMAServingCellInfo);
            }

            for (int i = 0; i < positionInfo.dwCntTDSCDMAMRL; i++)
            {
                ModemInfo neighbour = new ModemInfo();
                neighbour.IsNeighbor = true;
                neighbour.CellInfoCDMA = RilToManagedTDSCDMAMRL(positionInfo.rtMRL[i]);

                if (servingCell.CellInfoCDMA != null &&
                    servingCell.CellInfoCDMA.CellID.HasValue &&
                    neighbour.CellInfoCDMA.CellID.HasValue &&
                    servingCell.CellInfoCDMA.CellID == neighbour.CellInfoCDMA.CellID)
                {
                    neighbour.CellInfoCDMA.CellID = null;
                }
                cells.Add(neighbour);
            }

            // C2K neighbors also go into CellInfoCDMA, so consumers cannot tell them apart from
            // TD-SCDMA neighbors by property alone.
            for (int i = 0; i < positionInfo.dwCntC2KMRL; i++)
            {
                ModemInfo neighbour = new ModemInfo();
                neighbour.IsNeighbor = true;
                neighbour.CellInfoCDMA = RilToManagedCDMA2KMRL(positionInfo.rc2kMRL[i]);

                if (servingCell.CellInfoCDMA != null &&
                    servingCell.CellInfoCDMA.CellID.HasValue &&
                    neighbour.CellInfoCDMA.CellID.HasValue &&
                    servingCell.CellInfoCDMA.CellID == neighbour.CellInfoCDMA.CellID)
                {
                    neighbour.CellInfoCDMA.CellID = null;
                }
                cells.Add(neighbour);
            }

            // The serving cell is added even when no system-type flag is set; in that case all of
            // its cell-info properties keep their defaults.
            cells.Add(servingCell);

            // SystemType is read again from e.PositionInfo and carries the same mask used above,
            // so subscribers can see which serving-cell technologies were filled.
            OnModemInfoGetEvent(new ModemInfoGetEventArgs
            {
                Cells = cells,
                ModemId = e.Context,
                SystemType = (RILSYSTEMTYPE)e.PositionInfo.dwSystemType
            });
        }

        public event EventHandler<ModemInfoGetEventArgs> ModemInfoGetEvent;
        protected virtual void OnModemInfoGetEvent(ModemInfoGetEventArgs e)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot turn the invocation into a null dereference.
            EventHandler<ModemInfoGetEventArgs> handler = ModemInfoGetEvent;
            handler?.Invoke(this, e);
        }

        public event EventHandler<ModemInfoGetFailedEventArgs> ModemInfoGetEventFailed;
        protected virtual void OnModemInfoGetEventFailed(ModemInfoGetFailedEventArgs e)
        {
            // Same local-copy pattern as OnModemInfoGetEvent, so a concurrent unsubscribe cannot
            // null the delegate mid-call.
            EventHandler<ModemInfoGetFailedEventArgs> handler = ModemInfoGetEventFailed;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Copies a native field only when its bit is set in dwParams. Fields whose bit is clear
        /// keep whatever default LTECellInfo gives them, so consumers must not read an unset field
        /// as a measured zero.
        /// </summary>
        private LTECellInfo RilToManagedLTE(RILPOSITIONINFOLTE pos)
        {
            LTECellInfo lteInfo = new LTECellInfo();
            var mask = (RILPOSITIONINFOLTEPARAMMASK)pos.dwParams;

            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_MCC))
            {
                lteInfo.MCC = pos.dwMobileCountryCode;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_MNC))
            {
                lteInfo.MNC = pos.dwMobileNetworkCode;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_CELLID))
            {
                lteInfo.CellID = pos.dwCellID;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_EARFCN))
            {
                lteInfo.EARFCN = pos.dwEARFCN;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_PHYSCELLID))
            {
                lteInfo.PCI = pos.dwPhysCellID;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_TAC))
            {
                lteInfo.TAC = pos.dwTAC;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_RSRP))
            {
                lteInfo.RSRP = pos.dwRSRP;
            }
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_RSRQ))
            {
                lteInfo.RSRQ = pos.dwRSRQ;
            }

            // Timing advance is read only here, for the serving cell. The neighbor conversion
            // below writes 0 instead.
            if (mask.HasFlag(RILPOSITIONINFOLTEPARAMMASK.RIL_PARAM_POSITION_LTE_TA))
            {
                lteInfo.TimingAdvance = pos.dwTimingAdvance;
            }

            return lteInfo;
        }

        /// <summary>
        /// Mirrors RilToManagedLTE but uses the neighbor-list mask, whose bit values may differ
        /// from the serving-cell mask. That is why each converter casts dwParams to its own enum.
        /// </summary>
        private LTECellInfo RilToManagedLTEMRL(RILEUTRAMRL pos)
        {
            LTECellInfo lteInfo = new LTECellInfo();
            var mask = (RILEUTRAMRLPARAMMASK)pos.dwParams;

            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_MCC))
            {
                lteInfo.MCC = pos.dwMobileCountryCode;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_MNC))
            {
                lteInfo.MNC = pos.dwMobileNetworkCode;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_CELLID))
            {
                lteInfo.CellID = pos.dwCellID;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_EARFCN))
            {
                lteInfo.EARFCN = pos.dwEARFCN;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_PHYSCELLID))
            {
                lteInfo.PCI = pos.dwPhysCellID;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_TAC))
            {
                lteInfo.TAC = pos.dwTAC;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_RSRP))
            {
                lteInfo.RSRP = pos.dwRSRP;
            }
            if (mask.HasFlag(RILEUTRAMRLPARAMMASK.RIL_PARAM_EUTRAMRL_RSRQ))
            {
                lteInfo.RSRQ = pos.dwRSRQ;
            }

            // The native neighbor record is never consulted for timing advance; every LTE neighbor
            // gets 0 regardless of its mask.
            lteInfo.TimingAdvance = 0;

            return lteInfo;
        }

        /// <summary>
        /// Applies the same bit-mask rule to the GSM serving cell. Only this GSM path reads a
        /// timing advance from the native record.
        /// </summary>
        private GSMCellInfo RilToManagedGSM(RILPOSITIONINFOGSM pos)
        {
            GSMCellInfo gsmInfo = new GSMCellInfo();
            var mask = (RILPOSITIONINFOGSMPARAMMASK)pos.dwParams;

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_MCC))
            {
                gsmInfo.MCC = pos.dwMobileCountryCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_MNC))
            {
                gsmInfo.MNC = pos.dwMobileNetworkCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_LAC))
            {
                gsmInfo.LAC = pos.dwLocationAreaCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_CELLID))
            {
                gsmInfo.CellID = pos.dwCellID;
            }

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_TA))
            {
                gsmInfo.TimingAdvance = pos.dwTimingAdvance;
            }

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_ARFCN))
            {
                gsmInfo.ARFCN = pos.dwARFCN;
            }

            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_BSID))
            {
                gsmInfo.BSID = pos.dwBaseStationID;
            }

            // One mask bit controls two outputs: ASU keeps the raw reported level, and RxLevel
            // holds a derived value.
            if (mask.HasFlag(RILPOSITIONINFOGSMPARAMMASK.RIL_PARAM_POSITION_GSM_RXLEVEL))
            {
                gsmInfo.ASU = pos.dwRxLevel;
                // Scales the raw level by 61/63 and offsets it by -110. For example, a raw 0 gives
                // -110 and a raw 63 gives 61 - 110 = -49. The multiplication comes before the
                // division, so the scaling is not truncated to 0 first.
                gsmInfo.RxLevel = (int)(pos.dwRxLevel * 61 / 63 + (-110));
            }

            return gsmInfo;
        }

        /// <summary>
        /// Converts a GSM neighbor record with the neighbor mask. It uses the same field set as the
        /// serving conversion except timing advance.
        /// </summary>
        private GSMCellInfo RilToManagedGSMNMR(RILGSMNMR pos)
        {
            GSMCellInfo gsmInfo = new GSMCellInfo();
            var mask = (RILGSMMNMRPARAMMASK)pos.dwParams;

            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_MCC))
            {
                gsmInfo.MCC = pos.dwMobileCountryCode;
            }

            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_MNC))
            {
                gsmInfo.MNC = pos.dwMobileNetworkCode;
            }

            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_LAC))
            {
                gsmInfo.LAC = pos.dwLocationAreaCode;
            }

            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_CELLID))
            {
                gsmInfo.CellID = pos.dwCellID;
            }
            // GSM neighbors always get a timing advance of 0; nothing is read from the native
            // record for it.
            gsmInfo.TimingAdvance = 0;
            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_ARFCN))
            {
                gsmInfo.ARFCN = pos.dwARFCN;
            }

            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_BSID))
            {
                gsmInfo.BSID = pos.dwBaseStationID;
            }

            if (mask.HasFlag(RILGSMMNMRPARAMMASK.RIL_PARAM_GSMNMR_RXLEVEL))
            {
                gsmInfo.ASU = pos.dwRxLevel;
                // Same mapping as for the serving cell, so serving and neighbor RxLevel values are
                // directly comparable.
                gsmInfo.RxLevel = (int)(pos.dwRxLevel * 61 / 63 + (-110));
            }

            return gsmInfo;
        }

        /// <summary>
        /// Converts the UMTS serving cell field by field under its own mask. Unlike the neighbor
        /// version, it also reads the uplink, downlink and NT frequency info.
        /// </summary>
        private UMTSCellInfo RilToManagedUMTS(RILPOSITIONINFOUMTS pos)
        {
            UMTSCellInfo umtsInfo = new UMTSCellInfo();
            var mask = (RILPOSITIONINFOUMTSPARAMMASK)pos.dwParams;

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_MCC))
            {
                umtsInfo.MCC = pos.dwMobileCountryCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_MNC))
            {
                umtsInfo.MNC = pos.dwMobileNetworkCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_LAC))
            {
                umtsInfo.LAC = pos.dwLocationAreaCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_CELLID))
            {
                umtsInfo.CellID = pos.dwCellID;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_FREQINFO_UL))
            {
                umtsInfo.FrequencyInfoUL = pos.dwFrequencyInfoUL;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_FREQINFO_DL))
            {
                umtsInfo.FrequencyInfoDL = pos.dwFrequencyInfoDL;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_FREQINFO_NT))
            {
                umtsInfo.FrequencyInfoNT = pos.dwFrequencyInfoNT;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_UARFCN))
            {
                umtsInfo.UARFCN = pos.dwUARFCN;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_PRIMARY_SC))
            {
                umtsInfo.PSC = pos.dwPrimaryScramblingCode;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_RSCP))
            {
                umtsInfo.RSCP = pos.dwRSCP;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_ECNO))
            {
                umtsInfo.ECNO = pos.dwECNO;
            }

            if (mask.HasFlag(RILPOSITIONINFOUMTSPARAMMASK.RIL_PARAM_POSITION_UMTS_PATHLOSS))
            {
                umtsInfo.PathLoss = pos.dwPathLoss;
            }

            return umtsInfo;
        }

        /// <summary>
        /// Converts a UMTS neighbor record. The three FrequencyInfo properties are never assigned
        /// here, so neighbors always carry UMTSCellInfo defaults for them.
        /// </summary>
        private UMTSCellInfo RilToManagedUMTSMRL(RILUMTSMRL pos)
        {
            UMTSCellInfo umtsInfo = new UMTSCellInfo();
            var mask = (RILUMTSMRLPARAMMASK)pos.dwParams;

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_MCC))
            {
                umtsInfo.MCC = pos.dwMobileCountryCode;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_MNC))
            {
                umtsInfo.MNC = pos.dwMobileNetworkCode;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_LAC))
            {
                umtsInfo.LAC = pos.dwLocationAreaCode;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_CELLID))
            {
                umtsInfo.CellID = pos.dwCellID;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_UARFCN))
            {
                umtsInfo.UARFCN = pos.dwUARFCN;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_PRIMARY_SC))
            {
                umtsInfo.PSC = pos.dwPrimaryScramblingCode;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_RSCP))
            {
                umtsInfo.RSCP = pos.dwRSCP;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_ECNO))
            {
                umtsInfo.ECNO = pos.dwECNO;
            }

            if (mask.HasFlag(RILUMTSMRLPARAMMASK.RIL_PARAM_UMTSMRL_PATHLOSS))
            {
                umtsInfo.PathLoss = pos.dwPathLoss;
            }

            return umtsInfo;
        }

        private CDMACellInfo RilToManagedCDMA(RILPOSITIONINFOTDSCDMA pos)
        {
            return new CDMACellInfo();
        }

        private CDMACellInfo RilToManagedTDSCDMAMRL(RILTDSCDMAMRL pos)
        {
            return new CDMACellInfo();
        }

        private CDMACellInfo RilToManagedCDMA2KMRL(RILC2KMRL pos)
        {
            return new CDMACellInfo();
        }

        #region IDisposable Support
        /// <summary>
        /// Makes Dispose idempotent: once set, later calls from either Dispose() or the finalizer
        /// do nothing.
        /// </summary>
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// disposing is true only when called from the public Dispose. The finalizer passes false,
        /// so the managed oemCellApi is not touched during finalization, when it may already have
        /// been finalized itself.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The null-conditional covers an instance that was disposed without Init ever
                    // having created the API.
                    oemCellApi?.Dispose();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// A fallback for instances that are never disposed. It passes false, so it only marks the
        /// object as disposed and does not call into oemCellApi.
        /// </summary>
        ~ModemAccess()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose there is nothing left for the finalizer to do, so
            // finalization is suppressed to avoid the extra collection pass.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
