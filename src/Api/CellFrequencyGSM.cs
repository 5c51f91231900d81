/*
 * Turns a GSM channel number into a band name, a band number and a pair of frequencies in MHz,
 * storing them in the fields inherited from CellFrequency. The caller builds it with the channel
 * and may call setMCC or setRegion so that the North American region is known. It then calls
 * calculateFrequencyInformation, which runs doCalc once.
 */
namespace ValneTro.Api
{
    using ValneTro.Models;
    using System;

    class CellFrequencyGSM : CellFrequency
    {
		public CellFrequencyGSM(int channelNo) : base(channelNo, CellSystemType.GSM)
        {
            modulation = MODULATION_TYPE.FDD;
        }

        /// <summary>
        /// The bool from doCalc is dropped, so an unmatched channel silently leaves bandName null,
        /// both frequencies at 0 and bandNumber at -1.
        /// </summary>
        public override void calculateFrequencyInformation()
        {
            doCalc();
        }

        //https://www.radio-electronics.com/info/cellulartelecomms/gsm_technical_performance/gsm-frequency-channels-band-allocation.php
        public bool doCalc()
        {
            double Frequency_UL = 0;
            double param = this.Frequency;

            // This is only a flag: 302 is set solely so that the NAMCCs check below passes for
            // North America.
            int MCC = 0;

            if(region.Equals(REGION.NORTH_AMERICA))
            {
                MCC = 302;
            }

            //https://en.wikipedia.org/wiki/Global_System_for_Mobile_Communications#GSM_frequency_usage
            if (param >= 259 && param <= 293) //GSM 450
            {
                // Each branch computes the lower frequency from the channel offset in 0.2 MHz
                // steps and adds the band's fixed duplex gap; for example, channel 259 gives 450.6
                // and 460.6.
                Frequency_UL = (450.6 + 0.2 * (param - 259));
                return setData(Frequency_UL, Frequency_UL + 10.0, param, "GSM 450", 450);
            }
            else if (param >= 306 && param <= 340) //GSM 480
            {
                Frequency_UL = (479 + 0.2 * (param - 306));
                return setData(Frequency_UL, Frequency_UL + 10.0, param, "GSM 480", 480);
            }
            else if (param >= 438 && param <= 511) //GSM 750
            {
                Frequency_UL = (747.2 + 0.2 * (param - 438));
                return setData(Frequency_UL, Frequency_UL + 30.0, param, "GSM 750", 750);
            }
            else if (param >= 128 && param <= 251) //GSM 850
            {
                Frequency_UL = (824.2 + 0.2 * (param - 128));
                return setData(Frequency_UL, Frequency_UL + 45.0, param, "GSM 850", 850);
            }
            else if (param >= 1 && param <= 124) //E/P-GSM 900
            {
                Frequency_UL = (890.0 + 0.2 * param);
                return setData(Frequency_UL, Frequency_UL + 45.0, param, "E/P-GSM 900", 900);
            }
            else if (param >= 975 && param <= 1023) //E-GSM 900
            {
                // Channels 975 to 1023 are counted back from 1024, so channel 1000 gives 890 - 4.8
                // = 885.2 and 930.2.
                Frequency_UL = (890.0 + 0.2 * (param - 1024));
                return setData(Frequency_UL, Frequency_UL + 45.0, param, "E-GSM 900", 900);
            }
            else if (NAMCCs.Contains(MCC) && param >= 512 && param <= 810) //GSM 1900
            {
                //https://en.wikipedia.org/wiki/GSM_frequency_bands#North_America
                Frequency_UL = (1850.2 + 0.2 * (param - 512));
                // This branch must stay ahead of DCS 1800 because channels 512 to 810 fall in both
                // ranges. Channel 600 gives 1867.8 and 1947.8 in North America, but 1727.8 and
                // 1822.8 elsewhere.
                return setData(Frequency_UL, Frequency_UL + 80.0, param, "PCS 1900", 1900);
            }
            else if (param >= 512 && param <= 885) //DCS 1800
            {
                //https://www.radio-electronics.com/info/cellulartelecomms/gsm_technical_performance/gsm-frequency-channels-band-allocation.php - 1785 MHz to 1805 MHz
                //https://en.wikipedia.org/wiki/DCS_1800#1800_band_frequencies - Uplink (GSM 1800 MS transmitting, Base Station receiving) 1710.2–1784.8 MHz - ...
                Frequency_UL = (1710.2 + 0.2 * (param - 512));
                return setData(Frequency_UL, Frequency_UL + 95, param, "DCS 1800", 1800);
            }
            // Channel 0 and the gaps between ranges, such as 125 to 127, reach here with no field
            // changed.
            return false;
        }

        /// <summary>
        /// The channel is unused, and both frequencies are rounded to 0.1 MHz.
        /// </summary>
        private bool setData(double rxFrequency, double txFrequency, double channel, string bandName, int bandNumber)
        {
            this.bandName = bandName;
            this.bandNumber = bandNumber;
            // Rounding to one decimal hides floating-point noise from the 0.2 steps, so 1710.2 +
            // 0.2 * 88 prints as 1727.8.
            this.rxFrequency = Math.Round(rxFrequency, 1);
            this.txFrequency = Math.Round(txFrequency, 1);
            return true;
        }
    }
}
