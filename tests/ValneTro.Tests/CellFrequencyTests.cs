/*
 * Checks the band and uplink/downlink frequencies CellModel appends to AdditionalInfo for GSM,
 * UMTS and LTE channel numbers. Where a channel number lies in two bands, the MCC (262 or 310 or
 * 440 here) picks the band. LTE cases fix the MCC, so there the band comes from the EARFCN alone.
 * A channel in no band yields an empty name, or -1 for UMTS, with zero frequencies.
 */
using System;
using System.Globalization;
using ValneTro.Models;
using ValneTro.Native;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Band and frequencies of a channel, as CellModel shows them from CellFrequencyGSM,
    /// CellFrequencyUMTS and CellFrequencyLTE (TX is the uplink, RX the downlink).
    /// </summary>
    public class CellFrequencyTests
    {
        public CellFrequencyTests()
        {
            // The invariant culture makes the doubles print with a dot, as in the expected text.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static string Frequencies(string band, double tx, double rx)
        {
            // Only the ending is compared, since AdditionalInfo carries other lines first.
            return $"Band: {band}{Environment.NewLine}TX Frequency: {tx} MHz{Environment.NewLine}RX Frequency: {rx} MHz";
        }

        [Theory]
        [InlineData(10u, 262u, "E/P-GSM 900", 892.0, 937.0)]
        [InlineData(1000u, 262u, "E-GSM 900", 885.2, 930.2)]
        [InlineData(200u, 310u, "GSM 850", 838.6, 883.6)]
        [InlineData(600u, 262u, "DCS 1800", 1727.8, 1822.8)]
        [InlineData(600u, 310u, "PCS 1900", 1867.8, 1947.8)]
        [InlineData(900u, 262u, "", 0.0, 0.0)]
        public void GsmBandFromArfcnAndRegion(uint arfcn, uint mcc, string band, double tx, double rx)
        {
            var cell = new CellModel();
            cell.FromCellDataGSM(new GSMCellInfo { ARFCN = arfcn, MCC = mcc });

            Assert.EndsWith(Frequencies(band, tx, rx), cell.AdditionalInfo);
        }

        [Theory]
        [InlineData(10700u, 262u, "1 - IMT", 1950.0, 2140.0)]
        [InlineData(412u, 310u, "2 - PCS", 1852.5, 1932.5)]
        [InlineData(4400u, 310u, "5 - CLR", 835.0, 880.0)]
        [InlineData(4400u, 440u, "6 - UMTS 800", 835.0, 880.0)]
        [InlineData(6700u, 262u, "32 - L-Band", 0.0, 1471.0)]
        [InlineData(100u, 262u, "-1 - ", 0.0, 0.0)]
        public void UmtsBandFromUarfcnAndRegion(uint uarfcn, uint mcc, string band, double tx, double rx)
        {
            var cell = new CellModel();
            cell.FromCellDataUMTS(new UMTSCellInfo { UARFCN = uarfcn, MCC = mcc });

            Assert.EndsWith(Frequencies(band, tx, rx), cell.AdditionalInfo);
        }

        [Theory]
        [InlineData(1300u, "3 - DCS", 1720.0, 1815.0)]
        [InlineData(38000u, "38 - IMT-E", 2595.0, 2595.0)]
        [InlineData(9700u, "29 - Lower SMH blocks D/E", 721.0, 0.0)]
        [InlineData(9300u, "28 - APT", 712.0, 767.0)]
        [InlineData(7000u, "22 - 3500", 3450.0, 3550.0)]
        [InlineData(3900u, "9 - UMTS 1700", 1759.9, 1854.9)]
        public void LteBandFromEarfcn(uint earfcn, string band, double tx, double rx)
        {
            var cell = new CellModel();
            cell.FromCellDataLTE(new LTECellInfo { EARFCN = earfcn, MCC = 262 });

            Assert.EndsWith(Frequencies(band, tx, rx), cell.AdditionalInfo);
        }
    }
}
