namespace ValneTro.Natives
{
    /// <summary>
    /// Every member is a const, so its value is copied into each calling assembly when that
    /// assembly is built. Changing a value here has no effect on other assemblies until they are
    /// rebuilt too.
    /// </summary>
    public class NativeConstants
    {
        /// <summary>
        /// The base values are spaced 10 apart: 0, 10, 20, 30. Each driver version adds a small
        /// offset to one base, so it stays below the next base, and versions from different bases
        /// compare in base order.
        /// </summary>
        public const int RIL_MAJOR_VERSION_APOLLO_BASE = 0;
        public const int RIL_MAJOR_VERSION_PORTICO_BASE = 10;
        public const int RIL_MAJOR_VERSION_BLUE_BASE = 20;
        public const int RIL_MAJOR_VERSION_THRESHOLD_BASE = 30;
        /// <summary>
        /// This tracks RIL_MAJOR_VERSION_THRESHOLD_BASE (30). Moving that base also moves the
        /// current major version.
        /// </summary>
        public const int RIL_CURRENT_MAJOR_VERSION = RIL_MAJOR_VERSION_THRESHOLD_BASE;
        /// <summary>
        /// 0 + 3 = 3.
        /// </summary>
        public const int WP8_RTM_DRIVER_VERSION = RIL_MAJOR_VERSION_APOLLO_BASE + 3;
        /// <summary>
        /// 10 + 0 = 10.
        /// </summary>
        public const int WP8_GDR1_DRIVER_VERSION = RIL_MAJOR_VERSION_PORTICO_BASE + 0;
        /// <summary>
        /// 10 + 1 = 11.
        /// </summary>
        public const int WP8_GDR2_DRIVER_VERSION = RIL_MAJOR_VERSION_PORTICO_BASE + 1;
        /// <summary>
        /// 20 + 0 = 20. The following Blue versions run 21, 22 and 23.
        /// </summary>
        public const int WPB_DSDX_DRIVER_VERSION = RIL_MAJOR_VERSION_BLUE_BASE + 0;
        public const int WPB_VOLTE_DRIVER_VERSION = RIL_MAJOR_VERSION_BLUE_BASE + 1;
        public const int WPB_SGLTE_DRIVER_VERSION = RIL_MAJOR_VERSION_BLUE_BASE + 2;
        /// <summary>
        /// 20 + 3 = 23. This is still below the next base of 30.
        /// </summary>
        public const int WPB_GDR1_DRIVER_VERSION = RIL_MAJOR_VERSION_BLUE_BASE + 3;
        /// <summary>
        /// 30 + 0 = 30, the same as RIL_CURRENT_MAJOR_VERSION.
        /// </summary>
        public const int TH_RTM_DRIVER_VERSION = RIL_MAJOR_VERSION_THRESHOLD_BASE + 0;

        /* The maximum address, description, subaddress, operator, and message lengths,
         * as they are defined within TAPI and maintained by the radio interface. */
        public const int MAXLENGTH_ADDRESS = 256;
        public const int MAXLENGTH_DESCRIPTION = 256;
        public const int MAXLENGTH_SUBADDR = 256;
        public const int MAXLENGTH_OPERATOR_LONG = 32;
        public const int MAXLENGTH_OPERATOR_SHORT = 16;
        public const int MAXLENGTH_OPERATOR_NUMERIC = 16;
        public const int MAXLENGTH_OPERATOR_COUNTRY_CODE = 8;
        public const int MAXLENGTH_HDR = 256;
        public const int MAXLENGTH_MSG = 512;

        /* The maximum length of a CDMA Short Message.
         * The value at most is 256. It is not required to be a constant here. The API implementation
         * needs to count when receiving CDMA short messages and decides when their lengths go beyond
         * the maximum. */
        public const int MAXLENGTH_CDMAHDR = 140;
        /// <summary>
        /// 256 is the upper bound named in the comment above. Counting against this limit is left
        /// to whoever receives the messages.
        /// </summary>
        public const int MAXLENGTH_CDMAMSG = 256;
        /// <summary>
        /// The size is one more than the 42 Base64 characters the value must contain.
        /// </summary>
        public const int MAXLENGTH_DIGITALSIGNATURE = 43; /* Must contain 42 Base64 encoded characters */

        /* The maximum number of PIN references in the RIL_NetworkSecurity structure */
        public const int MAXNUM_PINREF = 8;

        /* The maximum length of UICC paths */
        public const int MAXLENGTH_UICCPATH = 8;

        /* The maximum length of any password, including that for a PIN */
        public const int MAXLENGTH_PASSWORD = 256;

        /* The maximum number of groups */
        public const int MAXNUM_GROUPS = 10;

        /* The maximum length of a Phone Book text entry */
        public const int MAXLENGTH_PHONEBOOKTEXT = 256;

        /* The maximum length of an emergency number */
        public const int MAXLENGTH_EMERGENCYNUMBER = 8;

        /* The maximum length of an error string.
         * For better UI display, limit it to as few as the UI design requires. Rather than let the RIL
         * or underlying layers truncate it, the UI truncates as need be (Consider the length of a
         * HELIX error text in unicode).
         * 
         * NOTE: Currently the implemented MAXLENGTH excludes '\0'. */
        public const int MAXLENGTH_ERRLONG = 256;

        /* The maximum length of a DM configuration information string, including the '\0'
         * placed at the end of the string */
        public const int MAXLENGTH_DMCONFIGINFOSTRING = 256;

        /* The maximum string length of a group name, not including a null terminator. */
        public const int MAXLENGTH_RADIOGROUPTEXT = 32;

        /* The maximum data length of the value for a supported item, in the unit of UINT8 */
        public const int MAXLENGTH_RADIOITEMVALUE_BYTE = 64;

        /* The maximum data length of the value for a supported item, in the unit of WCHAR */
        public const int MAXLENGTH_RADIOITEMVALUE_WCHAR = 32;

        /* The maximum data length of the value for a supported item, in the unit of INT32 */
        public const int MAXLENGTH_RADIOITEMVALUE_INT = 16;

        /* The maximum data length of the value for a supported item, in the unit of UINT32 */
        public const int MAXLENGTH_RADIOITEMVALUE_UINT = 16;

        /* The maximum string length of a supported item's value name, not including a null terminator. */
        public const int MAXLENGTH_RADIOITEMNAME = 32;

        /* The maximum data length of the option list for a supported item, in the unit of UINT32 */
        public const int MAXLENGTH_RADIOITEM_OPTIONS = 256;

        /* The maximum string length of the DTMF digit string, not including a null terminator. */
        public const int MAXLENGTH_DTMF = 256;

        /* Configuration options maximum. */
        public const int RIL_CB_CONFIG_MAX = 50;

        /* GSM serving cell and 6 valid NMR */
        public const int MAX_GSMPOS_COUNT_OF_NMR = 15;

        /* E-UTRA serving cell and 6 valid MRL */
        public const int MAX_EUTRAPOS_COUNT_OF_MRL = 15;

        /* UMTS serving cell and 6 valid MRL */
        public const int MAX_UMTSPOS_COUNT_OF_MRL = 15;

        /* TD-SCDMA serving cell and 6 MRL */
        public const int MAX_TDSCDMAPOS_COUNT_OF_MRL = 15;

        /* CDMA serving cell and 5 valid MRL */
        public const int MAX_C2KPOS_COUNT_OF_MRL = 12;

        /* The maximum length of a password. */
        public const int MAXLENGTH_RADIOPASSWORD_WCHAR = 32;

        /* The maximum data length of an app ID, b/c an app ID of a UICC app is defined
         * with 32 octets, see [UICC3GCT]. */
        public const int MAXLENGTH_APPID = 32;

        /* The maximum data length of an app name, b/c the size of label-data object of
         * 'Application template in version 7 [UICC3GCT]' is up to 256. */
        public const int MAXLENGTH_APPNAME = 256;

        /* The maximum data length of an ICCID, b/c an ICCID is defined with '8A' tag of
         * length '0A', see [UICC3GCT]. */
        public const int MAXLENGTH_ICCID = 10;

        /* The maximum ATR's data length. */
        public const int MAXLENGTH_ATR = 36;

        /* The maximum APDU'ss data length. */
        public const int MAXLENGTH_APDU = 261;

        /* The maximum numbers of elementary file access type. */
        public const int MAXNUM_EFACCESSTYPES = 4;

        /* The maximum number of active executors. */
        public const int MAXNUM_EXECUTORS = 2;

        /* The maximum number of active application executors. */
        public const int MAXNUM_EXECUTOR_APPS = 2;

        /* The maximum data length of an IMSI */
        public const int MAXLENGTH_IMSI = 16;

        /* The maximum media types supported per call */
        public const int MAXNUM_CALL_MEDIA = 4;

        /* The maximum string length of an acquisitionOrder, not including a null terminator. */
        public const int MAXLENGTH_ACQUISITIONORDER = 16;

        /* The maximum string length of a SIP failure reason, not including a null terminator */
        public const int MAXLENGTH_SIP_FAILURE_REASON_STRING = 256;

        /* The maximum length of an MWI short message's subject field. */
        public const int MAXLENGTH_MWISUBJECT = 256;

        /* Used with RIL_GPRSPassword structure. */
        public const int RIL_PBINDEX_FIRSTAVAILABLE = -1;

        /* The range of 3GPP Mobile Country Code (MCC) */
        public const int RIL_3GPP_MCC_MIN = 0;
        /// <summary>
        /// Bounds are inclusive, so 0 to 999 covers every code of up to three digits.
        /// </summary>
        public const int RIL_3GPP_MCC_MAX = 999;
        /* The range of 3GPP Mobile Network Code (MNC) */
        public const int RIL_3GPP_MNC_MIN = 0;
        public const int RIL_3GPP_MNC_MAX = 999;
        /* The range of GSM Mobile Country Code (MCC) */
        public const int RIL_GSM_MCC_MIN = 0;
        public const int RIL_GSM_MCC_MAX = 999;
        /* The range of GSM Mobile Network Code (MNC) */
        public const int RIL_GSM_MNC_MIN = 0;
        public const int RIL_GSM_MNC_MAX = 999;
        /* The range of GSM location area code (LAC) */
        public const int RIL_GSM_LAC_MIN = 0;
        /// <summary>
        /// 65535 is 2^16 - 1, so the value fits in 16 bits.
        /// </summary>
        public const int RIL_GSM_LAC_MAX = 65535;
        /* The range of GSM Cell ID (CID) */
        public const int RIL_GSM_CELLID_MIN = 0;
        /// <summary>
        /// The GSM cell ID uses the same 16-bit bound, while the UMTS, TD-SCDMA and LTE cell IDs
        /// allow 28 bits.
        /// </summary>
        public const int RIL_GSM_CELLID_MAX = 65535;
        /* The range of GSM timing advance (TA) */
        public const int RIL_GSM_TA_MIN = 0;
        /// <summary>
        /// 255 is the largest value that fits in 8 bits.
        /// </summary>
        public const int RIL_GSM_TA_MAX = 255;
        /* The range of GSM absolute radio frequency channel number (ARFCN) */
        public const int RIL_GSM_ARFCN_MIN = 0;
        /// <summary>
        /// 1023 is 2^10 - 1, a 10-bit value.
        /// </summary>
        public const int RIL_GSM_ARFCN_MAX = 1023;
        /* The range of GSM base station identity code (BSIC) */
        public const int RIL_GSM_BSID_MIN = 0;
        /// <summary>
        /// 63 is 2^6 - 1, a 6-bit value.
        /// </summary>
        public const int RIL_GSM_BSID_MAX = 63;
        /* The range of GSM received signal level (RXLEV) */
        public const int RIL_GSM_RXLEVEL_MIN = 0;
        /// <summary>
        /// This has the same 6-bit bound as the BSIC, 0 to 63.
        /// </summary>
        public const int RIL_GSM_RXLEVEL_MAX = 63;
        /* The range of UMTS Mobile Country Code (MCC), in plmnInfo values */
        public const int RIL_UMTS_MCC_MIN = 0;
        public const int RIL_UMTS_MCC_MAX = 999;
        /* The range of UMTS Mobile Network Code (MNC), in plmnInfo values */
        public const int RIL_UMTS_MNC_MIN = 0;
        public const int RIL_UMTS_MNC_MAX = 999;
        /* The range of UMTS location area code (LAC), in lai values */
        public const int RIL_UMTS_LAC_MIN = 0;
        public const int RIL_UMTS_LAC_MAX = 65535;
        /* The range of UMTS cell ID (CID), in ci values */
        public const int RIL_UMTS_CELLID_MIN = 0;
        /// <summary>
        /// 268435455 is 2^28 - 1, so the cell ID fits in 28 bits.
        /// </summary>
        public const int RIL_UMTS_CELLID_MAX = 268435455;
        /* The range of UTRA absolute radio frequency channel number (UARFCN), in channelInfo and utraAbsolutePriority values */
        public const int RIL_UMTS_UARFCN_MIN = 0;
        /// <summary>
        /// 16383 is 2^14 - 1. The three freqInfo ranges below use the same 14-bit bound.
        /// </summary>
        public const int RIL_UMTS_UARFCN_MAX = 16383;
        /* The range of UTRA absolute radio frequency channel number (UARFCN_UL), in freqInfo values */
        public const int RIL_UMTS_FREQINFO_UL_MIN = 0;
        public const int RIL_UMTS_FREQINFO_UL_MAX = 16383;
        /* The range of UTRA absolute radio frequency channel number (UARFCN_DL), in freqInfo values  */
        public const int RIL_UMTS_FREQINFO_DL_MIN = 0;
        public const int RIL_UMTS_FREQINFO_DL_MAX = 16383;
        /* The range of UTRA absolute radio frequency channel number (UARFCN_NT), in freqInfo values  */
        public const int RIL_UMTS_FREQINFO_NT_MIN = 0;
        public const int RIL_UMTS_FREQINFO_NT_MAX = 16383;
        /* The range of UMTS primary scrambling code (PSC), in psc and primaryScramble values */
        public const int RIL_UMTS_PRIMARY_SC_MIN = 0;
        /// <summary>
        /// 511 is 2^9 - 1, giving 512 scrambling codes from 0 to 511.
        /// </summary>
        public const int RIL_UMTS_PRIMARY_SC_MAX = 511;
        /* The range of Received Signal Code Power (RSCP), in rscp and primaryScramble values */
        public const int RIL_UMTS_RSCP_MIN = -120;
        /// <summary>
        /// Both bounds are negative, so range checks must use signed comparison. Here MIN is -120,
        /// which is below MAX at -25.
        /// </summary>
        public const int RIL_UMTS_RSCP_MAX = -25;
        /* The range of Ratio of received energy per chip (Ec) to total power spectral 
         * density (Io), in ecNo and allowedScrambleLists values */
        public const int RIL_UMTS_ECNO_MIN = -50;
        /// <summary>
        /// The range ends at 0, so every valid reading is zero or negative.
        /// </summary>
        public const int RIL_UMTS_ECNO_MAX = 0;
        /* The range of Demodulation path loss (l0), in pathloss values */
        public const int RIL_UMTS_PATHLOSS_MIN = 46;
        /// <summary>
        /// The lower bound is above zero, so 0 falls outside this range.
        /// </summary>
        public const int RIL_UMTS_PATHLOSS_MAX = 173;
        /* The range of TD-SCDMA Mobile Country Code (MCC), in plmnInfo values */
        public const int RIL_TDSCDMA_MCC_MIN = 0;
        public const int RIL_TDSCDMA_MCC_MAX = 999;
        /* The range of TD-SCDMA Mobile Network Code (MNC), in plmnInfo values */
        public const int RIL_TDSCDMA_MNC_MIN = 0;
        public const int RIL_TDSCDMA_MNC_MAX = 999;
        /* The range of TD-SCDMA location area code (LAC), in lai values */
        public const int RIL_TDSCDMA_LAC_MIN = 0;
        public const int RIL_TDSCDMA_LAC_MAX = 65535;
        /* The range of TD-SCDMA cell ID (CID), in ci values */
        public const int RIL_TDSCDMA_CELLID_MIN = 0;
        /// <summary>
        /// This is the same 28-bit bound as the UMTS cell ID.
        /// </summary>
        public const int RIL_TDSCDMA_CELLID_MAX = 268435455;
        /* The range of TD-SCDMA UTRA-TDD absolute radio frequency channel number (UARFCN), in uarfcn and channelInfo values */
        public const int RIL_TDSCDMA_UARFCN_MIN = 0;
        public const int RIL_TDSCDMA_UARFCN_MAX = 16383;
        /* The range of TD-SCDMA cell parameter ID (CPID), in cpid and primaryScramble values */
        public const int RIL_TDSCDMA_CELLPARAMID_MIN = 0;
        /// <summary>
        /// 127 is 2^7 - 1, giving 128 IDs.
        /// </summary>
        public const int RIL_TDSCDMA_CELLPARAMID_MAX = 127;
        /* The range of TD-SCDMA timing advance (TA), in ta values */
        public const int RIL_TDSCDMA_TA_MIN = 0;
        /// <summary>
        /// This is a 10-bit bound, 0 to 1023, which is wider than the 8-bit GSM and LTE timing
        /// advance limits.
        /// </summary>
        public const int RIL_TDSCDMA_TA_MAX = 1023;
        /* The range of Received Signal Code Power (RSCP), in rscp and primaryScramble values */
        public const int RIL_TDSCDMA_RSCP_MIN = -128;
        /// <summary>
        /// This minimum of -128 is lower than the UMTS RSCP minimum of -120.
        /// </summary>
        public const int RIL_TDSCDMA_RSCP_MAX = -25;
        /* The range of Demodulation path loss (l0), in pathloss values */
        public const int RIL_TDSCDMA_PATHLOSS_MIN = 46;
        /// <summary>
        /// The ceiling is 158, which is lower than the UMTS path loss maximum of 173.
        /// </summary>
        public const int RIL_TDSCDMA_PATHLOSS_MAX = 158;
        /* The range of LTE Mobile Country Code (MCC), in plmnInfo values */
        public const int RIL_LTE_MCC_MIN = 0;
        public const int RIL_LTE_MCC_MAX = 999;
        /* The range of LTE Mobile Network Code (MNC), in plmnInfo values */
        public const int RIL_LTE_MNC_MIN = 0;
        public const int RIL_LTE_MNC_MAX = 999;
        /* The range of LTE Cell ID (CID), in AGPS and PLMN Selection structures */
        public const int RIL_LTE_CELLID_MIN = 0;
        /// <summary>
        /// This is the same 28-bit bound used for the UMTS and TD-SCDMA cell IDs.
        /// </summary>
        public const int RIL_LTE_CELLID_MAX = 268435455;
        /* The range of E-UTRA absolute radio frequency channel number (EARFCN), in earfcn, earfcnInfo, earfcnSource and measureInfo values */
        public const int RIL_LTE_EARFCN_MIN = 0;
        /// <summary>
        /// The EARFCN range is a 16-bit bound, 0 to 65535, which is wider than the 14-bit UARFCN
        /// range.
        /// </summary>
        public const int RIL_LTE_EARFCN_MAX = 65535;
        /* The range of LTE Physical Cell ID (PCID), in pcid and measureInfo values */
        public const int RIL_LTE_PHYSCELLID_MIN = 0;
        /// <summary>
        /// 503 as an inclusive maximum gives 504 physical cell IDs.
        /// </summary>
        public const int RIL_LTE_PHYSCELLID_MAX = 503;
        /* The range of LTE Tracking Area Code (TAC), in lai values */
        public const int RIL_LTE_TAC_MIN = 0;
        public const int RIL_LTE_TAC_MAX = 65535;
        /* The range of Reference Signal Received Power (RSRP), in rsrp and measureInfo values */
        public const int RIL_LTE_RSRP_MIN = -140;
        /// <summary>
        /// Both bounds are negative, from -140 up to -44.
        /// </summary>
        public const int RIL_LTE_RSRP_MAX = -44;
        /* The range of Reference Signal Received Quality (RSRQ), in rsrq and measureInfo values */
        public const int RIL_LTE_RSRQ_MIN = -20;
        /// <summary>
        /// Both bounds are negative, from -20 up to -3.
        /// </summary>
        public const int RIL_LTE_RSRQ_MAX = -3;
        /* The range of LTE TimingAdvance (TA), in ta values */
        public const int RIL_LTE_TA_MIN = 0;
        public const int RIL_LTE_TA_MAX = 255;
        /* The range of CDMA Operator System ID (1-32767), in sid and primarySID values */
        public const int RIL_C2K_SID_MIN = 0;
        /// <summary>
        /// 0x7fff is 32767, the largest 15-bit value. The lower bound declared here is 0.
        /// </summary>
        public const int RIL_C2K_SID_MAX = 0x7fff;
        /* The range of CDMA Operator Network ID (1-65535), in nid and primaryNID values */
        public const int RIL_C2K_NID_MIN = 0;
        /// <summary>
        /// 0xffff is 65535, a 16-bit value.
        /// </summary>
        public const int RIL_C2K_NID_MAX = 0xffff;
        /* The range of CDMA Base Station ID (0-65535), in bsid values */
        public const int RIL_C2K_BSID_MAX = 0xffff;
        /* The range of CDMA Base Station Latitude (0-4194303), in baseLat values */
        public const int RIL_C2K_BASELAT_MIN = 0;
        /// <summary>
        /// 0x3fffff is 4194303, which is 2^22 - 1.
        /// </summary>
        public const int RIL_C2K_BASELAT_MAX = (0x3fffff);
        /* The range of CDMA Base Station Longitude (0-8388607), in baseLong values */
        public const int RIL_C2K_BASELONG_MIN = 0;
        /// <summary>
        /// 0x7fffff is 8388607, which is 2^23 - 1. That is one bit wider than the latitude range.
        /// </summary>
        public const int RIL_C2K_BASELONG_MAX = (0x7fffff);
        /* The range of CDMA reference PN (0-511), in pilotSetStrengths values */
        public const int RIL_C2K_REFPN_MIN = 0;
        /// <summary>
        /// 0x1ff is 511, a 9-bit value.
        /// </summary>
        public const int RIL_C2K_REFPN_MAX = (0x1ff);
        /* The range of CDMA Pickstrength (0-63), in pilotsStrength values */
        public const int RIL_C2K_PILOTSTRENGTH_MIN = 0;
        /// <summary>
        /// 0x3f is 63, a 6-bit value.
        /// </summary>
        public const int RIL_C2K_PILOTSTRENGTH_MAX = (0x3f);

        // MORE CONSTANTS (https://docs.microsoft.com/en-us/openspecs/windows_protocols/ms-rnp/NotificationClassMacros.html)
        public const int RIL_ERROR_MASK = (unchecked((int)0x81000000));
        /// <summary>
        /// The unchecked cast is required because 0xFFFF0000 is larger than int.MaxValue. It stores
        /// -65536, which has the same bit pattern. ANDing a code with it keeps the upper 16 bits,
        /// e.g. 0x00030005 gives 0x00030000.
        /// </summary>
        public const int NOTIFICATION_CLASS_MASK = unchecked((int)0xFFFF0000);
        public const string NCLASS_FROM_NOTIFICATION = "(code) ((code) & NOTIFICATION_CLASS_MASK)";
    }
}
