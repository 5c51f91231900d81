using System;
using OemCellularIF;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ValneTro.Native
{
    /// <summary>
    /// Holds one LTE cell reading. A null field means the modem did not report that value.
    /// </summary>
    public class LTECellInfo
    {
        #region LTE CELL INFORMATION
        /// <summary>
        /// LTE: Mobile Country Code
        /// </summary>
        public UInt32? MCC = null;

        /// <summary>
        /// LTE: Mobile Network Code
        /// </summary>
        public UInt32? MNC = null;

        /// <summary>
        /// LTE: Cell ID (ECI)
        /// </summary>
        public UInt32? CellID = null;


        /// <summary>
        /// LTE: E-UTRA Absolute Radio Frequency Channel
        /// </summary>
        public UInt32? EARFCN = null;


        /// <summary>
        /// LTE: Physical Cell ID
        /// </summary>
        public UInt32? PCI = null;


        /// <summary>
        /// LTE: Tracking Area Code
        /// </summary>
        public UInt32? TAC = null;


        /// <summary>
        /// LTE: Reference Signal Received Power (dBm)
        /// </summary>
        public Int32? RSRP;


        /// <summary>
        /// LTE: Reference Signal Receive Quality
        /// </summary>
        public Int32? RSRQ;


        /// <summary>
        /// LTE: Timing Advance
        /// </summary>
        public UInt32? TimingAdvance = null;
        #endregion

    }

    /// <summary>
    /// Holds one UMTS cell reading. Null fields were not reported by the modem.
    /// </summary>
    public class UMTSCellInfo
    {
        #region UMTS CELL INFORMATION
        /// <summary>
        /// UMTS: Mobile Country Code
        /// </summary>
        public UInt32? MCC = null;

        /// <summary>
        /// UMTS: Mobile Network Code
        /// </summary>
        public UInt32? MNC = null;

        /// <summary>
        /// UMTS: Location Area Code
        /// </summary>
        public UInt32? LAC = null;

        /// <summary>
        /// UMTS: Cell ID (UCID 28bit)
        /// </summary>
        public UInt32? CellID = null;


        /// <summary>
        /// UMTS: Frequency info (Uplink)
        /// </summary>
        public UInt32? FrequencyInfoUL = null;


        /// <summary>
        /// UMTS: Frequency info (Downlink) [UARFCN]
        /// </summary>
        public UInt32? FrequencyInfoDL = null;

        /// <summary>
        /// UMTS: Frequency info (Neighboring)
        /// </summary>
        public UInt32? FrequencyInfoNT = null;


        /// <summary>
        /// UMTS: UMTS Absolute Radio Frequency Channel
        /// </summary>
        public UInt32? UARFCN = null;


        /// <summary>
        /// UMTS: Physical Cell ID (PSC)
        /// </summary>
        public UInt32? PSC = null;


        /// <summary>
        /// UMTS: Received Signal Code Power (dBm)
        /// </summary>
        public Int32? RSCP = null;


        /// <summary>
        /// UMTS: Energy per chip to noise ratio (Ec/No)
        /// </summary>
        public Int32? ECNO = null;


        /// <summary>
        /// UMTS: Path Loss
        /// </summary>
        public UInt32? PathLoss = null;



        #endregion

    }

    /// <summary>
    /// Holds one GSM cell reading. Null fields were not reported by the modem.
    /// </summary>
    public class GSMCellInfo
    {
        /// <summary>
        /// GSM: Mobile Country Code
        /// </summary>
        public UInt32? MCC = null;

        /// <summary>
        /// GSM: Mobile Network Code
        /// </summary>
        public UInt32? MNC = null;

        /// <summary>
        /// GSM: Location Area Code
        /// </summary>
        public UInt32? LAC = null;

        /// <summary>
        /// GSM: Cell ID
        /// </summary>
        public UInt32? CellID = null;


        /// <summary>
        /// GSM: Timing Advance
        /// </summary>
        public UInt32? TimingAdvance = null;


        /// <summary>
        /// GSM: GSM Absolute Radio Frequency Channel Number
        /// </summary>
        public UInt32? ARFCN = null;


        /// <summary>
        /// GSM: Base Station Identifier
        /// </summary>
        public UInt32? BSID = null;


        /// <summary>
        /// GSM: Rx Level
        /// </summary>
        public Int32? RxLevel = null;


        /// <summary>
        /// GSM: Arbitrary strength unit, corresponding to RX power level.
        /// </summary>
        public UInt32? ASU = null;


    }

    /// <summary>
    /// Holds one CDMA cell reading. Only the cell ID is carried.
    /// </summary>
    public class CDMACellInfo
    {
        /// <summary>
        /// CDMA: Cell ID
        /// </summary>
        public UInt32? CellID = null;

    }

    /// <summary>
    /// One cell seen by a modem, with a slot for each radio technology. Any slot can be null, so
    /// callers check each one before reading it.
    /// </summary>
    public class ModemInfo
    {
        public LTECellInfo CellInfoLTE = null;
        public UMTSCellInfo CellInfoUMTS = null;
        public GSMCellInfo CellInfoGSM = null;
        public CDMACellInfo CellInfoCDMA = null;
        /// <summary>
        /// False by default, so a cell counts as the serving cell unless it is marked as a
        /// neighbor.
        /// </summary>
        public bool IsNeighbor = false;

    }
}
