/*
 * Appends the cells a modem reports to an hourly CSV file, one line per cell, each stamped with
 * the current position. One static instance subscribes to the modem's info event in Start and
 * unsubscribes in Stop, and each event builds lines only when no write is pending and the location
 * is accurate. Lines already seen in the same batch or in a window of recent lines are dropped. A
 * failed write puts its batch into that window, so the next event writes it again.
 */
using ValneTro.Native;
using Microsoft.HockeyApp;
using OemCellularIF;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace ValneTro.Services
{
    public class CsvSavingService
    {
        private ValneTroService _ValneTro;
        private LocationService _location;
        private StorageFolder _saveFolder;
        /// <summary>
        /// Assigned once by the static constructor; the private constructor keeps this the only
        /// instance.
        /// </summary>
        public static CsvSavingService Instance { get; }

        /// <summary>
        /// Up to eight decimals with trailing zeros dropped, so 60.1 writes "60.1" and 24.123456789
        /// writes "24.12345679".
        /// </summary>
        private const string posFormat = "{0:0.########}";
        /// <summary>
        /// Forces '.' as the decimal separator, so a locale that uses ',' cannot split a coordinate
        /// across CSV columns.
        /// </summary>
        private NumberFormatInfo posFormatInfo = new NumberFormatInfo() { NumberDecimalSeparator = "." };
        /// <summary>
        /// Newest line first and capped at twenty lines after each addition. After a failed save it
        /// is replaced by the whole failed batch, which can be longer.
        /// </summary>
        private LinkedList<string> lastlines = new LinkedList<string>();
        /// <summary>
        /// True while a write is awaited; events that arrive meanwhile are ignored, not queued.
        /// </summary>
        private bool IsSaving;
        private bool savefailed;

        static CsvSavingService()
        {
            Instance = Instance ?? new CsvSavingService();
        }
        public StorageFolder SaveFolder
        {
            get
            {
                if (_saveFolder != null) // is it cached?
                    return _saveFolder;

                // Blocks the calling thread until the asynchronous token lookup finishes; the
                // result is cached, so this happens only on the first read.
                _saveFolder = GetPickedFolder().GetAwaiter().GetResult(); //get the folder token if user picked one
                if (_saveFolder is null) //if token was unavailable, set the save folder to the app's local storage folder
                _saveFolder = ApplicationData.Current.LocalFolder;

                return _saveFolder;
            }
            set
            {
                _saveFolder = value;
            }
        }

        //scan for past folder choice token
        private static async Task<StorageFolder> GetPickedFolder()
        {
            try
            {
                return await Windows.Storage.AccessCache.StorageApplicationPermissions.FutureAccessList.GetFolderAsync("PickedFolderToken");
            }
            catch (Exception)
            {
                // Any exception from the token lookup falls back to the app's local folder instead
                // of propagating.
                return ApplicationData.Current.LocalFolder;
            }
            
        }
        private CsvSavingService()
        {
            _ValneTro = ValneTroService.Instance;
            _location = LocationService.Instance;
        }
        
        public void Start()
        {
            if (IsRunning == false)
            {
                // Reading SaveFolder here resolves and caches the folder before the first event
                // needs it.
                if (SaveFolder is null)
                {
                    throw new NullReferenceException("Save folder is null!");
                }
                IsSaving = false;
                // This subscription drives all saving; the IsRunning guard keeps repeated Start
                // calls from subscribing the handler twice.
                _ValneTro.Modem.ModemInfoGetEvent += Modem_ModemInfoGetEvent;
                IsRunning = true;
            }
        }
        public void Stop()
        {
            if (IsRunning)
            {
                _ValneTro.Modem.ModemInfoGetEvent -= Modem_ModemInfoGetEvent;
                IsRunning = false;
                IsSaving = false;
            }
        }

        public bool IsRunning { get; private set; }
        /// <summary>
        /// Handles each modem report. Everything before the first await runs synchronously, so the
        /// batch and the window are updated before control returns to the event source.
        /// </summary>
        private async void Modem_ModemInfoGetEvent(object sender, ModemInfoGetEventArgs e)
        {
            if (!IsSaving && _location.IsAccurate)
            {
                var modemInfos = e.Cells;
                int modemid = e.ModemId;
                // Stays empty when the subsystem cannot be queried, and serving cells then get the
                // same fixed labels as neighbours.
                string mainSubSys = "";
                if (_ValneTro.RilApiWorks && _ValneTro.RilRegStatuses.ContainsKey(modemid))
                {
                    mainSubSys = _ValneTro.GetCurrentSubsystemType(modemid, e.SystemType);
                }

                List<string> cells = new List<string>();

                //make csv lines for cells
                foreach (ModemInfo cell in modemInfos)
                {
                    StringBuilder csv = new StringBuilder();
                    // Columns are latitude, longitude, altitude, MCC, MNC, TAC or LAC, cell ID,
                    // signal, technology, subsystem, channel and PCI or PSC. GSM ends with an
                    // empty column, so every line has twelve fields.
                    csv.AppendFormat(posFormatInfo, posFormat, _location.Position.Point.Position.Latitude);
                    csv.Append(',');
                    csv.AppendFormat(posFormatInfo, posFormat, _location.Position.Point.Position.Longitude);
                    csv.Append(',');
                    csv.AppendFormat(posFormatInfo, posFormat, _location.Position.Point.Position.Altitude);
                    csv.Append(',');
                    // LTE is tried first, then UMTS, then GSM. A cell without a complete record
                    // for any of them is skipped at the continue, and MCC is not part of the
                    // completeness check.
                    if (cell.CellInfoLTE != null && cell.CellInfoLTE.MNC != null && cell.CellInfoLTE.CellID != null && cell.CellInfoLTE.RSRP != null && cell.CellInfoLTE.TAC != null) //check what cell type we want
                    {
                        csv.Append(cell.CellInfoLTE.MCC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoLTE.MNC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoLTE.TAC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoLTE.CellID);
                        csv.Append(',');
                        csv.Append(cell.CellInfoLTE.RSRP);
                        // Only a serving cell on the system type the modem currently reports gets
                        // the queried subsystem; other cells get the technology name repeated.
                        if (!cell.IsNeighbor && mainSubSys != "" && e.SystemType == RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE)
                        {
                            csv.Append(",LTE,");
                            csv.Append(mainSubSys);
                            csv.Append(',');
                        }
                        else
                        {
                            csv.Append(",LTE,LTE,");
                        }
                        csv.Append(cell.CellInfoLTE.EARFCN);
                        csv.Append(',');
                        csv.Append(cell.CellInfoLTE.PCI);
                    }
                    else if (cell.CellInfoUMTS != null && cell.CellInfoUMTS.MNC != null && cell.CellInfoUMTS.CellID != null && cell.CellInfoUMTS.RSCP != null && cell.CellInfoUMTS.LAC != null)
                    {
                        csv.Append(cell.CellInfoUMTS.MCC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoUMTS.MNC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoUMTS.LAC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoUMTS.CellID);
                        csv.Append(',');
                        csv.Append(cell.CellInfoUMTS.RSCP);
                        if (!cell.IsNeighbor && mainSubSys != "" && e.SystemType == RILSYSTEMTYPE.RIL_SYSTEMTYPE_UMTS)
                        {
                            csv.Append(",UMTS,");
                            csv.Append(mainSubSys);
                            csv.Append(',');
                        }
                        else
                        {
                            csv.Append(",UMTS,UMTS,");
                        }
                        csv.Append(cell.CellInfoUMTS.UARFCN);
                        csv.Append(',');
                        csv.Append(cell.CellInfoUMTS.PSC);
                    }
                    else if (cell.CellInfoGSM != null && cell.CellInfoGSM.MNC != null && cell.CellInfoGSM.CellID != null && cell.CellInfoGSM.RxLevel != null && cell.CellInfoGSM.LAC != null)
                    {
                        csv.Append(cell.CellInfoGSM.MCC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoGSM.MNC);
                        csv.Append(',');
                        csv.Append(cell.CellInfoGSM.LAC);
                        csv.Append(',');
                        // The GSM cell ID written is BSID shifted into the upper 16 bits, OR'd
                        // with CellID; for example BSID 3 and CellID 5 give 3 * 65536 + 5 =
                        // 196613. A null BSID counts as 0, as in the database.
                        csv.Append((cell.CellInfoGSM.BSID ?? 0) << 16 | cell.CellInfoGSM.CellID);
                        csv.Append(',');
                        csv.Append(cell.CellInfoGSM.RxLevel);
                        if (!cell.IsNeighbor && mainSubSys != "" && e.SystemType == RILSYSTEMTYPE.RIL_SYSTEMTYPE_GSM)
                        {
                            csv.Append(",GSM,");
                            csv.Append(mainSubSys);
                            csv.Append(',');
                        }
                        else
                        {
                            // For GSM the fixed subsystem label is GPRS rather than the technology
                            // name.
                            csv.Append(",GSM,GPRS,");
                        }
                        csv.Append(cell.CellInfoGSM.ARFCN);
                        csv.Append(',');
                    }
                    else
                    {
                        continue;
                    }
                    // The whole line, position included, is compared, so the same cell measured at
                    // a new position counts as a new line.
                    string gottenLine = csv.ToString();
                    if (!cells.Contains(gottenLine) && !lastlines.Contains(gottenLine))
                    {
                        cells.Add(gottenLine);
                        lastlines.AddFirst(gottenLine);
                        // Drops the oldest line, so the window holds the twenty most recent
                        // distinct lines.
                        if (lastlines.Count > 20)
                        {
                            lastlines.RemoveLast();
                        }
                    }
                }
                // After a failed save, the failed lines (kept as the recent-lines window) are also
                // appended to this batch, then the flag is cleared before writing.
                if (savefailed)
                {
                    // Except gives distinct lines not already in the batch, so window lines added
                    // at the top of this event are not written twice.
                    cells.AddRange(lastlines.Except(cells));
                    savefailed = false;
                }
                //time for saving the csv
                string fileName = "cells-" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Hour + ".csv";

                try
                {
                    // Set before the first await, so reports that arrive while the file is open
                    // are skipped.
                    IsSaving = true;
                    // OpenIfExists, together with a writer positioned at the current file size,
                    // appends to an existing hourly file instead of overwriting it.
                    StorageFile sampleFile = await SaveFolder.CreateFileAsync(fileName, CreationCollisionOption.OpenIfExists);
                    using IRandomAccessStream file = await sampleFile.OpenAsync(FileAccessMode.ReadWrite);
                    using DataWriter writer = new DataWriter(file.GetOutputStreamAt(file.Size));
                    foreach (string cellline in cells)
                    {
                        writer.WriteString(cellline + Environment.NewLine);
                    }
                    // StoreAsync commits the writer's buffered strings to the stream, and
                    // FlushAsync then pushes them to the file.
                    await writer.StoreAsync();
                    await file.FlushAsync();
                    savefailed = false;
                    IsSaving = false;
                }
                catch (Exception ex)
                {
                    IsSaving = false;
                    // Reports the failure message and the exception to HockeyApp before the retry
                    // state is set.
                    HockeyClient.Current.TrackEvent("CSV Save Failed: " + ex.Message);
                    HockeyClient.Current.TrackException(ex);
                    //if saving failed, next time save the previously logged cells again
                    savefailed = true;
                    // The recent-lines window becomes the failed batch, so lines seen before it are no
                    // longer treated as duplicates and the next save writes the batch again.
                    lastlines = new LinkedList<string>(cells);
                }

            }
            
        }    
    }
}
