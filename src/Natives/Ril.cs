/*
 * Declares managed mirrors of radio interface layer structures, bit masks, code enums and one
 * callback type for platform invoke. None of the structs carries a StructLayout attribute, so C#
 * lays them out sequentially, and field order and width must match the native definitions exactly.
 * Many structs open with a dwParams word whose bits, defined by the matching PARAMMASK enum, mark
 * which of the following fields hold data, and the mask bits follow the field order. Inline arrays
 * and strings use MarshalAs with fixed sizes, so the marshaller always copies exactly that many
 * elements or characters.
 */
using System;
using System.Runtime.InteropServices;
using OemCellularIF;

namespace ValneTro.Natives
{
    /// <summary>
    /// The count dwRilPBANSSize precedes an inline array declared with one element, so
    /// Marshal.PtrToStructure on this type copies exactly one RILPHONEBOOKADDITIONALNUMBERSTRING,
    /// whatever the count holds.
    /// </summary>
    public struct RILPHONEBOOKADDITIONALNUMBERINFO
    {
        public uint cbSize;
        public uint dwRilPBANSSize;

        /// <summary>
        /// When marshalling to native code, an array shorter than SizeConst makes the marshaller
        /// throw, so this array needs at least one element.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILPHONEBOOKADDITIONALNUMBERSTRING[] RilPBANS;
    }

    /// <summary>
    /// Bits combine with OR: ALL is 1 | 2 = 3.
    /// </summary>
    public enum RILPHONEBOOKADDITIONALNUMBERPARAMMASK 
    {
        RIL_PARAM_PBAN_ADDRESS = 1,
        RIL_PARAM_PBAN_NUMID = 2,
        RIL_PARAM_PBAN_ALL = 3
    }

    /// <summary>
    /// MAX shares the value 2 with ANSDELETED, and with duplicate values Enum.ToString may return
    /// either name.
    /// </summary>
    public enum RILPHONEBOOKANSOPERATION 
    {
        RIL_PHONEBOOK_ANSADDED = 0,
        RIL_PHONEBOOK_ANSMODIFIED = 1,
        RIL_PHONEBOOK_ANSDELETED = 2,
        RIL_PHONEBOOK_MAX = 2
    }

    /// <summary>
    /// Twelve single-bit flags from 1 to 2048, so ALL is 2^12 - 1 = 4095; test a field with (mask
    /// &amp; RIL_PARAM_PBE_TEXT) != 0.
    /// </summary>
    public enum RILPHONEBOOKENTRYPARAMMASK 
    {
        RIL_PARAM_PBE_INDEX = 1,
        RIL_PARAM_PBE_ADDRESS = 2,
        RIL_PARAM_PBE_TEXT = 4,
        RIL_PARAM_PBE_SECONDNAME = 8,
        RIL_PARAM_PBE_GROUPIDCOUNT = 16,
        RIL_PARAM_PBE_GROUPID = 32,
        RIL_PARAM_PBE_ADDITIONALNUMCOUNT = 64,
        RIL_PARAM_PBE_ADDITIONALNUMSIZE = 128,
        RIL_PARAM_PBE_ADDITIONALNUMOFFSET = 256,
        RIL_PARAM_PBE_EMAILCOUNT = 512,
        RIL_PARAM_PBE_EMAILSIZE = 1024,
        RIL_PARAM_PBE_EMAILOFFSET = 2048,
        RIL_PARAM_PBE_ALL = 4095
    }

    /// <summary>
    /// Each field after dwParams pairs with one RIL_PARAM_PBI bit in declaration order: dwUsed with
    /// 1, dwTotal with 2, and so on up to dwMaxSecondNameStringLength with 32768.
    /// </summary>
    public struct RILPHONEBOOKINFO 
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwUsed;
        public uint dwTotal;
        public uint dwMaxAddressLength;
        public uint dwMaxTextLength;
        public uint dwMaxAdditionalNumbers;
        public uint dwMaxAdditionalNumberLength;
        public uint dwMaxAdditionalNumberTextLength;
        public uint dwUsedAdditionalNumberStrings;
        public uint dwTotalAdditionalNumberStrings;
        public uint dwMaxEmails;
        public uint dwMaxEmailAddressLength;
        public uint dwMaxGroups;
        public uint dwMaxGroupStringLength;
        public uint dwUsedGroupStrings;
        public uint dwTotalGroupStrings;
        public uint dwMaxSecondNameStringLength;
    }

    /// <summary>
    /// Sixteen bits, so ALL is 2^16 - 1 = 65535.
    /// </summary>
    public enum RILPHONEBOOKINFOPARAMMASK
    {
        RIL_PARAM_PBI_USED = 1,
        RIL_PARAM_PBI_TOTAL = 2,
        RIL_PARAM_PBI_ADDRESSLENGTH = 4,
        RIL_PARAM_PBI_TEXTLENGTH = 8,
        RIL_PARAM_PBI_MAXANR = 16,
        RIL_PARAM_PBI_MAXANRLENGTH = 32,
        RIL_PARAM_PBI_MAXAASTEXTLENGTH = 64,
        RIL_PARAM_PBI_USEDAAS = 128,
        RIL_PARAM_PBI_TOTALAAS = 256,
        RIL_PARAM_PBI_MAXEMAILS = 512,
        RIL_PARAM_PBI_MAXEMAILLENGTH = 1024,
        RIL_PARAM_PBI_MAXGROUPS = 2048,
        RIL_PARAM_PBI_MAXGASLENGTH = 4096,
        RIL_PARAM_PBI_USEDGAS = 8192,
        RIL_PARAM_PBI_TOTALGAS = 16384,
        RIL_PARAM_PBI_MAXSNELENGTH = 32768,
        RIL_PARAM_PBI_ALL = 65535
    }

    /// <summary>
    /// An enum field is int-backed and four bytes wide, the same width as uint, so it does not
    /// shift any later field offsets.
    /// </summary>
    public struct RILPHONEBOOKLOCATION 
    {
        public uint cbSize;
        public uint hUiccApp;
        public RILPHONEENTRYSTORELOCATION dwStoreLocation;
        public uint dwIndex;
    }

    /// <summary>
    /// Values match RILPHONEENTRYSTORELOCATION one for one, so a cast keeps the name suffix; for
    /// example, UICCPHONEBOOK 4 becomes RIL_PBLOC_UICCPHONEBOOK 4. ALL is 1 | 2 | 4 | 8 = 15.
    /// </summary>
    public enum RILPHONEBOOKLOCATIONCAPS
    {
        RIL_CAPS_PBLOC_UNKOWN = 0,
        RIL_CAPS_PBLOC_UICCFIXDIALING = 1,
        RIL_CAPS_PBLOC_OWNNUMBERS = 2,
        RIL_CAPS_PBLOC_UICCPHONEBOOK = 4,
        RIL_CAPS_PBLOC_UICCSERVICEDIALING = 8,
        RIL_CAPS_PBLOC_ALL = 15
    }

    /// <summary>
    /// ADDRESS and ALL are both 1, so a value of 1 can print under either name.
    /// </summary>
    public enum RILPHONEBOOKMAILADDRESSPARAMMASK
    {
        RIL_PARAM_PBEA_ADDRESS = 1,
        RIL_PARAM_PBEA_ALL = 1
    }

    public struct RILPHONEBOOKREADYSTATE
    {
        public uint cbSize;
        public uint hUiccApp;
        public uint dwStoreLocations;
    }

    /// <summary>
    /// A zeroed struct leaves a field of this type at 0, which reads as RIL_PBLOC_UNKNOWN.
    /// </summary>
    public enum RILPHONEENTRYSTORELOCATION 
    {
        RIL_PBLOC_UNKNOWN = 0,
        RIL_PBLOC_UICCFIXDIALING = 1,
        RIL_PBLOC_OWNNUMBERS = 2,
        RIL_PBLOC_UICCPHONEBOOK = 4,
        RIL_PBLOC_UICCSERVICEDIALING = 8,
        RIL_PBLOC_ALL = 15
    }

    /// <summary>
    /// The eight fields after dwParams follow the mask bits in order, from MCC at bit 1 to RxLevel
    /// at bit 128.
    /// </summary>
    public struct RILPOSITIONINFOGSM
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwLocationAreaCode;
        public uint dwCellID;
        public uint dwTimingAdvance;
        public uint dwARFCN;
        public uint dwBaseStationID;
        public uint dwRxLevel;
    }

    /// <summary>
    /// Eight bits, so ALL is 255.
    /// </summary>
    public enum RILPOSITIONINFOGSMPARAMMASK
    {
        RIL_PARAM_POSITION_GSM_MCC = 1,
        RIL_PARAM_POSITION_GSM_MNC = 2,
        RIL_PARAM_POSITION_GSM_LAC = 4,
        RIL_PARAM_POSITION_GSM_CELLID = 8,
        RIL_PARAM_POSITION_GSM_TA = 16,
        RIL_PARAM_POSITION_GSM_ARFCN = 32,
        RIL_PARAM_POSITION_GSM_BSID = 64,
        RIL_PARAM_POSITION_GSM_RXLEVEL = 128,
        RIL_PARAM_POSITION_GSM_ALL = 255,
    }

    /// <summary>
    /// The nine fields after dwParams follow RILPOSITIONINFOLTEPARAMMASK in order, from MCC at 1 to
    /// TimingAdvance at 256.
    /// </summary>
    public struct RILPOSITIONINFOLTE
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwCellID;
        public uint dwEARFCN;
        public uint dwPhysCellID;
        public uint dwTAC;
        /// <summary>
        /// dwRSRP and dwRSRQ are signed int, so negative readings keep their sign, unlike the uint
        /// fields around them.
        /// </summary>
        public int dwRSRP;
        public int dwRSRQ;
        public uint dwTimingAdvance;
    }
    /// <summary>
    /// Nine bits, so ALL is 2^9 - 1 = 511.
    /// </summary>
    public enum RILPOSITIONINFOLTEPARAMMASK
    {
        RIL_PARAM_POSITION_LTE_MCC = 1,
        RIL_PARAM_POSITION_LTE_MNC = 2,
        RIL_PARAM_POSITION_LTE_CELLID = 4,
        RIL_PARAM_POSITION_LTE_EARFCN = 8,
        RIL_PARAM_POSITION_LTE_PHYSCELLID = 16,
        RIL_PARAM_POSITION_LTE_TAC = 32,
        RIL_PARAM_POSITION_LTE_RSRP = 64,
        RIL_PARAM_POSITION_LTE_RSRQ = 128,
        RIL_PARAM_POSITION_LTE_TA = 256,
        RIL_PARAM_POSITION_LTE_ALL = 511,
    }
    /// <summary>
    /// The nine fields after dwParams match the TDSCDMA mask bits in order, from MCC at 1 to
    /// PathLoss at 256.
    /// </summary>
    public struct RILPOSITIONINFOTDSCDMA
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwLocationAreaCode;
        public uint dwCellID;
        public uint dwUARFCN;
        public uint dwCellParameterID;
        public uint dwTimingAdvance;
        public uint dwRSCP;
        public uint dwPathLoss;
    }
    /// <summary>
    /// ALL is 511, the OR of the nine bits.
    /// </summary>
    public enum RILPOSITIONINFOTDSCDMAPARAMMASK
    {
        RIL_PARAM_POSITION_TDSCDMA_MCC = 1,
        RIL_PARAM_POSITION_TDSCDMA_MNC = 2,
        RIL_PARAM_POSITION_TDSCDMA_LAC = 4,
        RIL_PARAM_POSITION_TDSCDMA_CELLID = 8,
        RIL_PARAM_POSITION_TDSCDMA_UARFCN = 16,
        RIL_PARAM_POSITION_TDSCDMA_CELLPARAM = 32,
        RIL_PARAM_POSITION_TDSCDMA_TA = 64,
        RIL_PARAM_POSITION_TDSCDMA_RSCP = 128,
        RIL_PARAM_POSITION_TDSCDMA_PATHLOSS = 256,
        RIL_PARAM_POSITION_TDSCDMA_ALL = 511,
    }
    /// <summary>
    /// The twelve fields after dwParams match the UMTS mask bits in order, so ALL at 4095 covers
    /// all of them.
    /// </summary>
    public struct RILPOSITIONINFOUMTS
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwLocationAreaCode;
        public uint dwCellID;
        public uint dwFrequencyInfoUL;
        public uint dwFrequencyInfoDL;
        public uint dwFrequencyInfoNT;
        public uint dwUARFCN;
        public uint dwPrimaryScramblingCode;
        /// <summary>
        /// dwRSCP and dwECNO are signed, so negative readings survive marshalling without wrapping.
        /// </summary>
        public int dwRSCP;
        public int dwECNO;
        public uint dwPathLoss;
    }
    public enum RILPOSITIONINFOUMTSPARAMMASK
    {
        RIL_PARAM_POSITION_UMTS_MCC = 1,
        RIL_PARAM_POSITION_UMTS_MNC = 2,
        RIL_PARAM_POSITION_UMTS_LAC = 4,
        RIL_PARAM_POSITION_UMTS_CELLID = 8,
        RIL_PARAM_POSITION_UMTS_FREQINFO_UL = 16,
        RIL_PARAM_POSITION_UMTS_FREQINFO_DL = 32,
        RIL_PARAM_POSITION_UMTS_FREQINFO_NT = 64,
        RIL_PARAM_POSITION_UMTS_UARFCN = 128,
        RIL_PARAM_POSITION_UMTS_PRIMARY_SC = 256,
        RIL_PARAM_POSITION_UMTS_RSCP = 512,
        RIL_PARAM_POSITION_UMTS_ECNO = 1024,
        RIL_PARAM_POSITION_UMTS_PATHLOSS = 2048,
        RIL_PARAM_POSITION_UMTS_ALL = 4095,
    }

    /// <summary>
    /// Holds the serving cell blocks for GSM, UMTS and LTE inline, followed by four count-and-array
    /// pairs. Each array is always marshalled at its full NativeConstants length, whatever the
    /// count before it holds.
    /// </summary>
    public struct RILPOSITIONINFO_V1 
    {
        public uint cbSize;
        public uint dwSystemType;
        public RILPOSITIONINFOGSM stGSMServingCellInfo;
        public RILPOSITIONINFOUMTS stUMTSServingCellInfo;
        public RILPOSITIONINFOLTE stLTEServingCellInfo;
        public uint dwCntGSMNMR;

        /// <summary>
        /// The marshaller copies MAX_GSMPOS_COUNT_OF_NMR elements both ways, so a managed array
        /// going to native code must be at least that long.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_GSMPOS_COUNT_OF_NMR, ArraySubType = UnmanagedType.Struct)]
        public RILGSMNMR[] rgNMR;

        public uint dwCntUMTSMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_UMTSPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILUMTSMRL[] ruMRL;
        public uint dwCntEUTRAMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_EUTRAPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILEUTRAMRL[] reMRL;
        public uint dwCntC2KMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_C2KPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILC2KMRL[] rc2kMRL;
            
    }

    /// <summary>
    /// Adds a TDSCDMA serving cell block after the UMTS block and a TDSCDMA list before the EUTRA
    /// list, so every later field sits at a different offset than in RILPOSITIONINFO_V1. Reading
    /// bytes laid out as one version with the other version misplaces the LTE data and everything
    /// after it.
    /// </summary>
    public struct RILPOSITIONINFO_V2
    {
        public uint cbSize;
        public uint dwSystemType;
        public RILPOSITIONINFOGSM stGSMServingCellInfo;
        public RILPOSITIONINFOUMTS stUMTSServingCellInfo;
        public RILPOSITIONINFOTDSCDMA stTDSCDMAServingCellInfo;
        public RILPOSITIONINFOLTE stLTEServingCellInfo;
        public uint dwCntGSMNMR;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_GSMPOS_COUNT_OF_NMR, ArraySubType = UnmanagedType.Struct)]
        public RILGSMNMR[] rgNMR;

        public uint dwCntUMTSMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_UMTSPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILUMTSMRL[] ruMRL;
        public uint dwCntTDSCDMAMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_TDSCDMAPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILTDSCDMAMRL[] rtMRL;
        public uint dwCntEUTRAMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_EUTRAPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILEUTRAMRL[] reMRL;
        public uint dwCntC2KMRL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = NativeConstants.MAX_C2KPOS_COUNT_OF_MRL, ArraySubType = UnmanagedType.Struct)]
        public RILC2KMRL[] rc2kMRL;
    }

    /// <summary>
    /// dwProvisionStatus is an int-backed enum whose members start at 1, so a zeroed instance holds
    /// 0, which has no name.
    /// </summary>
    public struct RILPROVISIONSTATUS
    {
        public uint cbSize;
        public uint dwExecutor;
        public RILPROVISIONSTATUSPROVISIONSTATUS dwProvisionStatus;
    }

    /// <summary>
    /// MAX shares the value 7 with BIP_SUCCESS.
    /// </summary>
    public enum RILPROVISIONSTATUSPROVISIONSTATUS 
    {
        RIL_PROVISIONSTAT_STARTED = 1,
        RIL_PROVISIONSTAT_SUCCESS = 2,
        RIL_PROVISIONSTAT_FAILURE_END = 3,
        RIL_PROVISIONSTAT_FAILURE_RETRY = 4,
        RIL_PROVISIONSTAT_NEEDED = 5,
        RIL_PROVISIONSTAT_BIP_STARTED = 6,
        RIL_PROVISIONSTAT_BIP_SUCCESS = 7,
        RIL_PROVISIONSTAT_MAX = 7
    }
    /// <summary>
    /// Sequential layout puts the preference first and the service type second, four bytes each.
    /// </summary>
    public struct RILPSMEDIACONFIGURATION
    {
        public RILPSMEDIAPREFERENCE dwMediaPreference;
        public uint dwServiceType;
    }

    /// <summary>
    /// Uses the same pattern of a count and a one-element inline array as
    /// RILPHONEBOOKADDITIONALNUMBERINFO: only stMediaConfiguration[0] is marshalled.
    /// </summary>
    public struct RILPSMEDIACONFIGURATIONSET
    {
        public uint cbSize;
        public uint dwExecutor;
        public uint dwNumMediaConfiguration;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILPSMEDIACONFIGURATION[] stMediaConfiguration;
    }

    /// <summary>
    /// NUMBER_OF_VALUES shares 4 with CELLPREFERRED, so the two cannot be told apart by value.
    /// </summary>
    public enum RILPSMEDIAPREFERENCE
    {
        RIL_PSMPREF_UNKNOWN = 0,
        RIL_PSMPREF_WIFIONLY = 1,
        RIL_PSMPREF_WIFIPREFERRED = 2,
        RIL_PSMPREF_CELLONLY = 3,
        RIL_PSMPREF_CELLPREFERRED = 4,
        RIL_PSMPREF_NUMBER_OF_VALUES = 4,
    }

    /// <summary>
    /// These are sequential codes, not bits, so they are compared for equality rather than
    /// combined. MAX shares the value 10 with SRLTE.
    /// </summary>
    public enum RILRADIOCONFIGURATIONRADIOTYPE
    {
        RIL_RADIOTYPE_NONE = 0,
        RIL_RADIOTYPE_SINGLE = 1,
        RIL_RADIOTYPE_MULTIMODE = 2,
        RIL_RADIOTYPE_1XCSFB = 3,
        RIL_RADIOTYPE_SVLTE = 4,
        RIL_RADIOTYPE_DUALSTANDBY = 5,
        RIL_RADIOTYPE_DUALACTIVE = 6,
        RIL_RADIOTYPE_SGLTE = 7,
        RIL_RADIOTYPE_SVLTE_DUALACTIVE = 8,
        RIL_RADIOTYPE_SGLTE_DUALACTIVE = 9,
        RIL_RADIOTYPE_SRLTE = 10,
        RIL_RADIOTYPE_MAX = 10,
    }

    /// <summary>
    /// Only the first RILRADIOCONFIGURATION is marshalled, whatever dwNumberOfConfigurations says.
    /// </summary>
    public struct RILRADIOCONFIGURATIONS
    {
        public uint dwNumberOfConfigurations;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILRADIOCONFIGURATION[] stConfigurations;
    }

    /// <summary>
    /// Members start at 1, so a default value of 0 has no name.
    /// </summary>
    public enum RILRADIOPRESENCE 
    {
        RIL_RADIOPRESENCE_NOTPRESENT = 1,
        RIL_RADIOPRESENCE_PRESENT = 2,
        RIL_RADIOPRESENCE_MAX = 2
    }

    /// <summary>
    /// HASSUBGROUPS is 32768 = 0x8000, bit 15; test it with a bitwise AND.
    /// </summary>
    public enum RILRADIOSTATEGROUPFLAGS 
    {
        RIL_RADIOSTATE_GROUPFLAG_NONE = 0,
        RIL_RADIOSTATE_GROUPFLAG_HASSUBGROUPS = 32768
    }

    /// <summary>
    /// -1 is a constant, so a cast to uint needs unchecked to compile, and it then yields
    /// 4294967295 (0xFFFFFFFF).
    /// </summary>
    public enum RILRADIOSTATEGROUPID 
    {
        RIL_RADIOSTATE_GROUP_UNSPECIFIED = -1
    }

    /// <summary>
    /// The one-element inline array means marshalling reaches only rilGroups[0], whatever
    /// dwCntGroups holds.
    /// </summary>
    public struct RILRADIOSTATEGROUPS
    {
        public uint dwCntGroups;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILRADIOSTATEGROUP[] rilGroups;
    }
    /// <summary>
    /// Three bits, so ALL is 1 | 2 | 4 = 7.
    /// </summary>
    public enum RILRADIOSTATEITEMATTRIBUTES 
    {
        RIL_RADIOSTATE_ITEM_ATTRIBUTE_NO_ATTRIBUTE = 0,
        RIL_RADIOSTATE_ITEM_ATTRIBUTE_ISDIRTY = 1,
        RIL_RADIOSTATE_ITEM_ATTRIBUTE_ISWRITABLE = 2,
        RIL_RADIOSTATE_ITEM_ATTRIBUTE_HAVEOPTIONS = 4,
        RIL_RADIOSTATE_ITEM_ATTRIBUTE_ALL = 7
    }

    /// <summary>
    /// These are sequential codes, not bits, so OR gives nonsense: 1 | 2 = 3, which reads as
    /// USE_WSZVAL.
    /// </summary>
    public enum RILRADIOSTATEITEMFLAG
    {
        RIL_RADIOSTATE_ITEMFLAG_USE_INTVAL = 1,
        RIL_RADIOSTATE_ITEMFLAG_USE_UINTVAL = 2,
        RIL_RADIOSTATE_ITEMFLAG_USE_WSZVAL = 3,
        RIL_RADIOSTATE_ITEMFLAG_USE_INTARRAY = 4,
        RIL_RADIOSTATE_ITEMFLAG_USE_UINTARRAY = 5,
        RIL_RADIOSTATE_ITEMFLAG_USE_BYTEARRAY = 6,
        RIL_RADIOSTATE_ITEMFLAG_USE_MAX = 6,
    }

    /// <summary>
    /// Like the group id, the value -1 becomes 0xFFFFFFFF when converted to uint in an unchecked
    /// context.
    /// </summary>
    public enum RILRADIOSTATEITEMID 
    {
        RIL_RADIOSTATE_ITEM_UNSPECIFIED = -1
    }

    /// <summary>
    /// Nothing here enforces dwMinValue &lt;= dwMaxValue.
    /// </summary>
    public struct RILRANGE 
    {
        public uint dwMinValue;
        public uint dwMaxValue;
    }

    public struct RILREADMSGPARAMS
    {
        public uint hUiccApp;
        public uint dwIndex;
    }

    /// <summary>
    /// dwStartIndex and dwEndIndex are independent uints, and nothing here checks their order.
    /// </summary>
    public struct RILREADPHONEBOOKENTRIESPARAMS 
    {
        public uint hUiccApp;
        public RILPHONEENTRYSTORELOCATION dwStoreLocation;
        public uint dwStartIndex;
        public uint dwEndIndex;
    }

    /// <summary>
    /// MAX shares the value 6 with ROAMING_DOMESTIC.
    /// </summary>
    public enum RILREGSTAT
    {
        RIL_REGSTAT_UNKNOWN = 0,
        RIL_REGSTAT_UNREGISTERED = 1,
        RIL_REGSTAT_HOME = 2,
        RIL_REGSTAT_ATTEMPTING = 3,
        RIL_REGSTAT_DENIED = 4,
        RIL_REGSTAT_ROAMING = 5,
        RIL_REGSTAT_ROAMING_DOMESTIC = 6,
        RIL_REGSTAT_MAX = 6,
    }
    /// <summary>
    /// The nine fields after dwParams follow RILREGSTATUSINFOPARAMMASK in order. dwRegRejectReason
    /// is a plain uint that can be cast to RILRILREGSTATUSINFOREJECTREASON. A value with no member,
    /// such as 1, prints as a bare number.
    /// </summary>
    public struct RILREGSTATUSINFO 
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint hUiccApp;
        public RILREGSTAT dwRegStatus;
        public RILACCESSTECHNOLOGY ratAccessTechnology;
        public uint dwSystemCaps;
        public uint dwRegRejectReason;
        public RILOPERATORNAMES ronCurrentOperator;
        public RILVOICEDOMAIN dwVoiceDomain;
        public RILNETWORKCODE rncNetworkCode;
    }

    /// <summary>
    /// Nine bits, so ALL is 511.
    /// </summary>
    public enum RILREGSTATUSINFOPARAMMASK
    {
        RIL_PARAM_REGSI_EXECUTOR = 1,
        RIL_PARAM_REGSI_HUICCAPP = 2,
        RIL_PARAM_REGSI_REGSTATUS = 4,
        RIL_PARAM_REGSI_ACCESSTECHNOLOGY = 8,
        RIL_PARAM_REGSI_SYSTEMCAPS = 16,
        RIL_PARAM_REGSI_REGREJECTREASON = 32,
        RIL_PARAM_REGSI_CURRENTOPERATOR = 64,
        RIL_PARAM_REGSI_VOICEDOMAIN = 128,
        RIL_PARAM_REGSI_NETWORKCODE = 256,
        RIL_PARAM_REGSI_ALL = 511
    }

    public enum RILREMOTEPARTYINFOVALUE 
    {
        RIL_REMOTEPARTYINFO_VALID = 1,
        RIL_REMOTEPARTYINFO_WITHHELD = 2,
        RIL_REMOTEPARTYINFO_UNAVAILABLE = 3,
        RIL_REMOTEPARTYINFO_MAX = 3,
    }

    /// <summary>
    /// Seven bits, so ALL is 127.
    /// </summary>
    public enum RILREMOTEPARTYINFOVALUEPARAM
    {
        RIL_PARAM_RPI_EXECUTOR = 1,
        RIL_PARAM_RPI_ADDRESS = 2,
        RIL_PARAM_RPI_SUBADDRESS = 4,
        RIL_PARAM_RPI_DESCRIPTION = 8,
        RIL_PARAM_RPI_NUM_PRES_IND = 16,
        RIL_PARAM_RPI_NAME_PRES_IND = 32,
        RIL_PARAM_RPI_ID = 64,
        RIL_PARAM_RPI_ALL = 127,
    }

    public struct RILREMOVECALLFORWARDINGPARAMS 
    {
        public uint dwExecutor;
        public RILCALLFORWARDINGSETTINGSREASON dwReason;
        public uint dwInfoClasses;
    }

    /// <summary>
    /// Members start at 1, so 0 is not a named kind.
    /// </summary>
    public enum RILRESETMODEMKIND 
    {
        RIL_RESETMODEMKIND_NORMAL = 1,
        RIL_RESETMODEMKIND_ABRUPT = 2,
        RIL_RESETMODEMKIND_MAX = 2,
    }

    /// <summary>
    /// Marshalled to native code as a StdCall function pointer. The managed delegate must stay
    /// referenced for as long as native code can call it; once it is collected, a call through the
    /// pointer fails.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RILRESULTCALLBACK(IntPtr hRil, uint dwCode, IntPtr usersContext, IntPtr lpData, uint cbData, IntPtr lpParam);

    /// <summary>
    /// NONE is 0, so no field is flagged valid; ALL is 1 | 2 | 4 = 7.
    /// </summary>
    public enum RILRFSTATEPARAMMASK 
    {
        RIL_PARAM_RFSTATE_NONE = 0,
        RIL_PARAM_RFSTATE_RFSTATE = 1,
        RIL_PARAM_RFSTATE_RFDATASIZE = 2,
        RIL_PARAM_RFSTATE_RFDATA = 4,
        RIL_PARAM_RFSTATE_ALL = 7
    }

    /// <summary>
    /// The values have gaps, such as 1 and 7 through 10, so casting an unlisted code gives an enum
    /// without a name.
    /// </summary>
    public enum RILRILREGSTATUSINFOREJECTREASON
    {
        RIL_REGREJECTREASON_NULL = 0,
        RIL_REGREJECTREASON_IMSIUNK_HLR = 2,
        RIL_REGREJECTREASON_ILLEGAL_MS = 3,
        RIL_REGREJECTREASON_IMSIUNK_VLR = 4,
        RIL_REGREJECTREASON_IMSI_NOTACCEPTED = 5,
        RIL_REGREJECTREASON_ILLEGAL_ME = 6,
        RIL_REGREJECTREASON_PLMN_NOTALLOWED = 11,
        RIL_REGREJECTREASON_LOCAREA_NOTALLOWED = 12,
        RIL_REGREJECTREASON_ROAMING_NOTALLOWED = 13,
        RIL_REGREJECTREASON_NOSUITABLECELL = 15,
        RIL_REGREJECTREASON_NETWORKFAILURE = 17,
        RIL_REGREJECTREASON_MACFAILURE = 20,
        RIL_REGREJECTREASON_SYNCHFAILURE = 21,
        RIL_REGREJECTREASON_CONGESTION = 22,
        RIL_REGREJECTREASON_GSMAUTH_NOTACCEPTED = 23,
        RIL_REGREJECTREASON_CSG_NOTAUTHORIZED = 25,
        RIL_REGREJECTREASON_SVCOPT_NOTSUPPORTED = 32,
        RIL_REGREJECTREASON_REQSVCOPT_NOTSUBSCRIBED = 33,
        RIL_REGREJECTREASON_SVCOPT_OUTOFORDER = 34,
    }

    public struct RILSENDDTMFPARAMS 
    {
        public uint dwExecutor;

        /// <summary>
        /// ByValTStr embeds a fixed buffer of 256 characters whose width follows the struct's
        /// CharSet, which here is the default. Longer strings are truncated to fit, with room left
        /// for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szDTMF;
        public uint dwDigitOnTimeMs;
        public uint dwDigitOffTimeMs;
    }

    /// <summary>
    /// raAddress is embedded by value, so the whole RILADDRESS sits inline after dwExecutor.
    /// </summary>
    public struct RILSENDFLASHPARAMS 
    {
        public uint dwExecutor;
        public RILADDRESS raAddress;
    }
}
