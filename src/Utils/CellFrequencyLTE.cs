/*
 * Derives LTE band details from a channel number stored in Frequency.
 * calculateFrequencyInformation runs getLTEFrequencies, which picks a band from fixed channel
 * ranges and reads that band's LTE_BAND_ATTR through EnumHelper.GetAttribute. From the attribute
 * it fills the inherited fields: receive and transmit frequency, band name and number, downlink
 * channel range and modulation. It then calls setPossibleBandwidth, which stores the channel
 * bandwidths allowed for that band.
 */
using ValneTro.Api;
using ValneTro.Models;

namespace ValneTro.Utils {
    internal class CellFrequencyLTE : CellFrequency {

        /// <summary>
        /// Passes the channel number and the LTE system type to the base class; no calculation
        /// happens until calculateFrequencyInformation is called.
        /// </summary>
        public CellFrequencyLTE(int FrequencyIn) : base(FrequencyIn, CellSystemType.LTE) {

        }

        public override void calculateFrequencyInformation() {
            getLTEFrequencies();
        }

        #region LTE_METHODS
        private void getLTEFrequencies() {
            // Here Frequency holds a channel number, which is treated as an EARFCN by
            // getDLorULFreq, not a frequency value.
            int channelNum = this.Frequency;
            // Band 1 is the default, so any channel outside every range below falls to band 1;
            // examples are a negative value, 5000 or 50000.
            LTE_BAND lteBand = LTE_BAND.LTE_BAND_1;

            // The ranges are checked in ascending order and do not overlap, so at most one of them
            // matches. Bands 15, 16 and 45 to 64 have no range here and can never be chosen.
            if (channelNum >= 0 && channelNum <= 599) lteBand = LTE_BAND.LTE_BAND_1;
            else if (channelNum >= 600 && channelNum <= 1199) lteBand = LTE_BAND.LTE_BAND_2;
            else if (channelNum >= 1200 && channelNum <= 1949) lteBand = LTE_BAND.LTE_BAND_3;
            else if (channelNum >= 1950 && channelNum <= 2399) lteBand = LTE_BAND.LTE_BAND_4;
            else if (channelNum >= 2400 && channelNum <= 2649) lteBand = LTE_BAND.LTE_BAND_5;
            else if (channelNum >= 2650 && channelNum <= 2749) lteBand = LTE_BAND.LTE_BAND_6;
            else if (channelNum >= 2750 && channelNum <= 3449) lteBand = LTE_BAND.LTE_BAND_7;
            else if (channelNum >= 3450 && channelNum <= 3799) lteBand = LTE_BAND.LTE_BAND_8;
            else if (channelNum >= 3800 && channelNum <= 4149) lteBand = LTE_BAND.LTE_BAND_9;
            else if (channelNum >= 4150 && channelNum <= 4749) lteBand = LTE_BAND.LTE_BAND_10;
            else if (channelNum >= 4750 && channelNum <= 4949) lteBand = LTE_BAND.LTE_BAND_11;
            else if (channelNum >= 5010 && channelNum <= 5179) lteBand = LTE_BAND.LTE_BAND_12;
            else if (channelNum >= 5180 && channelNum <= 5279) lteBand = LTE_BAND.LTE_BAND_13;
            else if (channelNum >= 5280 && channelNum <= 5379) lteBand = LTE_BAND.LTE_BAND_14;
            else if (channelNum >= 5730 && channelNum <= 5849) lteBand = LTE_BAND.LTE_BAND_17;
            else if (channelNum >= 5850 && channelNum <= 5999) lteBand = LTE_BAND.LTE_BAND_18;
            else if (channelNum >= 6000 && channelNum <= 6149) lteBand = LTE_BAND.LTE_BAND_19;
            else if (channelNum >= 6150 && channelNum <= 6449) lteBand = LTE_BAND.LTE_BAND_20;
            else if (channelNum >= 6450 && channelNum <= 6599) lteBand = LTE_BAND.LTE_BAND_21;
            else if (channelNum >= 6600 && channelNum <= 7399) lteBand = LTE_BAND.LTE_BAND_22;
            else if (channelNum >= 7500 && channelNum <= 7699) lteBand = LTE_BAND.LTE_BAND_23;
            else if (channelNum >= 7700 && channelNum <= 8039) lteBand = LTE_BAND.LTE_BAND_24;
            else if (channelNum >= 8040 && channelNum <= 8689) lteBand = LTE_BAND.LTE_BAND_25;
            else if (channelNum >= 8690 && channelNum <= 9039) lteBand = LTE_BAND.LTE_BAND_26;
            else if (channelNum >= 9040 && channelNum <= 9209) lteBand = LTE_BAND.LTE_BAND_27;
            else if (channelNum >= 9210 && channelNum <= 9659) lteBand = LTE_BAND.LTE_BAND_28;
            else if (channelNum >= 9660 && channelNum <= 9769) lteBand = LTE_BAND.LTE_BAND_29;
            else if (channelNum >= 9770 && channelNum <= 9869) lteBand = LTE_BAND.LTE_BAND_30;
            else if (channelNum >= 9870 && channelNum <= 9919) lteBand = LTE_BAND.LTE_BAND_31;
            else if (channelNum >= 9920 && channelNum <= 10359) lteBand = LTE_BAND.LTE_BAND_32;
            else if (channelNum >= 36000 && channelNum <= 36199) lteBand = LTE_BAND.LTE_BAND_33;
            else if (channelNum >= 36200 && channelNum <= 36349) lteBand = LTE_BAND.LTE_BAND_34;
            else if (channelNum >= 36350 && channelNum <= 36949) lteBand = LTE_BAND.LTE_BAND_35;
            else if (channelNum >= 36950 && channelNum <= 37549) lteBand = LTE_BAND.LTE_BAND_36;
            else if (channelNum >= 37550 && channelNum <= 37749) lteBand = LTE_BAND.LTE_BAND_37;
            else if (channelNum >= 37750 && channelNum <= 38249) lteBand = LTE_BAND.LTE_BAND_38;
            else if (channelNum >= 38250 && channelNum <= 38649) lteBand = LTE_BAND.LTE_BAND_39;
            else if (channelNum >= 38650 && channelNum <= 39649) lteBand = LTE_BAND.LTE_BAND_40;
            else if (channelNum >= 39650 && channelNum <= 41589) lteBand = LTE_BAND.LTE_BAND_41;
            else if (channelNum >= 41590 && channelNum <= 43589) lteBand = LTE_BAND.LTE_BAND_42;
            else if (channelNum >= 43590 && channelNum <= 45589) lteBand = LTE_BAND.LTE_BAND_43;
            else if (channelNum >= 45590 && channelNum <= 46589) lteBand = LTE_BAND.LTE_BAND_44;
            else if (channelNum >= 65536 && channelNum <= 66435) lteBand = LTE_BAND.LTE_BAND_65;
            else if (channelNum >= 66436 && channelNum <= 67335) lteBand = LTE_BAND.LTE_BAND_66;
            else if (channelNum >= 255144 && channelNum <= 256143) lteBand = LTE_BAND.LTE_BAND_252;
            else if (channelNum >= 260894 && channelNum <= 262143) lteBand = LTE_BAND.LTE_BAND_255;

            // The uplink frequency is computed from the band's fUL_Low attribute and its downlink
            // offset: a downlink channel lies as far above that offset as its uplink channel lies
            // above the uplink offset, so the formula gives the uplink of the channel.
            this.rxFrequency = getDLorULFreq(lteBand.GetAttribute<LTE_BAND_ATTR>().fUL_Low, channelNum, lteBand.GetAttribute<LTE_BAND_ATTR>().nOffsetDL);
            // txFrequency is rxFrequency plus the band's seperation value, in the same units.
            this.txFrequency = this.rxFrequency + (lteBand.GetAttribute<LTE_BAND_ATTR>().seperation);

            // For bands 29 and 32 the transmit frequency is forced to 0 instead of the offset
            // value.
            if ((lteBand.GetAttribute<LTE_BAND_ATTR>().bandNo == 29) || (lteBand.GetAttribute<LTE_BAND_ATTR>().bandNo == 32)) {
                this.txFrequency = 0;
            }

            // The remaining fields are copied straight from the attribute. Each GetAttribute call
            // repeats the reflection lookup, and a band value without an LTE_BAND_ATTR would make
            // these dereferences throw.
            this.bandName = lteBand.GetAttribute<LTE_BAND_ATTR>().bandName;
            this.bandNumber = lteBand.GetAttribute<LTE_BAND_ATTR>().bandNo;
            this.startFrequencyDLNumber = lteBand.GetAttribute<LTE_BAND_ATTR>().startDLEARFCN;
            this.endFrequencyDLNumber = lteBand.GetAttribute<LTE_BAND_ATTR>().endDLEARFCN;
            this.modulation = lteBand.GetAttribute<LTE_BAND_ATTR>().modulationType;
            // Runs last, so that possibleBandwidth matches the band chosen above.
            this.setPossibleBandwidth(lteBand);
        }

        /// <summary>
        /// A linear mapping with a step of 0.1 per channel. With f_Low 1000.0, nOffset 500 and
        /// channel 650 it returns 1000.0 + 0.1 × 150 = 1015.0; a channel below nOffset gives a
        /// value below f_Low.
        /// </summary>
        private static double getDLorULFreq(double f_Low, int N_EARFCN, double nOffset) {
            return f_Low + (0.1 * (N_EARFCN - nOffset));
        }

        /// <summary>
        /// Maps the possible bandwidth for the given LTE Band
        /// </summary>
        public void setPossibleBandwidth(LTE_BAND inBand) {
            // Bands with no case below, namely 29, 32, 65, 66, 252 and 255, keep this list empty.
            var possibleWidth = new System.Collections.Generic.List<BANDWIDTH>();

            switch (inBand) {
                case LTE_BAND.LTE_BAND_1:
                case LTE_BAND.LTE_BAND_7:
                case LTE_BAND.LTE_BAND_9:
                case LTE_BAND.LTE_BAND_10:
                case LTE_BAND.LTE_BAND_20:
                case LTE_BAND.LTE_BAND_22:
                case LTE_BAND.LTE_BAND_33:
                case LTE_BAND.LTE_BAND_34:
                case LTE_BAND.LTE_BAND_37:
                case LTE_BAND.LTE_BAND_38:
                case LTE_BAND.LTE_BAND_39:
                case LTE_BAND.LTE_BAND_40:
                case LTE_BAND.LTE_BAND_41:
                case LTE_BAND.LTE_BAND_42:
                case LTE_BAND.LTE_BAND_43:
                    // Widths are always added from narrowest to widest, so every list comes out in
                    // ascending order.
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_20_MHz);
                    break;
                case LTE_BAND.LTE_BAND_2:
                case LTE_BAND.LTE_BAND_3:
                case LTE_BAND.LTE_BAND_4:
                case LTE_BAND.LTE_BAND_23:
                case LTE_BAND.LTE_BAND_25:
                    possibleWidth.Add(BANDWIDTH.BW_1_4_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_20_MHz);
                    break;
                case LTE_BAND.LTE_BAND_5:
                case LTE_BAND.LTE_BAND_8:
                case LTE_BAND.LTE_BAND_12:
                case LTE_BAND.LTE_BAND_27:
                    possibleWidth.Add(BANDWIDTH.BW_1_4_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    break;
                case LTE_BAND.LTE_BAND_6:
                case LTE_BAND.LTE_BAND_11:
                case LTE_BAND.LTE_BAND_13:
                case LTE_BAND.LTE_BAND_14:
                case LTE_BAND.LTE_BAND_17:
                case LTE_BAND.LTE_BAND_24:
                case LTE_BAND.LTE_BAND_30:
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    break;
                case LTE_BAND.LTE_BAND_18:
                case LTE_BAND.LTE_BAND_19:
                case LTE_BAND.LTE_BAND_21:
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    break;
                case LTE_BAND.LTE_BAND_26:
                    possibleWidth.Add(BANDWIDTH.BW_1_4_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    break;
                case LTE_BAND.LTE_BAND_28:
                case LTE_BAND.LTE_BAND_44:
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_20_MHz);
                    break;
                case LTE_BAND.LTE_BAND_31:
                    possibleWidth.Add(BANDWIDTH.BW_1_4_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    break;
                // Bands 35 and 36 allow the same six widths as the band 2 group, written as
                // separate cases.
                case LTE_BAND.LTE_BAND_35:
                    possibleWidth.Add(BANDWIDTH.BW_1_4_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_20_MHz);
                    break;
                case LTE_BAND.LTE_BAND_36:
                    possibleWidth.Add(BANDWIDTH.BW_1_4_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_3_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_5_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_10_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_15_MHz);
                    possibleWidth.Add(BANDWIDTH.BW_20_MHz);
                    break;

            }

            // Replaces any earlier list, so calling this again with another band overwrites the
            // previous result.
            this.possibleBandwidth = possibleWidth;
        }
        #endregion
    }
}
