using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Stubs;
using ValneTro.Models;
using ValneTro.Services;
using ValneTro.ViewModels;
using Windows.Storage;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Recording modem readings: rows in the cell database, lines in the hourly CSV file, and the
    /// upload progress of the main page.
    /// </summary>
    public class RecordingTests : IDisposable
    {
        private const string Lte = "\"lte\": {\"MCC\": 262, \"MNC\": 1, \"CELLID\": 5635841, \"EARFCN\": 1300, \"PHYSCELLID\": 211, \"TAC\": 47104, \"RSRP\": -84}";

        static RecordingTests()
        {
            if (Environment.GetEnvironmentVariable("VALNETRO_LOCALSTATE") == null)
                Environment.SetEnvironmentVariable("VALNETRO_LOCALSTATE", Directory.CreateTempSubdirectory("valnetro").FullName);
        }

        public RecordingTests()
        {
            // Rows left by earlier tests count as sent, so the pending rows are this test's.
            List<CellDbRow> rows;
            while ((rows = DbSavingService.Instance.GetRowsToUpload()).Count > 0)
            {
                DbSavingService.Instance.SetUploaded(rows.Select(r => r.Id).ToList());
            }
            DbSavingService.Instance.Start();
        }

        /// <summary>
        /// Loads a one-step drive in which the first modem sees modem0 from the given position, and
        /// polls the modem once.
        /// </summary>
        private static void Read(string position, string modem0)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "{\"modemCount\": 2, \"steps\": [{\"position\": {" + position + "}, \"modems\": [{" + modem0 + "}]}]}");
            Drive.Instance.Load(path);
            File.Delete(path);
            ValneTroService.Instance.Modem.Init();
            ValneTroService.Instance.Modem.GetModemInfo();
        }

        [Fact]
        public void ReadingsWithAnAccurateFixBecomeRows()
        {
            Read("\"latitude\": 52.5, \"longitude\": 13.4, \"accuracy\": 5", "\"systemType\": 16, " + Lte +
                ", \"lteNeighbours\": [{\"MCC\": 262, \"MNC\": 1, \"CELLID\": 5635999, \"TAC\": 47104, \"RSRP\": -95}, {\"EARFCN\": 1300, \"RSRP\": -99}]" +
                ", \"gsmNeighbours\": [{\"MCC\": 262, \"MNC\": 1, \"LAC\": 841, \"CELLID\": 5, \"BSID\": 3, \"RXLEVEL\": 40}]");

            var rows = DbSavingService.Instance.GetRowsToUpload().OrderBy(r => r.CID).ToList();

            Assert.Equal(new uint?[] { 196613, 5635841, 5635999 }, rows.Select(r => r.CID));
            Assert.Equal(("GSM", "GPRS", "262-1", true, -72), (rows[0].System, rows[0].SubSystem, rows[0].Provider, rows[0].IsNeighbour, rows[0].Signal));
            Assert.Equal(("LTE", false, 52.5, App.AppVersionString), (rows[1].System, rows[1].IsNeighbour, rows[1].Latitude, rows[1].Version));
            Assert.Equal(("LTE", "LTE", "262-1", true), (rows[2].System, rows[2].SubSystem, rows[2].Provider, rows[2].IsNeighbour));
        }

        [Fact]
        public void ARowEqualToARecentOneIsSkipped()
        {
            Read("\"latitude\": 52.6, \"longitude\": 13.4, \"accuracy\": 5", "\"systemType\": 16, " + Lte);
            Read("\"latitude\": 52.6, \"longitude\": 13.4, \"accuracy\": 5", "\"systemType\": 16, " + Lte);

            Assert.Equal(1, DbSavingService.Instance.GetRowsToUploadCount());
        }

        [Fact]
        public void NoRowWithoutAnAccurateFix()
        {
            Read("\"latitude\": 52.7, \"longitude\": 13.4, \"accuracy\": 80", "\"systemType\": 16, " + Lte);

            Assert.Equal(0, DbSavingService.Instance.GetRowsToUploadCount());
        }

        [Fact]
        public async Task CsvLinesForEachSystem()
        {
            CsvSavingService.Instance.Start();
            Read("\"latitude\": 52.8, \"longitude\": 13.25, \"altitude\": 34, \"accuracy\": 5", "\"systemType\": 16, " + Lte +
                ", \"umtsNeighbours\": [{\"MCC\": 262, \"MNC\": 2, \"LAC\": 841, \"CELLID\": 262895917, \"UARFCN\": 10588, \"PRIMARY_SC\": 17, \"RSCP\": -71}]" +
                ", \"gsmNeighbours\": [{\"MCC\": 262, \"MNC\": 1, \"LAC\": 841, \"CELLID\": 5, \"BSID\": 3, \"RXLEVEL\": 40, \"ARFCN\": 24}]");
            var now = DateTime.Now;
            var file = Path.Combine(ApplicationData.Current.LocalFolder.Path, $"cells-{now.Year}-{now.Month}-{now.Day}-{now.Hour}.csv");
            var expected = new[]
            {
                "52.8,13.25,34,262,2,841,262895917,-71,UMTS,UMTS,10588,17",
                "52.8,13.25,34,262,1,841,196613,-72,GSM,GPRS,24,",
                "52.8,13.25,34,262,1,47104,5635841,-84,LTE,",
            };

            for (int i = 0; i < 50 && !(File.Exists(file) && expected.All(File.ReadAllText(file).Contains)); i++)
            {
                await Task.Delay(100);
            }
            CsvSavingService.Instance.Stop();

            Assert.All(expected, line => Assert.Contains(line, File.ReadAllText(file)));
        }

        [Fact]
        public void ProgressFollowsTheRowsLeftToUpload()
        {
            var viewModel = new MainPageViewModel();
            Read("\"latitude\": 52.9, \"longitude\": 13.4, \"accuracy\": 5", "\"systemType\": 16, " + Lte +
                ", \"lteNeighbours\": [{\"MCC\": 262, \"MNC\": 1, \"CELLID\": 7, \"TAC\": 1, \"RSRP\": -95}, {\"MCC\": 262, \"MNC\": 1, \"CELLID\": 8, \"TAC\": 1, \"RSRP\": -95}, {\"MCC\": 262, \"MNC\": 1, \"CELLID\": 9, \"TAC\": 1, \"RSRP\": -95}]");
            var ids = DbSavingService.Instance.GetRowsToUpload().Select(r => r.Id).ToList();
            var progress = new List<double>();

            // Setting live upload (off here) recomputes the progress at once.
            viewModel.LiveUploadOn = false;
            progress.Add(viewModel.LiveUploadProgress);
            DbSavingService.Instance.SetUploaded(ids.Take(2).ToList());
            viewModel.LiveUploadOn = false;
            progress.Add(viewModel.LiveUploadProgress);
            DbSavingService.Instance.SetUploaded(ids);
            viewModel.LiveUploadOn = false;
            progress.Add(viewModel.LiveUploadProgress);

            Assert.Equal(new double[] { 0, 50, 100 }, progress);
        }

        public void Dispose() => Drive.Instance.Load(Drive.DefaultPath);
    }
}
