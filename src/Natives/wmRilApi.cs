using System;
using System.Runtime.InteropServices;
using ValneTro;

namespace ValneTro.Natives
{
    /// <summary>
    /// The three classes are separate bits in the upper word, and ALL is 0x10000 | 0x20000 |
    /// 0x40000 = 0x70000. A class test needs a bitwise AND and not equality.
    /// </summary>
    public enum RILMSGCLASS
    {
        RIL_MSGCLASS_NONE = 0x00000000,  // No type
        RIL_MSGCLASS_INCOMING = 0x00010000,  // Incoming message
        RIL_MSGCLASS_OUTGOING = 0x00020000,  // Outgoing message
        RIL_MSGCLASS_BROADCAST = 0x00040000,  // Broadcast message
        RIL_MSGCLASS_ALL = 0x00070000   // All (one or more of the above)
    }

    /// <summary>
    /// No StructLayout attribute is given, and C# structs default to sequential layout, so field
    /// order here must match the native order. dwParams uses RILMSGDCSPARAMMASK bits to say which
    /// of the following fields are valid.
    /// </summary>
    public struct RILMSGDCS
    {
        public uint cbSize;
        public uint dwParams;
        public RILMSGDCSTYPE dwType;
        public uint dwFlags;
        public RILMSGDCSMSGCLASS dwMsgClass;
        public RILMSGDCSALPHABET dwAlphabet;
        public RILMSGDCSINDICATION dwIndication;
        public uint dwLanguage;
    }

    public enum RILMSGDCSALPHABET
    {
        /// <summary>
        /// The named values start at 1, so a zeroed struct holds 0, which matches no member here.
        /// Read this field only when its mask bit is set in dwParams.
        /// </summary>
        RIL_DCSALPHABET_DEFAULT = 0x00000001,     // Default alphabet (7-bit, ITU T.42)
        RIL_DCSALPHABET_8BIT = 0x00000002,     // 8-bit data
        RIL_DCSALPHABET_UCS2 = 0x00000003,     // Unicode (16-bit, ISO/IEC 10646-1)
        /// <summary>
        /// MAX has the same value as UCS2. Enum.ToString may return either name for 3, so compare
        /// numeric values and not names.
        /// </summary>
        RIL_DCSALPHABET_MAX = 0x00000003      // Maximum DCS alphabet value
    }

    /// <summary>
    /// These flags may be combined, and ALL is 0x1 | 0x2 | 0x4 = 0x7.
    /// </summary>
    public enum RILMSGDCSFLAGS
    {
        RIL_DCSFLAG_NONE = 0x00000000, // Default flags
        RIL_DCSFLAG_COMPRESSED = 0x00000001, // Compressed text
        RIL_DCSFLAG_INDICATIONACTIVE = 0x00000002, // Indication active
        RIL_DCSFLAG_DISCARD = 0x00000004, // Discard/trash message
        RIL_DCSFLAG_ALL = 0x00000007  // All of the above
    }

    public enum RILMSGDCSINDICATION
    {
        RIL_DCSINDICATION_VOICEMAIL = 0x00000001,   // Voice mail waiting
        RIL_DCSINDICATION_FAX = 0x00000002,   // Fax waiting
        RIL_DCSINDICATION_EMAIL = 0x00000003,   // Email waiting
        RIL_DCSINDICATION_OTHER = 0x00000004,   // Other unspecified type
        RIL_DCSINDICATION_MAX = 0x00000004    // Maximum MWI value
    }

    public enum RILMSGDCSMSGCLASS
    {
        RIL_DCSMSGCLASS_0 = 0x00000001,  // Class 0 message
        RIL_DCSMSGCLASS_1 = 0x00000002,  // Class 1 message
        RIL_DCSMSGCLASS_2 = 0x00000003,  // Class 2 message
        RIL_DCSMSGCLASS_3 = 0x00000004,  // Class 3 message
        RIL_DCSMSGCLASS_MAX = 0x00000004   // Maximum message class
    }

    /// <summary>
    /// These are bit flags, so ALL is 0x01 through 0x20 ORed together, which gives 0x3F. A new
    /// field needs the next free bit, 0x40.
    /// </summary>
    public enum RILMSGDCSPARAMMASK
    {
        RIL_PARAM_MDCS_TYPE = 0x00000001,   // RILMSGDCS::dwType
        RIL_PARAM_MDCS_FLAGS = 0x00000002,   // RILMSGDCS::dwFlags
        RIL_PARAM_MDCS_MSGCLASS = 0x00000004,   // RILMSGDCS::dwMsgClass
        RIL_PARAM_MDCS_ALPHABET = 0x00000008,   // RILMSGDCS::dwAlphabet
        RIL_PARAM_MDCS_INDICATION = 0x00000010,   // RILMSGDCS::dwIndication
        RIL_PARAM_MDCS_LANGUAGE = 0x00000020,   // RILMSGDCS::dwLanguage
        RIL_PARAM_MDCS_ALL = 0x0000003f    // All of above
    }

    public enum RILMSGDCSTYPE
    {
        RIL_DCSTYPE_GENERAL = 0x00000001,  // General data coding
        RIL_DCSTYPE_MSGWAIT = 0x00000002,  // Message waiting indication
        RIL_DCSTYPE_MSGCLASS = 0x00000003,  // Message class for automatic deletion
        RIL_DCSTYPE_LANGUAGE = 0x00000004,  // Language
        RIL_DCSTYPE_MAX = 0x00000004   // Maximum DCS type
    }

    public enum RILMSGINSTATUSTGTDLVSTATUS
    {
        RIL_MSGDLVSTATUS_RECEIVEDBYSME = 0x00000001,  // SM was received by the recipient
        RIL_MSGDLVSTATUS_FORWARDEDTOSME = 0x00000002,  // SM forwarded by SC to the SME but the SC was unable to confirm delivery
        RIL_MSGDLVSTATUS_REPLACEDBYSC = 0x00000003,  // SM had replied by SC

        /// <summary>
        /// Values 0x04 to 0x09 are temporary states in which delivery is still being retried.
        /// Values 0x0A to 0x19 are permanent failures.
        /// </summary>
        RIL_MSGDLVSTATUS_CONGESTION_TRYING = 0x00000004,  // SM still tries, service temporarily unavailable, congestion
        RIL_MSGDLVSTATUS_SMEBUSY_TRYING = 0x00000005,  // SM still tries, service temporarily unavailable, SME busy
        RIL_MSGDLVSTATUS_SMENOTRESPONDING_TRYING = 0x00000006,  // SM still tries, service temporarily unavailable, no response from SME
        RIL_MSGDLVSTATUS_SVCREJECTED_TRYING = 0x00000007,  // SM still tries, service temporarily unavailable, service rejected
        RIL_MSGDLVSTATUS_QUALITYUNAVAIL_TRYING = 0x00000008,  // SM still tries, service temporarily unavailable, QoS not available
        RIL_MSGDLVSTATUS_SMEERROR_TRYING = 0x00000009,  // SM still tries, service temporarily unavailable, error in SME
        RIL_MSGDLVSTATUS_CONGESTION = 0x0000000A,  // Congestion, permanent error
        RIL_MSGDLVSTATUS_SMEBUSY = 0x0000000B,  // SME busy, permanent error
        RIL_MSGDLVSTATUS_SMENOTRESPONDING = 0x0000000C,  // No response from SME, permanent error
        RIL_MSGDLVSTATUS_SVCREJECTED = 0x0000000D,  // Service rejected, permanent error
        RIL_MSGDLVSTATUS_QUALITYUNAVAIL_TEMP = 0x0000000E,  // QoS not available, permanent error
        RIL_MSGDLVSTATUS_SMEERROR = 0x0000000F,  // Error in SME, permanent error
        RIL_MSGDLVSTATUS_REMOTEPROCERROR = 0x00000010,  // Remote procedure error
        RIL_MSGDLVSTATUS_INCOMPATIBLEDEST = 0x00000011,  // Incompatible destination
        RIL_MSGDLVSTATUS_CONNECTIONREJECTED = 0x00000012,  // Connection rejected
        RIL_MSGDLVSTATUS_NOTOBTAINABLE = 0x00000013,  // Not obtainable
        RIL_MSGDLVSTATUS_NOINTERNETWORKING = 0x00000014,  // No inter-networking available
        RIL_MSGDLVSTATUS_VPEXPIRED = 0x00000015,  // VP expired
        RIL_MSGDLVSTATUS_DELETEDBYORIGSME = 0x00000016,  // Message deleted by originating SME
        RIL_MSGDLVSTATUS_DELETEDBYSC = 0x00000017,  // Message deleted by SC
        RIL_MSGDLVSTATUS_NOLONGEREXISTS = 0x00000018,  // Does not longer exist
        RIL_MSGDLVSTATUS_QUALITYUNAVAIL = 0x00000019,  // QoS not available, permanent error

        RIL_MSGDLVSTATUS_RESERVED_COMPLETED = 0x0000001A,  // SM delivery successfully completed, reserved value
        RIL_MSGDLVSTATUS_RESERVED_TRYING = 0x0000001B,  // SM still trying, reserved value
        RIL_MSGDLVSTATUS_RESERVED_ERROR = 0x0000001C,  // SM permanent error, reserved value
        RIL_MSGDLVSTATUS_RESERVED_TMPERROR = 0x0000001D,  // SM temporary error, reserved value

        RIL_MSGDLVSTATUS_SCSPECIFIC_COMPLETED = 0x0000001E,  // SM delivery successfully completed, SC specific
        RIL_MSGDLVSTATUS_SCSPECIFIC_TRYING = 0x0000001F,  // SM still trying, SC specific
        RIL_MSGDLVSTATUS_SCSPECIFIC_ERROR = 0x00000020,  // SM permanent error, SC specific
        RIL_MSGDLVSTATUS_SCSPECIFIC_TMPERROR = 0x00000021,  // SM temporary error, SC specific
        /// <summary>
        /// MAX duplicates SCSPECIFIC_TMPERROR (0x21). A value above 0x21 is outside the known
        /// range.
        /// </summary>
        RIL_MSGDLVSTATUS_MAX = 0x00000021  // Maximum delivery status value
    }

    /// <summary>
    /// CharSet.Unicode makes each ByValTStr a fixed block of UTF-16 characters inside the struct.
    /// The two 256-character fields below take 512 bytes each, and the text fields cannot be laid
    /// out correctly without this attribute.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILMSGMWIDETAIL
    {
        // Message waiting details
        public RILMSGMWITYPE dwMwiType;      // Type of MWI message
        public RILMSGMWIPRIORITY dwMwiPriority;  // Priority of MWI message
        public RILADDRESS raToAddress;    // "To" address
        public RILADDRESS raFromAddress;  // "From" address
        public RILSYSTEMTIME stDateSent;     // Message send date

        /// <summary>
        /// SizeConst counts characters and includes the terminating null. At most 255 characters
        /// come through, and longer text is cut off when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszSubject;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wszMessageId;
    }

    /// <summary>
    /// dwParams uses RILMSGMWIDETAILLISTPARAMMASK bits. Check bit 0x04 before trusting
    /// dwNumberOfDetailItems.
    /// </summary>
    public struct RILMSGMWIDETAILLIST
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwReferenceNumber;
        public uint dwNumberOfDetailItems;

        /// <summary>
        /// ByValArray with SizeConst = 1 marshals exactly one inline element, whatever
        /// dwNumberOfDetailItems says. Any further items follow in native memory and must be read
        /// from the raw pointer at consecutive RILMSGMWIDETAIL offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILMSGMWIDETAIL[] stMwiDetail;
    }

    public enum RILMSGMWIDETAILLISTPARAMMASK
    {
        RIL_PARAM_MWIDETAIL_EXECUTOR = 0x00000001,  // RILMSGMWIDETAILLIST::dwExecutor
        RIL_PARAM_MWIDETAIL_REFNUM = 0x00000002,  // RILMSGMWIDETAILLIST::dwReferenceNumber
        RIL_PARAM_MWIDETAIL_NUMDETAILITEMS = 0x00000004,  // RILMSGMWIDETAILLIST::dwNumberOfDetailItems
        RIL_PARAM_MWIDETAIL_DETAILITEMS = 0x00000008,  // RILMSGMWIDETAILLIST::stMwiDetail
        RIL_PARAM_MWIDETAIL_ALL = 0x0000000f   // All of above
    }

    /// <summary>
    /// MAX aliases EMERGENCY, so 4 has two names. The value 0 means UNKNOWN and is a valid
    /// priority.
    /// </summary>
    public enum RILMSGMWIPRIORITY
    {
        RIL_MSGMWIPRIORITY_UNKNOWN = 0x00000000,  // Unknown message priority
        RIL_MSGMWIPRIORITY_LOW = 0x00000001,  // Low message priority
        RIL_MSGMWIPRIORITY_NORMAL = 0x00000002,  // Normal message priority
        RIL_MSGMWIPRIORITY_URGENT = 0x00000003,  // Urgent message priority
        RIL_MSGMWIPRIORITY_EMERGENCY = 0x00000004,  // Emergency message priority
        RIL_MSGMWIPRIORITY_MAX = 0x00000004   // Maximum message priority value
    }

    public struct RILMSGMWISUMMARY
    {
        public RILMSGMWITYPE dwMwiType;
        public uint dwNumberOfNewMessages;
        public uint dwNumberOfOldMessages;
        public uint dwNumberOfNewUrgentMessages;
        public uint dwNumberOfOldUrgentMessages;
    }

    /// <summary>
    /// dwParams uses RILMSGMWISUMMARYLISTPARAMMASK bits. dwTotalNumberOfDetailItems and
    /// dwNumberOfSummaryItems are separate counts and need not be equal.
    /// </summary>
    public struct RILMSGMWISUMMARYLIST
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwReferenceNumber;
        public RILADDRESS stAccountAddress;
        public uint dwTotalNumberOfDetailItems;
        public uint dwNumberOfSummaryItems;

        /// <summary>
        /// Only the first summary item is marshalled, because SizeConst is 1. When
        /// dwNumberOfSummaryItems is 3, items two and three lie past the end of this managed copy
        /// and must be read from the native block by offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
        public RILMSGMWISUMMARY[] stMwiSummary;
    }

    public enum RILMSGMWISUMMARYLISTPARAMMASK
    {
        RIL_PARAM_MWISUMMARY_EXECUTOR = 0x00000001,  // RILMSGMWISUMMARYLIST::dwExecutor
        RIL_PARAM_MWISUMMARY_REFNUM = 0x00000002,  // RILMSGMWISUMMARYLIST::dwReferenceNumber
        RIL_PARAM_MWISUMMARY_ACCTADDR = 0x00000004,  // RILMSGMWISUMMARYLIST::stAccountAddress
        RIL_PARAM_MWISUMMARY_TOTALNUMDETAILITEMS = 0x00000008,  // RILMSGMWISUMMARYLIST::dwTotalNumberOfDetailItems
        RIL_PARAM_MWISUMMARY_NUMSUMMARYITEMS = 0x00000010,  // RILMSGMWISUMMARYLIST::dwNumberOfSummaryItems
        RIL_PARAM_MWISUMMARY_SUMMARYITEMS = 0x00000020,  // RILMSGMWISUMMARYLIST::stMwiSummary
        RIL_PARAM_MWISUMMARY_ALL = 0x0000003f   // All of above
    }

    /// <summary>
    /// MAX aliases TEXT (6), and NONE is 0.
    /// </summary>
    public enum RILMSGMWITYPE
    {
        RIL_MSGMWITYPE_NONE = 0x00000000,  // Undefined message type
        RIL_MSGMWITYPE_VOICEMAIL = 0x00000001,  // Voice mail
        RIL_MSGMWITYPE_VIDEOMAIL = 0x00000002,  // Video mail
        RIL_MSGMWITYPE_FAX = 0x00000003,  // Fax
        RIL_MSGMWITYPE_PAGER = 0x00000004,  // Pager
        RIL_MSGMWITYPE_MULTIMEDIA = 0x00000005,  // Multimedia
        RIL_MSGMWITYPE_TEXT = 0x00000006,  // Text

        RIL_MSGMWITYPE_MAX = 0x00000006   // Maximum MWI message type
    }

    public enum RILMSGOUTSUBMITVPFORMAT
    {
        RIL_MSGVP_NONE = 0x00000000,  // None
        RIL_MSGVP_RELATIVE = 0x00000001,  // Relative format
        RIL_MSGVP_ENHANCED = 0x00000002,  // Enhanced format
        RIL_MSGVP_ABSOLUTE = 0x00000003,  // Absolute format
        RIL_MSGVP_MAX = 0x00000003   // Maximum VP value
    }

    public enum RILMSGPROTOCOLID
    {
        RIL_MSGPROTOCOL_UNKNOWN = 0x00000001,  // Unknown
        RIL_MSGPROTOCOL_SMETOSME = 0x00000002,  // Short Message Type 0
        RIL_MSGPROTOCOL_IMPLICIT = 0x00000003,  // Replace Short Message Type 1 .. 7
        RIL_MSGPROTOCOL_TELEX = 0x00000004,  // Telex (or teletex reduced to telex format)
        RIL_MSGPROTOCOL_TELEFAX_GROUP3 = 0x00000005,  // Group 3 facsimile
        RIL_MSGPROTOCOL_TELEFAX_GROUP4 = 0x00000006,  // Group 4 facsimile
        RIL_MSGPROTOCOL_VOICEPHONE = 0x00000007,  // Voice Telephone
        RIL_MSGPROTOCOL_ERMES = 0x00000008,  // ERMES (European Radio Messaging System)
        RIL_MSGPROTOCOL_PAGING = 0x00000009,  // National Paging system
        RIL_MSGPROTOCOL_VIDEOTEX = 0x0000000A,  // Videotex
        RIL_MSGPROTOCOL_TELETEX = 0x0000000B,  // Teletex (Carrier unspecified)
        RIL_MSGPROTOCOL_TELETEX_PSPDN = 0x0000000C,  // Teletex (in PSPDN)
        RIL_MSGPROTOCOL_TELETEX_CSPDN = 0x0000000D,  // Teletex (in CSPDN)
        RIL_MSGPROTOCOL_TELETEX_PSTN = 0x0000000E,  // Teletex (in PSTN)
        RIL_MSGPROTOCOL_TELETEX_ISDN = 0x0000000F,  // Teletex (in ISDN)
        RIL_MSGPROTOCOL_UCI = 0x00000010,  // UCI (Universal Computer Interface, ETSI DE/PS 3 01-3)
        RIL_MSGPROTOCOL_MSGHANDLING = 0x00000011,  // Message Handling facility (ISO/IEC 10021-1:1990(E))
        RIL_MSGPROTOCOL_X400 = 0x00000012,  // X.400 or any message handling facility based on X.400 (CCITT X.400 series)
        RIL_MSGPROTOCOL_EMAIL = 0x00000013,  // Internet Electronic Mail
        RIL_MSGPROTOCOL_SCSPECIFIC1 = 0x00000014,  // SC-specific use 1
        RIL_MSGPROTOCOL_SCSPECIFIC2 = 0x00000015,  // SC-specific use 2
        RIL_MSGPROTOCOL_SCSPECIFIC3 = 0x00000016,  // SC-specific use 3
        RIL_MSGPROTOCOL_SCSPECIFIC4 = 0x00000017,  // SC-specific use 4
        RIL_MSGPROTOCOL_SCSPECIFIC5 = 0x00000018,  // SC-specific use 5
        RIL_MSGPROTOCOL_SCSPECIFIC6 = 0x00000019,  // SC-specific use 6
        RIL_MSGPROTOCOL_SCSPECIFIC7 = 0x0000001A,  // SC-specific use 7
        RIL_MSGPROTOCOL_GSMSTATION = 0x0000001B,  // GSM-UMTS station-specific Default
        RIL_MSGPROTOCOL_SM_TYPE0 = 0x0000001C,  // ME-specific use (only PID = 0 supported)
        RIL_MSGPROTOCOL_RSM_TYPE1 = 0x0000001D,  // Replace Short Message Type 1
        RIL_MSGPROTOCOL_RSM_TYPE2 = 0x0000001E,  // Replace Short Message Type 2
        RIL_MSGPROTOCOL_RSM_TYPE3 = 0x0000001F,  // Replace Short Message Type 3
        RIL_MSGPROTOCOL_RSM_TYPE4 = 0x00000020,  // Replace Short Message Type 4
        RIL_MSGPROTOCOL_RSM_TYPE5 = 0x00000021,  // Replace Short Message Type 5
        RIL_MSGPROTOCOL_RSM_TYPE6 = 0x00000022,  // Replace Short Message Type 6
        RIL_MSGPROTOCOL_RSM_TYPE7 = 0x00000023,  // Replace Short Message Type 7
        RIL_MSGPROTOCOL_RETURNCALL = 0x00000024,  // Return Call Message
        RIL_MSGPROTOCOL_ME_DOWNLOAD = 0x00000025,  // ME Data download
        RIL_MSGPROTOCOL_DEPERSONALIZATION = 0x00000026,  // ME Deperso-nalization Short Message
        RIL_MSGPROTOCOL_UICC_DOWNLOAD = 0x00000027,  // (U)SIM Data download
        /// <summary>
        /// MAX aliases UICC_DOWNLOAD (0x27). The values start at 1, so 0 is never a named protocol.
        /// </summary>
        RIL_MSGPROTOCOL_MAX = 0x00000027   // Maximum protocol ID
    }

    /// <summary>
    /// dwParams uses RILMSGSERVICEINFOPARAMMASK bits. dwMsgSupport is an OR of
    /// RILMSGSERVICEINFOMSGSUPPORT flags, so 0x3 means incoming and outgoing SMS.
    /// </summary>
    public struct RILMSGSERVICEINFO
    {
        // Service info for messaging
        public uint cbSize;
        public uint dwParams;
        public uint dwMsgSupport;
        public uint dwStoreUsed;
        public uint dwStoreTotal;
    }

    /// <summary>
    /// These are separate bits to be tested with AND, and they combine to at most 0x7.
    /// </summary>
    public enum RILMSGSERVICEINFOMSGSUPPORT
    {
        RIL_MSI_SMS_INCOMING = 0x00000001,  // SMS incoming supported
        RIL_MSI_SMS_OUTGOING = 0x00000002,  // SMS outgoing supported
        RIL_MSI_SMS_BROADCAST = 0x00000004,  // SMS broadcast supported
    }

    public enum RILMSGSERVICEINFOPARAMMASK
    {
        RIL_PARAM_MSI_MSGSUPPORT = 0x00000001,  // RILMSGSERVICEINFO::dwMsgSupport
        RIL_PARAM_MSI_STOREUSED = 0x00000002,  // RILMSGSERVICEINFO::dwStoreUsed
        RIL_PARAM_MSI_STORETOTAL = 0x00000004,  // RILMSGSERVICEINFO::dwStoreTotal
        RIL_PARAM_MSI_ALL = 0x00000007   // All of above
    }

    /// <summary>
    /// dwParams carries RILNETWORKCODEPARAMMASK bits. SID, NID and RI are only valid when their
    /// CDMA bits (0x08, 0x10, 0x20) are set.
    /// </summary>
    public struct RILNETWORKCODE
    {
        // MCC + MNC
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwMCC;
        /// <summary>
        /// The MNC is held as a number, so leading zeros are lost, and "01" and "1" both read as 1.
        /// The MCC and the MNC together identify the network only as numbers, not as the digit
        /// strings shown to users.
        /// </summary>
        public uint dwMNC;

        // Network System Identification (CDMA)
        public uint dwSID;

        // Network Identification (CDMA)
        public uint dwNID;

        // Roaming Indicator (CDMA)
        public uint dwRI;
    }

    /// <summary>
    /// ALL is 0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20 = 0x3F. A network code with only MCC and MNC
    /// valid has dwParams 0x06.
    /// </summary>
    public enum RILNETWORKCODEPARAMMASK
    {
        RIL_PARAM_NETWORKCODE_EXECUTOR = 0x00000001,  // Executor ID
        RIL_PARAM_NETWORKCODE_MCC = 0x00000002,  // Mobile country code
        RIL_PARAM_NETWORKCODE_MNC = 0x00000004,  // Mobile network code
        RIL_PARAM_NETWORKCODE_SID = 0x00000008,  // Network system identifier, for CDMA
        RIL_PARAM_NETWORKCODE_NID = 0x00000010,  // Network identifier, for CDMA
        RIL_PARAM_NETWORKCODE_RI = 0x00000020,  // Roaming indicator, for CDMA
        RIL_PARAM_NETWORKCODE_ALL = 0x0000003f   // All of above
    }

    /// <summary>
    /// Each bit marks one field of the NITZ struct as valid. A field whose bit is clear in dwParams
    /// holds no meaningful value, so check the bit before reading the field.
    /// </summary>
    public enum RILNITZINFOPARAMMASK
    {
        RIL_PARAM_NITZ_EXECUTOR = 0x00000001,  // RILNITZINFO::dwExecutor
        RIL_PARAM_NITZ_TIMEZONEOFFSET = 0x00000002,  // RILNITZINFO::TimeZoneOffsetMinutes
        RIL_PARAM_NITZ_DAYLIGHTSAVINGOFFSET = 0x00000004,  // RILNITZINFO::DaylightSavingOffsetMinutes
        RIL_PARAM_NITZ_SYSTEMTIME = 0x00000008,  // RILNITZINFO::SysTime
        RIL_PARAM_NITZ_SYSTEMTYPE = 0x00000010,  // RILNITZINFO::dwSystemTypes
        RIL_PARAM_NITZ_ALL = 0x0000001f   // All of above
    }

    /// <summary>
    /// V2 has V1's fields in the same order with dwSystemTypes appended. The first six fields
    /// therefore read the same from either layout, and only V2 can carry RIL_PARAM_NITZ_SYSTEMTYPE.
    /// </summary>
    public struct RILNITZINFO_V1
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        /// <summary>
        /// This value is signed and in minutes. A zone five hours behind UTC arrives as -300, so
        /// negative values must be preserved.
        /// </summary>
        public int TimeZoneOffsetMinutes;
        public int DaylightSavingOffsetMinutes;
        public RILSYSTEMTIME SysTime;
    }

    public struct RILNITZINFO_V2
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public int TimeZoneOffsetMinutes;
        public int DaylightSavingOffsetMinutes;
        public RILSYSTEMTIME SysTime;
        public uint dwSystemTypes;
    }

    /// <summary>
    /// DISABLED is 1 and ENABLED is 2, so 0 is neither. MAX aliases ENABLED.
    /// </summary>
    public enum RILNITZNOTIFICATIONCAPS
    {
        RIL_CAPS_NITZ_DISABLED = 0x00000001,  // NITZ notification disabled
        RIL_CAPS_NITZ_ENABLED = 0x00000002,  // NITZ notification enabled
        RIL_CAPS_NITZ_MAX = 0x00000002   // Maximum value
    }

    public enum RILNOTIFICATIONCLASSES
    {
        /// <summary>
        /// These two values split the callback's dwCode space. A test must use a bitwise AND with
        /// 0x10000000, because a FUNCRESULT value of 0 can never match through an equality test on
        /// the class.
        /// </summary>
        RIL_NCLASS_FUNCRESULT = 0x00000000,   // Asynchronous function result
        RIL_NCLASS_NOTIFICATIONS = 0x10000000    // Unsolicited notification
    }

    /// <summary>
    /// These values are independent bits and can be combined with OR. ALL is 0x1 | 0x2 | 0x4 = 0x7,
    /// so it also enables location updates.
    /// </summary>
    public enum RILNOTIFICATIONFILTERMASK
    {
        RIL_NFS_NONE = 0x0000,  // No notifications will be sent
        RIL_NFS_SIGNALQUALITY = 0x0001,  // Signal quality notifications will be sent
        RIL_NFS_REGSTATUS_RATKIND = 0x0002,  // Radio status, and also network type notifications will be sent
        RIL_NFS_LOCATIONUPDATE = 0x0004,  // Location update notifications (GPRS Attachment/PDP context activation status) are enabled
        RIL_NFS_ALL = 0x0007   // Signal quality and radio status notifications are enabled
    }

    /// <summary>
    /// Every code carries the 0x10000000 class bit, so masking with 0x0FFFFFFF leaves the index.
    /// Values up to 0x100000FF are reserved for OEM use, and the standard codes start at
    /// 0x10000100.
    /// </summary>
    public enum RILNOTIFICATIONS
    {
        RIL_NOTIFY_OEM_MAX = 0x100000FF,  // Max OEM notification value

        RIL_NOTIFY_RADIOEQUIPMENTSTATECHANGED = 0x10000100,  // Radio equipment state changed notification
        RIL_NOTIFY_RADIOPRESENCECHANGED = 0x10000101,  // Radio presence state changed notification

        // SIM Status notifications
        RIL_NOTIFY_UICCFILE_DATACHANGE = 0x10000102,  // Contents of a cached UICC file changed
        RIL_NOTIFY_UICCAPP_DATACHANGE = 0x10000103,  // Contents of a cached UICC application changed
        RIL_NOTIFY_SLOTINFOCHANGED = 0x10000104,  // UICC slot status changed
        RIL_NOTIFY_CARDAPPREMOVED = 0x10000105,  // UICC application previuosly detected by the client was removed
        RIL_NOTIFY_CARDAPPADDED = 0x10000106,  // UICC application previuosly detected by the client was added
        RIL_NOTIFY_UICCLOCKSTATUS = 0x10000107,  // UICC file locking status
        RIL_NOTIFY_UICCAPPPERSOCHECKSTATUS = 0x10000108,  // UICC application-specific personalization status

        // Phonebook Status notifications
        RIL_NOTIFY_PHONEBOOKENTRYDELETED = 0x10000109,  // Phonebook entry deleted notification
        RIL_NOTIFY_PHONEBOOKENTRYSTORED = 0x1000010A, // Phonebook entry stored notification
        RIL_NOTIFY_PHONEBOOKREADYSTATE = 0x1000010B, // Phonebook ready state notification

        // Emergency Status notifications
        RIL_NOTIFY_EMERGENCYNUMBERLISTCHANGED = 0x1000010C, // Emergency number list changed notification

        // Registration Status notifications
        RIL_NOTIFY_REGSTATUSCHANGED = 0x1000010D, // Device registration status changed notification

        // Location Information Notifications
        RIL_NOTIFY_LOCATIONUPDATE = 0x1000010E, // Location update notification

        // Network Information notifications
        RIL_NOTIFY_NETWORKCODECHANGED = 0x1000010F, // Network code changed notification

        // Subscriber Provisioning Notifications
        RIL_NOTIFY_PROVISION_STATUS = 0x10000110, // Subscriber provisioning status changed notification

        // Change System Preferences Notifications
        RIL_NOTIFY_SYSTEMPREFSCHANGED = 0x10000111, // System preferences changed notification

        // Executor Notifications
        RIL_NOTIFY_EXECUTORSTATE = 0x10000112, // Executor state notification

        // Campped On Information Notifications
        RIL_NOTIFY_MANAGED_ROAMING = 0x10000113, // Managed roaming notification

        // Signal Strength/Quality Notifications
        RIL_NOTIFY_SIGNALQUALITY = 0x10000114, // Signal quality (signal strength and error rate)

        // Network Name Notifications
        RIL_NOTIFY_NITZ = 0x10000115, // Network Identity Time Zone notification

        RIL_NOTIFY_UICCTOOLKITCMD = 0x10000116,  // New UICC Toolkit command received

        // Call Notifications
        RIL_NOTIFY_CALLMODIFICATIONINFO = 0x10000117,  // Call modification notification
        RIL_NOTIFY_CALLPROGRESSINFO = 0x10000118,  // Call progress notification
        RIL_NOTIFY_EMERGENCYMODEENTERED = 0x10000119,  // Emergency mode status has been updated
        RIL_NOTIFY_EMERGENCYMODEEXITED = 0x1000011A,  // Emergency mode status has been updated
        RIL_NOTIFY_CALLWAITING = 0x1000011B,  // Waiting call notification
        RIL_NOTIFY_DIALEDID = 0x1000011C,  // Subscriber ID of the dialed party
        RIL_NOTIFY_DISPLAY = 0x1000011D,  // Supplementary service notification. String that should be displayed to the user
        RIL_NOTIFY_SUPSVCINFO = 0x1000011E,  // Supplementary service notification. General type
        RIL_NOTIFY_SUPSERVICEDATA = 0x1000011F,  // Supplementary service notification. Call forwarded
        RIL_NOTIFY_UNSOLICITEDSS = 0x10000120,  // Unsolicited supplementary service notification. Relay supplementary service results
        RIL_NOTIFY_LINECONTROL = 0x10000121,  // Extended supplementary service notification
        RIL_NOTIFY_MESSAGE = 0x10000122,  // New new message notification
        RIL_NOTIFY_MESSAGE_IN_UICC = 0x10000123,  // New message saved on (U)SIM is indicated
        RIL_NOTIFY_IMSSTATUS = 0x10000124,  // IMS registration status update
        RIL_NOTIFY_ADDITIONALNUMBERSTRINGUPDATED = 0x10000125,  // An additional string is sent
        RIL_NOTIFY_SUPSERVICEDATATERMINATED = 0x10000126,  //  An intermediate supplementary service notification to indicate termination
        RIL_NOTIFY_CLEARIDLEMODETEXT = 0x10000127,  // Clear a previously displayed call control text

        // Messaging notifications
        RIL_NOTIFY_MESSAGE_STORAGE_FULL = 0x10000128,  // Messaging storage full notification

        // DTMF Notifications
        RIL_NOTIFY_TONESIGNAL = 0x10000129,  // Play a tone after connecting a traffic channel
        RIL_NOTIFY_FORWARDSTARTDTMF = 0x1000012A,  // Forward a start continuous DTMF tone
        RIL_NOTIFY_FORWARDSTOPDTMF = 0x1000012B,  // Forward to stop the ongoing continuous DTMF tone
        RIL_NOTIFY_FORWARDBURSTDTMF = 0x1000012C,  // Forward a burst DTMF tone

        // Radio equipment notifications
        RIL_NOTIFY_EXECUTORFOCUSSTATECHANGED = 0x1000012D,  // Radio equipment focus state changed notification

        // RF State
        RIL_NOTIFY_EXECUTORRFSTATE = 0x1000012E,  // Radio equipment power state notification

        // Modem Reset Notification
        RIL_NOTIFY_MODEMRESET = 0x1000012F,  // Modem reset

        RIL_NOTIFY_RADIOCONFIGURATION = 0x10000130,  // Radio configuration changed

        RIL_NOTIFY_IMSHANDOVERATTEMPT = 0x10000131,  // Indicates that there is an ongoing IMS
                                                     // handover for a call, including notification
                                                     // of the result of the handover

        RIL_NOTIFY_ADDITIONALCALLERINFO = 0x10000132,  // Additional information about calling party

        RIL_NOTIFY_MWISUMMARY = 0x10000133,  // MWI summary phone information, CDMA specific
        RIL_NOTIFY_MWIDETAILS = 0x10000134,  // MWI detail information, CDMA specific

        RIL_NOTIFY_IMSFAILURE = 0x10000135,  // IMS registration failed

        /// <summary>
        /// COUNT is one past the last code: 0x10000136 - 0x10000100 = 0x36, which is 54 standard
        /// notifications. It is a bound for range checks and not a code that arrives.
        /// </summary>
        RIL_NOTIFY_COUNT = 0x10000136,     // Count of notifications
    }

    /// <summary>
    /// StdCall has to match the native calling convention, or the stack is left unbalanced on
    /// return. A managed delegate passed as this callback must stay referenced for as long as it is
    /// registered, because the garbage collector does not see the native copy of the pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RILNOTIFYCALLBACK(
        IntPtr hRil,    // Radio interface layer handle
        uint dwCode,      // Indicates the value of an asynchronous function was completed or unsolicited notification was received
        IntPtr lpData,    // Block of data being sent by the notification
        uint cbData,      // Size of data block
        IntPtr lpParam    // User defined parameter as specified by application calling RIL_Initialize
    );

    public enum RILOPENUICCLOGICALCHANNELPARAMMASK
    {
        RIL_PARAM_OULC_CHANNELID = 0x00000001,  // RILOPENUICCLOGICALCHANNEL::dwChannelId
        RIL_PARAM_OULC_SELECTRESPLENGTH = 0x00000002,  // RILOPENUICCLOGICALCHANNEL::dwSelectResponseLength
        RIL_PARAM_OULC_SELECTRESPONSE = 0x00000004,  // RILOPENUICCLOGICALCHANNEL::SelectResponse
        RIL_PARAM_OULC_ALL = 0x00000007   // All of above
    }

    /// <summary>
    /// dwParams uses RILOPERATORINFOPARAMMASK bits. ronNames is embedded by value, so its size is
    /// part of this struct's size.
    /// </summary>
    public struct RILOPERATORINFO
    {
        // Operator info
        public uint cbSize;
        public uint dwParams;
        public uint dwIndex;
        public RILOPERATORINFOSTATUS dwStatus;
        public RILOPERATORNAMES ronNames;
    }

    public enum RILOPERATORINFOPARAMMASK
    {
        RIL_PARAM_OI_INDEX = 0x00000001,   // RILOPERATORINFO::dwIndex
        RIL_PARAM_OI_STATUS = 0x00000002,   // RILOPERATORINFO::dwStatus
        RIL_PARAM_OI_NAMES = 0x00000004,   // RILOPERATORINFO::ronNames
        RIL_PARAM_OI_ALL = 0x00000007    // All of above
    }

    /// <summary>
    /// Status starts at 1, and the default value 0 is not a member. MAX aliases FORBIDDEN.
    /// </summary>
    public enum RILOPERATORINFOSTATUS
    {
        RIL_OPSTATUS_UNKNOWN = 0x00000001,  // Unknown
        RIL_OPSTATUS_AVAILABLE = 0x00000002,  // Available
        RIL_OPSTATUS_CURRENT = 0x00000003,  // Current
        RIL_OPSTATUS_FORBIDDEN = 0x00000004,  // Forbidden
        RIL_OPSTATUS_MAX = 0x00000004   // Maximum operator status value
    }

    /// <summary>
    /// The fixed buffers hold 32, 16, 16 and 8 UTF-16 characters, which is 64 + 32 + 32 + 16 = 144
    /// bytes after the three uint fields, or 156 bytes in all. Changing any SizeConst shifts every
    /// later field and any struct that embeds this one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RILOPERATORNAMES
    {
        // Operator names
        public uint cbSize;
        public uint dwParams;
        public uint dwSystemType;

        /// <summary>
        /// One of the 32 slots holds the null, so the usable long name is at most 31 characters.
        /// The same rule gives 15 for the short and numeric names and 7 for the country code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string wszLongName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string wszShortName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string wszNumName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string wszCountryCode;
    }

    /// <summary>
    /// ALL is 0x1F, the OR of the five bits. Check RIL_PARAM_ON_COUNTRY_CODE before reading
    /// wszCountryCode, because an unset buffer marshals as an empty string.
    /// </summary>
    public enum RILOPERATORNAMESPARAMMASK
    {
        RIL_PARAM_ON_LONGNAME = 0x00000001,   // RILOPERATORNAMES::wszLongName
        RIL_PARAM_ON_SHORTNAME = 0x00000002,   // RILOPERATORNAMES::wszShortName
        RIL_PARAM_ON_NUMNAME = 0x00000004,   // RILOPERATORNAMES::wszNumName
        RIL_PARAM_ON_COUNTRY_CODE = 0x00000008,  // RILOPERATORNAMES::wszCountryCode  
        RIL_PARAM_ON_SYSTEMTYPE = 0x00000010,  // RILOPERATORNAMES::dwSystemType
        RIL_PARAM_ON_ALL = 0x0000001F    // All of above
    }

    /// <summary>
    /// dwParams uses RILPERSODEACTIVATIONSTATEPARAMMASK bits. The attempt counters are only valid
    /// when bits 0x2 and 0x4 are set.
    /// </summary>
    public struct RILPERSODEACTIVATIONSTATE
    {
        // SIM personalization state
        public uint cbSize;
        public uint dwParams;
        public RILPERSODEACTIVATIONSTATEDEPERSOSTATE dwDePersoState;
        public uint dwNumCKAttemptsLeft;
        public uint dwNumPUKAttemptsLeft;
    }

    public enum RILPERSODEACTIVATIONSTATEDEPERSOSTATE
    {
        RIL_DEPERSOSTATE_READY = 0x00000001,  // Device is de-personalized
        RIL_DEPERSOSTATE_CK_REQUIRED = 0x00000002,  // CK code required to unlock the device
        RIL_DEPERSOSTATE_PUK_REQUIRED = 0x00000003,  // Unlock code may be reset using the PUK code
        RIL_DEPERSOSTATE_PUK_BLOCKED = 0x00000004,  // PUK code blocked too many attempts have been made to enter a key
        RIL_DEPERSOSTATE_MAX = 0x00000004   // Maximum DePersoState value
    }

    public enum RILPERSODEACTIVATIONSTATEPARAMMASK
    {
        RIL_PARAM_PDS_STATE = 0x00000001,  // RILPERSODEACTIVATIONSTATE::dwDePersoState 
        RIL_PARAM_PDS_CK_ATTEMPTS = 0x00000002,  // RILPERSODEACTIVATIONSTATE::dwNumCKAttemptsLeft
        RIL_PARAM_PDS_PUK_ATTEMPTS = 0x00000004,  // RILPERSODEACTIVATIONSTATE::dwNumPUKAttemptsLeft
        RIL_PARAM_PDS_ALL = 0x00000007      // All of above
    }

    /// <summary>
    /// There are eleven single-bit lock types, and ALL is 0x7FF, their OR. A further lock type
    /// would need bit 0x800.
    /// </summary>
    public enum RILPERSOFEATURE
    {
        // 3gpp network lock
        RIL_PERSOFEATURE_3GPP_NET = 0x00000001,  // 3GPP network lock type
        RIL_PERSOFEATURE_3GPP_NETSUB = 0x00000002,  // 3GPP network subset lock type
        RIL_PERSOFEATURE_3GPP_SP = 0x00000004,  // 3GPP Service Provider lock type
        RIL_PERSOFEATURE_3GPP_CORP = 0x00000008,  // 3GPP Corporate customization lock type
        RIL_PERSOFEATURE_3GPP_USIM = 0x00000010,  // 3GPP USIM lock type

        // 3gpp2 features
        RIL_PERSOFEATURE_3GPP2_NETTYPE1 = 0x00000020,  // Network type 1 CDMA network lock
        RIL_PERSOFEATURE_3GPP2_NETTYPE2 = 0x00000040,  // Network type 2 CDMA network lock
        RIL_PERSOFEATURE_3GPP2_HRPD = 0x00000080,  // HRPD network lock
        RIL_PERSOFEATURE_3GPP2_SP = 0x00000100,  // Service provider (SIM) lock type
        RIL_PERSOFEATURE_3GPP2_CORP = 0x00000200,  // Corporate lock type
        RIL_PERSOFEATURE_3GPP2_UIM = 0x00000400,  // UIM lock

        RIL_PERSOFEATURE_ALL = 0x000007FF   // All the above
    }

    /// <summary>
    /// The bit values match RILPERSOFEATURE one to one, so a capability mask can be tested directly
    /// against a feature value.
    /// </summary>
    public enum RILPERSOLOCKSUPPORTCAPS
    {
        // 3gpp network lock
        RIL_CAPS_PERSOFEATURE_3GPP_NET = 0x00000001,     // 3GPP network lock type
        RIL_CAPS_PERSOFEATURE_3GPP_NETSUB = 0x00000002,  // 3GPP network subset lock type
        RIL_CAPS_PERSOFEATURE_3GPP_SP = 0x00000004,     // 3GPP Service Provider lock type
        RIL_CAPS_PERSOFEATURE_3GPP_CORP = 0x00000008,   // 3GPP Corporate customization lock type
        RIL_CAPS_PERSOFEATURE_3GPP_USIM = 0x00000010,   // 3GPP USIM lock type

        // 3gpp2 features
        RIL_CAPS_PERSOFEATURE_3GPP2_NETTYPE1 = 0x00000020, // Network type 1 CDMA network lock
        RIL_CAPS_PERSOFEATURE_3GPP2_NETTYPE2 = 0x00000040, // Network type 2 CDMA network lock
        RIL_CAPS_PERSOFEATURE_3GPP2_HRPD = 0x00000080,    // HRPD network lock
        RIL_CAPS_PERSOFEATURE_3GPP2_SP = 0x00000100,     // Service provider (SIM) lock type
        RIL_CAPS_PERSOFEATURE_3GPP2_CORP = 0x00000200,   // Corporate lock type
        RIL_CAPS_PERSOFEATURE_3GPP2_UIM = 0x00000400,    // UIM lock

        RIL_CAPS_PERSOFEATURE_ALL = 0x000007FF    // All the above
    }

    public struct RILPHONEBOOKADDITIONALNUMBER
    {
        // Phonebook additional number
        public uint cbSize;
        public uint dwParams;
        public RILADDRESS raAddress;
        public uint dwNumId;
    }
}
