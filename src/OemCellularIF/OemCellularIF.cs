/*
 * Declares the COM callback contract and sequential, 4-byte-packed structures through which
 * cellular serving-cell and neighbour-cell measurements cross between native code and managed
 * code. A native caller invokes IPositionInfoCompletion with a status code and a
 * RILPOSITIONINFO_V2 passed by reference. That record nests one serving-cell struct per radio
 * technology, each followed by a count and a fixed-length array of per-technology measurement
 * entries. RILSYSTEMTYPE gives single-bit technology values and their combinations. Field order,
 * field types and packing are the binary layout, so any edit to them changes what the marshaler
 * reads and writes.
 */
namespace OemCellularIF
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID and IUnknown-based layout identify this interface to COM, so changing either stops
    /// it from matching the native vtable.
    /// </summary>
    [ComImport, GuidAttribute("03569923-A28F-47BD-9315-38D8FB11717D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPositionInfoCompletion
    {
        /// <summary>
        /// Marshaling as UnmanagedType.Error carries result as an HRESULT; the position record
        /// arrives by reference and is copied into a managed struct, including its fixed-length
        /// arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGetPositionInfoCompletion([In, MarshalAs(UnmanagedType.Error)] int result, [In] ref OemCellularIF.RILPOSITIONINFO_V2 lpPositionInfo, [In] int context);
    }

    /// <summary>
    /// Every field is 4 bytes wide, so Pack=4 adds no padding and the offsets follow declaration
    /// order directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RILC2KMRL
    {
        public uint dwParams;
        public int fServing;
        public uint dwNid;
        public uint dwSid;
        public uint dwBaseStationID;
        public uint dwBaseLat;
        public uint dwBaseLong;
        public uint dwRefPN;
        public uint dwGPSSeconds;
        public uint dwPilotStrength;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RILEUTRAMRL
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwCellID;
        public uint dwEARFCN;
        public uint dwPhysCellID;
        public uint dwTAC;
        /// <summary>
        /// dwRSRP and dwRSRQ are signed, unlike the neighbouring uint fields, so negative values
        /// pass through unchanged.
        /// </summary>
        public int dwRSRP;
        public int dwRSRQ;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RILGSMNMR
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwLocationAreaCode;
        public uint dwCellID;
        public uint dwARFCN;
        public uint dwBaseStationID;
        public uint dwRxLevel;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RILPOSITIONINFO_V2
    {
        /// <summary>
        /// The four serving-cell structs are embedded inline in declaration order, so each one's
        /// size shifts the offsets of every field after it.
        /// </summary>
        public uint cbSize;
        public uint dwSystemType;
        public OemCellularIF.RILPOSITIONINFOGSM stGSMServingCellInfo;
        public OemCellularIF.RILPOSITIONINFOUMTS stUMTSServingCellInfo;
        public OemCellularIF.RILPOSITIONINFOTDSCDMA stTDSCDMAServingCellInfo;
        public OemCellularIF.RILPOSITIONINFOLTE stLTEServingCellInfo;
        public uint dwCntGSMNMR;
        /// <summary>
        /// ByValArray with SizeConst embeds exactly that many elements inline, whatever dwCntGSMNMR
        /// holds; a managed array of a different length raises ArgumentException when marshaled to
        /// native code. The other four arrays below follow the same rule with their own constants.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ValneTro.Natives.NativeConstants.MAX_GSMPOS_COUNT_OF_NMR)]
        public OemCellularIF.RILGSMNMR[] rgNMR;
        public uint dwCntUMTSMRL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ValneTro.Natives.NativeConstants.MAX_UMTSPOS_COUNT_OF_MRL)]
        public OemCellularIF.RILUMTSMRL[] ruMRL;
        public uint dwCntTDSCDMAMRL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ValneTro.Natives.NativeConstants.MAX_TDSCDMAPOS_COUNT_OF_MRL)]
        public OemCellularIF.RILTDSCDMAMRL[] rtMRL;
        public uint dwCntEUTRAMRL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ValneTro.Natives.NativeConstants.MAX_EUTRAPOS_COUNT_OF_MRL)]
        public OemCellularIF.RILEUTRAMRL[] reMRL;
        public uint dwCntC2KMRL;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ValneTro.Natives.NativeConstants.MAX_C2KPOS_COUNT_OF_MRL)]
        public OemCellularIF.RILC2KMRL[] rc2kMRL;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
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

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RILPOSITIONINFOLTE
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwCellID;
        public uint dwEARFCN;
        public uint dwPhysCellID;
        public uint dwTAC;
        public int dwRSRP;
        public int dwRSRQ;
        public uint dwTimingAdvance;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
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
        /// <summary>
        /// Here dwRSCP is unsigned, while the UMTS structs declare their dwRSCP as int.
        /// </summary>
        public uint dwRSCP;
        public uint dwPathLoss;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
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
        public int dwRSCP;
        public int dwECNO;
        public uint dwPathLoss;
    }

    /// <summary>
    /// Values 1, 2, 4, 8, 0x10 and 0x20 each occupy a single bit, and the remaining members are ORs
    /// of them, so a value can be tested with bitwise AND.
    /// </summary>
    public enum RILSYSTEMTYPE
    {
        RIL_SYSTEMTYPE_1XRTT = 1,
        /// <summary>
        /// 60 is 0x3c, which is GSM, UMTS, LTE and TDSCDMA combined (4|8|0x10|0x20).
        /// </summary>
        RIL_SYSTEMTYPE_3GPP = 60,
        /// <summary>
        /// 0x3f sets all six single-bit values.
        /// </summary>
        RIL_SYSTEMTYPE_ALL = 0x3f,
        /// <summary>
        /// 3 is 1XRTT|EVDO.
        /// </summary>
        RIL_SYSTEMTYPE_CDMA = 3,
        RIL_SYSTEMTYPE_EVDO = 2,
        RIL_SYSTEMTYPE_GSM = 4,
        /// <summary>
        /// 0x24 is GSM|TDSCDMA; GSMUMTS below is 4|8, and GSMUMTSTDS is 4|8|0x20.
        /// </summary>
        RIL_SYSTEMTYPE_GSMTDS = 0x24,
        RIL_SYSTEMTYPE_GSMUMTS = 12,
        RIL_SYSTEMTYPE_GSMUMTSTDS = 0x2c,
        RIL_SYSTEMTYPE_LTE = 0x10,
        RIL_SYSTEMTYPE_NONE = 0,
        RIL_SYSTEMTYPE_TDSCDMA = 0x20,
        RIL_SYSTEMTYPE_UMTS = 8
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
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

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RILUMTSMRL
    {
        public uint dwParams;
        public uint dwMobileCountryCode;
        public uint dwMobileNetworkCode;
        public uint dwLocationAreaCode;
        public uint dwCellID;
        public uint dwUARFCN;
        public uint dwPrimaryScramblingCode;
        /// <summary>
        /// dwRSCP and dwECNO are signed here as in RILPOSITIONINFOUMTS, while the TD-SCDMA list
        /// entry keeps its dwRSCP unsigned.
        /// </summary>
        public int dwRSCP;
        public int dwECNO;
        public uint dwPathLoss;
    }
}
