/*
 * An attribute holding fixed data for each LTE band: band number and name, modulation type,
 * downlink channel range, transmit spacing, and the offset and base value that turn a channel
 * number into a frequency. CellFrequencyLTE reads it from LTE_BAND values through GetAttribute.
 */
using System;
using ValneTro.Api;

namespace ValneTro.Utils {
    public class LTE_BAND_ATTR : Attribute {
        internal LTE_BAND_ATTR(int bandNo, string bandName, CellFrequency.MODULATION_TYPE modulationType, int startDLEARFCN, int endDLEARFCN, double seperation, int nOffsetDL, double fUL_Low) {
            this.bandNo = bandNo;
            this.bandName = bandName;
            this.modulationType = modulationType;
            this.startDLEARFCN = startDLEARFCN;
            this.endDLEARFCN = endDLEARFCN;
            // seperation is added to the computed receive frequency to give the transmit
            // frequency.
            this.seperation = seperation;
            // nOffsetDL and fUL_Low are the nOffset and f_Low arguments that CellFrequencyLTE
            // passes to getDLorULFreq.
            this.nOffsetDL = nOffsetDL;
            this.fUL_Low = fUL_Low;
        }

        /// <summary>
        /// The setters are public, but the constructor fills every property, so a value read back
        /// through GetAttribute reflects the declaration.
        /// </summary>
        public int bandNo { get; set; }
        public string bandName { get; set; }
        public CellFrequency.MODULATION_TYPE modulationType { get; set; }
        public int startDLEARFCN { get; set; }
        public int endDLEARFCN { get; set; }
        public double seperation { get; set; }
        public int nOffsetDL { get; set; }
        public double fUL_Low { get; set; }
    }
}
