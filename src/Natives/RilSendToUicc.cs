/*
 * Managed mirrors of native structures and integer constants, declared so the interop marshaler
 * can copy them to and from unmanaged memory in declaration order. The file holds only data types
 * and no methods. Most result and notification structures lead with cbSize and dwParams, and
 * dwParams is a bitmask whose bits are spelled out by a matching PARAMMASK enum. _V1/_V2 pairs let
 * callers choose between an older and a newer layout. Fixed-size strings and arrays are stored
 * inline through MarshalAs. Many enums end with a MAX member that shares the value of the last
 * real entry.
 */
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// Five four-byte fields with no padding, so Marshal.SizeOf gives 20. V2 starts with the same
    /// five fields in the same order, so this layout is an exact prefix of it.
    /// </summary>
    public struct RILSENDMSGACKPARAMS_V1
    {
        public uint cbSize;

        public uint dwExecutor;

        public uint hUiccApp;

        public uint dwAckID;

        public RILMSGACKSTATUS dwMsgStatus;
    }

    /// <summary>
    /// Adds dwSmsFormat and dwOptions after the V1 fields, which brings the size to 28 bytes.
    /// dwOptions is a plain uint, so RILSENDMSGOPTIONS values must be cast before they are stored
    /// in it.
    /// </summary>
    public struct RILSENDMSGACKPARAMS_V2
    {
        public uint cbSize;

        public uint dwExecutor;

        public uint hUiccApp;

        public uint dwAckID;

        public RILMSGACKSTATUS dwMsgStatus;

        public RILSMSFORMAT dwSmsFormat;

        public uint dwOptions;
    }

    /// <summary>
    /// The values are 0, 1 and 2, which are distinct bits. PERSISTLINK | IMS therefore gives 3, and
    /// both options can be carried in one dwOptions word.
    /// </summary>
    public enum RILSENDMSGOPTIONS
    {
        RIL_SENDOPT_NONE,
        RIL_SENDOPT_PERSISTLINK,
        RIL_SENDOPT_IMS
    }

    /// <summary>
    /// The six bits of RILSENDMSGRESPONSEPARAMMASK line up, in order, with the six fields after
    /// dwParams: bit 1 with hrReturn, up to bit 32 with dwMsgID.
    /// </summary>
    public struct RILSENDMSGRESPONSE
    {
        public uint cbSize;

        public uint dwParams;

        public int hrReturn;

        public uint dwCDMACauseCode;

        public uint dwCDMAErrorClass;

        public uint dwGWLTransportCode;

        public uint dwGWLRelayCode;

        public uint dwMsgID;
    }

    /// <summary>
    /// CDMACAUSECODE takes the implicit value 2, one more than RETURN. ALL = 63 = 1|2|4|8|16|32,
    /// which sets every field bit.
    /// </summary>
    public enum RILSENDMSGRESPONSEPARAMMASK
    {
        RIL_PARAM_MSGRES_RETURN = 1,
        RIL_PARAM_MSGRES_CDMACAUSECODE,
        RIL_PARAM_MSGRES_CDMAERRORCLASS = 4,
        RIL_PARAM_MSGRES_GWLTRANSPORTCODE = 8,
        RIL_PARAM_MSGRES_GWLRELAYCODE = 16,
        RIL_PARAM_MSGRES_MSGID = 32,
        RIL_PARAM_MSGRES_ALL = 63
    }

    /// <summary>
    /// The implicit members run from 1 to 5, so MAX = 5 is the same value as TEMPMODEALLOWED.
    /// Enum.ToString on 5 may return either name, so compare values rather than names.
    /// </summary>
    public enum RILSERVICEPROVISIONINGSTATUS
    {
        RIL_SVCPROV_UNKNOWN = 1,
        RIL_SVCPROV_NOTPROVISIONED,
        RIL_SVCPROV_PROVISIONED,
        RIL_SVCPROV_TEMPMODERESTRICTED,
        RIL_SVCPROV_TEMPMODEALLOWED,
        RIL_SVCPROV_MAX = 5
    }

    /// <summary>
    /// The members are numbered 1 to 4, and MAX = 4 is the same value as DEFAULT. The
    /// call-forwarding and call-waiting parameter structs below use this type for dwStatus.
    /// </summary>
    public enum RILSERVICESETTINGSSTATUS
    {
        RIL_SVCSTAT_UNKNOWN = 1,
        RIL_SVCSTAT_DISABLED,
        RIL_SVCSTAT_ENABLED,
        RIL_SVCSTAT_DEFAULT,
        RIL_SVCSTAT_MAX = 4
    }

    /// <summary>
    /// Each bool is marshaled as a four-byte BOOL, so every field except szPassword is four bytes
    /// wide.
    /// </summary>
    public struct RILSETCALLBARRINGSTATUSPARAMS
    {
        public uint dwExecutor;

        public RILCALLBARRINGSTATUSPARAMSTYPE dwType;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fAllClasses;

        public uint dwInfoClasses;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fPassword;

        /// <summary>
        /// ByValTStr embeds a fixed 256-character buffer in the struct. With no StructLayout
        /// attribute the character set defaults to ANSI, so this is 256 bytes. A longer string is
        /// cut to 255 characters plus a terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szPassword;

        public RILCALLBARRINGSTATUSPARAMSSTATUS dwStatus;
    }

    public struct RILSETCALLFORWARDINGSTATUSPARAMS
    {
        public uint dwExecutor;

        public RILCALLFORWARDINGSETTINGSREASON dwReason;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fAllClasses;

        public uint dwInfoClasses;

        public RILSERVICESETTINGSSTATUS dwStatus;
    }

    public struct RILSETCALLWAITINGSTATUSPARAMS
    {
        public uint dwExecutor;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fAllClasses;

        public uint dwInfoClasses;

        public RILSERVICESETTINGSSTATUS dwStatus;
    }

    public struct RILSETDMPROFILECONFIGINFOPARAMS
    {
        public uint dwExecutor;

        public RILDMCONFIGINFOITEM dwConfigItem;

        public RILDMCONFIGINFOVALUE rciValue;
    }

    public struct RILSETEXECUTORCONFIGPARAMS
    {
        public uint dwExecutor;

        public RILEXECUTORCONFIG rilExecutorConfig;
    }

    public struct RILSETEXECUTORRFSTATEPARAMS
    {
        public uint dwExecutor;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fExecutorRFState;
    }

    public struct RILSETMSGINUICCSTATUSPARAMS
    {
        public uint hUiccApp;

        public uint dwIndex;

        public RILMESSAGESTATUS dwStatus;
    }

    public struct RILSETNOTIFICATIONFILTERSTATEPARAMS
    {
        public uint dwFilterMask;

        public uint dwFilterState;
    }

    /// <summary>
    /// dwPreferredListSize is an ordinary field. The marshaler does not read it when sizing
    /// PreferredList.
    /// </summary>
    public struct RILSETPREFERREDOPERATORLISTPARAMS
    {
        public uint hUiccApp;

        public uint dwPreferredListSize;

        /// <summary>
        /// ByValArray with SizeConst = 1 copies exactly one RILOPERATORNAMES inline, whatever count
        /// dwPreferredListSize holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILOPERATORNAMES[] PreferredList;
    }

    public struct RILSETSLOTPOWERPARAMS
    {
        public uint dwSlotIndex;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fPowerOn;
    }

    public struct RILSETSMSCPARAMS
    {
        public uint hUiccApp;

        public RILADDRESS raSvcCtrAddress;
    }

    /// <summary>
    /// This enum holds bit flags: APPLYIMMEDIATELY = 1 and ENFORCESCAN = 2, so ALL = 3 sets both.
    /// The flags are meant for the uint dwFlags of the selection-prefs params.
    /// </summary>
    public enum RILSETSYSTEMSELECTIONPREFSFLAG
    {
        RIL_SSSPFLAG_NONE,
        RIL_SSSPFLAG_APPLYIMMEDIATELY,
        RIL_SSSPFLAG_ENFORCESCAN = 2,
        RIL_SSSPFLAG_ALL = 3
    }

    /// <summary>
    /// V1 and V2 differ only in the nested preferences type. dwFlags comes first in both, so its
    /// offset does not change.
    /// </summary>
    public struct RILSETSYSTEMSELECTIONPREFSPARAMS_V1
    {
        public uint dwFlags;

        public RILSYSTEMSELECTIONPREFS_V1 rilSystemSelectionPrefs;
    }

    public struct RILSETSYSTEMSELECTIONPREFSPARAMS_V2
    {
        public uint dwFlags;

        public RILSYSTEMSELECTIONPREFS_V2 rilSystemSelectionPrefs;
    }

    public struct RILSETUICCLOCKENABLEDPARAMS
    {
        public RILUICCLOCKCREDENTIAL lockCredential;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fEnable;
    }

    /// <summary>
    /// The five RILSIGNALQUALITYPARAMMASK bits match, in order, the five fields after dwParams.
    /// </summary>
    public struct RILSIGNALQUALITY
    {
        public uint cbSize;

        public uint dwParams;

        public uint dwExecutor;

        public uint dwSystemType;

        public int nNumSignalBars;

        /// <summary>
        /// Strength and SNR are signed ints, unlike the uint header fields, so negative readings
        /// come through as negative.
        /// </summary>
        public int nSignalStrength;

        public int nSNRStrength;
    }

    /// <summary>
    /// POLLING takes the implicit value 2, and MAX = 2 is the same value.
    /// </summary>
    public enum RILSIGNALQUALITYCAPS
    {
        RIL_CAPS_SIGNALQUALITY_NOTIFICATION = 1,
        RIL_CAPS_SIGNALQUALITY_POLLING,
        RIL_CAPS_SIGNALQUALITY_MAX = 2
    }

    /// <summary>
    /// SYSTEMTYPE takes the implicit value 2. ALL = 31 = 1|2|4|8|16.
    /// </summary>
    public enum RILSIGNALQUALITYPARAMMASK
    {
        RIL_PARAM_SQ_EXECUTOR = 1,
        RIL_PARAM_SQ_SYSTEMTYPE,
        RIL_PARAM_SQ_NUMSIGNALBARS = 4,
        RIL_PARAM_SQ_SIGNALSTRENGTH = 8,
        RIL_PARAM_SQ_SNR = 16,
        RIL_PARAM_SQ_ALL = 31
    }

    public enum RILSMSACKOPT
    {
        RIL_SMSACKOPT_NONE,
        RIL_SMSACKOPT_IMS
    }

    /// <summary>
    /// NONE is 0, 3GPP is 1 and 3GPP2 is 2. MAX = 2 is the same value as 3GPP2, so ToString on 2
    /// may return either name.
    /// </summary>
    public enum RILSMSFORMAT
    {
        RIL_SMSFORMAT_NONE,
        RIL_SMSFORMAT_3GPP,
        RIL_SMSFORMAT_3GPP2,
        RIL_SMSFORMAT_MAX = 2
    }

    public struct RILSMSMODIFICATIONINFO
    {
        public uint cbSize;

        public uint dwParams;

        public uint dwExecutor;

        public uint dwModificationType;

        public RILADDRESS raAddress;

        public RILALPHAIDENTIFIER aiIdentifier;
    }

    /// <summary>
    /// IMS is the only flag, so ALL and IMS are both 1.
    /// </summary>
    public enum RILSMSMSGINFLAGS
    {
        RIL_SMSMSGIN_NONE,
        RIL_SMSMSGIN_IMS,
        RIL_SMSMSGIN_ALL = 1
    }

    /// <summary>
    /// 16BITREFERENCENUMBER takes the implicit value 2, so ALL = 3 = 1|2.
    /// </summary>
    public enum RILSMSSUPPORTCAPS
    {
        RIL_CAPS_SMSSUPPORT_PERSISTLINK = 1,
        RIL_CAPS_SMSSUPPORT_16BITREFERENCENUMBER,
        RIL_CAPS_SMSSUPPORT_ALL = 3
    }

    /// <summary>
    /// Sequential layout aligns the struct to four bytes, so three bytes of padding follow ch and
    /// Marshal.SizeOf gives 8, not 5.
    /// </summary>
    public struct RILSTARTDTMFPARAMS
    {
        public uint dwExecutor;

        public byte ch;
    }

    /// <summary>
    /// SUBADDRESS takes the implicit value 2, and ALL takes 3, which equals 1|2.
    /// </summary>
    public enum RILSUBADDRESSPARAMMASK
    {
        RIL_PARAM_SA_TYPE = 1,
        RIL_PARAM_SA_SUBADDRESS,
        RIL_PARAM_SA_ALL
    }

    public enum RILSUBADDRESSTYPE
    {
        RIL_SUBADDRTYPE_NSAP = 1,
        RIL_SUBADDRTYPE_USER,
        RIL_SUBADDRTYPE_MAX = 2
    }

    public enum RILSUBSCRIBERINFOPARAMMASK
    {
        RIL_PARAM_SI_ADDRESS = 1,
        RIL_PARAM_SI_DESCRIPTION,
        RIL_PARAM_SI_SERVICE = 4,
        RIL_PARAM_SI_ALL = 7
    }

    public enum RILSUBSCRIBERINFOSERVICE
    {
        RIL_SERVICE_UNKNOWN = 1,
        RIL_SERVICE_VOICE,
        RIL_SERVICE_FAX,
        RIL_SERVICE_OTHER,
        RIL_SERVICE_MAX = 4
    }

    public enum RILSUPSERVICEDATAPARAMMASK
    {
        RIL_PARAM_SSDI_EXECUTOR = 1,
        RIL_PARAM_SSDI_STATUS,
        RIL_PARAM_SSDI_SS_ERROR = 4,
        RIL_PARAM_SSDI_CC_ERROR = 8,
        RIL_PARAM_SSDI_VENDOR_ERROR = 16,
        RIL_PARAM_SSDI_DATASIZE = 32,
        RIL_PARAM_SSDI_DATA = 64,
        RIL_PARAM_SSDI_ALL = 127
    }

    /// <summary>
    /// The values jump from 2 to 6, so 3 to 5 have no name. ERROR and MAX share the value 7.
    /// </summary>
    public enum RILSUPSERVICEDATASTATUS
    {
        RIL_SUPSVCDATASTATUS_NOINFOREQUIRED = 1,
        RIL_SUPSVCDATASTATUS_FURTHERINFOREQUIRED,
        RIL_SUPSVCDATASTATUS_TIMEOUT = 6,
        RIL_SUPSVCDATASTATUS_ERROR = 7,
        RIL_SUPSVCDATASTATUS_MAX = 7
    }

    /// <summary>
    /// The members are numbered 1 to 7, and MAX = 7 is the same value as USSD.
    /// </summary>
    public enum RILSUPSVCACTION
    {
        RIL_SUPSVCACTION_ACTIVATE = 1,
        RIL_SUPSVCACTION_DEACTIVATE,
        RIL_SUPSVCACTION_REGISTER,
        RIL_SUPSVCACTION_ERASE,
        RIL_SUPSVCACTION_INTERROGATE,
        RIL_SUPSVCACTION_REGISTER_PW,
        RIL_SUPSVCACTION_USSD,
        RIL_SUPSVCACTION_MAX = 7
    }

    /// <summary>
    /// This is the largest struct in the file. Its two inline 256-character ANSI buffers alone take
    /// 512 bytes, and the nested settings structs follow them in declaration order.
    /// </summary>
    public struct RILSUPSVCINFO
    {
        public uint cbSize;

        public uint dwParams;

        public uint dwExecutor;

        /// <summary>
        /// This field is a plain uint rather than a marshaled bool, so the native value passes
        /// through unchanged.
        /// </summary>
        public uint fFromNetwork;

        public uint dwFailureReason;

        public RILSUPSVCACTION dwSupSvcAction;

        public RILCALLFORWARDINGSETTINGSREASON dwCallForwardingReason;

        public RILCALLBARRINGSTATUSPARAMSTYPE dwCallBarringType;

        public RILSUPSVCTYPE dwSupSvcType;

        public uint dwInfoClasses;

        public RILALPHAIDENTIFIER aiIdentifier;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szCallBarringPassword;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szNewCallBarringPassword;

        public RILCALLFORWARDINGSETTINGS callForwardSettings;

        public RILCALLERIDSETTINGS callerIdSettings;

        public RILDIALEDIDSETTINGS dialedIdSettings;

        public RILHIDEIDSETTINGS hideIdSettings;

        public RILHIDECONNECTEDIDSETTINGS hideConnectedIdSettings;

        public RILSUPSERVICEDATA supServiceData;
    }

    /// <summary>
    /// The 17 bits give ALL = 131071 = 2^17 - 1. The bit order does not follow field order:
    /// SUPSVC_TYPE (16) comes before CALL_FORWARDING_REASON (32) and CALL_BARRING_TYPE (64), yet
    /// dwSupSvcType is declared after those two fields.
    /// </summary>
    public enum RILSUPSVCINFOPARAMMASK
    {
        RIL_PARAM_SSI_EXECUTOR = 1,
        RIL_PARAM_SSI_FROM_NETWORK,
        RIL_PARAM_SSI_FAILURE_REASON = 4,
        RIL_PARAM_SSI_SUPSVC_ACTION = 8,
        RIL_PARAM_SSI_SUPSVC_TYPE = 16,
        RIL_PARAM_SSI_CALL_FORWARDING_REASON = 32,
        RIL_PARAM_SSI_CALL_BARRING_TYPE = 64,
        RIL_PARAM_SSI_INFOCLASSES = 128,
        RIL_PARAM_SSI_ALPHA_IDENTIFIER = 256,
        RIL_PARAM_SSI_CALL_BARRING_PASSWORD = 512,
        RIL_PARAM_SSI_NEW_CALL_BARRING_PASSWORD = 1024,
        RIL_PARAM_SSI_CALL_FORWARDING_SETTINGS = 2048,
        RIL_PARAM_SSI_CALLER_ID_SETTINGS = 4096,
        RIL_PARAM_SSI_DIALED_ID_SETTINGS = 8192,
        RIL_PARAM_SSI_HIDE_ID_SETTINGS = 16384,
        RIL_PARAM_SSI_CONNECTED_ID_SETTINGS = 32768,
        RIL_PARAM_SSI_SUPSERVICE_DATA = 65536,
        RIL_PARAM_SSI_ALL = 131071
    }

    /// <summary>
    /// The members are numbered 1 to 6, and MAX = 6 is the same value as CNAP.
    /// </summary>
    public enum RILSUPSVCTYPE
    {
        RIL_SUPSVCTYPE_CALLWAITING = 1,
        RIL_SUPSVCTYPE_CLIP,
        RIL_SUPSVCTYPE_CLIR,
        RIL_SUPSVCTYPE_COLP,
        RIL_SUPSVCTYPE_COLR,
        RIL_SUPSVCTYPE_CNAP,
        RIL_SUPSVCTYPE_MAX = 6
    }

    /// <summary>
    /// VOICEDATA is the only capability, so it and ALL are both 1.
    /// </summary>
    public enum RILSYSTEMCAPS
    {
        RIL_SYSTEMCAPS_NONE,
        RIL_SYSTEMCAPS_VOICEDATA,
        RIL_SYSTEMCAPS_ALL = 1
    }

    public enum RILSYSTEMSELECTIONPREFSMODE
    {
        RIL_OPSELMODE_AUTOMATIC = 1,
        RIL_OPSELMODE_MANUAL,
        RIL_OPSELMODE_MAX = 2
    }

    /// <summary>
    /// ALL = 127 covers seven bits. RILSYSTEMSELECTIONPREFS_V1 has fields only for the first five
    /// (executor up to roaming mode). The acquisition-order bits 32 and 64 have no field in it.
    /// </summary>
    public enum RILSYSTEMSELECTIONPREFSPARAMMASK
    {
        RIL_PARAM_SSP_EXECUTOR = 1,
        RIL_PARAM_SSP_SYSTEMTYPES,
        RIL_PARAM_SSP_MODE = 4,
        RIL_PARAM_SSP_PLMNINFO = 8,
        RIL_PARAM_SSP_ROAMINGMODE = 16,
        RIL_PARAM_SSP_ACQUISITIONORDERSIZE = 32,
        RIL_PARAM_SSP_ACQUISITIONORDER = 64,
        RIL_PARAM_SSP_ALL = 127
    }

    public enum RILSYSTEMSELECTIONPREFSROAMINGMODE
    {
        RIL_ROAMMODE_HOMEONLY = 1,
        RIL_ROAMMODE_AUTOMATIC,
        RIL_ROAMMODE_DOMESTIC,
        RIL_ROAMMODE_MAX = 3
    }

    /// <summary>
    /// dwSystemTypes is a uint, so it can hold a combined RILSYSTEMTYPE mask such as GSMUMTS (12),
    /// not just a single member.
    /// </summary>
    public struct RILSYSTEMSELECTIONPREFS_V1
    {
        public uint cbSize;

        public uint dwParams;

        public uint dwExecutor;

        public uint dwSystemTypes;

        public RILSYSTEMSELECTIONPREFSMODE dwMode;

        public RILOPERATORNAMES plmnInfo;

        public RILSYSTEMSELECTIONPREFSROAMINGMODE dwRoamingMode;
    }

    /// <summary>
    /// The single types are bits: 1, 2, 4, 8, 16 and 32. The combined members are ORs of them: CDMA
    /// 3 = 1|2, GSMUMTS 12 = 4|8, GSMTDS 36 = 4|32, GSMUMTSTDS 44 = 4|8|32, 3GPP 60 = 4|8|16|32,
    /// and ALL = 63.
    /// </summary>
    public enum RILSYSTEMTYPE
    {
        RIL_SYSTEMTYPE_NONE,
        RIL_SYSTEMTYPE_1XRTT,
        RIL_SYSTEMTYPE_EVDO,
        RIL_SYSTEMTYPE_GSM = 4,
        RIL_SYSTEMTYPE_UMTS = 8,
        RIL_SYSTEMTYPE_LTE = 16,
        RIL_SYSTEMTYPE_TDSCDMA = 32,
        RIL_SYSTEMTYPE_CDMA = 3,
        RIL_SYSTEMTYPE_GSMUMTS = 12,
        RIL_SYSTEMTYPE_GSMTDS = 36,
        RIL_SYSTEMTYPE_GSMUMTSTDS = 44,
        RIL_SYSTEMTYPE_3GPP = 60,
        RIL_SYSTEMTYPE_ALL = 63
    }

    public enum RILTDSCDMAKIND
    {
        RIL_TDSCDMAKIND_UMTS = 1,
        RIL_TDSCDMAKIND_HSDPA,
        RIL_TDSCDMAKIND_HSUPA,
        RIL_TDSCDMAKIND_HSPAPLUS,
        RIL_TDSCDMAKIND_DC_HSPAPLUS,
        RIL_TDSCDMAKIND_MAX = 5
    }

    /// <summary>
    /// This struct has no cbSize, so dwParams sits at offset 0. The eight RILTDSCDMAMRLPARAMMASK
    /// bits line up, in order, with the eight fields that follow it.
    /// </summary>
    public struct RILTDSCDMAMRL
    {
        public uint dwParams;

        public uint dwMobileCountryCode;

        public uint dwMobileNetworkCode;

        public uint dwLocationAreaCode;

        public uint dwCellID;

        public uint dwUARFCN;

        public uint dwCellParameterID;

        public uint dwRSCP;

        public uint dwPathLoss;
    }

    public enum RILTDSCDMAMRLPARAMMASK
    {
        RIL_PARAM_TDSCDMAMRL_MCC = 1,
        RIL_PARAM_TDSCDMAMRL_MNC = 2,
        RIL_PARAM_TDSCDMAMRL_LAC = 4,
        RIL_PARAM_TDSCDMAMRL_CELLID = 8,
        RIL_PARAM_TDSCDMAMRL_UARFCN = 16,
        RIL_PARAM_TDSCDMAMRL_CELLPARAM = 32,
        RIL_PARAM_TDSCDMAMRL_RSCP = 64,
        RIL_PARAM_TDSCDMAMRL_PATHLOSS = 128,
        RIL_PARAM_TDSCDMAMRL_ALL = 255
    }

    /// <summary>
    /// The EXECUTOR bit is 8, but only RILTONESIGNALINFO_V2 declares a dwExecutor field.
    /// </summary>
    public enum RILTONESIGNALINFOPARAMMASK
    {
        RIL_PARAM_TONESIGNAL_GPPTONE = 1,
        RIL_PARAM_TONESIGNAL_GPP2TONE = 2,
        RIL_PARAM_TONESIGNAL_GPP2ISDNALERTING = 4,
        RIL_PARAM_TONESIGNAL_EXECUTOR = 8,
        RIL_PARAM_TONESIGNAL_All = 15
    }

    public struct RILTONESIGNALINFO_V1
    {
        public uint cbSize;

        public uint dwParams;

        public RIL3GPPTONE dwGPPTone;

        public RIL3GPP2TONE dwGPP2Tone;

        public RIL3GPP2ISDNALERTING dwGPP2IsdnAlerting;
    }

    /// <summary>
    /// dwExecutor is inserted after dwParams, which moves each tone field 4 bytes later than in V1.
    /// Unlike the send-ack pair, V1 is therefore not a prefix of this layout.
    /// </summary>
    public struct RILTONESIGNALINFO_V2
    {
        public uint cbSize;

        public uint dwParams;

        public uint dwExecutor;

        public RIL3GPPTONE dwGPPTone;

        public RIL3GPP2TONE dwGPP2Tone;

        public RIL3GPP2ISDNALERTING dwGPP2IsdnAlerting;
    }

    public struct RILUICCAPPDATACHANGE
    {
        public uint cbSize;

        public uint hUiccApp;

        public RILUICCAPPDATACHANGEENUM dwDataChange;
    }

    /// <summary>
    /// The members are numbered 1 to 5, and MAX = 5 is the same value as ESNME.
    /// </summary>
    public enum RILUICCAPPDATACHANGEENUM
    {
        RIL_UICCAPP_DATACHANGE_MSISDN = 1,
        RIL_UICCAPP_DATACHANGE_MBDN,
        RIL_UICCAPP_DATACHANGE_EF_CSP_PLMN_UNSET,
        RIL_UICCAPP_DATACHANGE_EF_CSP_PLMN_SET,
        RIL_UICCAPP_DATACHANGE_ESNME,
        RIL_UICCAPP_DATACHANGE_MAX = 5
    }

    /// <summary>
    /// Eight bits from 1 to 128, so ALL = 255.
    /// </summary>
    public enum RILUICCAPPINFOPARAMMASK
    {
        RIL_PARAM_UICCAPPINFO_HUICCAPP = 1,
        RIL_PARAM_UICCAPPINFO_APPTYPE,
        RIL_PARAM_UICCAPPINFO_APPIDLENGTH = 4,
        RIL_PARAM_UICCAPPINFO_APPID = 8,
        RIL_PARAM_UICCAPPINFO_APPNAMELENGTH = 16,
        RIL_PARAM_UICCAPPINFO_APPNAME = 32,
        RIL_PARAM_UICCAPPINFO_NUMPINS = 64,
        RIL_PARAM_UICCAPPINFO_PINREF = 128,
        RIL_PARAM_UICCAPPINFO_ALL = 255
    }

    public struct RILUICCAPPPERSOCHECKSTATUS
    {
        public uint cbSize;

        public uint dwParams;

        public uint hUiccApp;

        public uint dwPersoFeature;

        public RILUICCAPPPERSOCHECKSTATUSSTATE dwPersoCheckState;
    }

    /// <summary>
    /// The three bits match, in order, hUiccApp, dwPersoFeature and dwPersoCheckState. ALL = 7.
    /// </summary>
    public enum RILUICCAPPPERSOCHECKSTATUSPARAMMASK
    {
        RIL_PARAM_UAPCS_HUICCAPP = 1,
        RIL_PARAM_UAPCS_PERSOFEATURE,
        RIL_PARAM_UAPCS_PERSOCHECKSTATE = 4,
        RIL_PARAM_UAPCS_ALL = 7
    }

    public enum RILUICCAPPPERSOCHECKSTATUSSTATE
    {
        RIL_PERSOCHECKSTATE_NOTREADY = 1,
        RIL_PERSOCHECKSTATE_PASS,
        RIL_PERSOCHECKSTATE_FAIL,
        RIL_PERSOCHECKSTATE_MAX = 3
    }

    /// <summary>
    /// The members are numbered 1 to 7, and MAX = 7 is the same value as ISIM.
    /// </summary>
    public enum RILUICCAPPTYPE
    {
        RIL_UICCAPPTYPE_UNKNOWN = 1,
        RIL_UICCAPPTYPE_MF,
        RIL_UICCAPPTYPE_MF_SIM,
        RIL_UICCAPPTYPE_MF_RUIM,
        RIL_UICCAPPTYPE_USIM,
        RIL_UICCAPPTYPE_CSIM,
        RIL_UICCAPPTYPE_ISIM,
        RIL_UICCAPPTYPE_MAX = 7
    }

    public struct RILUICCCARDINFO
    {
        public uint cbSize;

        public uint dwParams;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fIsVirtualCard;

        /// <summary>
        /// Ten bytes are held inline. When the struct is marshaled to native memory, the managed
        /// array must supply at least SizeConst elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.I1)]
        public byte[] IccId;

        public uint dwNumApps;

        /// <summary>
        /// The marshaler copies only one RILUICCAPPINFO inline, whatever value dwNumApps holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILUICCAPPINFO[] AppInfo;
    }

    /// <summary>
    /// The four bits match, in order, the four fields after dwParams: virtual flag, ICCID, app
    /// count and app info.
    /// </summary>
    public enum RILUICCCARDINFOPARAMMASK
    {
        RIL_PARAM_CARDINFO_ISVIRTUAL = 1,
        RIL_PARAM_CARDINFO_ICCID,
        RIL_PARAM_CARDINFO_NUMAPPS = 4,
        RIL_PARAM_CARDINFO_APPINFO = 8,
        RIL_PARAM_CARDINFO_ALL = 15
    }

    public enum RILUICCCHANNELGROUP
    {
        RIL_UICCCHANNELGROUP_NFC = 1
    }

    /// <summary>
    /// The three uint parameters come after the marshaled size of filePath. Any change to
    /// RILUICCFILEPATH therefore shifts their offsets.
    /// </summary>
    public struct RILUICCCMDPARAMETERS
    {
        public uint cbSize;

        public uint dwParams;

        public RILUICCFILEPATH filePath;

        public uint dwParameter1;

        public uint dwParameter2;

        public uint dwParameter3;
    }
}
