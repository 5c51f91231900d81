/*
 * Checks how CellModel.Equals decides that a new report belongs to a cell already known, and how
 * CellCollection orders cells and drops stale ones. The helper builds cells that share channel
 * 1300 and code 211, so each case changes only the fields it tests.
 */
using System;
using System.Linq;
using ValneTro.Models;
using ValneTro.Native;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// CellModel.Equals, which merges a new report into a known cell, and CellCollection's order
    /// and stale removal.
    /// </summary>
    public class CellTests
    {
        private static CellModel Cell(CellSystemType type, bool neighbour, uint? cellId, uint? lac = 841, uint? mcc = 262, int modem = 0)
        {
            return new CellModel { ModemId = modem, CellType = type, IsNeighbor = neighbour, ARFCN = 1300, PCI_PSC_BSID = 211, MCC = mcc, MNC = 1, LAC = lac, CellID = cellId };
        }

        [Fact]
        public void ServingCellsMatchOnTheirWholeIdentity()
        {
            // For serving cells, the cell ID, the modem and the system type all take part in the
            // match.
            Assert.True(Cell(CellSystemType.LTE, false, 5635841).Equals(Cell(CellSystemType.LTE, false, 5635841)));
            Assert.False(Cell(CellSystemType.LTE, false, 5635841).Equals(Cell(CellSystemType.LTE, false, 5635842)));
            Assert.False(Cell(CellSystemType.LTE, false, 5635841).Equals(Cell(CellSystemType.LTE, false, 5635841, modem: 1)));
            Assert.False(Cell(CellSystemType.LTE, false, 5635841).Equals(Cell(CellSystemType.UMTS, false, 5635841)));
        }

        [Fact]
        public void ServingCellWithoutCellIdMatchesNothing()
        {
            // Without a cell ID, a serving cell matches nothing, not even an identical one.
            Assert.False(Cell(CellSystemType.UMTS, false, null).Equals(Cell(CellSystemType.UMTS, false, null)));
        }

        [Fact]
        public void NeighbourMatchesOnChannelAndCodeAlone()
        {
            // LTE neighbours match even though the cell ID and LAC differ.
            Assert.True(Cell(CellSystemType.LTE, true, null).Equals(Cell(CellSystemType.LTE, true, 5635841, lac: 1)));
        }

        [Fact]
        public void GsmNeighbourWithTheSameNetworkNeedsItsWholeIdentity()
        {
            Assert.True(Cell(CellSystemType.GSM, true, 5).Equals(Cell(CellSystemType.GSM, true, 5)));
            Assert.False(Cell(CellSystemType.GSM, true, 5).Equals(Cell(CellSystemType.GSM, true, 5, lac: 842)));
            // Once one side has no MCC, the differing LAC no longer matters.
            Assert.True(Cell(CellSystemType.GSM, true, 5).Equals(Cell(CellSystemType.GSM, true, 5, lac: 842, mcc: null)));
        }

        [Fact]
        public void ReportWithoutCellIdKeepsTheKnownIdentity()
        {
            var cell = new CellModel();
            cell.FromCellDataLTE(new LTECellInfo { CellID = 5635841, EARFCN = 1300 });

            cell.FromCellDataLTE(new LTECellInfo { EARFCN = 1300, PCI = 211 });

            // 5635841 = 22015 × 256 + 1, so the eNB ID is the cell ID divided by 256 and the cell
            // is the remainder. The second report without an ID keeps these.
            Assert.Equal("eNB ID 22015 Cell 1 - LTE", cell.Cell);
            Assert.Contains("LTE Cell Identity: 5635841", cell.AdditionalInfo);
        }

        [Fact]
        public void SortPutsNeighboursLastKeepingTheirOrder()
        {
            var cells = new CellCollection();
            foreach (var (neighbour, id) in new[] { (true, 1u), (false, 2u), (true, 3u), (false, 4u) })
            {
                cells.Add(Cell(CellSystemType.LTE, neighbour, id));
            }

            cells.Sort();

            // Serving cells 2 and 4 come first and neighbours 1 and 3 last, each group in the
            // order added.
            Assert.Equal(new uint?[] { 2, 4, 1, 3 }, cells.Select(c => c.CellID));
        }

        [Fact]
        public void RemoveOldDropsCellsNotReportedForFiveSeconds()
        {
            var cells = new CellCollection { Cell(CellSystemType.LTE, false, 1), Cell(CellSystemType.LTE, false, 2), Cell(CellSystemType.LTE, false, 3) };
            // Six seconds ago is past the five-second limit; cell 2 keeps the LastUpdate it was
            // created with.
            cells[0].LastUpdate = DateTime.Now.AddSeconds(-6);
            cells[2].LastUpdate = DateTime.Now.AddSeconds(-6);

            cells.RemoveOld();

            Assert.Equal(new uint?[] { 2 }, cells.Select(c => c.CellID));
        }
    }
}
