namespace ValneTro.Api
{
    using ValneTro.Models;
    using System;

    /// <summary>
    /// The UMTS band is chosen from the downlink UARFCN over the operating bands of 3GPP TS 25.101,
    /// and only the first matching band counts. rxFrequency is the uplink and txFrequency the
    /// downlink, as in CellFrequencyGSM.
    /// </summary>
    class CellFrequencyUMTS : CellFrequency
    {
        /// <summary>
        /// One operating band: its general downlink channels First..Last with F_DL_Offset Offset,
        /// its additional downlink channels with their own offset, and the downlink minus uplink
        /// distance in MHz (0 for a band without uplink).
        /// </summary>
        private class UmtsBand
        {
            public int Number;
            public string Name;
            public double Offset;
            public int First;
            public int Last;
            public double Duplex;
            public double AdditionalOffset;
            public int[] Additional;
        }

        private static UmtsBand Band(int number, string name, double offset, int first, int last, double duplex, double additionalOffset = 0, params int[] additional)
        {
            return new UmtsBand { Number = number, Name = name, Offset = offset, First = first, Last = last, Duplex = duplex, AdditionalOffset = additionalOffset, Additional = additional };
        }

        private static readonly UmtsBand[] Bands =
        {
            Band(1, "IMT", 0, 10562, 10838, 190),
            Band(2, "PCS", 0, 9662, 9938, 80, 1850.1, 412, 437, 462, 487, 512, 537, 562, 587, 612, 637, 662, 687),
            Band(3, "DCS", 1575, 1162, 1513, 95),
            Band(4, "AWS-1", 1805, 1537, 1738, 400, 1735.1, 1887, 1912, 1937, 1962, 1987, 2012, 2037, 2062, 2087),
            // Band VI lies inside band V's channels and comes first, so it is chosen only in Japan.
            Band(6, "UMTS 800", 0, 4387, 4413, 45, 670.1, 1037, 1062),
            Band(5, "CLR", 0, 4357, 4458, 45, 670.1, 1007, 1012, 1032, 1037, 1062, 1087),
            Band(7, "IMT-E", 2175, 2237, 2563, 120, 2105.1, 2587, 2612, 2637, 2662, 2687, 2712, 2737, 2762, 2787, 2812, 2837, 2862, 2887, 2912),
            Band(8, "E-GSM", 340, 2937, 3088, 45),
            Band(9, "UMTS 1700", 0, 9237, 9387, 95),
            Band(10, "E-AWS", 1490, 3112, 3388, 400, 1430.1, 3412, 3437, 3462, 3487, 3512, 3537, 3562, 3587, 3612, 3637, 3662, 3687),
            Band(11, "Lower PDC", 736, 3712, 3787, 48),
            Band(12, "Lower SMH", -37, 3842, 3903, 30, -54.9, 3932, 3957, 3962, 3987, 3992),
            Band(13, "Upper SMH block C", -55, 4017, 4043, -31, -64.9, 4067, 4092),
            Band(14, "Upper SMH block D", -63, 4117, 4143, -30, -72.9, 4167, 4192),
            Band(19, "Upper 800", 735, 712, 763, 45, 720.1, 787, 812, 837),
            Band(20, "EU Digital Dividend", -109, 4512, 4638, -41),
            Band(21, "Upper PDC", 1326, 862, 912, 48),
            Band(22, "3500", 2580, 4662, 5038, 100),
            Band(25, "E-PCS", 910, 5112, 5413, 80, 674.1, 6292, 6317, 6342, 6367, 6392, 6417, 6442, 6467, 6492, 6517, 6542, 6567, 6592),
            Band(26, "E-CLR", -291, 5762, 5913, 45, -325.9, 5937, 5962, 5987, 5992, 6012, 6017, 6037, 6042, 6062, 6067, 6087),
            Band(32, "L-Band", 131, 6617, 6813, 0, 87.1, 6837, 6862, 6887, 6912, 6937, 6962, 6987, 7012),
        };

        public CellFrequencyUMTS(int channelNo) : base(channelNo, CellSystemType.UMTS)
        {
            modulation = MODULATION_TYPE.FDD;
        }

        public override void calculateFrequencyInformation()
        {
            doCalc();
        }

        /// <summary>
        /// F_DL = F_DL_Offset + UARFCN / 5, and the uplink is the downlink minus the band's duplex
        /// distance (0 for band XXXII, which has no uplink). For a UARFCN that fits no band, doCalc
        /// returns false and leaves bandName null and both frequencies 0.
        /// </summary>
        public bool doCalc()
        {
            int channel = this.Frequency;
            foreach (var band in Bands)
            {
                if (band.Number == 6 && !region.Equals(REGION.JAPAN))
                {
                    continue;
                }
                double offset;
                if (channel >= band.First && channel <= band.Last)
                {
                    offset = band.Offset;
                }
                else if (Array.IndexOf(band.Additional, channel) >= 0)
                {
                    offset = band.AdditionalOffset;
                }
                else
                {
                    continue;
                }
                double downlink = offset + channel / 5.0;
                this.bandName = band.Name;
                this.bandNumber = band.Number;
                this.rxFrequency = band.Duplex != 0 ? Math.Round(downlink - band.Duplex, 1) : 0;
                this.txFrequency = Math.Round(downlink, 1);
                return true;
            }
            return false;
        }
    }
}
