/*
 * Records cell measurements reported by the modem in a local SQLite database and hands them back
 * for upload. After Start subscribes to the modem's info event, each event that comes with an
 * accurate location is turned into CellDbRow rows. Those rows carry the reported LTE, UMTS and GSM
 * cell data, the current position and the UTC time, and all rows from one event are inserted in a
 * single transaction. A small in-memory list of recent inserts skips repeated rows. Upload code
 * reads pending rows with GetRowsToUpload or GetRowsToUploadCount and then marks them with
 * SetUploaded; Dispose closes the connection.
 */
using ValneTro.Models;
using Windows.Storage;
using SQLite.Net;
using SQLite.Net.Platform.WinRT;
using System.Collections.Generic;
using System;
using System.Linq;
using System.IO;
using ValneTro.Native;

namespace ValneTro.Services {
    public class DbSavingService : IDisposable {
        /// <summary>
        /// The event handler and the upload methods share this one connection, so all database work
        /// goes through it.
        /// </summary>
        SQLiteConnection conn;
        private ValneTroService _ValneTro;
        private LocationService _location;
        /// <summary>
        /// Holds the most recently inserted rows, newest first, capped at 30 by InsertDb. It is
        /// only used to skip repeats and is never saved, so it starts empty on each run.
        /// </summary>
        private LinkedList<CellDbRow> lastCells = new LinkedList<CellDbRow>();
        #region Singleton
        /// <summary>
        /// The property is initialised once with the static type, and the private constructor opens
        /// or creates valnetrodata.db in the app's local folder.
        /// </summary>
        public static DbSavingService Instance { get; } = Instance ?? new DbSavingService();

        private DbSavingService() {
            _ValneTro = ValneTroService.Instance;
            _location = LocationService.Instance;
            var path = Path.Combine(ApplicationData.Current.LocalFolder.Path, "valnetrodata.db");
            conn = new SQLiteConnection(new SQLitePlatformWinRT(), path);
            // Makes sure the table for CellDbRow exists before any insert or query runs against
            // it.
            conn.CreateTable<CellDbRow>();
        }
        #endregion
        public bool IsRunning { get; private set; } = false;
        /// <summary>
        /// The IsRunning guard means repeated Start calls subscribe the handler only once, and Stop
        /// unsubscribes only when it is subscribed.
        /// </summary>
        public void Start() {
            if (!IsRunning) {
                _ValneTro.Modem.ModemInfoGetEvent += Modem_ModemInfoGetEvent;
                IsRunning = true;
            }            
        }

        public void Stop() {
            if (IsRunning) {
                _ValneTro.Modem.ModemInfoGetEvent -= Modem_ModemInfoGetEvent;
                IsRunning = false;
            }
        }

        /// <summary>
        /// Contains uses CellDbRow's Equals, so what counts as a repeat depends on that type. A new
        /// row is written to the database and put at the front of lastCells. Once the list passes
        /// 30 entries the oldest is dropped, so a repeat is only caught if its match is among the
        /// last 30 inserts.
        /// </summary>
        private void InsertDb(CellDbRow row) {
            if (lastCells.Contains(row)) {
                return;
            } else {
                // Save to the DB
                conn.Insert(row);
                lastCells.AddFirst(row);
                if (lastCells.Count > 30) {
                    lastCells.RemoveLast();
                }
            }
        }

        private void Modem_ModemInfoGetEvent(object sender, ModemInfoGetEventArgs e) {
            // Events that arrive while the position is not accurate are dropped whole, so no row
            // is ever saved without an accurate fix.
            if (!_location.IsAccurate) {
                return;
            }

            // This stays empty unless the RIL API works and a registration status exists for this
            // modem. An empty value turns off the serving-cell branches below, which also guards
            // their RilRegStatuses lookup.
            string mainSubSys = "";
            if (_ValneTro.RilApiWorks && _ValneTro.RilRegStatuses.ContainsKey(e.ModemId)) {
                mainSubSys = _ValneTro.GetCurrentSubsystemType(e.ModemId, e.SystemType);
            }

            // All inserts from one event share a transaction. One cell can yield up to three rows,
            // because the LTE, UMTS and GSM checks are independent of each other.
            conn.RunInTransaction(() => {
                foreach (var cell in e.Cells) {
                    // A row is built only when every nullable field that is cast below is present,
                    // so those casts cannot throw.
                    if (cell.CellInfoLTE != null && cell.CellInfoLTE.MCC != null && cell.CellInfoLTE.MNC != null && cell.CellInfoLTE.CellID != null && cell.CellInfoLTE.RSRP != null && cell.CellInfoLTE.TAC != null) {
                        var row = GetNewRow();
                        row.MCC = (int)cell.CellInfoLTE.MCC;
                        row.MNC = (int)cell.CellInfoLTE.MNC;
                        row.LAC = (int)cell.CellInfoLTE.TAC;
                        row.CID = cell.CellInfoLTE.CellID;
                        row.Signal = (int)cell.CellInfoLTE.RSRP;
                        row.ARFCN = cell.CellInfoLTE.EARFCN;
                        row.PCI = cell.CellInfoLTE.PCI;
                        row.RadioId = e.ModemId;
                        row.System = "LTE";
                        // Only a serving cell whose technology matches the event's system type
                        // gets the detailed subsystem name and the operator's long name.
                        // Neighbours and cells of other technologies get the plain label and no
                        // provider yet.
                        if (!cell.IsNeighbor && mainSubSys != "" && e.SystemType== OemCellularIF.RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE) {
                            row.SubSystem = mainSubSys;
                            row.Provider = _ValneTro.RilRegStatuses[e.ModemId].ronCurrentOperator.wszLongName;
                        } else {
                            row.SubSystem = "LTE";
                        }
                        // Falls back to MCC-MNC when no operator name was set or the name was
                        // empty; for example, MCC 244 and MNC 91 give "244-91".
                        if (string.IsNullOrEmpty(row.Provider)) {
                            row.Provider = row.MCC + "-" + row.MNC;
                        }
                        row.IsNeighbour = cell.IsNeighbor;
                        InsertDb(row);
                    }
                    if (cell.CellInfoUMTS != null && cell.CellInfoUMTS.MCC != null && cell.CellInfoUMTS.MNC != null && cell.CellInfoUMTS.CellID != null && cell.CellInfoUMTS.RSCP != null && cell.CellInfoUMTS.LAC != null) {
                        var row = GetNewRow();
                        row.MCC = (int)cell.CellInfoUMTS.MCC;
                        row.MNC = (int)cell.CellInfoUMTS.MNC;
                        row.LAC = (int)cell.CellInfoUMTS.LAC;
                        row.CID = cell.CellInfoUMTS.CellID;
                        row.Signal = (int)cell.CellInfoUMTS.RSCP;
                        row.ARFCN = cell.CellInfoUMTS.UARFCN;
                        row.PCI = cell.CellInfoUMTS.PSC;
                        row.RadioId = e.ModemId;
                        row.System = "UMTS";
                        // Applies the same serving-cell rule as the LTE branch, matched against
                        // the UMTS system type.
                        if (!cell.IsNeighbor && mainSubSys != "" && e.SystemType == OemCellularIF.RILSYSTEMTYPE.RIL_SYSTEMTYPE_UMTS) {
                            row.SubSystem = mainSubSys;
                            row.Provider = _ValneTro.RilRegStatuses[e.ModemId].ronCurrentOperator.wszLongName;
                        } else {
                            row.SubSystem = "UMTS";
                        }

                        if (string.IsNullOrEmpty(row.Provider)) {
                            row.Provider = row.MCC + "-" + row.MNC;
                        }
                        row.IsNeighbour = cell.IsNeighbor;
                        InsertDb(row);
                    }
                    if (cell.CellInfoGSM != null && cell.CellInfoGSM.MCC != null && cell.CellInfoGSM.MNC != null && cell.CellInfoGSM.CellID != null && cell.CellInfoGSM.RxLevel != null && cell.CellInfoGSM.LAC != null) {
                        var row = GetNewRow();
                        row.MCC = (int)cell.CellInfoGSM.MCC;
                        row.MNC = (int)cell.CellInfoGSM.MNC;
                        row.LAC = (int)cell.CellInfoGSM.LAC;
                        // Puts BSID in the bits above the 16-bit cell id: BSID 3 with CellID
                        // 0x1234 gives 0x31234, and a null BSID leaves just the CellID.
                        row.CID = ((cell.CellInfoGSM.CellID == null) ? (uint?)null : ((cell.CellInfoGSM.BSID??0) << 16 | (uint)cell.CellInfoGSM.CellID));
                        row.Signal = (int)cell.CellInfoGSM.RxLevel;
                        row.ARFCN = cell.CellInfoGSM.ARFCN;
                        row.PCI = cell.CellInfoGSM.BSID;
                        row.RadioId = e.ModemId;
                        row.System = "GSM";
                        if (!cell.IsNeighbor && mainSubSys != "" && e.SystemType == OemCellularIF.RILSYSTEMTYPE.RIL_SYSTEMTYPE_GSM) {
                            row.SubSystem = mainSubSys;
                            row.Provider = _ValneTro.RilRegStatuses[e.ModemId].ronCurrentOperator.wszLongName;
                        } else {
                            // GSM cells that take this branch are labelled GPRS as their
                            // subsystem, while System stays "GSM".
                            row.SubSystem = "GPRS";
                        }
                        if (string.IsNullOrEmpty(row.Provider)) {
                            row.Provider = row.MCC + "-" + row.MNC;
                        }
                        row.IsNeighbour = cell.IsNeighbor;
                        InsertDb(row);
                    }
                }
            });
        }

        /// <summary>
        /// Each row takes the position current at the moment it is created. Provider is left unset
        /// here, and the handler's MCC-MNC fallback relies on that.
        /// </summary>
        private CellDbRow GetNewRow() {
            return new CellDbRow() {
                Latitude = _location.Position.Point.Position.Latitude,
                Longitude = _location.Position.Point.Position.Longitude,
                Altitude = _location.Position.Point.Position.Altitude,
                Version = App.AppVersionString,
                Uploaded = false,
                Date = DateTime.UtcNow
            };
        }

        public List<CellDbRow> GetRowsToUpload() {
            // Returns at most 100 rows not yet uploaded, in whatever order the query yields them.
            // A larger backlog therefore needs repeated calls, with SetUploaded marking each batch
            // in between.
            return conn.Table<CellDbRow>().Where(d => d.Uploaded == false).Take(100).ToList();
        }

        /// <summary>
        /// Marks the rows with the given ids as uploaded, all in one transaction.
        /// </summary>
        public void SetUploaded(List<int> ids) {
            // Updates the data table by Id using a raw statement, so ids with no matching row
            // change nothing. Running every update in one transaction means a failure part way
            // through rolls the whole batch back.
            conn.RunInTransaction(() => {
                foreach (var id in ids) {
                    conn.Execute("UPDATE data SET Uploaded = 1 WHERE Id = ?", id);
                }
            });
        }

        public int GetRowsToUploadCount() {
            // Counts all pending rows, unlike GetRowsToUpload, which stops at 100.
            return conn.Table<CellDbRow>().Where(d => d.Uploaded == false).Count();
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing) {
            // disposedValue makes repeat calls do nothing. The connection is disposed whatever the
            // disposing flag says.
            if (!disposedValue) {
                conn.Dispose();
                disposedValue = true;
            }
        }

        public void Dispose() {
            Dispose(true);
        }

        #endregion
    }
}
