namespace ValneTro.Api
{
    using ValneTro.Models;
    using System.Collections.Generic;

    /// <summary>
    /// Base for converting a channel number into band and frequencies. Subclasses fill bandName,
    /// bandNumber and both frequencies in calculateFrequencyInformation.
    /// </summary>
    public abstract class CellFrequency
    {
        private CellSystemType netType;
        public string bandName;
        public double rxFrequency;
        public double txFrequency;

        public MODULATION_TYPE modulation;

        public REGION region =  REGION.WORLD;

        protected List<BANDWIDTH> possibleBandwidth;

        //Can be different and should be calculated in the child classes..
        //After the method has been called, it's expected that the needed data for vars
        //netType, bandName, rxFrequency, txFrequency, possibleBandwidth, and modulation have been set..
        
        public abstract void calculateFrequencyInformation();

        /// <summary>
        /// Holds the channel number (ARFCN, UARFCN or EARFCN), not a frequency. It is -1 until the
        /// constructor sets it.
        /// </summary>
        protected int Frequency = -1;

        public int startFrequencyDLNumber = -1;
        public int endFrequencyDLNumber = -1;

        public int bandNumber = -1;

        public CellFrequency(int channelNo, CellSystemType netTypeIn)
        {
            netType = netTypeIn;
            Frequency = channelNo;
            region = REGION.WORLD;
        }

        protected static List<int> NAMCCs = new List<int> { 302, 310, 311, 316 };

        protected static List<int> JPMCCs = new List<int> { 440 };

        /// <summary>
        /// 302, 310, 311 and 316 map to North America, 440 maps to Japan, and everything else to
        /// WORLD.
        /// </summary>
        public void setMCC(int MCC)
        {
            if (NAMCCs.Contains(MCC))
            {
                setRegion(REGION.NORTH_AMERICA);
            }
            else if (JPMCCs.Contains(MCC))
            {
                setRegion(REGION.JAPAN);
            }
            else
            {
                setRegion(REGION.WORLD);
            }
        }

        public void setRegion(REGION inRegion)
        {
            region = inRegion;
        }

        public enum MODULATION_TYPE
        {
            TDD, FDD
        }

        public enum BANDWIDTH
        {
            BW_UNKNOWN, 
            BW_1_4_MHz, 
            BW_3_MHz, 
            BW_5_MHz, 
            BW_10_MHz, 
            BW_15_MHz, 
            BW_20_MHz
        }

        public enum REGION
        {
            WORLD,
            NORTH_AMERICA,
            JAPAN,
        }
    }
}
