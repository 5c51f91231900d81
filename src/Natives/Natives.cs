/*
 * Declares managed mirrors of native radio-interface structures and enumerations so the interop
 * marshaler can copy them to and from unmanaged memory. Every struct except the media-state union
 * has sequential layout, which is the C# default even where no attribute is given. Strings and
 * trailing arrays are inline fixed-size blocks, so each struct marshals to a fixed size. Most
 * structs start with cbSize and dwParams, and dwParams is a bit set shaped like the matching
 * *PARAMMASK enum, whose bits follow the field order. There are no methods: data moves only
 * through marshaling calls made elsewhere.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ValneTro.Natives {
    /// <summary>
    /// CharSet.Unicode makes wszDescription an inline block of 256 UTF-16 characters (512 bytes).
    /// When marshaling to native memory, a longer string is cut to 255 characters so that the
    /// terminator fits. This struct differs from RILCALLINFO_V2 only in fAlienCall, a 4-byte int in
    /// the same slot as V2's dwFlags, so both versions have identical size and field offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILCALLINFO_V1 {
        public uint cbSize;
        /// <summary>
        /// RILCALLINFOPARAMMASK bits 0x1 through 0x4000 follow the field order from dwExecutor to
        /// stDisconnectDetails. For example, 0x48 sets STATUS (0x8) and ADDRESS (0x40).
        /// </summary>
        public uint dwParams;
        public uint dwExecutor;
        public uint dwID;
        public RILCALLINFODIRECTION dwDirection;
        public RILCALLINFOSTATUS dwStatus;
        public RILCALLTYPE dwType;
        public RILCALLINFOMULTIPARTY dwMultiparty;
        public RILADDRESS raAddress;
        public RILSUBADDRESS rsaSubAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszDescription;
        public RILREMOTEPARTYINFOVALUE dwNumberPresentationIndicator;
        public RILREMOTEPARTYINFOVALUE dwNamePresentationIndicator;
        public int fAlienCall;
        public RILCALLINFODISCONNECTINITIATOR dwDisconnectInitiator;
        public RILCALLINFODISCONNECTREASON dwDisconnectReason;
        public RILCALLDISCONNECTDETAILS stDisconnectDetails;
    }

    /// <summary>
    /// Same layout as RILCALLINFO_V1, except that the alien-call int becomes a general dwFlags bit
    /// set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILCALLINFO_V2 {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwID;
        public RILCALLINFODIRECTION dwDirection;
        public RILCALLINFOSTATUS dwStatus;
        public RILCALLTYPE dwType;
        public RILCALLINFOMULTIPARTY dwMultiparty;
        public RILADDRESS raAddress;
        public RILSUBADDRESS rsaSubAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszDescription;
        public RILREMOTEPARTYINFOVALUE dwNumberPresentationIndicator;
        public RILREMOTEPARTYINFOVALUE dwNamePresentationIndicator;
        /// <summary>
        /// RILCALLINFOFLAGS values fit here as bits: 3 means ALIENCALL (1) plus EMERGENCYCALL (2).
        /// The field is uint and the enum is int, so moving a value between them takes a cast.
        /// </summary>
        public uint dwFlags;
        public RILCALLINFODISCONNECTINITIATOR dwDisconnectInitiator;
        public RILCALLINFODISCONNECTREASON dwDisconnectReason;
        public RILCALLDISCONNECTDETAILS stDisconnectDetails;
    }

    /// <summary>
    /// ByValArray with SizeConst 1 marshals exactly one inline element, whatever dwNumberOfCalls
    /// says. With dwNumberOfCalls = 3, rciCallInfo still has length 1, and the second and third
    /// entries lie after it in native memory, outside this array.
    /// </summary>
    public struct RILCALLLIST_V1 {
        public uint dwNumberOfCalls;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILCALLINFO_V1[] rciCallInfo;
    }

    /// <summary>
    /// Same single-element rule as RILCALLLIST_V1, with V2 call records.
    /// </summary>
    public struct RILCALLLIST_V2 {
        public uint dwNumberOfCalls;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILCALLINFO_V2[] rciCallInfo;
    }

    /// <summary>
    /// Both fields are 4 bytes, since enums default to an int underlying type, so the struct
    /// occupies 8 bytes.
    /// </summary>
    public struct RILCALLMEDIAID {
        public RILCALLMEDIATYPE dwType;
        public uint dwID;
    }

    /// <summary>
    /// fChange marshals as a 4-byte Win32 BOOL, where any nonzero value reads as true. dwParams
    /// takes RILCALLMEDIAOFFERANSWERPARAMMASK bits in field order; for example, 0x14 sets ACTION
    /// (0x4) and NEW_STATE (0x10). Both state fields embed the overlapping union below.
    /// </summary>
    public struct RILCALLMEDIAOFFERANSWER {
        public uint cbSize;
        public uint dwParams;
        public RILCALLMEDIAID stID;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fChange;
        public RILCALLMEDIAOFFERACTION dwMediaAction;
        public RILCALLMEDIASTATE stOldState;
        public RILCALLMEDIASTATE stNewState;
    }

    /// <summary>
    /// The RILCALLMEDIATYPE values AUDIO, VIDEO and CUSTOM line up with the union's three views.
    /// </summary>
    public struct RILCALLMEDIASTATE {
        public RILCALLMEDIADIRECTION dwDirection;
        public RILCALLMEDIATYPE dwCallMediaType;
        public RILCALLMEDIASTATE_RILCALLMEDIASTATEUNION Union1;
    }

    /// <summary>
    /// Every member starts at offset 0, so writing one view overwrites the others. The 16-uint pad
    /// makes the union at least 64 bytes, whatever the sizes of the three media states. The fixed
    /// buffer is what requires the unsafe modifier, so the project must allow unsafe code.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct RILCALLMEDIASTATE_RILCALLMEDIASTATEUNION {
        [FieldOffset(0x0)]
        public RILCALLAUDIOMEDIASTATE stAudioState;
        [FieldOffset(0x0)]
        public RILCALLVIDEOMEDIASTATE stVideoState;
        [FieldOffset(0x0)]
        public RILCALLCUSTOMMEDIASTATE dwCustomStateSpecific;
        [FieldOffset(0x0)]
        public fixed uint pad[16];
    }

    /// <summary>
    /// RIL_PARAM_CMI_ALL (0x7f) has seven bits, one for each field from dwExecutor to aiIdentifier,
    /// in order.
    /// </summary>
    public struct RILCALLMODIFICATIONINFO {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwID;
        public RILCALLMODIFICATIONINFOMODIFICATIONTYPE dwModificationType;
        public RILCALLTYPE dwOldCallType;
        public RILCALLTYPE dwNewCallType;
        public RILADDRESS raAddress;
        public RILALPHAIDENTIFIER aiIdentifier;
    }

    /// <summary>
    /// dwPeerCapabilities uses RILCALLMEDIADIRECTION, where RXTX (3) is RX (1) plus TX (2). dwFlags
    /// takes RILCALLMEDIAVIDEOFLAGPARAMMASK bits; for example, 0x6 is PAUSE plus
    /// TEMPORARILY_UNAVAILABLE.
    /// </summary>
    public struct RILCALLVIDEOMEDIASTATE {
        public uint dwParams;
        public RILCALLMEDIADIRECTION dwPeerCapabilities;
        public uint dwFlags;
        public uint dwContextID;
    }

    /// <summary>
    /// RIL_PARAM_CWI_ALL (0x7) covers the three fields after dwParams: executor 0x1, call type 0x2
    /// and caller info 0x4.
    /// </summary>
    public struct RILCALLWAITINGINFO {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public RILCALLTYPE dwCallType;
        public RILREMOTEPARTYINFO rrpiCallerInfo;
    }

    /// <summary>
    /// The RILCAPSLOCKINGPWDLENGTHPARAMMASK bits 0x1 and 0x2 cover the two fields after dwParams,
    /// in order.
    /// </summary>
    public struct RILCAPSLOCKINGPWDLENGTH {
        public uint cbSize;
        public uint dwParams;
        public uint dwPersoFeature;
        public uint dwPasswordLength;
    }

    /// <summary>
    /// The RILCARDAPPADDEDPARAMMASK bits are 0x1 for dwSlotIndex and 0x2 for rilUiccAppInfo, so 0x3
    /// means both are present.
    /// </summary>
    public struct RILCARDAPPADDED {
        public uint cbSize;
        public uint dwParams;
        public uint dwSlotIndex;
        public RILUICCAPPINFO rilUiccAppInfo;
    }

    public struct RILCBCDMACONFIGINFO {
        /// <summary>
        /// Marshaled as a 4-byte BOOL rather than a 1-byte value, which keeps the following uint
        /// fields at their native offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fAccept;
        public uint dwBroadcastMsgLang;
        public uint dwBroadcastServiceCategory;
    }

    public struct RILCBGWLCONFIGINFO {
        /// <summary>
        /// Also a 4-byte BOOL, placed ahead of the embedded range.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fAccept;
        public RILRANGE rgrrBroadcastMsgID;
    }

    /// <summary>
    /// Each password is an inline 256-element character block, so the struct's size does not depend
    /// on password lengths. A longer string is cut to fit along with its terminator.
    /// </summary>
    public struct RILCHANGECALLBARRINGPASSWORDPARAMS {
        public uint dwExecutor;
        public RILCALLBARRINGSTATUSPARAMSTYPE dwType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szOldPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szNewPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szConfirmPassword;
    }

    /// <summary>
    /// The new password uses the same fixed inline block as the call-barring password struct.
    /// </summary>
    public struct RILCHANGEUICCLOCKPASSWORDPARAMS {
        public RILUICCLOCKCREDENTIAL lockCredential;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szNewPassword;
    }

    public struct RILCLOSEUICCLOGICALCHANNELGROUPPARAMS {
        public uint dwSlotIndex;
        public uint dwChannelGroup;
    }

    public struct RILCLOSEUICCLOGICALCHANNELPARAMS {
        public uint dwSlotIndex;
        public uint dwChannelId;
    }

    /// <summary>
    /// These are bit values that can be combined: NONE (0) means no flag is set, and 3 means both
    /// are set.
    /// </summary>
    public enum RILCALLINFOFLAGS {
        RILCALLINFO_FLAG_NONE = 0,
        RILCALLINFO_FLAG_ALIENCALL = 1,
        RILCALLINFO_FLAG_EMERGENCYCALL = 2,
    }

    /// <summary>
    /// Zero is unnamed, and it is what a default-initialized struct holds. MAX aliases MULTIPARTY,
    /// so ToString on 2 may return either name, and Enum.GetValues lists 2 twice.
    /// </summary>
    public enum RILCALLINFOMULTIPARTY {
        RIL_CALL_SINGLEPARTY = 0x1,
        RIL_CALL_MULTIPARTY = 0x2,
        RIL_CALL_MAX = 0x2,
    }

    /// <summary>
    /// RIL_PARAM_CI_ALL (0x1ffff) is the OR of 17 single bits, from 0x1 through 0x10000.
    /// </summary>
    public enum RILCALLINFOPARAMMASK {
        RIL_PARAM_CI_EXECUTOR = 0x1,
        RIL_PARAM_CI_ID = 0x2,
        RIL_PARAM_CI_DIRECTION = 0x4,
        RIL_PARAM_CI_STATUS = 0x8,
        RIL_PARAM_CI_TYPE = 0x10,
        RIL_PARAM_CI_MULTIPARTY = 0x20,
        RIL_PARAM_CI_ADDRESS = 0x40,
        RIL_PARAM_CI_SUBADDRESS = 0x80,
        RIL_PARAM_CI_DESCRIPTION = 0x100,
        RIL_PARAM_CI_NUM_PRES_IND = 0x200,
        RIL_PARAM_CI_NAME_PRES_IND = 0x400,
        RIL_PARAM_CI_FLAGS = 0x800,
        RIL_PARAM_CI_DISCONNECTINITIATOR = 0x1000,
        RIL_PARAM_CI_DISCONNECTREASON = 0x2000,
        RIL_PARAM_CI_DISCONNECTDETAILS = 0x4000,
        RIL_PARAM_CI_OFFERANSWER = 0x8000,
        RIL_PARAM_CI_HANDOVERSTATE = 0x10000,
        RIL_PARAM_CI_ALL = 0x1ffff,
    }

    /// <summary>
    /// Values start at 1, so a zeroed call record reports status 0, which has no name. MAX equals
    /// HANDOVER (8), so a range check of 1 through MAX admits every named status.
    /// </summary>
    public enum RILCALLINFOSTATUS {
        RIL_CPISTAT_UNKNOWN = 0x1,
        RIL_CPISTAT_NEW_OUTGOING = 0x2,
        RIL_CPISTAT_NEW_INCOMING = 0x3,
        RIL_CPISTAT_CONNECTED = 0x4,
        RIL_CPISTAT_DISCONNECTED = 0x5,
        RIL_CPISTAT_ONHOLD = 0x6,
        RIL_CPISTAT_MEDIA = 0x7,
        RIL_CPISTAT_HANDOVER = 0x8,
        RIL_CPISTAT_MAX = 0x8,
    }

    /// <summary>
    /// ALL equals the single defined bit, so TEMPORARILY_UNAVAILABLE and ALL are the same value, 1.
    /// </summary>
    public enum RILCALLMEDIAAUDIOFLAGS {
        RIL_CALLMEDIAAUDIOFLAG_NONE = 0,
        RIL_CALLMEDIAAUDIOFLAG_TEMPORARILY_UNAVAILABLE = 0x1,
        RIL_CALLMEDIAAUDIOFLAG_ALL = 0x1,
    }

    /// <summary>
    /// RXTX is RX or TX combined (1 | 2 = 3), so testing a direction for receive means masking with
    /// RX rather than comparing for equality.
    /// </summary>
    public enum RILCALLMEDIADIRECTION {
        RIL_CALLMEDIADIRECTION_NONE = 0,
        RIL_CALLMEDIADIRECTION_RX = 0x1,
        RIL_CALLMEDIADIRECTION_TX = 0x2,
        RIL_CALLMEDIADIRECTION_RXTX = 0x3,
        RIL_CALLMEDIADIRECTION_MAX = 0x3,
    }

    /// <summary>
    /// These are sequential codes, not bits, and MAX aliases CANCEL (5).
    /// </summary>
    public enum RILCALLMEDIAOFFERACTION {
        RIL_CALLMEDIAOFFERACTION_NONE = 0,
        RIL_CALLMEDIAOFFERACTION_ERROR = 0x1,
        RIL_CALLMEDIAOFFERACTION_REJECT = 0x2,
        RIL_CALLMEDIAOFFERACTION_ASK = 0x3,
        RIL_CALLMEDIAOFFERACTION_ACCEPT = 0x4,
        RIL_CALLMEDIAOFFERACTION_CANCEL = 0x5,
        RIL_CALLMEDIAOFFERACTION_MAX = 0x5,
    }

    /// <summary>
    /// RIL_PARAM_CMOA_ALL (0x1f) is the OR of the five field bits.
    /// </summary>
    public enum RILCALLMEDIAOFFERANSWERPARAMMASK {
        RIL_PARAM_CMOA_ID = 0x1,
        RIL_PARAM_CMOA_CHANGE = 0x2,
        RIL_PARAM_CMOA_ACTION = 0x4,
        RIL_PARAM_CMOA_OLD_STATE = 0x8,
        RIL_PARAM_CMOA_NEW_STATE = 0x10,
        RIL_PARAM_CMOA_ALL = 0x1f,
    }

    /// <summary>
    /// These are sequential codes from 0 to 5, with MAX aliasing PEER_ANSWER.
    /// </summary>
    public enum RILCALLMEDIAOFFERANSWERTYPE {
        RIL_CALLMEDIAOFFERANSWERTYPE_UNKNOWN = 0,
        RIL_CALLMEDIAOFFERANSWERTYPE_CURRENT = 0x1,
        RIL_CALLMEDIAOFFERANSWERTYPE_OFFER = 0x2,
        RIL_CALLMEDIAOFFERANSWERTYPE_ANSWER = 0x3,
        RIL_CALLMEDIAOFFERANSWERTYPE_PEER_OFFER = 0x4,
        RIL_CALLMEDIAOFFERANSWERTYPE_PEER_ANSWER = 0x5,
        RIL_CALLMEDIAOFFERANSWERTYPE_MAX = 0x5,
    }

    /// <summary>
    /// UNKNOWN (0) is also the value a zeroed RILCALLMEDIAID or RILCALLMEDIASTATE carries.
    /// </summary>
    public enum RILCALLMEDIATYPE {
        RIL_CALLMEDIATYPE_UNKNOWN = 0,
        RIL_CALLMEDIATYPE_AUDIO = 0x1,
        RIL_CALLMEDIATYPE_VIDEO = 0x2,
        RIL_CALLMEDIATYPE_CUSTOM = 0x3,
        RIL_CALLMEDIATYPE_MAX = 0x3,
    }

    /// <summary>
    /// ALL (0x7) combines the three flag bits 0x1, 0x2 and 0x4.
    /// </summary>
    public enum RILCALLMEDIAVIDEOFLAGPARAMMASK {
        RIL_CALLMEDIAVIDEOFLAG_NONE = 0,
        RIL_CALLMEDIAVIDEOFLAG_CAPABILITY_UNKNOWN = 0x1,
        RIL_CALLMEDIAVIDEOFLAG_PAUSE = 0x2,
        RIL_CALLMEDIAVIDEOFLAG_TEMPORARILY_UNAVAILABLE = 0x4,
        RIL_CALLMEDIAVIDEOFLAG_ALL = 0x7,
    }

    /// <summary>
    /// Values start at 1, so zero is unnamed here as well.
    /// </summary>
    public enum RILCALLMODIFICATIONINFOMODIFICATIONTYPE {
        RIL_CALLMODIFICATIONTYPE_UNKNOWN = 0x1,
        RIL_CALLMODIFICATIONTYPE_BLOCKED = 0x2,
        RIL_CALLMODIFICATIONTYPE_MODIFIED = 0x3,
        RIL_CALLMODIFICATIONTYPE_MAX = 0x3,
    }

    public enum RILCALLMODIFICATIONINFOPARAMMASK {
        RIL_PARAM_CMI_EXECUTOR = 0x1,
        RIL_PARAM_CMI_ID = 0x2,
        RIL_PARAM_CMI_MODIFICATIONTYPE = 0x4,
        RIL_PARAM_CMI_OLDCALLTYPE = 0x8,
        RIL_PARAM_CMI_NEWCALLTYPE = 0x10,
        RIL_PARAM_CMI_ADDRESS = 0x20,
        RIL_PARAM_CMI_ALPHAIDENTIFIER = 0x40,
        RIL_PARAM_CMI_ALL = 0x7f,
    }

    /// <summary>
    /// RIL_CAPS_CALLSUPPORT_ALL (0x1ff) is nine bits, from 0x1 through 0x100.
    /// </summary>
    public enum RILCALLSUPPORTCAPS {
        RIL_CAPS_CALLSUPPORT_CCBS = 0x1,
        RIL_CAPS_CALLSUPPORT_CD = 0x2,
        RIL_CAPS_CALLSUPPORT_CNAP = 0x4,
        RIL_CAPS_CALLSUPPORT_CUG = 0x8,
        RIL_CAPS_CALLSUPPORT_EMLPP = 0x10,
        RIL_CAPS_CALLSUPPORT_FM = 0x20,
        RIL_CAPS_CALLSUPPORT_MSP = 0x40,
        RIL_CAPS_CALLSUPPORT_USSD_PHASE2 = 0x80,
        RIL_CAPS_CALLSUPPORT_USS = 0x100,
        RIL_CAPS_CALLSUPPORT_ALL = 0x1ff,
    }

    /// <summary>
    /// These are sequential codes from 0 to 8, with MAX aliasing IMS, so they cannot be OR-ed
    /// together as a set.
    /// </summary>
    public enum RILCALLTYPE {
        RIL_CALLTYPE_UNKNOWN = 0,
        RIL_CALLTYPE_VOICE = 0x1,
        RIL_CALLTYPE_DATA = 0x2,
        RIL_CALLTYPE_FAX = 0x3,
        RIL_CALLTYPE_PTT = 0x4,
        RIL_CALLTYPE_VT = 0x5,
        RIL_CALLTYPE_USSD = 0x6,
        RIL_CALLTYPE_SUPSVC = 0x7,
        RIL_CALLTYPE_IMS = 0x8,
        RIL_CALLTYPE_MAX = 0x8,
    }

    public enum RILCALLVIDEOMEDIASTATEPARAMMASK {
        RIL_PARAM_CALLVIDEO_PEERCAPABILITIES = 0x1,
        RIL_PARAM_CALLVIDEO_FLAGS = 0x2,
        RIL_PARAM_CALLVIDEO_CONTEXTID = 0x4,
        RIL_PARAM_CALLVIDEO_ALL = 0x7,
    }

    public enum RILCALLWAITINGINFOPARAMMASK {
        RIL_PARAM_CWI_EXECUTOR = 0x1,
        RIL_PARAM_CWI_CALLTYPE = 0x2,
        RIL_PARAM_CWI_CALLERINFO = 0x4,
        RIL_PARAM_CWI_ALL = 0x7,
    }

    public enum RILCAPSLOCKINGPWDLENGTHPARAMMASK {
        RIL_PARAM_CLPL_FACILITY = 0x1,
        RIL_PARAM_CLPL_PASSWORDLENGTH = 0x2,
        RIL_PARAM_CLPL_ALL = 0x3,
    }

    /// <summary>
    /// No value 8 is defined. A range check against ARG_SMALLEST (1) and ARG_LARGEST (10) therefore
    /// admits 8 even though it has no name. ARG_LARGEST and MAX both alias SMSSUPPORT.
    /// </summary>
    public enum RILCAPSTYPE {
        RIL_CAPSTYPE_PERSOLOCKSUPPORT = 0x1,
        RIL_CAPSTYPE_PERSOLOCKPWDLENGTH = 0x2,
        RIL_CAPSTYPE_PBMAXREAD = 0x3,
        RIL_CAPSTYPE_PBSTORELOCATIONS = 0x4,
        RIL_CAPSTYPE_RADIOCONFIGURATIONS = 0x5,
        RIL_CAPSTYPE_SIGNALQUALITYIMPLEMENTATION = 0x6,
        RIL_CAPSTYPE_NITZNOTIFICATION = 0x7,
        RIL_CAPSTYPE_CALLSUPPORT = 0x9,
        RIL_CAPSTYPE_SMSSUPPORT = 0xa,
        RIL_CAPSTYPE_ARG_SMALLEST = 0x1,
        RIL_CAPSTYPE_ARG_LARGEST = 0xa,
        RIL_CAPSTYPE_MAX = 0xa,
    }

    public enum RILCARDAPPADDEDPARAMMASK {
        RIL_PARAM_CARDAPPADDED_SLOTINDEX = 0x1,
        RIL_PARAM_CARDAPPADDED_UICCAPPINFO = 0x2,
        RIL_PARAM_CARDAPPADDED_ALL = 0x3,
    }

    /// <summary>
    /// The bits come in size/info pairs for GWL (0x1, 0x2) and CDMA (0x4, 0x8), and ALL is 0xf.
    /// </summary>
    public enum RILCBMSGCONFIGPARAMMASK {
        RIL_PARAM_CBMC_GWLSIZE = 0x1,
        RIL_PARAM_CBMC_GWLINFO = 0x2,
        RIL_PARAM_CBMC_CDMASIZE = 0x4,
        RIL_PARAM_CBMC_CDMAINFO = 0x8,
        RIL_PARAM_CBMC_ALL = 0xf,
    }

    /// <summary>
    /// Values start at 1, so zero names no request type.
    /// </summary>
    public enum RILCDMAAVOIDANCEREQUESTYPE {
        RIL_AVOID_SYS_IDLE = 0x1,
        RIL_AVOID_SYS_CLR_LIST = 0x2,
    }

    /// <summary>
    /// Code 0x2e is unassigned, and codes jump from 0x78 to 0x400. COUNT equals the highest code,
    /// DRAINMODEMLOGS (0x404), not the number of members, so a table indexed directly by code needs
    /// 0x405 slots.
    /// </summary>
    public enum RILCOMMANDS {
        RIL_COMMAND_INITNOTIFICATIONS = 0x1,
        RIL_COMMAND_GETNEXTNOTIFICATION = 0x2,
        RIL_COMMAND_ENABLENOTIFICATIONS = 0x3,
        RIL_COMMAND_DISABLENOTIFICATIONS = 0x4,
        RIL_COMMAND_GETDRIVERVERSION = 0x5,
        RIL_COMMAND_GETDEVCAPS = 0x6,
        RIL_COMMAND_GETDEVICEINFO = 0x7,
        RIL_COMMAND_GETEQUIPMENTSTATE = 0x8,
        RIL_COMMAND_SETEQUIPMENTSTATE = 0x9,
        RIL_COMMAND_SETNOTIFICATIONFILTERSTATE = 0xa,
        RIL_COMMAND_GETNOTIFICATIONFILTERSTATE = 0xb,
        RIL_COMMAND_ENUMERATESLOTS = 0xc,
        RIL_COMMAND_GETCARDINFO = 0xd,
        RIL_COMMAND_SETSLOTPOWER = 0xe,
        RIL_COMMAND_GETUICCRECORDSTATUS = 0xf,
        RIL_COMMAND_SENDRESTRICTEDUICCCMD = 0x10,
        RIL_COMMAND_WATCHUICCFILECHANGE = 0x11,
        RIL_COMMAND_GETUICCPRLID = 0x12,
        RIL_COMMAND_GETIMSI = 0x13,
        RIL_COMMAND_GETSUBSCRIBERNUMBERS = 0x14,
        RIL_COMMAND_GETUICCLOCKSTATE = 0x15,
        RIL_COMMAND_GETUICCSERVICELOCK = 0x16,
        RIL_COMMAND_VERIFYUICCLOCK = 0x17,
        RIL_COMMAND_SETUICCLOCKENABLED = 0x18,
        RIL_COMMAND_UNBLOCKUICCLOCK = 0x19,
        RIL_COMMAND_CHANGEUICCLOCKPASSWORD = 0x1a,
        RIL_COMMAND_GETUICCAPPPERSOCHECKSTATE = 0x1b,
        RIL_COMMAND_GETPERSODEACTIVATIONSTATE = 0x1c,
        RIL_COMMAND_DEACTIVATEPERSO = 0x1d,
        RIL_COMMAND_READPHONEBOOKENTRIES = 0x1e,
        RIL_COMMAND_WRITEPHONEBOOKENTRY = 0x1f,
        RIL_COMMAND_DELETEPHONEBOOKENTRY = 0x20,
        RIL_COMMAND_GETPHONEBOOKOPTIONS = 0x21,
        RIL_COMMAND_GETALLADDITIONALNUMBERSTRINGS = 0x22,
        RIL_COMMAND_GETALLEMERGENCYNUMBERS = 0x23,
        RIL_COMMAND_SETRADIOCONFIGURATION = 0x24,
        RIL_COMMAND_GETRADIOCONFIGURATION = 0x25,
        RIL_COMMAND_SETEXECUTORCONFIG = 0x26,
        RIL_COMMAND_GETEXECUTORCONFIG = 0x27,
        RIL_COMMAND_SETSYSTEMSELECTIONPREFS = 0x28,
        RIL_COMMAND_GETSYSTEMSELECTIONPREFS = 0x29,
        RIL_COMMAND_GETOPERATORLIST = 0x2a,
        RIL_COMMAND_GETPREFERREDOPERATORLIST = 0x2b,
        RIL_COMMAND_GETCURRENTREGSTATUS = 0x2c,
        RIL_COMMAND_GETSIGNALQUALITY = 0x2d,
        RIL_COMMAND_SENDUICCTOOLKITCMDRESPONSE = 0x2f,
        RIL_COMMAND_SENDUICCTOOLKITENVELOPE = 0x30,
        RIL_COMMAND_DIAL = 0x31,
        RIL_COMMAND_MANAGECALLS = 0x32,
        RIL_COMMAND_EMERGENCYMODECONTROL = 0x33,
        RIL_COMMAND_GETCALLFORWARDINGSETTINGS = 0x34,
        RIL_COMMAND_SETCALLFORWARDINGSTATUS = 0x35,
        RIL_COMMAND_ADDCALLFORWARDING = 0x36,
        RIL_COMMAND_REMOVECALLFORWARDING = 0x37,
        RIL_COMMAND_GETCALLBARRINGSTATUS = 0x38,
        RIL_COMMAND_SETCALLBARRINGSTATUS = 0x39,
        RIL_COMMAND_CHANGECALLBARRINGPASSWORD = 0x3a,
        RIL_COMMAND_GETCALLWAITINGSETTINGS = 0x3b,
        RIL_COMMAND_SETCALLWAITINGSTATUS = 0x3c,
        RIL_COMMAND_GETCALLERIDSETTINGS = 0x3d,
        RIL_COMMAND_GETDIALEDIDSETTINGS = 0x3e,
        RIL_COMMAND_GETHIDECONNECTEDIDSETTINGS = 0x3f,
        RIL_COMMAND_GETHIDEIDSETTINGS = 0x40,
        RIL_COMMAND_SENDFLASH = 0x41,
        RIL_COMMAND_SENDSUPSERVICEDATA = 0x42,
        RIL_COMMAND_SENDDTMF = 0x43,
        RIL_COMMAND_STARTDTMF = 0x44,
        RIL_COMMAND_STOPDTMF = 0x45,
        RIL_COMMAND_GETMSGSERVICEOPTIONS = 0x46,
        RIL_COMMAND_READMSG = 0x47,
        RIL_COMMAND_WRITEMSG = 0x48,
        RIL_COMMAND_DELETEMSG = 0x49,
        RIL_COMMAND_GETCELLBROADCASTMSGCONFIG = 0x4a,
        RIL_COMMAND_SETCELLBROADCASTMSGCONFIG = 0x4b,
        RIL_COMMAND_GETMSGINUICCSTATUS = 0x4c,
        RIL_COMMAND_SETMSGINUICCSTATUS = 0x4d,
        RIL_COMMAND_SETMSGMEMORYSTATUS = 0x4e,
        RIL_COMMAND_SENDMSG = 0x4f,
        RIL_COMMAND_GETSMSC = 0x50,
        RIL_COMMAND_SETSMSC = 0x51,
        RIL_COMMAND_GETIMSSTATUS = 0x52,
        RIL_COMMAND_GETPOSITIONINFO = 0x53,
        RIL_COMMAND_GETRADIOSTATEGROUPS = 0x54,
        RIL_COMMAND_GETRADIOSTATEDETAILS = 0x55,
        RIL_COMMAND_SETRADIOSTATEDETAILS = 0x56,
        RIL_COMMAND_RADIOSTATEPASSWORDCOMPARE = 0x57,
        RIL_COMMAND_RADIOSTATEGETPASSWORDRETRYCOUNT = 0x58,
        RIL_COMMAND_DEVSPECIFIC = 0x59,
        RIL_COMMAND_SETRFSTATE = 0x5a,
        RIL_COMMAND_GETRFSTATE = 0x5b,
        RIL_COMMAND_GETDMPROFILECONFIGINFO = 0x5c,
        RIL_COMMAND_SETDMPROFILECONFIGINFO = 0x5d,
        RIL_COMMAND_WRITEADDITIONALNUMBERSTRING = 0x5e,
        RIL_COMMAND_DELETEADDITIONALNUMBERSTRING = 0x5f,
        RIL_COMMAND_GETUICCATR = 0x60,
        RIL_COMMAND_OPENUICCLOGICALCHANNEL = 0x61,
        RIL_COMMAND_CLOSEUICCLOGICALCHANNEL = 0x62,
        RIL_COMMAND_EXCHANGEUICCAPDU = 0x63,
        RIL_COMMAND_SENDSUPSERVICEDATARESPONSE = 0x64,
        RIL_COMMAND_CANCELSUPSERVICEDATASESSION = 0x65,
        RIL_COMMAND_SETUICCTOOLKITPROFILE = 0x66,
        RIL_COMMAND_GETUICCTOOLKITPROFILE = 0x67,
        RIL_COMMAND_REGISTERUICCTOOLKITSERVICE = 0x68,
        RIL_COMMAND_SENDMSGACK = 0x69,
        RIL_COMMAND_CLOSEUICCLOGICALCHANNELGROUP = 0x6a,
        RIL_COMMAND_SETPREFERREDOPERATORLIST = 0x6b,
        RIL_COMMAND_GETUICCSERVICESTATE = 0x6c,
        RIL_COMMAND_SETUICCSERVICESTATE = 0x6d,
        RIL_COMMAND_GETCALLLIST = 0x6e,
        RIL_COMMAND_GETEXECUTORFOCUS = 0x6f,
        RIL_COMMAND_SETEXECUTORFOCUS = 0x70,
        RIL_COMMAND_GETEMERGENCYMODE = 0x71,
        RIL_COMMAND_GETEXECUTORRFSTATE = 0x72,
        RIL_COMMAND_SETEXECUTORRFSTATE = 0x73,
        RIL_COMMAND_RESETMODEM = 0x74,
        RIL_COMMAND_CANCELGETOPERATORLIST = 0x75,
        RIL_COMMAND_AVOIDCDMASYSTEM = 0x76,
        RIL_COMMAND_SETPSMEDIACONFIGURATION = 0x77,
        RIL_COMMAND_GETPSMEDIACONFIGURATION = 0x78,
        RIL_COMMAND_ENABLEMODEMFILTERS = 0x400,
        RIL_COMMAND_DISABLEMODEMFILTERS = 0x401,
        RIL_COMMAND_STARTMODEMLOGS = 0x402,
        RIL_COMMAND_STOPMODEMLOGS = 0x403,
        RIL_COMMAND_DRAINMODEMLOGS = 0x404,
        RIL_COMMAND_COUNT = 0x404,
    }

    /// <summary>
    /// Each language is one bit, from UNKNOWN (0x1) through ICELANDIC (0x100000), which is 21 bits.
    /// ALL (0x1fffff) is their OR, and None (0) is the empty set. For example, GERMAN plus ENGLISH
    /// is 0x6.
    /// </summary>
    public enum RILDCSLANG {
        RIL_DCSLANG_None = 0,
        RIL_DCSLANG_UNKNOWN = 0x1,
        RIL_DCSLANG_GERMAN = 0x2,
        RIL_DCSLANG_ENGLISH = 0x4,
        RIL_DCSLANG_ITALIAN = 0x8,
        RIL_DCSLANG_FRENCH = 0x10,
        RIL_DCSLANG_SPANISH = 0x20,
        RIL_DCSLANG_DUTCH = 0x40,
        RIL_DCSLANG_SWEDISH = 0x80,
        RIL_DCSLANG_DANISH = 0x100,
        RIL_DCSLANG_PORTUGUESE = 0x200,
        RIL_DCSLANG_FINNISH = 0x400,
        RIL_DCSLANG_NORWEGIAN = 0x800,
        RIL_DCSLANG_GREEK = 0x1000,
        RIL_DCSLANG_TURKISH = 0x2000,
        RIL_DCSLANG_HUNGARIAN = 0x4000,
        RIL_DCSLANG_POLISH = 0x8000,
        RIL_DCSLANG_CZECH = 0x10000,
        RIL_DCSLANG_HEBREW = 0x20000,
        RIL_DCSLANG_ARABIC = 0x40000,
        RIL_DCSLANG_RUSSIAN = 0x80000,
        RIL_DCSLANG_ICELANDIC = 0x100000,
        RIL_DCSLANG_ALL = 0x1fffff,
    }
}
