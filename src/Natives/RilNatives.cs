/*
 * Declares managed copies of native radio-interface data for platform invoke: parameter blocks,
 * result records, bit masks, sequential code enums and HRESULT-style error values. There are no
 * methods and no shared state. The structs use C#'s default sequential layout, so declaration
 * order and field width fix the native memory image, and reordering or retyping a field changes
 * what the native side reads. MarshalAs attributes make each bool field a four-byte BOOL and give
 * strings and arrays fixed inline sizes. The enums are int-based while most struct fields are
 * UInt32, so values cross between them through explicit casts.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// The struct has no StructLayout CharSet, so the marshaler uses the default Ansi set. The
    /// native image is 4 bytes of dwPersoFeature followed by 256 one-byte characters, 260 bytes in
    /// all.
    /// </summary>
    public struct RILDEACTIVATEPERSOPARAMS
    {
        public UInt32 dwPersoFeature;
        /// <summary>
        /// ByValTStr copies the string inline into a fixed 256-character buffer. The last slot
        /// holds the terminator, so at most 255 characters survive and longer input is truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szPassword;
    }
    /// <summary>
    /// These are two 32-bit words in declaration order, and the native side reads them by position,
    /// not by name.
    /// </summary>
    public struct RILDELETEADDITIONALNUMBERSTRINGPARAMS
    {
        public UInt32 hUiccApp;
        public UInt32 dwNumId;
    }
    public struct RILDELETEMSGPARAMS
    {
        public UInt32 hUiccApp;
        public UInt32 dwIndex;
    }
    public struct RILDELETEPHONEBOOKENTRYPARAMS
    {
        public UInt32 hUiccApp;
        public RILPHONEENTRYSTORELOCATION dwStoreLocation;
        public UInt32 dwIndex;
        /// <summary>
        /// UnmanagedType.Bool marshals the flag as a four-byte Win32 BOOL rather than one byte.
        /// This keeps lockVerification after a full 32-bit slot.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fHasLockVerification;
        /// <summary>
        /// lockVerification is a value type, so it is always present inline whatever
        /// fHasLockVerification holds. Its bytes are marshaled even when the flag is false.
        /// </summary>
        public RILUICCLOCKCREDENTIAL lockVerification;
    }
    /// <summary>
    /// Each member after MANUFACTURER = 1 chains by +1, giving MODEL 2, REVISION 3, SERIALNUMBER_GW
    /// 4 and SERIALNUMBER_CDMA 5.
    /// </summary>
    public enum RILDEVICEINFORMATION
    {
        RIL_DEVICEINFO_MANUFACTURER = 1,
        RIL_DEVICEINFO_MODEL = (RIL_DEVICEINFO_MANUFACTURER + 1),
        RIL_DEVICEINFO_REVISION = (RIL_DEVICEINFO_MODEL + 1),
        RIL_DEVICEINFO_SERIALNUMBER_GW = (RIL_DEVICEINFO_REVISION + 1),
        RIL_DEVICEINFO_SERIALNUMBER_CDMA = (RIL_DEVICEINFO_SERIALNUMBER_GW + 1),
        /// <summary>
        /// These bound aliases share the values 1 and 5 with real members. Enum.GetName or ToString
        /// on 1 or 5 may return either name, so compare by value, not by name.
        /// </summary>
        RIL_DEVICEINFO_ARG_SMALLEST = 1,
        RIL_DEVICEINFO_ARG_LARGEST = 5,
        RIL_DEVICEINFO_MIN = 1,
        RIL_DEVICEINFO_MAX = 5,
    }
    /// <summary>
    /// No constructor or initializer sets cbSize, so a default-constructed value carries 0 there
    /// until code assigns it.
    /// </summary>
    public struct RILDIALEDIDSETTINGS
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public UInt32 dwExecutor;
        public RILSERVICESETTINGSSTATUS dwStatus;
        public RILSERVICEPROVISIONINGSTATUS dwProvisioning;
    }
    /// <summary>
    /// The bits here are EXECUTOR 1, PROVISIONING 2 and STATUS 4. In the HIDS and HCIDS masks
    /// below, STATUS is 2 and PROVISIONING is 4, so these masks are not interchangeable. ALL = 1 |
    /// 2 | 4 = 0x7.
    /// </summary>
    public enum RILDIALEDIDSETTINGSPARAMMASK
    {
        RIL_PARAM_DIDS_EXECUTOR = 0x00000001,
        RIL_PARAM_DIDS_PROVISIONING = 0x00000002,
        RIL_PARAM_DIDS_STATUS = 0x00000004,
        RIL_PARAM_DIDS_ALL = (RIL_PARAM_DIDS_EXECUTOR | RIL_PARAM_DIDS_PROVISIONING | RIL_PARAM_DIDS_STATUS),
    };
    /// <summary>
    /// NONE is 0 and each option is one bit, so ALL = 0x7. dwOptions in RILDIALPARAMS_V1 is UInt32,
    /// so storing these int-based values there needs an explicit cast.
    /// </summary>
    public enum RILDIALPARAMSOPTIONS
    {
        RIL_DIALOPT_NONE = 0x00000000,
        RIL_DIALOPT_RESTRICTID = 0x00000001,
        RIL_DIALOPT_PRESENTID = 0x00000002,
        RIL_DIALOPT_ANYEXECUTORFOREMERGENCY = 0x00000004,
        RIL_DIALOPT_ALL = RIL_DIALOPT_RESTRICTID | RIL_DIALOPT_PRESENTID | RIL_DIALOPT_ANYEXECUTORFOREMERGENCY,
    };
    public struct RILDIALPARAMS_V1
    {
        public UInt32 dwExecutor;
        /// <summary>
        /// raAddress is embedded inline between the two UInt32 words, so its full marshaled size
        /// sets the offset of dwOptions.
        /// </summary>
        public RILADDRESS raAddress;
        public UInt32 dwOptions;
    }
    /// <summary>
    /// Each field has its own bit, so ALL = 0x01 | 0x02 | 0x04 | 0x08 | 0x10 = 0x1F.
    /// </summary>
    public enum RILDISPLAYINFOPARAMMASK
    {
        RIL_PARAM_DISPLAY_EXECUTOR = 0x00000001,
        RIL_PARAM_DISPLAY_TYPE = 0x00000002,
        RIL_PARAM_DISPLAY_TAG = 0x00000004,
        RIL_PARAM_DISPLAY_MESSAGESIZE = 0x00000008,
        RIL_PARAM_DISPLAY_MESSAGE = 0x00000010,
        RIL_PARAM_DISPLAY_ALL = (RIL_PARAM_DISPLAY_EXECUTOR | RIL_PARAM_DISPLAY_TYPE | RIL_PARAM_DISPLAY_TAG | RIL_PARAM_DISPLAY_MESSAGESIZE | RIL_PARAM_DISPLAY_MESSAGE),
    }
    /// <summary>
    /// Tags run without gaps from BLANK = 0x01 to TEXT = 0x1C, and MAX aliases TEXT. An int v is a
    /// named tag exactly when 1 &lt;= v &lt;= 0x1C.
    /// </summary>
    public enum RILDISPLAYINFOTAG
    {
        RIL_EXTENDED_DISPLAY_TAG_BLANK = 0x00000001,
        RIL_EXTENDED_DISPLAY_TAG_SKIP = 0x00000002,
        RIL_EXTENDED_DISPLAY_TAG_CONTINUATION = 0x00000003,
        RIL_EXTENDED_DISPLAY_TAG_CALLED_ADDRESS = 0x00000004,
        RIL_EXTENDED_DISPLAY_TAG_CAUSE = 0x00000005,
        RIL_EXTENDED_DISPLAY_TAG_PROGRESS_INDICATOR = 0x00000006,
        RIL_EXTENDED_DISPLAY_TAG_NOTIFICATION_INDICATOR = 0x00000007,
        RIL_EXTENDED_DISPLAY_TAG_PROMPT = 0x00000008,
        RIL_EXTENDED_DISPLAY_TAG_ACCUMULATED_DIGITS = 0x00000009,
        RIL_EXTENDED_DISPLAY_TAG_STATUS = 0x0000000A,
        RIL_EXTENDED_DISPLAY_TAG_INBAND = 0x0000000B,
        RIL_EXTENDED_DISPLAY_TAG_CALLING_ADDRESS = 0x0000000C,
        RIL_EXTENDED_DISPLAY_TAG_REASON = 0x0000000D,
        RIL_EXTENDED_DISPLAY_TAG_CALLING_PARTY_NAME = 0x0000000E,
        RIL_EXTENDED_DISPLAY_TAG_CALLED_PARTY_NAME = 0x0000000F,
        RIL_EXTENDED_DISPLAY_TAG_ORIGINAL_CALLED_NAME = 0x00000010,
        RIL_EXTENDED_DISPLAY_TAG_REDIRECTING_NAME = 0x00000011,
        RIL_EXTENDED_DISPLAY_TAG_CONNECTED_NAME = 0x00000012,
        RIL_EXTENDED_DISPLAY_TAG_ORIGINATING_RESTRICT = 0x00000013,
        RIL_EXTENDED_DISPLAY_TAG_DATE_TIME_OF_DAY = 0x00000014,
        RIL_EXTENDED_DISPLAY_TAG_CALL_APPEARANCE_ID = 0x00000015,
        RIL_EXTENDED_DISPLAY_TAG_FEATURE_ADDRESS = 0x00000016,
        RIL_EXTENDED_DISPLAY_TAG_REDIRECTION_NAME = 0x00000017,
        RIL_EXTENDED_DISPLAY_TAG_REDIRECTION_NUMBER = 0x00000018,
        RIL_EXTENDED_DISPLAY_TAG_REDIRECTING_NUMBER = 0x00000019,
        RIL_EXTENDED_DISPLAY_TAG_ORIGINAL_CALLED_NUMBER = 0x0000001A,
        RIL_EXTENDED_DISPLAY_TAG_CONNECTED_NUMBER = 0x0000001B,
        RIL_EXTENDED_DISPLAY_TAG_TEXT = 0x0000001C,
        RIL_EXTENDED_DISPLAY_TAG_MAX = 0x0000001C,
    }
    /// <summary>
    /// NORMAL = 1 is the only member. Zero is unnamed, so default(RILDISPLAYINFOTYPE) matches no
    /// member.
    /// </summary>
    public enum RILDISPLAYINFOTYPE
    {
        RIL_EXTENDED_DISPLAY_TYPE_NORMAL = 0x00000001,
    }
    /// <summary>
    /// Implicit numbering starts at T1 = 1 and climbs by one, so IMS_VOICE_ENABLED is 25.
    /// IMS_NW_ENABLED_FLAGS then jumps to 27, leaving 26 unnamed. The later members run 28 through
    /// 31, and MAX aliases IMS_PRESENCE_ENABLED at 31.
    /// </summary>
    public enum RILDMCONFIGINFOITEM
    {
        RILDMCONFIG_SIP_TIMER_T1 = 1,
        RILDMCONFIG_SIP_TIMER_T2,
        RILDMCONFIG_SIP_TIMER_F,
        RILDMCONFIG_SMS_FORMAT_TYPE,
        RILDMCONFIG_DOMAIN_NAME,
        RILDMCONFIG_SMS_OVER_IP_NW_INDICATION,
        RILDMCONFIG_IMS_TEST_MODE_STATUS,
        RILDMCONFIG_PCSCF_ADDRESS,
        RILDMCONFIG_PCSCF_PORT_NUMBER,
        RILDMCONFIG_MD5_AUTH,
        RILDMCONFIG_MULTIPARTY_SERVER,
        RILDMCONFIG_REQUEST_CONTEXT,
        RILDMCONFIG_IMS_NAI,
        RILDMCONFIG_SIP_SESSION_TIMER,
        RILDMCONFIG_SIP_SESSION_TIMER_MIN,
        RILDMCONFIG_AMR_WB_ENABLE,
        RILDMCONFIG_AMR_SRC_CTL_RATE,
        RILDMCONFIG_AMR_WB_SRC_CTL_RATE,
        RILDMCONFIG_AMR_MODE_SET,
        RILDMCONFIG_AMR_WB_MODE_SET,
        RILDMCONFIG_RINGING_TIMER,
        RILDMCONFIG_RINGBACK_TIMER,
        RILDMCONFIG_RTC_INACTIVITY_TIMER,
        RILDMCONFIG_UDP_KEEPALIVE_TIMER,
        RILDMCONFIG_IMS_VOICE_ENABLED,
        /// <summary>
        /// The explicit 27 anchors the tail. Adding or removing members above this line shifts
        /// every earlier implicit value but not this one or those after it, so two added members
        /// would make IMS_VOICE_ENABLED collide with 27.
        /// </summary>
        RILDMCONFIG_IMS_NW_ENABLED_FLAGS = 27,
        RILDMCONFIG_IMS_IRAT_REG_DELAY,
        RILDMCONFIG_1XRTT_FALLBACK_REDIAL_TIMER,
        RILDMCONFIG_1XRTT_FALLBACK_REDIAL_ENABLE,
        RILDMCONFIG_IMS_PRESENCE_ENABLED,
        RILDMCONFIG_MAX = RILDMCONFIG_IMS_PRESENCE_ENABLED
    }
    /// <summary>
    /// The values are NONE 0, BOOLEAN 1, DWORD 2 and STRING 3, with MAX aliasing STRING.
    /// </summary>
    public enum RILDMCONFIGINFOTYPE
    {
        RIL_DMCV_TYPE_NONE = 0,
        RIL_DMCV_TYPE_BOOLEAN,
        RIL_DMCV_TYPE_DWORD,
        RIL_DMCV_TYPE_STRING,
        RIL_DMCV_TYPE_MAX = RIL_DMCV_TYPE_STRING
    }
    /// <summary>
    /// This is the only struct here with CharSet.Unicode, so wszValue is a UTF-16 buffer. The
    /// marshaled size is 4 + 4 + 4 (BOOL) + 4 + 256 × 2 = 528 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILDMCONFIGINFOVALUE
    {
        public UInt32 cbSize;
        /// <summary>
        /// fValue, dwValue and wszValue sit one after another rather than overlapping, so all three
        /// are marshaled on every transfer regardless of dwType.
        /// </summary>
        public RILDMCONFIGINFOTYPE dwType;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fValue;
        public UInt32 dwValue;
        /// <summary>
        /// This holds up to 255 UTF-16 characters plus a terminator, and longer strings are
        /// truncated when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszValue;
    }
    public struct RILEMERGENCYMODECONTROLPARAMS
    {
        public UInt32 dwExecutor;
        public RILEMERGENCYMODECONTROLPARAMSCONTROL dwEmergencyModeControl;
    }
    /// <summary>
    /// These are sequential codes 1 to 3, not bit flags. MAX aliases ALL_MODEMS_ARE_IN_NORMAL_MODE
    /// at 3.
    /// </summary>
    public enum RILEMERGENCYMODECONTROLPARAMSCONTROL
    {
        RIL_EMC_EXIT_CDMA_ECBM = 0x00000001,
        RIL_EMC_OTHER_MODEM_IN_EMERGECY_MODE = 0x00000002,
        RIL_EMC_ALL_MODEMS_ARE_IN_NORMAL_MODE = 0x00000003,
        RIL_EMC_MAX = 0x00000003
    }
    /// <summary>
    /// Each category is a distinct bit so categories can be combined. ALL = 1 + 2 + 4 + 8 + 16 + 32
    /// + 64 = 0x7F.
    /// </summary>
    public enum RILEMERGENCYNUMBERCATEGORY
    {
        RIL_ENUM_POLICE = 0x00000001,
        RIL_ENUM_AMBULANCE = 0x00000002,
        RIL_ENUM_FIRE_BRIGADE = 0x00000004,
        RIL_ENUM_MARINE_GUARD = 0x00000008,
        RIL_ENUM_MOUNTAIN_RESCUE = 0x00000010,
        RIL_ENUM_MANUAL_ECALL = 0x00000020,
        RIL_ENUM_AUTO_ECALL = 0x00000040,
        RIL_ENUM_ALL = RIL_ENUM_POLICE | RIL_ENUM_AMBULANCE | RIL_ENUM_FIRE_BRIGADE | RIL_ENUM_MARINE_GUARD | RIL_ENUM_MOUNTAIN_RESCUE | RIL_ENUM_MANUAL_ECALL | RIL_ENUM_AUTO_ECALL,
    }
    /// <summary>
    /// There are four single bits, so ALL = 0x1 | 0x2 | 0x4 | 0x8 = 0xF.
    /// </summary>
    public enum RILEMERGENCYNUMBERPARAMMASK
    {
        RIL_PARAM_ENUM_EXECUTOR = 0x00000001,
        RIL_PARAM_ENUM_UICC = 0x00000002,
        RIL_PARAM_ENUM_CATEGORY = 0x00000004,
        RIL_PARAM_ENUM_NUMBER = 0x00000008,
        RIL_PARAM_ENUM_ALL = (RIL_PARAM_ENUM_EXECUTOR | RIL_PARAM_ENUM_UICC | RIL_PARAM_ENUM_CATEGORY | RIL_PARAM_ENUM_NUMBER)
    }
    public struct RILEMERGENCYNUMBERSLIST
    {
        public UInt32 cbSize;
        public UInt32 dwRilENSize;
        /// <summary>
        /// ByValArray with SizeConst 1 reserves room for exactly one RILEMERGENCYNUMBER inline
        /// after dwRilENSize. Marshal.PtrToStructure therefore copies only that first element, and
        /// later entries in a larger native buffer are not reached through this field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILEMERGENCYNUMBER[] RilEN;
    }
    public enum RILEQUIPMENTSTATE
    {
        /// <summary>
        /// These are sequential states 1 to 3, with MAX aliasing SHUTDOWN. Zero is not a named
        /// state.
        /// </summary>
        RIL_EQSTATE_MINIMUM = 0x00000001,
        RIL_EQSTATE_FULL = 0x00000002,
        RIL_EQSTATE_SHUTDOWN = 0x00000003,
        RIL_EQSTATE_MAX = 0x00000003
    }
    /// <summary>
    /// The underlying type is int, and 0x81000001 exceeds int.MaxValue, so each constant is an
    /// unchecked cast that keeps the bits. For example, 0x81000001 becomes -2130706431. The values
    /// run one by one from 0x81000001 to 0x81000080.
    /// </summary>
    public enum RILERRORCODES
    {
        // GSM/WCDMA errors
        RIL_E_PHONEFAILURE = unchecked((int)0x81000001),
        RIL_E_NOCONNECTION = unchecked((int)0x81000002),
        RIL_E_LINKRESERVED = unchecked((int)0x81000003),
        RIL_E_OPNOTALLOWED = unchecked((int)0x81000004),
        RIL_E_OPNOTSUPPORTED = unchecked((int)0x81000005),
        RIL_E_UICCNOTINSERTED = unchecked((int)0x81000006),
        RIL_E_UICCFAILURE = unchecked((int)0x81000007),
        RIL_E_UICCBUSY = unchecked((int)0x81000008),
        RIL_E_UICCWRONG = unchecked((int)0x81000009),
        RIL_E_INCORRECTPASSWORD = unchecked((int)0x8100000A),
        RIL_E_MEMORYFULL = unchecked((int)0x8100000B),
        RIL_E_INVALIDINDEX = unchecked((int)0x8100000C),
        RIL_E_NOTFOUND = unchecked((int)0x8100000D),
        RIL_E_MEMORYFAILURE = unchecked((int)0x8100000E),
        RIL_E_TEXTSTRINGTOOLONG = unchecked((int)0x8100000F),
        RIL_E_INVALIDTEXTSTRING = unchecked((int)0x81000010),
        RIL_E_DIALSTRINGTOOLONG = unchecked((int)0x81000011),
        RIL_E_INVALIDDIALSTRING = unchecked((int)0x81000012),
        RIL_E_NONETWORKSVC = unchecked((int)0x81000013),
        RIL_E_NETWORKTIMEOUT = unchecked((int)0x81000014),
        RIL_E_EMERGENCYONLY = unchecked((int)0x81000015),
        RIL_E_TELEMATICIWUNSUPPORTED = unchecked((int)0x81000016),
        RIL_E_SMTYPE0UNSUPPORTED = unchecked((int)0x81000017),
        RIL_E_CANTREPLACEMSG = unchecked((int)0x81000018),
        RIL_E_PROTOCOLIDERROR = unchecked((int)0x81000019),
        RIL_E_DCSUNSUPPORTED = unchecked((int)0x8100001A),
        RIL_E_MSGCLASSUNSUPPORTED = unchecked((int)0x8100001B),
        RIL_E_DCSERROR = unchecked((int)0x8100001C),
        RIL_E_CMDCANTBEACTIONED = unchecked((int)0x8100001D),
        RIL_E_CMDUNSUPPORTED = unchecked((int)0x8100001E),
        RIL_E_CMDERROR = unchecked((int)0x8100001F),
        RIL_E_MSGBODYHEADERERROR = unchecked((int)0x81000020),
        RIL_E_SCBUSY = unchecked((int)0x81000021),
        RIL_E_NOSCSUBSCRIPTION = unchecked((int)0x81000022),
        RIL_E_SCSYSTEMFAILURE = unchecked((int)0x81000023),
        RIL_E_INVALIDADDRESS = unchecked((int)0x81000024),
        RIL_E_DESTINATIONBARRED = unchecked((int)0x81000025),
        RIL_E_REJECTEDDUPLICATE = unchecked((int)0x81000026),
        RIL_E_VPFUNSUPPORTED = unchecked((int)0x81000027),
        RIL_E_VPUNSUPPORTED = unchecked((int)0x81000028),
        RIL_E_UICCMSGSTORAGEFULL = unchecked((int)0x81000029),
        RIL_E_NOUICCMSGSTORAGE = unchecked((int)0x8100002A),
        RIL_E_UICCTOOLKITBUSY = unchecked((int)0x8100002B),
        RIL_E_UICCDOWNLOADERROR = unchecked((int)0x8100002C),
        RIL_E_MSGSVCRESERVED = unchecked((int)0x8100002D),
        RIL_E_INVALIDMSGPARAM = unchecked((int)0x8100002E),
        RIL_E_INVALIDSCADDRESS = unchecked((int)0x8100002F),
        RIL_E_UNASSIGNEDNUMBER = unchecked((int)0x81000030),
        RIL_E_MSGBARREDBYOPERATOR = unchecked((int)0x81000031),
        RIL_E_MSGCALLBARRED = unchecked((int)0x81000032),
        RIL_E_MSGXFERREJECTED = unchecked((int)0x81000033),
        RIL_E_DESTINATIONOUTOFSVC = unchecked((int)0x81000034),
        RIL_E_UNIDENTIFIEDSUBCRIBER = unchecked((int)0x81000035),
        RIL_E_SVCUNSUPPORTED = unchecked((int)0x81000036),
        RIL_E_UNKNOWNSUBSCRIBER = unchecked((int)0x81000037),
        RIL_E_NETWKOUTOFORDER = unchecked((int)0x81000038),
        RIL_E_NETWKTEMPFAILURE = unchecked((int)0x81000039),
        RIL_E_CONGESTION = unchecked((int)0x8100003A),
        RIL_E_RESOURCESUNAVAILABLE = unchecked((int)0x8100003B),
        RIL_E_SVCNOTSUBSCRIBED = unchecked((int)0x8100003C),
        RIL_E_SVCNOTIMPLEMENTED = unchecked((int)0x8100003D),
        RIL_E_INVALIDMSGREFERENCE = unchecked((int)0x8100003E),
        RIL_E_INVALIDMSG = unchecked((int)0x8100003F),
        RIL_E_INVALIDMANDATORYINFO = unchecked((int)0x81000040),
        RIL_E_MSGTYPEUNSUPPORTED = unchecked((int)0x81000041),
        RIL_E_ICOMPATIBLEMSG = unchecked((int)0x81000042),
        RIL_E_INFOELEMENTUNSUPPORTED = unchecked((int)0x81000043),
        RIL_E_PROTOCOLERROR = unchecked((int)0x81000044),
        RIL_E_NETWORKERROR = unchecked((int)0x81000045),
        RIL_E_MESSAGINGERROR = unchecked((int)0x81000046),
        RIL_E_NOTREADY = unchecked((int)0x81000047),
        RIL_E_TIMEDOUT = unchecked((int)0x81000048),
        RIL_E_CANCELLED = unchecked((int)0x81000049),
        RIL_E_NONOTIFYCALLBACK = unchecked((int)0x8100004A),
        RIL_E_OPFMTUNAVAILABLE = unchecked((int)0x8100004B),
        RIL_E_NORESPONSETODIAL = unchecked((int)0x8100004C),
        RIL_E_SECURITYFAILURE = unchecked((int)0x8100004D),

        /// <summary>
        /// The sequence continues without a gap after SECURITYFAILURE at 0x4D, so RADIOFAILEDINIT
        /// is 0x4E and RADIOOFF is 0x51.
        /// </summary>
        RIL_E_RADIOFAILEDINIT = unchecked((int)0x8100004E),
        RIL_E_DRIVERINITFAILED = unchecked((int)0x8100004F),
        RIL_E_RADIONOTPRESENT = unchecked((int)0x81000050),
        RIL_E_RADIOOFF = unchecked((int)0x81000051),

        /// <summary>Illegal Mobile Station
        RIL_E_ILLEGALMS = unchecked((int)0x81000052),
        /// <summary>Illegal Mobile Equipment
        RIL_E_ILLEGALME = unchecked((int)0x81000053),
        /// <summary>GPRS Services Not Allowed
        RIL_E_GPRSSERVICENOTALLOWED = unchecked((int)0x81000054),
        /// <summary>PLMN Not Allowed
        RIL_E_PLMNNOTALLOWED = unchecked((int)0x81000055),
        /// <summary>Location Area Not Allowed
        RIL_E_LOCATIONAREANOTALLOWED = unchecked((int)0x81000056),
        /// <summary>Roaming Not Allowed on Location Area
        RIL_E_ROAMINGNOTALLOWEDINTHISLOCATIONAREA = unchecked((int)0x81000057),
        /// <summary>Service Option Not Supported
        RIL_E_SERVICEOPTIONNOTSUPPORTED = unchecked((int)0x81000058),
        /// <summary>Requested Service Option Not Subscribed
        RIL_E_REQUESTEDSERVICEOPTIONNOTSUBSCRIBED = unchecked((int)0x81000059),
        /// <summary>Service Option Temporarily Out of Order
        RIL_E_SERVICEOPTIONTEMPORARILYOUTOFORDER = unchecked((int)0x8100005A),
        /// <summary>PDP Authentication Failure
        RIL_E_PDPAUTHENTICATIONFAILURE = unchecked((int)0x8100005B),
        /// <summary>Request or object is for the wrong class of phone
        RIL_E_INVALIDMOBILECLASS = unchecked((int)0x8100005C),
        /// <summary>Unspecified GPRS error
        RIL_E_UNSPECIFIEDGPRSERROR = unchecked((int)0x8100005D),

        /// <summary>Radio has rebooted
        RIL_E_RADIOREBOOTED = unchecked((int)0x8100005E),
        /// <summary>Invalid Context State
        RIL_E_INVALIDCONTEXTSTATE = unchecked((int)0x8100005F),
        /// <summary>Maximum contexts reached
        RIL_E_MAXCONTEXTS = unchecked((int)0x81000060),
        /// <summary>Sychnronous data channel not available
        RIL_E_SYNCHRONOUS_DATA_UNAVAILABLE = unchecked((int)0x81000061),
        /// <summary>Operation blocked by FDN restrict.
        RIL_E_FDNRESTRICT = unchecked((int)0x81000062),
        /// <summary>Unexpected response to phone command received from asynchronous AT channel
        RIL_E_INVALIDASYNCCOMMANDRESPONSE = unchecked((int)0x81000063),
        /// <summary>Incompatible response expected with current driver by response handler
        RIL_E_INCOMPATIBLEPROXYDRIVER = unchecked((int)0x81000064),
        /// <summary>Incompatible driver version received for the API being called
        RIL_E_INVALIDDRIVERVERSION = unchecked((int)0x81000065),
        /// <summary>USIM call modified by network
        RIL_E_USIMCALLMODIFIED = unchecked((int)0x81000066),
        RIL_E_PASSWORDMISMATCH = unchecked((int)0x81000067),
        /// <summary>Invalid string received for context activation
        RIL_E_INVALIDCONTEXTACTIVATIONSTRING = unchecked((int)0x81000068),

        /// <summary>
        /// The run stays unbroken from 0x69 to the last code at 0x80. Every value from 0x81000001
        /// to 0x81000080 maps to exactly one member.
        /// </summary>
        RIL_E_UICCAPPINACCESSIBLE = unchecked((int)0x81000069),
        RIL_E_UICCPINREQUIRED = unchecked((int)0x8100006A),
        RIL_E_UICCPUKREQUIRED = unchecked((int)0x8100006B),
        RIL_E_UICCPUKBLOCKED = unchecked((int)0x8100006C),
        RIL_E_EXECUTORNOTREADY = unchecked((int)0x8100006D),
        RIL_E_INVALIDUICCKEYREF = unchecked((int)0x8100006E),
        RIL_E_UICCINACTIVE = unchecked((int)0x8100006F),
        RIL_E_PERSOPUKREQUIRED = unchecked((int)0x81000070),
        RIL_E_PERSOPUKBLOCKED = unchecked((int)0x81000071),
        RIL_E_PERSOCHECKFAILED = unchecked((int)0x81000072),
        RIL_E_INVALIDUICCPATH = unchecked((int)0x81000073),
        RIL_E_IMSTEMPFAILURE = unchecked((int)0x81000074),
        RIL_E_UICCNOTREADY = unchecked((int)0x81000075),
        RIL_E_UICCPOWEROFF = unchecked((int)0x81000076),
        RIL_E_CALLISACTIVE = unchecked((int)0x81000077),
        RIL_E_USIMCALLBLOCKED = unchecked((int)0x81000078),
        RIL_E_UICCADMRESTRICTED = unchecked((int)0x81000079),
        RIL_E_DMSERVICENOTREADY = unchecked((int)0x8100007A),
        RIL_E_DMGETCONFIGFAILED = unchecked((int)0x8100007B),
        RIL_E_DMCOMMITFAILED = unchecked((int)0x8100007C),
        RIL_E_OTHEREXECUTORBUSY = unchecked((int)0x8100007D),
        RIL_E_IMSNOHANDOVERTARGETFOUND = unchecked((int)0x8100007E),
        RIL_E_VCCHANDOVERINPROGRESS = unchecked((int)0x8100007F),
        RIL_E_INVALIDREMOTEURI = unchecked((int)0x81000080),
    }
    /// <summary>
    /// hResult is a signed int, so it compares directly with RILERRORCODES members, which are
    /// negative ints. For example, (int)RILERRORCODES.RIL_E_RADIOOFF has the same bits as
    /// 0x81000051.
    /// </summary>
    public struct RILERRORDETAILS
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public int hResult;                     // HRESULT
        public UInt32 dw3gppCause;              // (Optional) see RILERRORCODES_
    };
    public enum RILERRORDETAILSPARAMMASK
    {
        /// <summary>
        /// This mask defines only one bit, 0x1.
        /// </summary>
        RIL_PARAM_ERR_CAUSE = 0x00000001,
    };
    public struct RILEUTRAMRL
    {
        public UInt32 dwParams;
        public UInt32 dwMobileCountryCode;
        public UInt32 dwMobileNetworkCode;
        public UInt32 dwCellID;
        public UInt32 dwEARFCN;
        public UInt32 dwPhysCellID;
        public UInt32 dwTAC;
        /// <summary>
        /// dwRSRP and dwRSRQ are signed Int32 while the other fields are UInt32. Negative readings
        /// therefore keep their sign instead of appearing as large unsigned numbers.
        /// </summary>
        public Int32 dwRSRP;
        public Int32 dwRSRQ;
    }
    /// <summary>
    /// Eight single bits from 0x01 to 0x80 combine to ALL = 0xFF.
    /// </summary>
    public enum RILEUTRAMRLPARAMMASK
    {
        RIL_PARAM_EUTRAMRL_MCC = 0x00000001,
        RIL_PARAM_EUTRAMRL_MNC = 0x00000002,
        RIL_PARAM_EUTRAMRL_CELLID = 0x00000004,
        RIL_PARAM_EUTRAMRL_EARFCN = 0x00000008,
        RIL_PARAM_EUTRAMRL_PHYSCELLID = 0x00000010,
        RIL_PARAM_EUTRAMRL_TAC = 0x00000020,
        RIL_PARAM_EUTRAMRL_RSRP = 0x00000040,
        RIL_PARAM_EUTRAMRL_RSRQ = 0x00000080,
        RIL_PARAM_EUTRAMRL_ALL = (RIL_PARAM_EUTRAMRL_MCC | RIL_PARAM_EUTRAMRL_MNC | RIL_PARAM_EUTRAMRL_CELLID | RIL_PARAM_EUTRAMRL_EARFCN | RIL_PARAM_EUTRAMRL_PHYSCELLID | RIL_PARAM_EUTRAMRL_TAC | RIL_PARAM_EUTRAMRL_RSRP | RIL_PARAM_EUTRAMRL_RSRQ),
    }
    public enum RILEVDOKIND
    {
        /// <summary>
        /// These are sequential kinds 1 to 3, not bits, with MAX aliasing REVB.
        /// </summary>
        RIL_EVDOKIND_REV0 = 0x00000001,
        RIL_EVDOKIND_REVA = 0x00000002,
        RIL_EVDOKIND_REVB = 0x00000003,
        RIL_EVDOKIND_MAX = 0x00000003
    }
    public enum RILEXCHANGEUICCAPDURESPONSEPARAMMASK
    {
        RIL_PARAM_EUAR_RESPONSEAPDULENGTH = 0x00000001,
        RIL_PARAM_EUAR_RESPONSEAPDU = 0x00000002,
        /// <summary>
        /// The two bits combine to 0x3.
        /// </summary>
        RIL_PARAM_EUAR_ALL = (RIL_PARAM_EUAR_RESPONSEAPDULENGTH | RIL_PARAM_EUAR_RESPONSEAPDU)
    }
    /// <summary>
    /// ENABLED and HIGHPRIORITY are separate bits, so ALL = 3. RILEXECUTORSTATE.dwFlags is UInt32,
    /// so a combination is stored with a cast: (UInt32)RILEXECUTORFLAG.RIL_EXECUTORFLAG_ALL yields
    /// 3.
    /// </summary>
    public enum RILEXECUTORFLAG
    {
        RIL_EXECUTORFLAG_ENABLED = 0x00000001,
        RIL_EXECUTORFLAG_HIGHPRIORITY = 0x00000002,
        RIL_EXECUTORFLAG_ALL = RIL_EXECUTORFLAG_ENABLED | RIL_EXECUTORFLAG_HIGHPRIORITY
    }
    public enum RILEXECUTORFOCUSSTATEPARAMMASK
    {
        RIL_PARAM_EXECUTORFOCUSSTATE_NUMEXECUTORS = 0x00000001,
        RIL_PARAM_EXECUTORFOCUSSTATE_STATE = 0x00000002,
        /// <summary>
        /// The two bits combine to 0x3.
        /// </summary>
        RIL_PARAM_EXECUTORFOCUSSTATE_ALL = (RIL_PARAM_EXECUTORFOCUSSTATE_NUMEXECUTORS | RIL_PARAM_EXECUTORFOCUSSTATE_STATE)
    }
    public struct RILEXECUTORRFSTATE
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public UInt32 dwExecutor;
        /// <summary>
        /// The flag marshals as a four-byte BOOL, so the struct is four 32-bit slots, 16 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fExecutorRFState;
    }
    public enum RILEXECUTORRFSTATEPARAMMASK
    {
        RIL_PARAM_GERFS_EXECUTOR = 0x00000001,
        RIL_PARAM_GERFS_STATE = 0x00000002,
        /// <summary>
        /// The two bits combine to 0x3.
        /// </summary>
        RIL_PARAM_GERFS_ALL = (RIL_PARAM_GERFS_EXECUTOR | RIL_PARAM_GERFS_STATE),
    }
    public struct RILEXECUTORSTATE
    {
        public UInt32 cbSize;
        public UInt32 dwExecutor;
        public UInt32 dwFlags;
    }
    /// <summary>
    /// OK is 1 and ERROR is 2. Zero is unnamed, so a default-initialized value matches neither
    /// result.
    /// </summary>
    public enum RILFUNCTIONRESULTS
    {
        RIL_RESULT_OK = 0x00000001,
        RIL_RESULT_ERROR = 0x00000002,
    }
    /// <summary>
    /// NONE 0 through CELL 4 are sequential scope codes, not bits, with MAX aliasing CELL.
    /// </summary>
    public enum RILGEOSCOPE
    {
        RIL_GEOSCOPE_NONE = 0x00000000,
        RIL_GEOSCOPE_CELL_IMMEDIATE = 0x00000001,
        RIL_GEOSCOPE_LOCATIONAREA = 0x00000002,
        RIL_GEOSCOPE_PLMN = 0x00000003,
        RIL_GEOSCOPE_CELL = 0x00000004,
        RIL_GEOSCOPE_MAX = 0x00000004,
    }
    public struct RILGETCALLBARRINGSTATUSPARAMS
    {
        public UInt32 dwExecutor;
        public RILCALLBARRINGSTATUSPARAMSTYPE dwType;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fAllClasses;
        public UInt32 dwInfoClasses;
    }
    public struct RILGETCALLFORWARDINGPARAMS
    {
        public UInt32 dwExecutor;
        public RILCALLFORWARDINGSETTINGSREASON dwReason;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fAllClasses;
        public UInt32 dwInfoClasses;
    }
    /// <summary>
    /// Every field is four bytes, including the BOOL-marshaled flag, so the native image is 12
    /// bytes with dwInfoClasses at offset 8.
    /// </summary>
    public struct RILGETCALLWAITINGSETTINGSPARAMS
    {
        public UInt32 dwExecutor;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fAllClasses;
        public UInt32 dwInfoClasses;
    }
    public struct RILGETDEVICEINFOPARAMS
    {
        public UInt32 dwExecutor;  // (Optional) the executor to query. Use RIL_EXECUTOR_INVALID for default executors.
        public RILDEVICEINFORMATION dwId; // the id of the device information
    }

    public struct RILGETDMPROFILECONFIGINFOPARAMS
    {
        public UInt32 dwExecutor;
        public RILDMCONFIGINFOITEM dwConfigItem;
    }
    public struct RILGETDRIVERVERSIONPARAMS
    {
        public UInt32 dwMinVersion;
        public UInt32 dwMaxVersion;
    }
    public struct RILGETIMSPARAMS
    {
        /// <summary>
        /// cbSize is never set here, so a default value sends 0.
        /// </summary>
        public UInt32 cbSize;
        public UInt32 dwExecutor;
    }
    public struct RILGETMSGINUICCSTATUSPARAMS
    {
        public UInt32 hUiccApp;         // The UICC application (returned from RIL_GetUiccAppStatus), NULL for executor UICC
        public UInt32 dwIndex;          // The message index (Preferred mem1 [SMS])
    }
    public struct RILGETOPERATORLISTPARAMS
    {
        public UInt32 dwExecutor;
        public UInt32 dwSystemTypes;
    }
    public struct RILGETPHONEBOOKOPTIONSPARAMS
    {
        public UInt32 hUiccApp;         // The UICC application (returned from RIL_GetUiccAppStatus), NULL for executor UICC
        public RILPHONEENTRYSTORELOCATION dwStoreLocation;
    }
    public enum RILGETPREFERENCEDOPERATORLISTFORMAT
    {
        /// <summary>
        /// These are sequential format codes LONG 1, SHORT 2 and NUM 3, not bits, with MAX aliasing
        /// NUM.
        /// </summary>
        RIL_OPFORMAT_LONG = 0x00000001,
        RIL_OPFORMAT_SHORT = 0x00000002,
        RIL_OPFORMAT_NUM = 0x00000003,
        RIL_OPFORMAT_MAX = 0x00000003,
    };
    public struct RILGETPREFERREDOPERATORLISTPARAMS
    {
        public UInt32 hUiccApp;         // The UICC application (returned from RIL_GetUiccAppStatus), NULL for executor UICC
        public RILGETPREFERENCEDOPERATORLISTFORMAT dwFormat;
    }
    public struct RILGETRADIOSTATEDETAILSPARAMS
    {
        public UInt32 dwGroupId;
        public UInt32 dwItemId;
    }
    public struct RILGPP2CAUSE
    {
        /// <summary>
        /// The record is a single 32-bit word, 4 bytes marshaled.
        /// </summary>
        public UInt32 dwCauseValue;
    }

    public struct RILGPPCAUSE
    {
        /// <summary>
        /// dwLocation comes before dwCauseValue, so the cause is at offset 4 here but at offset 0
        /// in the single-field cause records.
        /// </summary>
        public UInt32 dwLocation;
        public UInt32 dwCauseValue;
    }
    public struct RILGPPREJECTCAUSE
    {
        public UInt32 dwCauseValue;
    }
    public enum RILGSMKIND
    {
        /// <summary>
        /// These are sequential kinds 1 to 3, with MAX aliasing EDGE.
        /// </summary>
        RIL_GSMKIND_GSM = 0x00000001,
        RIL_GSMKIND_GPRS = 0x00000002,
        RIL_GSMKIND_EDGE = 0x00000003,
        RIL_GSMKIND_MAX = 0x00000003,
    }
    public enum RILGSMMNMRPARAMMASK
    {
        RIL_PARAM_GSMNMR_MCC = 0x00000001,
        RIL_PARAM_GSMNMR_MNC = 0x00000002,
        RIL_PARAM_GSMNMR_LAC = 0x00000004,
        RIL_PARAM_GSMNMR_CELLID = 0x00000008,
        RIL_PARAM_GSMNMR_ARFCN = 0x00000010,
        RIL_PARAM_GSMNMR_BSID = 0x00000020,
        RIL_PARAM_GSMNMR_RXLEVEL = 0x00000040,
        /// <summary>
        /// Seven single bits give ALL = 1 + 2 + 4 + 8 + 16 + 32 + 64 = 0x7F.
        /// </summary>
        RIL_PARAM_GSMNMR_ALL = (RIL_PARAM_GSMNMR_MCC | RIL_PARAM_GSMNMR_MNC | RIL_PARAM_GSMNMR_LAC | RIL_PARAM_GSMNMR_CELLID | RIL_PARAM_GSMNMR_ARFCN | RIL_PARAM_GSMNMR_BSID | RIL_PARAM_GSMNMR_RXLEVEL),
    }

    public struct RILGSMNMR
    {
        public UInt32 dwParams;
        public UInt32 dwMobileCountryCode;
        public UInt32 dwMobileNetworkCode;
        public UInt32 dwLocationAreaCode;
        public UInt32 dwCellID;
        public UInt32 dwARFCN;
        public UInt32 dwBaseStationID;
        /// <summary>
        /// dwRxLevel is UInt32, unlike the signed RSRP and RSRQ fields in RILEUTRAMRL.
        /// </summary>
        public UInt32 dwRxLevel;
    }
    /// <summary>
    /// The field sequence is the same as RILDIALEDIDSETTINGS and RILHIDEIDSETTINGS, but its mask
    /// enum puts STATUS at 2 and PROVISIONING at 4.
    /// </summary>
    public struct RILHIDECONNECTEDIDSETTINGS
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public UInt32 dwExecutor;
        public RILSERVICESETTINGSSTATUS dwStatus;
        public RILSERVICEPROVISIONINGSTATUS dwProvisioning;
    }
    public enum RILHIDECONNECTEDIDSETTINGSPARAMMASK
    {
        RIL_PARAM_HCIDS_EXECUTOR = 0x00000001,
        RIL_PARAM_HCIDS_STATUS = 0x00000002,
        RIL_PARAM_HCIDS_PROVISIONING = 0x00000004,
        /// <summary>
        /// ALL = 1 | 2 | 4 = 0x7.
        /// </summary>
        RIL_PARAM_HCIDS_ALL = (RIL_PARAM_HCIDS_EXECUTOR | RIL_PARAM_HCIDS_STATUS | RIL_PARAM_HCIDS_PROVISIONING),
    };
    public struct RILHIDEIDSETTINGS
    {
        public UInt32 cbSize;
        public UInt32 dwParams;
        public UInt32 dwExecutor;
        public RILSERVICESETTINGSSTATUS dwStatus;
        public RILSERVICEPROVISIONINGSTATUS dwProvisioning;
    }
    /// <summary>
    /// The bits match RILHIDECONNECTEDIDSETTINGSPARAMMASK one for one: EXECUTOR 1, STATUS 2,
    /// PROVISIONING 4 and ALL 0x7.
    /// </summary>
    public enum RILHIDEIDSETTINGSPARAMMASK
    {
        RIL_PARAM_HIDS_EXECUTOR = 0x00000001,
        RIL_PARAM_HIDS_STATUS = 0x00000002,
        RIL_PARAM_HIDS_PROVISIONING = 0x00000004,
        RIL_PARAM_HIDS_ALL = (RIL_PARAM_HIDS_EXECUTOR | RIL_PARAM_HIDS_STATUS | RIL_PARAM_HIDS_PROVISIONING),
    };
}
