/*
 * Each test drives the app's shared services through their private handlers: reflection raises the
 * modem's info event and the upload timer's tick, and AsyncVoid.Run holds the test until the async
 * void work they start has ended. The constructor stops every saver, marks all pending rows
 * uploaded, deletes the CSV files and loads a one-step drive at this test's latitude, so each test
 * starts from the same state whatever ran before. Dispose stops the savers again and restores the
 * default drive. The upload tests set VALNETRO_SERVER to a free loopback port and start the
 * mapping server there, either before or after the first tick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json.Nodes;
using OemCellularIF;
using Stubs;
using Stubs.Server;
using ValneTro.Models;
using ValneTro.Native;
using ValneTro.Services;
using ValneTro.Services.SettingsServices;
using ValneTro.ViewModels;
using Windows.Storage;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// The recording jobs: modem reports made into rows of the cell database and lines of the
    /// hour's CSV file, and the live upload of the rows to the mapping-service stand-in.
    /// </summary>
    public class RecordingTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Counts the instances made so far; xUnit makes one instance per test, so the first test's
        /// latitude is 48.001, the second's 48.002, and so on.
        /// </summary>
        static int place;
        readonly DbSavingService db = DbSavingService.Instance;
        /// <summary>
        /// Folder the CSV saver writes into and the constructor and CsvLines read from.
        /// </summary>
        readonly string local = ApplicationData.Current.LocalFolder.Path;
        /// <summary>
        /// Each test records at its own place, so no row or line of another test is a duplicate.
        /// </summary>
        readonly double latitude = 48 + ++place / 1000.0;

        public RecordingTests()
        {
            // The app's constructor sets the version string the rows carry.
            if (App.AppVersionString == null)
            {
                // The instance itself is discarded; only the constructor's effect on the version
                // string is needed, and the null check keeps it to one App per process.
                new App();
            }
            // Stops any saver left running by an earlier test, so nothing records until a test
            // starts a saver itself.
            Stop();
            // Resets the last-upload time that the shared uploader keeps from earlier tests.
            typeof(LiveUploadService).GetField("lastUpload", Private).SetValue(LiveUploadService.Instance, DateTime.MinValue);
            // Reads again until a read returns nothing, so every pending row is marked uploaded
            // and the counts in a test cover only its own rows.
            for (List<CellDbRow> rows; (rows = db.GetRowsToUpload()).Count > 0;)
            {
                db.SetUploaded(rows.Select(r => r.Id).ToList());
            }
            // Removes CSV files from earlier tests, so CsvLines returns only this test's lines.
            Array.ForEach(Directory.GetFiles(local, "cells-*.csv"), File.Delete);
            // "Ready" gives a fix with accuracy 8 at this test's latitude;
            // NoRowWithoutAnAccurateFix replaces it with "NoData".
            Place("Ready");
        }

        [Fact]
        public void ReportedCellsBecomeRows()
        {
            db.Start();
            // Five cells: serving LTE, neighbour UMTS and GSM, a neighbour LTE cell with only a
            // channel and an RSRP, and a GSM cell with no BSID; the last two set no MCC and yield
            // no row.
            Report(Lte(-84), Umts(), Gsm(), new ModemInfo { IsNeighbor = true, CellInfoLTE = new LTECellInfo { EARFCN = 1300, RSRP = -99 } },
                new ModemInfo { CellInfoGSM = new GSMCellInfo { MNC = 3, LAC = 21003, CellID = 6, RxLevel = -80 } });

            var rows = db.GetRowsToUpload();
            // Provider is MCC-MNC. The GSM CID 196613 is BSID 3 × 65536 + CellID 5, GSM's PCI
            // column carries the BSID 3, and UMTS's carries its PSC 17.
            Assert.Equal(new[] { "LTE LTE 262-1 False 5635841 211", "UMTS UMTS 262-2 True 262895917 17", "GSM GPRS 262-3 True 196613 3" },
                rows.Select(r => $"{r.System} {r.SubSystem} {r.Provider} {r.IsNeighbour} {r.CID} {r.PCI}"));
            Assert.All(rows, r => Assert.Equal((latitude, 11.5, "W", false), (r.Latitude, r.Longitude, r.Version[..1], r.Uploaded)));
        }

        [Fact]
        public void NoRowWithoutAnAccurateFix()
        {
            // The position is the same as in the other tests; only the status differs, and no row
            // is stored.
            Place("NoData");
            db.Start();
            Report(Lte(-84));

            Assert.Equal(0, db.GetRowsToUploadCount());
        }

        [Fact]
        public void ARowEqualToOneOfTheLast30IsSkipped()
        {
            db.Start();
            Report(Lte(-60));
            // RSRP -61 down to -89 adds 29 rows, 30 in all. The second -60 equals the first row,
            // which is still among the last 30, so it is skipped.
            Report(Enumerable.Range(61, 29).Select(s => Lte(-s)).ToArray());
            Report(Lte(-60));
            Assert.Equal(30, db.GetRowsToUploadCount());

            // -90 is the 31st row and pushes the first -60 out of the last 30, so the next -60 is
            // stored again, making 32.
            Report(Lte(-90));
            Report(Lte(-60));
            Assert.Equal(32, db.GetRowsToUploadCount());
        }

        [Fact]
        public void RowsOfOneReadingAreOneInAHashedSet()
        {
            db.Start();
            Report(Lte(-84));

            // Two reads return separate row objects for the one reading; Distinct leaves a single
            // one, so rows compare and hash by their values.
            Assert.Single(db.GetRowsToUpload().Concat(db.GetRowsToUpload()).Distinct());
        }

        [Fact]
        public void CsvLinesForEachSystem()
        {
            StartCsv();
            var withoutBsid = Gsm();
            // Without a BSID the GSM CID is the plain CellID.
            withoutBsid.CellInfoGSM.BSID = null;
            Report(Lte(-84), Umts(), Gsm(), withoutBsid);

            // The fourth line is the GSM line with CID 5 in place of 196613 (3 × 65536 + 5).
            Assert.Equal(new[] { Line(0), Line(1), Line(2), Line(2).Replace(",196613,", ",5,") }, CsvLines());
        }

        [Fact]
        public void AFailedCsvSaveIsWrittenWithTheNextSave()
        {
            StartCsv();
            var now = DateTime.Now;
            // The path of this hour's CSV file, with month, day and hour unpadded.
            var file = Path.Combine(local, $"cells-{now.Year}-{now.Month}-{now.Day}-{now.Hour}.csv");
            // A folder at the file's path makes the first report's save fail.
            Directory.CreateDirectory(file);
            Report(Lte(-84));
            // Once the folder is gone, the second save creates the file and writes the held-back
            // LTE line together with the UMTS line.
            Directory.Delete(file);
            Report(Umts());

            // Sorting removes any dependence on which line was written first; the two lines first
            // differ at the MNC, where 1 sorts before 2.
            Assert.Equal(new[] { Line(0), Line(1) }, CsvLines().Order());
        }

        [Fact]
        public void UploadMarksTheStoredRowsAndSendsTheHash()
        {
            // The server is up before the tick, so the first upload reaches it.
            using var server = Server(PointAtFreePort(), out var data);
            db.Start();
            Report(Lte(-84), Umts());
            // Logs in as demo and stores the returned token in the private LoginToken setting.
            SetLoginToken(Login());

            Tick();

            // A single tick sends and marks both rows.
            Assert.Equal(0, db.GetRowsToUploadCount());
            // The server appends each received row as one JSON line to uploads.jsonl in its data
            // folder, holding the row's type and the account that sent it.
            var stored = File.ReadAllLines(Path.Combine(data, "uploads.jsonl")).Select(l => JsonNode.Parse(l)).ToList();
            Assert.Equal(new[] { "LTE demo", "UMTS demo" }, stored.Select(s => $"{s["type"]} {s["user"]}"));
        }

        [Fact]
        public void RowsStayPendingWhileTheServerIsDownAndGoOnceItIsUp()
        {
            // Nothing listens on this port yet, so the first tick's upload fails.
            int port = PointAtFreePort();
            db.Start();
            // 21 rows that differ only in RSRP, -60 to -80.
            Report(Enumerable.Range(60, 21).Select(s => Lte(-s)).ToArray());

            Tick();
            // A failed upload leaves all 21 rows pending.
            Assert.Equal(21, db.GetRowsToUploadCount());

            // The server starts on the port the app already points at, and one tick then sends all
            // 21 rows.
            using var server = Server(port, out _);
            Tick();
            Assert.Equal(0, db.GetRowsToUploadCount());
        }

        [Fact]
        public void ProgressFollowsThePendingRows()
        {
            db.Start();
            // Four pending rows, so each uploaded row adds 25 percent.
            Report(Lte(-1), Lte(-2), Lte(-3), Lte(-4));
            var ids = db.GetRowsToUpload().Select(r => r.Id).ToList();
            var page = new MainPageViewModel();
            double Progress()
            {
                // Calls the page's upload-event handler directly, with a null sender and null
                // arguments, so LiveUploadProgress is computed again.
                typeof(MainPageViewModel).GetMethod("Instance_UploadEvent", Private).Invoke(page, new object[] { null, null });
                return page.LiveUploadProgress;
            }

            Assert.Equal(0, Progress());
            db.SetUploaded(ids.Take(1).ToList());
            Assert.Equal(25, Progress());
            db.SetUploaded(ids);
            Assert.Equal(100, Progress());
            Report(Lte(-5), Lte(-6));
            // Two new pending rows bring progress back to 0, not to 4 of 6.
            Assert.Equal(0, Progress());
        }

        public void Dispose()
        {
            Stop();
            // An empty token clears the stored login, as SettingsTests checks.
            SetLoginToken(string.Empty);
            Drive.Instance.Load(Drive.DefaultPath);
        }

        static void Stop()
        {
            DbSavingService.Instance.Stop();
            CsvSavingService.Instance.Stop();
            LiveUploadService.Instance.Stop();
        }

        /// <summary>
        /// Puts the phone at this test's place, with the locator in the given status.
        /// </summary>
        void Place(string status)
        {
            var path = Path.GetTempFileName();
            // Invariant formatting writes the latitude with a dot in any culture (for example
            // 48.001), so the JSON stays valid.
            File.WriteAllText(path, FormattableString.Invariant(
                $"{{\"modemCount\": 2, \"steps\": [{{\"position\": {{\"latitude\": {latitude}, \"longitude\": 11.5, \"altitude\": 519, \"accuracy\": 8, \"status\": \"{status}\"}}}}]}}"));
            Drive.Instance.Load(path);
            File.Delete(path);
        }

        void StartCsv()
        {
            CsvSavingService.Instance.SaveFolder = ApplicationData.Current.LocalFolder;
            CsvSavingService.Instance.Start();
        }

        /// <summary>
        /// Reads every hour file, so lines split across two files by an hour change are still all
        /// returned.
        /// </summary>
        IEnumerable<string> CsvLines() => Directory.GetFiles(local, "cells-*.csv").SelectMany(File.ReadAllLines);

        /// <summary>
        /// The CSV line of Lte(-84), Umts() or Gsm() at this test's place.
        /// </summary>
        string Line(int cell) => FormattableString.Invariant($"{latitude},11.5,519,") + new[]
        {
            "262,1,47104,5635841,-84,LTE,LTE,1300,211", "262,2,841,262895917,-71,UMTS,UMTS,10588,17", "262,3,21003,196613,-79,GSM,GPRS,24,",
        }[cell];

        /// <summary>
        /// Only the RSRP varies between calls, so two calls with different values count as
        /// different readings.
        /// </summary>
        static ModemInfo Lte(int rsrp) => new ModemInfo
        {
            CellInfoLTE = new LTECellInfo { MCC = 262, MNC = 1, TAC = 47104, CellID = 5635841, RSRP = rsrp, EARFCN = 1300, PCI = 211 },
        };

        static ModemInfo Umts() => new ModemInfo
        {
            IsNeighbor = true,
            CellInfoUMTS = new UMTSCellInfo { MCC = 262, MNC = 2, LAC = 841, CellID = 262895917, RSCP = -71, UARFCN = 10588, PSC = 17 },
        };

        static ModemInfo Gsm() => new ModemInfo
        {
            IsNeighbor = true,
            CellInfoGSM = new GSMCellInfo { MCC = 262, MNC = 3, LAC = 21003, CellID = 5, BSID = 3, RxLevel = -79, ARFCN = 24 },
        };

        /// <summary>
        /// The modem reports the cells (modem 0, on LTE); returns once the savers are done.
        /// </summary>
        static void Report(params ModemInfo[] cells) => AsyncVoid.Run(() =>
            typeof(ModemAccess).GetMethod("OnModemInfoGetEvent", Private).Invoke(ValneTroService.Instance.Modem,
                new object[] { new ModemInfoGetEventArgs { ModemId = 0, Cells = cells.ToList(), SystemType = RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE } }));

        /// <summary>
        /// One tick of the live upload timer; returns once its upload is done.
        /// </summary>
        static void Tick() => AsyncVoid.Run(() =>
            typeof(LiveUploadService).GetMethod("dispatcherTimer_Tick", Private).Invoke(LiveUploadService.Instance, new object[] { null, null }));

        /// <summary>
        /// LoginToken is a private instance property of the shared settings, so it is set through
        /// reflection.
        /// </summary>
        static void SetLoginToken(string token) =>
            typeof(SettingsService).GetProperty("LoginToken", Private).SetValue(SettingsService.Instance, token);

        /// <summary>
        /// The mapping-service stand-in on the port, with the account demo:secret and a fresh data
        /// folder.
        /// </summary>
        static IDisposable Server(int port, out string data)
        {
            // Each server gets a fresh folder; the out parameter lets a test read what the server
            // stored.
            data = Directory.CreateTempSubdirectory("valnetro-server").FullName;
            return MappingServer.Start(port, new Dictionary<string, string> { ["demo"] = "secret" }, null, data);
        }

        static string Login()
        {
            using var client = new HttpClient();
            // The credentials go in a form field named json, and the reply's data field holds the
            // token.
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["json"] = "{\"data\":{\"username\":\"demo\",\"password\":\"secret\"}}" });
            var answer = client.PostAsync(Environment.GetEnvironmentVariable("VALNETRO_SERVER") + "/v4/json?action=login", form).Result;
            return (string)JsonNode.Parse(answer.Content.ReadAsStringAsync().Result)["data"];
        }

        /// <summary>
        /// Points the app's service addresses at a free local port and returns it.
        /// </summary>
        static int PointAtFreePort()
        {
            // Port 0 lets the OS pick a free port; the listener stops at once so the port is free
            // when the server starts.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The variable stays set for the rest of the process, until another call or test
            // changes it.
            Environment.SetEnvironmentVariable("VALNETRO_SERVER", $"http://127.0.0.1:{port}");
            return port;
        }
    }
}
