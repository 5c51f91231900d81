/*
 * Keeps one shared service that polls the phone's modem in the background. Init starts ModemAccess
 * and a worker loop; when settings enable the RIL API, the loop first opens one RIL handle per
 * reported modem. After that, it asks each handle for its registration status about once a second
 * and also calls GetModemInfo on the modem. The RIL answers asynchronously in rilResultCallback,
 * which finds the modem by its handle and stores the status in RilRegStatuses under that modem's
 * index. GetCurrentSubsystemType turns a stored status into a short network label, and Dispose
 * stops the loop and releases the handles.
 */
using ValneTro.Native;
using ValneTro.Natives;
using ValneTro.Services.SettingsServices;
using Microsoft.HockeyApp;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Template10.Utils;
using Windows.Devices.Geolocation;
using Windows.Networking.Connectivity;

namespace ValneTro.Services
{
    public class ValneTroService : IDisposable
    {
        /// <summary>
        /// Created in the constructor and disposed only on the Dispose(true) path.
        /// </summary>
        private ModemAccess _modem;
        /// <summary>
        /// The position of a handle in this array is the modem index that rilResultCallback uses as
        /// the key in RilRegStatuses.
        /// </summary>
        private IntPtr[] hRils;
        /// <summary>
        /// Written from rilResultCallback and read by GetCurrentSubsystemType. It stays null until
        /// the worker finds at least one modem, so readers check RilApiWorks first.
        /// </summary>
        public Dictionary<int, RILREGSTATUSINFO> RilRegStatuses;
        /// <summary>
        /// The initializer runs once, when the type is initialized, so every read returns the same
        /// object.
        /// </summary>
        public static ValneTroService Instance { get; } = Instance ?? new ValneTroService();
        /// <summary>
        /// Set only after the modem count query succeeds with at least one modem, even if some of
        /// the later RIL_Initialize calls fail. It gates both the polling and
        /// GetCurrentSubsystemType.
        /// </summary>
        public bool RilApiWorks { get; private set; }
        /// <summary>
        /// Cleared by Dispose. The worker loop exits the next time it checks this flag.
        /// </summary>
        private bool runtask = true;
        /// <summary>
        /// The callbacks handed to the RIL are kept here so they live as long as the handles.
        /// </summary>
        private RILRESULTCALLBACK resultCallback;
        private RILNOTIFYCALLBACK notifyCallback;

        /// <summary>
        /// Only builds the modem object. Nothing runs until Init is called.
        /// </summary>
        private ValneTroService()
        {
            _modem = new ModemAccess();
        }

        /// <summary>
        /// Members are sent to the RIL as the user context of a request and cast back in
        /// rilResultCallback, which picks the structure to read by them.
        /// </summary>
        public enum RilCommand
        {
            RegStatus,
            SignalQuality,
            RadioState,
            PositionInfo,
            OperatorList,
            RadioConfiguration,
            SystemSelectionPrefs,
        }

        public bool IsInited { get; private set; }
        /// <summary>
        /// Repeated calls return at once. The modem is initialized and subscribed before the worker
        /// starts, because every cycle of the worker calls GetModemInfo on it.
        /// </summary>
        public void Init()
        {
            if (IsInited)
                return;

            _modem.Init();
            _modem.ModemInfoGetEvent += _modem_ModemInfoGetEvent;
            Task.Factory.StartNew(() => WorkerTask());
            IsInited = true;
        }

        /// <summary>
        /// Runs on a task started by Init and blocks that task until runtask is cleared. RIL setup
        /// happens once, at the start, and only when the setting is on.
        /// </summary>
        private void WorkerTask()
        {
            if (SettingsService.Instance.UseRilApi)
            {
                //RIL-Callbacks are async
                try
                {
                    uint cntModems = 0;
                    int hr = NativeMethods.RIL_GetNumberOfModems(ref cntModems);
                    if (hr == 0 && cntModems > 0)
                    {
                        HockeyClient.Current.TrackMetric("Modems", cntModems);
                        //Creating modem connection for each available CID
                        hRils = new IntPtr[cntModems];
                        RilRegStatuses = new Dictionary<int, RILREGSTATUSINFO>();

                        UInt32 dwIndex = 0;
                        resultCallback = rilResultCallback;
                        notifyCallback = rilNotifyCallback;
                        // The first argument is cid + 1, so modems are passed as 1 to cntModems
                        // while the array slots stay 0-based. Each call writes its handle into
                        // hRils[cid].
                        for (uint cid = 0; cid < cntModems; ++cid)
                        {
                            hr = NativeMethods.RIL_Initialize(cid + 1, resultCallback, notifyCallback, ref dwIndex, 0u, new IntPtr(cid), IntPtr.Zero, ref hRils[cid]);

                            if (hr != 0)
                            {
                                HockeyClient.Current.TrackEvent($"RIL init for modem {cid}{1} failed: HRESULT {hr}");
                            }
                        }
                        RilApiWorks = true;
                    }
                    else
                    {
                        HockeyClient.Current.TrackEvent($"RIL API Failed: HRESULT {hr}");
                    }
                }
                catch (Exception ex)
                {
                    HockeyClient.Current.TrackException(ex);
                }
            }
            while (runtask)
            {
                // The 900 ms wait here and the 100 ms wait below make each cycle a little over one
                // second.
                Task.Run(async () => await Task.Delay(900)).Wait();

                if (RilApiWorks)
                {
                    // These requests only queue work; each answer arrives later in
                    // rilResultCallback.
                    foreach (var item in hRils)
                    {
                        // The user context comes back in rilResultCallback as RilCommand.RegStatus.
                        int hr = NativeMethods.RIL_GetCurrentRegStatus(item, new IntPtr((int)RilCommand.RegStatus), 0);
                        if (hr != 0)
                        {
                            HockeyClient.Current.TrackEvent($"RIL get reg status for modem failed: HRESULT {hr}");
                        }
                    }
                }

                Task.Run(async () => await Task.Delay(100)).Wait();

                // Runs every cycle, whether or not the RIL API works.
                _modem.GetModemInfo();
            }
        }

        public ModemAccess Modem => _modem;

        /// <summary>
        /// Subscribed in Init; the event is not acted on.
        /// </summary>
        private void _modem_ModemInfoGetEvent(object sender, ModemInfoGetEventArgs e)
        {
        }

        /// <summary>
        /// RIL notifications are accepted and ignored.
        /// </summary>
        private void rilNotifyCallback(IntPtr hRil, uint dwCode, IntPtr lpData, uint cbData, IntPtr lpParam)
        {
            return;
        }

        /// <summary>
        /// Called by the RIL for each queued request. The user context carries the RilCommand that
        /// chooses how lpData is read, and the handle is matched against hRils to get the modem
        /// index. For example, with two modems, a status for the handle in hRils[1] is stored under
        /// key 1.
        /// </summary>
        private void rilResultCallback(IntPtr hRil, uint dwCode, IntPtr userContext, IntPtr lpData, uint cbData, IntPtr lpParam)
        {
            RilCommand command = (RilCommand)userContext.ToInt32();
            int modemIndex = -1;
            for (int i = 0; i < hRils.Length; i++)
            {
                if (hRils[i] == hRil)
                {
                    modemIndex = i;
                    break;
                }
            }
            // A handle not found in hRils leaves the index at -1, so nothing is stored.
            if (modemIndex == -1)
            {
                HockeyClient.Current.TrackEvent("RIL data got for unknown modem!");
                return;
            }

            // Only RIL_RESULT_OK counts as success. Any other code is logged and lpData is not
            // read.
            if (dwCode != (uint)RILFUNCTIONRESULTS.RIL_RESULT_OK)
            {
                HockeyClient.Current.TrackEvent($"RIL result failed: {(RILFUNCTIONRESULTS)dwCode}");
                return;
            }

            // Only the RegStatus result is kept. The other cases read lpData into values that are
            // then dropped, and RadioState reads nothing.
            switch (command)
            {
                case RilCommand.RadioState:
                    break;
                case RilCommand.RegStatus:
                    // The indexer overwrites the previous entry, so the dictionary holds the
                    // latest status per modem.
                    RilRegStatuses[modemIndex] = Marshal.PtrToStructure<RILREGSTATUSINFO>(lpData);
                    break;
                case RilCommand.SignalQuality:
                    Marshal.PtrToStructure<RILSIGNALQUALITY>(lpData);

                    break;
                case RilCommand.PositionInfo:
                    Marshal.PtrToStructure<RILPOSITIONINFO_V2>(lpData);
                    break;
                case RilCommand.OperatorList:
                    getRILOPERATORINFO(lpData, cbData);
                    break;
                case RilCommand.RadioConfiguration:
                    Marshal.PtrToStructure<uint>(lpData);
                    break;
                case RilCommand.SystemSelectionPrefs:
                    Marshal.PtrToStructure<RILSYSTEMSELECTIONPREFS_V2>(lpData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The record count is size divided by the structure size, using integer division, so
        /// trailing bytes that do not fill a whole record are ignored. For example, 3 records plus
        /// 5 spare bytes gives 3. The pointer moves forward by one structure size each step, using
        /// 64-bit address arithmetic.
        /// </summary>
        private static RILOPERATORINFO[] getRILOPERATORINFO(IntPtr iptr, uint size)
        {
            IntPtr ip = iptr;
            uint cntRec = (uint)(size / Marshal.SizeOf<RILOPERATORINFO>());
            RILOPERATORINFO[] result = new RILOPERATORINFO[cntRec];

            for (int i = 0; i < cntRec; i++)
            {
                result[i] = Marshal.PtrToStructure<RILOPERATORINFO>(ip);
                ip = new IntPtr(ip.ToInt64() + Marshal.SizeOf<RILOPERATORINFO>());
            }

            return result;
        }

        /// <summary>
        /// Returns an empty string unless the RIL works, a status exists for modemId with a nonzero
        /// cbSize, and its system type equals sysType. The two enum types are compared as integers.
        /// For example, a stored LTE status of kind FDD, asked with the LTE type, gives "LTE".
        /// </summary>
        public string GetCurrentSubsystemType(int modemId, OemCellularIF.RILSYSTEMTYPE sysType)
        {

            if (RilApiWorks && RilRegStatuses.ContainsKey(modemId) && RilRegStatuses[modemId].cbSize > 0)
            {
                RILACCESSTECHNOLOGY rat = RilRegStatuses[modemId].ratAccessTechnology;
                RILSYSTEMTYPE st = (RILSYSTEMTYPE)rat.dwSystemType;
                if ((int)st != (int)sysType)
                {
                    return "";
                }
                switch (st)
                {
                    case RILSYSTEMTYPE.RIL_SYSTEMTYPE_NONE:
                        //no access
                        return "";
                    case RILSYSTEMTYPE.RIL_SYSTEMTYPE_GSM:
                        // Kinds not listed fall back to "GPRS"; a kind of 0 takes that fallback
                        // without being logged.
                        switch (rat.Union1.dwGsmKind)
                        {
                            case RILGSMKIND.RIL_GSMKIND_GSM:
                            case RILGSMKIND.RIL_GSMKIND_GPRS:
                                return "GPRS";
                            case RILGSMKIND.RIL_GSMKIND_EDGE:
                                return "EDGE";
                            default:
                                if (rat.Union1.dwGsmKind != 0)
                                {
                                    HockeyClient.Current.TrackEvent($"Unkown GSM type: {rat.Union1.dwGsmKind}");
                                }
                                return "GPRS";
                        }

                    case RILSYSTEMTYPE.RIL_SYSTEMTYPE_UMTS:
                        // Both HSPA+ kinds give the same label. Unlisted kinds fall back to
                        // "UMTS", and only nonzero ones are logged.
                        switch (rat.Union1.dwUmtsKind)
                        {
                            case RILUMTSKIND.RIL_UMTSKIND_DC_HSPAPLUS:
                                return "DC-HSPA+";
                            case RILUMTSKIND.RIL_UMTSKIND_HSDPA:
                                return "HSPA";
                            case RILUMTSKIND.RIL_UMTSKIND_HSPAPLUS:
                                return "HSPA+";
                            case RILUMTSKIND.RIL_UMTSKIND_HSPAPLUS_64QAM:
                                return "HSPA+";
                            case RILUMTSKIND.RIL_UMTSKIND_HSUPA:
                                return "HSUPA";
                            case RILUMTSKIND.RIL_UMTSKIND_UMTS:
                                return "UMTS";
                            default:
                                if (rat.Union1.dwUmtsKind != 0)
                                {
                                    HockeyClient.Current.TrackEvent($"Unkown UMTS type: {rat.Union1.dwUmtsKind}");
                                }
                                return "UMTS";
                        }
                    case RILSYSTEMTYPE.RIL_SYSTEMTYPE_LTE:
                        // Unknown3 and any unlisted kind fall back to "LTE"; only nonzero kinds
                        // are logged.
                        switch (rat.Union1.dwLteKind)
                        {
                            case RILLTEKIND.RIL_LTEKIND_FDD:
                            case RILLTEKIND.RIL_LTEKIND_TDD:
                                return "LTE";
                            case RILLTEKIND.RIL_LTEKIND_LteA:
                                //not sure if this appears anywhere...
                                return "LTE-A";
                            case RILLTEKIND.RIL_LTEKIND_Unknown3:
                            default:
                                if (rat.Union1.dwLteKind != 0)
                                {
                                    HockeyClient.Current.TrackEvent($"Unkown LTE type: {rat.Union1.dwLteKind}");
                                }
                                return "LTE";
                        }
                }

                // Reached when the stored type matches sysType but is none of the four handled
                // types; it is logged and an empty string is returned.
                HockeyClient.Current.TrackEvent($"Unkown system type: {rat.dwSystemType}");
            }
            return "";
        }

        /// <summary>
        /// The loop flag is cleared first, so the worker stops on its next check. The modem is
        /// disposed only when called from Dispose(). RIL handles are released on both paths,
        /// including from the finalizer. hRils is then set to null, and disposedValue makes any
        /// later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                runtask = false;

                if (disposing)
                {
                    if (_modem != null)
                    {
                        _modem.Dispose();
                    }
                }

                if (hRils != null)
                {
                    foreach (var item in hRils)
                    {
                        NativeMethods.RIL_Deinitialize(item);
                    }
                    hRils = null;
                }

                disposedValue = true;
            }
        }

        ~ValneTroService()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Suppressing finalization after a full dispose stops the finalizer from running
        /// Dispose(false) a second time.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
