/*
 * Mirrors native RIL structures and enumerations for UICC file access, PIN locks, services, slots,
 * toolkit data, UMTS cell measurements, supplementary-service notices and phonebook writes so they
 * can cross platform invoke. Every struct uses sequential layout, so the marshaller places fields
 * in declaration order with natural alignment, and moving one field shifts every later native
 * offset. Several structs nest others by value: RILUICCLOCK sits inside RILUICCLOCKCREDENTIAL,
 * which in turn sits inside the service, unblock and phonebook-write parameters. Every PARAMMASK
 * enum has single-bit members plus an ALL member equal to their OR.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro.Natives
{
    /// <summary>
    /// Bits 0x01, 0x02, 0x04 and 0x08 OR together to 0x0F, which is the ALL member.
    /// </summary>
    public enum RILUICCCMDPARAMETERSPARAMMASK : int
    {
        RIL_PARAM_SCP_FILEPATH = 0x01,
        RIL_PARAM_SCP_PARAM1 = 0x02,
        RIL_PARAM_SCP_PARAM2 = 0x04,
        RIL_PARAM_SCP_PARAM3 = 0x08,
        RIL_PARAM_SCP_ALL = 0x0F
    }

    /// <summary>
    /// MAX shares the value 0x04 with UPDATERECORD, so ToString on 4 may return either name.
    /// </summary>
    public enum RILUICCCOMMAND : int
    {
        RIL_UICCCMD_READBINARY = 0x01,
        RIL_UICCCMD_READRECORD = 0x02,
        RIL_UICCCMD_UPDATEBINARY = 0x03,
        RIL_UICCCMD_UPDATERECORD = 0x04,
        RIL_UICCCMD_MAX = 0x04
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCFILELOCKSTATUS
    {
        /// <summary>
        /// cbSize and dwParams are both 32-bit, placing dwAccessCondition at offset 8.
        /// </summary>
        public uint cbSize;
        public uint dwParams;
        /// <summary>
        /// An int-based enum marshals as 4 bytes, the same width as the uint fields around it.
        /// </summary>
        public RILUICCFILELOCKSTATUSACCESSCONDITION dwAccessCondition;
        /// <summary>
        /// Eight bytes are stored inline, using the signed I1 subtype though exposed as byte[].
        /// With 4+4+4+8 bytes the struct is 20 bytes long.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
        public byte[] bPinRef;
    }

    /// <summary>
    /// Values run contiguously from 0 to 7, and MAX is the same value as NEV.
    /// </summary>
    public enum RILUICCFILELOCKSTATUSACCESSCONDITION : int
    {
        RIL_UICCFILEACCESSCONDITION_ALW = 0x00,
        RIL_UICCFILEACCESSCONDITION_PIN1 = 0x01,
        RIL_UICCFILEACCESSCONDITION_PIN2 = 0x02,
        RIL_UICCFILEACCESSCONDITION_RFU3 = 0x03,
        RIL_UICCFILEACCESSCONDITION_RFU4 = 0x04,
        RIL_UICCFILEACCESSCONDITION_ADM5 = 0x05,
        RIL_UICCFILEACCESSCONDITION_ADM6 = 0x06,
        RIL_UICCFILEACCESSCONDITION_NEV = 0x07,
        RIL_UICCFILEACCESSCONDITION_MAX = 0x07
    }

    public enum RILUICCFILELOCKSTATUSPARAMMASK : int
    {
        RIL_PARAM_UFLS_ACCESSCONDITION = 0x01,
        RIL_PARAM_UFLS_PINREFERENCE = 0x02,
        RIL_PARAM_UFLS_ALL = 0x03
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCFILEPATH
    {
        public uint hUiccApp;
        /// <summary>
        /// dwFilePathLen is a separate count. The array below always takes eight 16-bit slots (16
        /// bytes), even when a path holds fewer entries.
        /// </summary>
        public uint dwFilePathLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U2)]
        public ushort[] wFilePath;
    }

    /// <summary>
    /// Values are sparse (0x00, 0x01, 0x10, 0x81, 0xFF), and all of them fit in a byte.
    /// RILUICCLOCK.dwKeyRef is a uint rather than this enum, so a cast is needed:
    /// (uint)RIL_UICCKEYREF_PIN2 gives 129.
    /// </summary>
    public enum RILUICCKEYREF : int
    {
        RIL_UICCKEYREF_ALW = 0x00,
        RIL_UICCKEYREF_PIN1 = 0x01,
        RIL_UICCKEYREF_UPIN = 0x10,
        RIL_UICCKEYREF_PIN2 = 0x81,
        RIL_UICCKEYREF_NEV = 0xFF
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCLOCK
    {
        /// <summary>
        /// Two 32-bit fields, so 8 bytes inline wherever this struct is nested.
        /// </summary>
        public uint hUiccApp;
        public uint dwKeyRef;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCLOCKCREDENTIAL
    {
        public RILUICCLOCK rilUiccLock;
        /// <summary>
        /// ByValTStr reserves a fixed inline buffer. Under the default Ansi charset it is 256
        /// bytes, and a longer string is cut to leave room for the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szPassword;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCLOCKSTATE
    {
        public uint cbSize;
        public uint dwParams;
        public RILUICCLOCK rilUiccLock;
        /// <summary>
        /// A plain uint that can hold OR-combined RILUICCLOCKSTATELOCKSTATE flags, for example
        /// ENABLED|VERIFIED gives 3.
        /// </summary>
        public uint dwLockState;
        public uint dwVerifyAttemptsLeft;
        public uint dwUnblockAttemptsLeft;
    }

    public enum RILUICCLOCKSTATELOCKSTATE : int
    {
        RIL_UICCLOCKSTATE_NONE = 0x00,
        RIL_UICCLOCKSTATE_VERIFIED = 0x01,
        RIL_UICCLOCKSTATE_ENABLED = 0x02,
        RIL_UICCLOCKSTATE_BLOCKED = 0x04,
        /// <summary>
        /// 0x01|0x02|0x04 evaluates to 7.
        /// </summary>
        RIL_UICCLOCKSTATE_ALL = (0x01 | 0x02 | 0x04)
    }

    public enum RILUICCLOCKSTATEPARAMMASK : int
    {
        RIL_PARAM_UICCLOCKSTATE_UICCLOCK = 0x01,
        RIL_PARAM_UICCLOCKSTATE_LOCKSTATE = 0x02,
        RIL_PARAM_UICCLOCKSTATE_VERIFYATTEMPTSLEFT = 0x04,
        RIL_PARAM_UICCLOCKSTATE_UNBLOCKATTEMPTSLEFT = 0x08,
        RIL_PARAM_UICCLOCKSTATE_ALL = (0x01 | 0x02 | 0x04 | 0x08)
    }

    public enum RILUICCPRLID : int
    {
        /// <summary>
        /// This is the only member; read as a uint, -1 becomes 0xFFFFFFFF.
        /// </summary>
        RIL_UICC_PRLID_UNSPECIFIED = -1
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCRECORDSTATUS
    {
        public uint cbSize;
        public uint dwParams;
        public RILUICCRECORDTYPE dwRecordType;
        public uint dwItemCount;
        public uint dwSize;
        /// <summary>
        /// Four 20-byte lock-status records sit inline, adding 80 bytes to the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
        public RILUICCFILELOCKSTATUS[] fileLockStatus;
    }

    public enum RILUICCRECORDSTATUSPARAMMASK : int
    {
        RIL_PARAM_URS_RECORDTYPE = 0x01,
        RIL_PARAM_URS_ITEMCOUNT = 0x02,
        RIL_PARAM_URS_SIZE = 0x04,
        RIL_PARAM_URS_FILELOCKSTATUS = 0x08,
        RIL_PARAM_URS_ALL = (0x01 | 0x02 | 0x04 | 0x08)
    }

    public enum RILUICCRECORDTYPE : int
    {
        RIL_UICCRECORDTYPE_UNKNOWN = 0x00,
        RIL_UICCRECORDTYPE_TRANSPARENT = 0x01,
        RIL_UICCRECORDTYPE_CYCLIC = 0x02,
        RIL_UICCRECORDTYPE_LINEAR = 0x03,
        RIL_UICCRECORDTYPE_BERTLV = 0x04,
        RIL_UICCRECORDTYPE_MASTER = 0x05,
        RIL_UICCRECORDTYPE_DEDICATED = 0x06,
        RIL_UICCRECORDTYPE_MAX = 0x06
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCRESPONSE
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwStatusWord1;
        public uint dwStatusWord2;
        public uint dwResponseSize;
        /// <summary>
        /// SizeConst is 1, so the marshaller copies exactly one byte here. dwResponseSize is a
        /// separate field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.I1)]
        public byte[] pbResponse;
    }

    public enum RILUICCRESPONSEPARAMMASK : int
    {
        RIL_PARAM_SR_STATUSWORD1 = 0x01,
        RIL_PARAM_SR_STATUSWORD2 = 0x02,
        RIL_PARAM_SR_RESPONSESIZE = 0x04,
        RIL_PARAM_SR_RESPONSE = 0x08,
        RIL_PARAM_SR_ALL = (0x01 | 0x02 | 0x04 | 0x08)
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCSERVICE
    {
        /// <summary>
        /// hUiccApp is a 32-bit value here, as in the other structs that carry it.
        /// </summary>
        public uint hUiccApp;
        public RILUICCSERVICESERVICE dwService;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCSERVICEINFO
    {
        public uint cbSize;
        public RILUICCSERVICESERVICE dwService;
        public RILUICCSERVICESTATE dwState;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCSERVICEPARAMS
    {
        public RILUICCSERVICE service;
        /// <summary>
        /// UnmanagedType.Bool marshals as a 4-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fHasLockVerification;
        /// <summary>
        /// The credential is always present inline, whatever fHasLockVerification holds.
        /// </summary>
        public RILUICCLOCKCREDENTIAL lockCredential;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fEnable;
    }

    public enum RILUICCSERVICESERVICE : int
    {
        RIL_UICCOPERATION_SERVICE_FDN = 0x01,
        RIL_UICCOPERATION_SERVICE_BDN = 0x02,
        RIL_UICCOPERATION_SERVICE_ACL = 0x03,
        /// <summary>
        /// MAX shares the value 3 with ACL.
        /// </summary>
        RIL_UICCOPERATION_SERVICE_MAX = 0x03
    }

    public enum RILUICCSERVICESTATE : int
    {
        RIL_UICCSERVICESTATE_NOTAVAILABLE = 0x00,
        RIL_UICCSERVICESTATE_DISABLED = 0x01,
        RIL_UICCSERVICESTATE_ENABLED = 0x02,
        /// <summary>
        /// MAX shares the value 2 with ENABLED.
        /// </summary>
        RIL_UICCSERVICESTATE_MAX = 0x02
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCSLOTINFO
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwNumOfUiccSlots;
        /// <summary>
        /// Only one slot state is marshaled inline, while dwNumOfUiccSlots is a separate count.
        /// </summary>
        [MarshalAs(
           UnmanagedType.ByValArray,
           SizeConst = 1,
           ArraySubType = UnmanagedType.Struct)]
        public RILUICCSLOTSTATE[] dwSlotState;
    }

    public enum RILUICCSLOTINFOPARAMMASK : int
    {
        RIL_PARAM_SLOTINFO_NUMSLOTS = 0x01,
        RIL_PARAM_SLOTINFO_SLOTSTATE = 0x02,
        RIL_PARAM_SLOTINFO_ALL = (0x01 | 0x02)
    }

    public enum RILUICCSLOTSTATE : int
    {
        /// <summary>
        /// Values start at 1, so default(RILUICCSLOTSTATE), which is 0, matches no named member.
        /// </summary>
        RIL_UICCSLOT_OFF_EMPTY = 0x01,
        RIL_UICCSLOT_OFF = 0x02,
        RIL_UICCSLOT_EMPTY = 0x03,
        RIL_UICCSLOT_NOT_READY = 0x04,
        RIL_UICCSLOT_ACTIVE = 0x05,
        RIL_UICCSLOT_ERROR = 0x06,
        RIL_UICCSLOT_MAX = 0x06
    }

    // do not move, order is important
    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCSUBSCRIBERNUMBERS
    {
        public uint cbSize;
        public uint dwNumSubscribers;
        /// <summary>
        /// The marshaller copies one RILSUBSCRIBERINFO inline; dwNumSubscribers is a separate
        /// count.
        /// </summary>
        [MarshalAs(
                   UnmanagedType.ByValArray,
                   SizeConst = 1,
                   ArraySubType = UnmanagedType.Struct)]
        public RILSUBSCRIBERINFO[] rsiInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCTOOLKITCMD
    {
        public uint cbSize;
        public uint dwSlotIndex;
        /// <summary>
        /// The 4-byte BOOL keeps the layout at offsets 0, 4, 8 and 12 for the first four fields,
        /// with bDetails starting at 16.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fTerminalResponseNeeded;
        public uint dwDetailsSize;
        /// <summary>
        /// Only one byte is marshaled here, while dwDetailsSize is a separate field.
        /// </summary>
        [MarshalAs(
           UnmanagedType.ByValArray,
           SizeConst = 1,
           ArraySubType = UnmanagedType.I1)]
        public byte[] bDetails;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUICCTOOLKITPROFILE
    {
        public uint cbSize;
        public uint dwProfileSize;
        /// <summary>
        /// With two uints ahead of it, bProfile starts at offset 8, and only one byte is copied.
        /// </summary>
        [MarshalAs(
           UnmanagedType.ByValArray,
           SizeConst = 1,
           ArraySubType = UnmanagedType.I1)]
        public byte[] bProfile;
    }

    public enum RILUMTSKIND : int
    {
        RIL_UMTSKIND_UMTS = 0x01,
        RIL_UMTSKIND_HSDPA = 0x02,
        RIL_UMTSKIND_HSUPA = 0x03,
        RIL_UMTSKIND_HSPAPLUS = 0x04,
        RIL_UMTSKIND_DC_HSPAPLUS = 0x05,
        RIL_UMTSKIND_HSPAPLUS_64QAM = 0x06,
        /// <summary>
        /// MAX is defined as HSPAPLUS_64QAM, which is 6.
        /// </summary>
        RIL_UMTSKIND_MAX = RIL_UMTSKIND_HSPAPLUS_64QAM
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUMTSMRL
    {
        public uint dwParams;
        public uint dwMobileCountryCode; // The mobile country code for the cell
        public uint dwMobileNetworkCode; // The mobile network code for the cell
        public uint dwLocationAreaCode; // The location area code for the cell
        public uint dwCellID; // The cell identification number
        public uint dwUARFCN; // The ARFCN of a band within a cell
        public uint dwPrimaryScramblingCode; // The primary scrambling code of the cell
        /// <summary>
        /// dwRSCP and dwECNO are signed ints, so negative readings keep their sign; the other
        /// measurement fields are uint.
        /// </summary>
        public int dwRSCP; // The power level of the signal on the cell's pilot channel
        public int dwECNO; // The ratio of the pilot signal strength versus the total power
        public uint dwPathLoss; // The path loss of the cell
    }

    public enum RILUMTSMRLPARAMMASK : int
    {
        RIL_PARAM_UMTSMRL_MCC = 0x01,
        RIL_PARAM_UMTSMRL_MNC = 0x02,
        RIL_PARAM_UMTSMRL_LAC = 0x04,
        RIL_PARAM_UMTSMRL_CELLID = 0x08,
        RIL_PARAM_UMTSMRL_UARFCN = 0x10,
        RIL_PARAM_UMTSMRL_PRIMARY_SC = 0x20,
        RIL_PARAM_UMTSMRL_RSCP = 0x40,
        RIL_PARAM_UMTSMRL_ECNO = 0x80,
        RIL_PARAM_UMTSMRL_PATHLOSS = 0x100,
        /// <summary>
        /// The nine bits 0x01 through 0x100 OR together to 0x1FF, which is 511.
        /// </summary>
        RIL_PARAM_UMTSMRL_ALL = 0x1ff
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILUNBLOCKUICCLOCKPARAMS
    {
        public RILUICCLOCKCREDENTIAL lockCredential;
        /// <summary>
        /// This buffer follows the credential's own 256-character password buffer, giving two
        /// fixed-size strings in a row.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szNewPassword;
    }

    // the order of the members matter !
    [StructLayout(LayoutKind.Sequential)]
    public struct RILUNSOLICITEDSSINFO
    {
        public uint cbSize;
        public uint dwParams;
        public uint dwExecutor;
        public uint dwID;
        /// <summary>
        /// Marshals as a 4-byte int sitting between dwID and raAddress.
        /// </summary>
        public RILUNSOLICITEDSSINFONOTIFICATIONCODE dwNotificationCode;
        public RILADDRESS raAddress;
        public RILSUBADDRESS rsaSubAddress;
        public uint dwCUGIndex;
    }

    public enum RILUNSOLICITEDSSINFONOTIFICATIONCODE : int
    {
        RIL_UNSSSCODE_FORWARDEDCALL = 0x01,
        RIL_UNSSSCODE_CUGCALL = 0x02,
        RIL_UNSSSCODE_CALLPUTONHOLD = 0x03,
        RIL_UNSSSCODE_CALLRETRIEVED = 0x04,
        RIL_UNSSSCODE_ENTEREDMULTIPARTY = 0x05,
        RIL_UNSSSCODE_HELDCALLRELEASED = 0x06,
        RIL_UNSSSCODE_FORWARDCHECKSS = 0x07,
        RIL_UNSSSCODE_ALERTINGEXPLICITCALLXFER = 0x08,
        RIL_UNSSSCODE_CONNECTEDEXPLICITCALLXFER = 0x09,
        RIL_UNSSSCODE_DEFLECTEDCALL = 0x0A,
        RIL_UNSSSCODE_ADDITIONALINCOMINGCF = 0x0B,
        RIL_UNSSSCODE_UNCONDITIONALCFACTIVE = 0x0C,
        RIL_UNSSSCODE_SOMECONDITIONALCFACTIVE = 0x0D,
        RIL_UNSSSCODE_CALLWASFORWARDED = 0x0E,
        RIL_UNSSSCODE_CALLISWAITING = 0x0F,
        RIL_UNSSSCODE_OUTGOINGCALLSBARRED = 0x10,
        RIL_UNSSSCODE_INCOMINGCALLSBARRED = 0x11,
        RIL_UNSSSCODE_CLIRSUPPRESSREJECT = 0x12,
        /// <summary>
        /// MAX shares the value 0x12 with CLIRSUPPRESSREJECT.
        /// </summary>
        RIL_UNSSSCODE_MAX = 0x12
    }

    public enum RILUNSOLICITEDSSINFOPARAMMASK : int
    {
        RIL_PARAM_UNSSS_EXECUTOR = 0x01,
        RIL_PARAM_UNSSS_ID = 0x02,
        RIL_PARAM_UNSSS_NOTIFICATIONCODE = 0x04,
        RIL_PARAM_UNSSS_ADDRESS = 0x08,
        RIL_PARAM_UNSSS_SUBADDR = 0x10,
        RIL_PARAM_UNSSS_CUGINDEX = 0x20,
        /// <summary>
        /// Six bits OR together to 0x3F.
        /// </summary>
        RIL_PARAM_UNSSS_ALL = 0x3F,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILVERSIONPARAMS
    {
        /// <summary>
        /// Minor is at offset 0 and Major at offset 2. Read as one little-endian 32-bit value,
        /// Major 1 and Minor 2 give 0x00010002.
        /// </summary>
        public System.UInt16 Minor;
        public System.UInt16 Major;
    }

    public enum RILVOICEDOMAIN : int
    {
        RIL_VOICE_DOMAIN_NONE = 0x00,
        RIL_VOICE_DOMAIN_3GPP = 0x01,
        RIL_VOICE_DOMAIN_3GPP2 = 0x02,
        RIL_VOICE_DOMAIN_IMS = 0x03,
        /// <summary>
        /// MAX is defined as IMS, which is 3.
        /// </summary>
        RIL_VOICE_DOMAIN_MAX = RIL_VOICE_DOMAIN_IMS,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILWRITEADDITIONALNUMBERSTRINGPARAMS
    {
        /// <summary>
        /// The UICC application handle comes first, followed by the nested additional-number-string
        /// structure.
        /// </summary>
        public uint hUiccApp;
        public RILPHONEBOOKADDITIONALNUMBERSTRING RilPBANS;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RILWRITEPHONEBOOKENTRYPARAMS
    {
        public uint hUiccApp;
        public RILPHONEENTRYSTORELOCATION dwStoreLocation;
        /// <summary>
        /// A 4-byte BOOL. The lockVerification credential that follows is always present inline
        /// whatever this flag holds.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fHasLockVerification;
        public RILUICCLOCKCREDENTIAL lockVerification;
        public RILPHONEBOOKENTRY pbEntry;
    }
}
