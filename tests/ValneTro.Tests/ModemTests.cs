/*
 * Feeds modem readings from temporary drives through ModemAccess and checks the cells it reports.
 * Read and the main-page test load a drive, call Init, subscribe and then call GetModemInfo,
 * relying on the event firing before that call returns. Complete reaches the private oemCellApi
 * object to call the completion callback directly. Dispose reloads the default drive for later
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using OemCellularIF;
using Stubs;
using ValneTro.Native;
using ValneTro.Services;
using ValneTro.ViewModels;
using Windows.UI.Xaml.Navigation;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Modem readings (the modem stand-in's records, replayed from a drive) through OemCellApi and
    /// ModemAccess.
    /// </summary>
    public class ModemTests : IDisposable
    {
        /// <summary>
        /// Loads a one-step drive in which the first modem sees modem0, and returns the cells
        /// ModemAccess reports for it.
        /// </summary>
        private static List<ModemInfo> Read(string modem0)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "{\"modemCount\": 2, \"steps\": [{\"position\": {}, \"modems\": [" + modem0 + "]}]}");
            Drive.Instance.Load(path);
            File.Delete(path);
            List<ModemInfo> cells = null;
            using (var modem = new ModemAccess())
            {
                modem.Init();
                // Only the first modem's report is kept; a report from another modem leaves the
                // previous value.
                modem.ModemInfoGetEvent += (s, e) => cells = e.ModemId == 0 ? e.Cells : cells;
                modem.GetModemInfo();
            }
            return cells;
        }

        /// <summary>
        /// Calls ModemAccess's position callback the way the modem does, with the given result.
        /// </summary>
        private static void Complete(ModemAccess modem, int result, RILPOSITIONINFO_V2 info)
        {
            // The value is cast to the completion interface that the position callback is called
            // through. The test below expects the last argument back as the failure's ModemId.
            var callback = (IPositionInfoCompletion)typeof(ModemAccess).GetField("oemCellApi", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modem);
            callback.OnGetPositionInfoCompletion(result, ref info, 1);
        }

        [Fact]
        public async Task ReadingsOfEachSystemBecomeTheMainPagesCells()
        {
            var path = Path.GetTempFileName();
            // Step one has an LTE serving cell with LTE and GSM neighbours on modem 0 and a UMTS
            // serving cell with a UMTS neighbour on modem 1. Step two has a GSM serving cell.
            File.WriteAllText(path, "{\"modemCount\": 2, \"steps\": [" +
                "{\"position\": {}, \"modems\": [{\"systemType\": 16, \"lte\": {\"CELLID\": 1234567, \"EARFCN\": 1300, \"PHYSCELLID\": 7, \"RSRP\": -84}," +
                " \"lteNeighbours\": [{\"EARFCN\": 6300, \"PHYSCELLID\": 325}], \"gsmNeighbours\": [{\"ARFCN\": 31, \"BSID\": 5}]}," +
                " {\"systemType\": 8, \"umts\": {\"CELLID\": 262895917, \"UARFCN\": 10588, \"PRIMARY_SC\": 17}, \"umtsNeighbours\": [{\"UARFCN\": 10613, \"PRIMARY_SC\": 18}]}]}," +
                "{\"position\": {}, \"modems\": [{\"systemType\": 4, \"gsm\": {\"MCC\": 262, \"MNC\": 1, \"LAC\": 841, \"CELLID\": 5, \"ARFCN\": 24, \"BSID\": 37}}]}]}");
            Drive.Instance.Load(path);
            File.Delete(path);
            var viewModel = new MainPageViewModel();
            await viewModel.OnNavigatedToAsync(null, NavigationMode.New, new Dictionary<string, object>());
            ValneTroService.Instance.Modem.Init();

            // One call per step, so both steps are read.
            ValneTroService.Instance.Modem.GetModemInfo();
            ValneTroService.Instance.Modem.GetModemInfo();
            await viewModel.OnNavigatedFromAsync(new Dictionary<string, object>(), false);

            // 1234567 = 4822 × 256 + 135. 262895917 mod 65536 = 31021, its low 16 bits. Serving
            // cells come first, then the neighbours. EARFCN 6300 is the band 20 neighbour at index
            // 3.
            Assert.Equal(new[] { "eNB ID 4822 Cell 135 - LTE", "Cell 31021 - UMTS", "Cell 5 - GSM", "UNKNOWN - LTE", "Cell UNKNOWN - GSM", "Cell UNKNOWN - UMTS" },
                viewModel.Neighbors.Select(c => c.Cell));
            Assert.Contains("Band: 20 - EU Digital Dividend", viewModel.Neighbors[3].AdditionalInfo);
        }

        [Fact]
        public void FieldsWithoutTheirMaskBitStayUnset()
        {
            // A systemType of 28 is 16 + 8 + 4, the values that stand with lte, umts and gsm in
            // the other drives, so all three serving cells are read.
            var cells = Read("{\"systemType\": 28, \"lte\": {\"EARFCN\": 1300, \"PHYSCELLID\": 211}, \"umts\": {\"UARFCN\": 10588, \"RSCP\": -71}," +
                " \"gsm\": {\"ARFCN\": 24, \"RXLEVEL\": 40, \"TA\": 2}, \"gsmNeighbours\": [{\"ARFCN\": 31, \"RXLEVEL\": 10}]}");

            // The serving cell comes last, after the neighbours. A GSM neighbour's timing advance
            // comes back as 0, not null.
            var serving = cells.Last();
            Assert.Equal((1300u, 211u, null, null, null), (serving.CellInfoLTE.EARFCN, serving.CellInfoLTE.PCI, serving.CellInfoLTE.CellID, serving.CellInfoLTE.MCC, serving.CellInfoLTE.TimingAdvance));
            Assert.Equal((10588u, -71, null), (serving.CellInfoUMTS.UARFCN, serving.CellInfoUMTS.RSCP, serving.CellInfoUMTS.PSC));
            Assert.Equal((24u, -72, 40u, 2u, null), (serving.CellInfoGSM.ARFCN, serving.CellInfoGSM.RxLevel, serving.CellInfoGSM.ASU, serving.CellInfoGSM.TimingAdvance, serving.CellInfoGSM.CellID));
            Assert.Equal((31u, -101, 0u), (cells[0].CellInfoGSM.ARFCN, cells[0].CellInfoGSM.RxLevel, cells[0].CellInfoGSM.TimingAdvance));
        }

        [Fact]
        public void NeighbourWithTheServingCellsIdLosesOnlyTheId()
        {
            // The first neighbour repeats the serving cell's CELLID.
            var cells = Read("{\"systemType\": 16, \"lte\": {\"CELLID\": 5635841, \"EARFCN\": 1300}," +
                " \"lteNeighbours\": [{\"CELLID\": 5635841, \"EARFCN\": 1300, \"PHYSCELLID\": 211}, {\"CELLID\": 77, \"EARFCN\": 1300}]}");

            Assert.Equal(3, cells.Count);
            // That neighbour keeps its PCI and its neighbour flag but loses the ID. The other
            // neighbour keeps 77, and the serving cell, last, keeps its own ID.
            Assert.Equal((null, 211u, true), (cells[0].CellInfoLTE.CellID, cells[0].CellInfoLTE.PCI, cells[0].IsNeighbor));
            Assert.Equal(77u, cells[1].CellInfoLTE.CellID);
            Assert.Equal((5635841u, false), (cells[2].CellInfoLTE.CellID, cells[2].IsNeighbor));
        }

        [Fact]
        public void NonZeroResultRaisesOnlyTheFailureEvent()
        {
            using (var modem = new ModemAccess())
            {
                modem.Init();
                ModemInfoGetFailedEventArgs failed = null;
                bool got = false;
                modem.ModemInfoGetEventFailed += (s, e) => failed = e;
                modem.ModemInfoGetEvent += (s, e) => got = true;

                // Result 5 is not 0, so only the failure event may fire, carrying 5 as its error
                // code.
                Complete(modem, 5, new RILPOSITIONINFO_V2());

                Assert.Equal((1, 5), (failed.ModemId, failed.ErrorCode));
                Assert.False(got);
            }
        }

        [Fact]
        public void TdscdmaNeighboursAreCountedByTheirOwnCount()
        {
            using (var modem = new ModemAccess())
            {
                modem.Init();
                List<ModemInfo> cells = null;
                modem.ModemInfoGetEvent += (s, e) => cells = e.Cells;

                // The arrays are longer than the count, and the C2K count is left at zero. So
                // exactly two CDMA cells show that the count, not the array length, decides.
                Complete(modem, 0, new RILPOSITIONINFO_V2 { dwCntTDSCDMAMRL = 2, rtMRL = new RILTDSCDMAMRL[15], rc2kMRL = new RILC2KMRL[12] });

                Assert.Equal(2, cells.Count(c => c.CellInfoCDMA != null));
            }
        }

        public void Dispose() => Drive.Instance.Load(Drive.DefaultPath);
    }
}
