using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.Toolkit.Uwp.Notifications;
using Windows.Data.Xml.Dom;
using Windows.UI.Core;
using Windows.UI.Notifications;

namespace ValneTro.Services
{
    /// <summary>
    /// Provides services for showing toast notifications
    /// </summary>
    public partial class NotificationService
    {
        private ValneTroService _ValneTro;
        private LocationService _location;
        /// <summary>
        /// Gets the singleton instance of <see cref="NotificationService"/>.
        /// </summary>
        public static NotificationService Instance { get; } = Instance ?? new NotificationService();

        /// <summary>
        /// Creates the singleton instance of <see cref="NotificationService"/>.
        /// </summary>
        private NotificationService()
        {
            _ValneTro = ValneTroService.Instance;
            _location = LocationService.Instance;
        }

        /// <summary>
        /// Gets a value indicating whether notifications service is running.
        /// </summary>
        public bool IsRunning { get; private set; }

        /// <summary>
        /// Starts the notification service.
        /// </summary>
        public void Start(bool enableVisibility = true)
        {
            // The guard keeps repeated Start calls from adding duplicate modem and visibility
            // handlers.
            if (!IsRunning)
            {
                _ValneTro.Modem.ModemInfoGetEvent += Modem_ModemInfoGetEvent;

                if (enableVisibility)
                {
                    // This subscribes on the calling thread's CoreWindow, so Start with visibility
                    // enabled has to run on a UI thread.
                    CoreWindow.GetForCurrentThread().VisibilityChanged += 
                        NotificationService_VisibilityChanged;
                }
                
                IsRunning = true;
            }
        }

        /// <summary>
        /// Stops the notification service: the modem handler comes off, and with disableVisibility
        /// also the window's visibility handler (even after a Stop(false) has already stopped the
        /// service); the "running" toasts are removed.
        /// </summary>
        public void Stop(bool disableVisibility = true)
        {
            if (IsRunning)
            {
                _ValneTro.Modem.ModemInfoGetEvent -= Modem_ModemInfoGetEvent;
                IsRunning = false;
            }

            if (disableVisibility)
            {
                CoreWindow.GetForCurrentThread().VisibilityChanged -=
                    NotificationService_VisibilityChanged;
            }

            ToastNotificationManager.History.RemoveGroup("running");
        }

        /// <summary>
        /// The toast is hidden while the window is visible. When the window is hidden, the toast
        /// resumes only if recording is on. Both calls pass false so the VisibilityChanged handler
        /// is not subscribed a second time.
        /// </summary>
        private void NotificationService_VisibilityChanged(CoreWindow sender, VisibilityChangedEventArgs args)
        {
            if (args.Visible)
            {
                Stop(false);
                return;
            }
            
            if (SettingsServices.SettingsService.Instance.RecordingOn)
            {
                Start(false);
            }
        }

        private void Modem_ModemInfoGetEvent(object sender, Native.ModemInfoGetEventArgs e)
        {
            var ModemId = e.ModemId;
            var content = "";

            string title = "Mapping ";
            
            if (!_location.IsAccurate)
            {
                title = "Waiting GPS ";
            }

            // The first non-neighbour entry is taken as the serving cell. If every cell in the
            // list is a neighbour, or the list is empty, pcell is null and the toast says so.
            var pcell = e.Cells.FirstOrDefault(n=>!n.IsNeighbor);

            // The operator name and subsystem are only added when the RIL API works and has a
            // registration status for this modem.
            if (_ValneTro.RilApiWorks && _ValneTro.RilRegStatuses.ContainsKey(ModemId))
            {
                title += _ValneTro.RilRegStatuses[ModemId].ronCurrentOperator.wszLongName + " ";
            }
            
            if (pcell?.CellInfoLTE != null)
            {
                title += pcell.CellInfoLTE.MCC + " " + pcell.CellInfoLTE.MNC + " LTE";

                // The LTE cell identity is split at bit 8: the upper bits form the eNB ID and the
                // low byte is the local cell. For example, 0x1A2B3C gives eNB 6699 and cell 60.
                content = $"{content}eNB ID: {(pcell.CellInfoLTE.CellID >> 8)}" +
                    $" Cell: {(pcell.CellInfoLTE.CellID & 0xFF)}" +
                    $", RSRP: {pcell.CellInfoLTE.RSRP}" +
                    $", RSRQ: {pcell.CellInfoLTE.RSRQ}";

            }
            else if (pcell?.CellInfoUMTS != null)
            {
                title += pcell.CellInfoUMTS.MCC + " " + pcell.CellInfoUMTS.MNC + " UMTS";

                // The low 16 bits are the cell ID. The RNC-ID part is only shown when the value
                // has bits above 16. For example, 0x30001 gives CID 1 and RNC-ID 3.
                content = content + $"CID: {(pcell.CellInfoUMTS.CellID & 0xFFFF)}" +
                   (pcell.CellInfoUMTS.CellID > 0xFFFF ? $", RNC-ID: {pcell.CellInfoUMTS.CellID >> 16}" : "") +
                    $", RSCP: {pcell.CellInfoUMTS.RSCP}" +
                    $", ECNO: {pcell.CellInfoUMTS.ECNO}";
            }
            else if (pcell?.CellInfoGSM != null)
            {
                title += pcell.CellInfoGSM.MCC + " " + pcell.CellInfoGSM.MNC + " GSM";

                // Only the low 16 bits of the GSM CellID are shown.
                content = $"{content}CID: {(pcell.CellInfoGSM.CellID & 0xFFFF)}" +
                    $", BSID: {pcell.CellInfoGSM.BSID}" +
                    $", Rx: {pcell.CellInfoGSM.RxLevel}";
            }
            else
            {
                title += "Unkown??";
                content += "Unkown??";
            }

            if (_ValneTro.RilApiWorks && _ValneTro.RilRegStatuses.ContainsKey(ModemId))
            {
                var subsysType = _ValneTro.GetCurrentSubsystemType(ModemId,e.SystemType);

                // An empty subsystem string means there is none to show, so no parentheses are
                // added.
                if (subsysType != "")
                {
                    title += " (" + subsysType + ")";
                }
            }
            
            // The modem id is used as the tag and "running" as the group. Each modem therefore
            // keeps one toast that is replaced in place rather than stacked.
            SendToast(content, true, title, ModemId.ToString(), "running");
        }

        /// <summary>
        /// Sends new toast notification
        /// </summary>
        /// <param name="text">Notification content (text only).</param>
        /// <param name="silent">Supress sounds, lights or vibrations</param>
        /// <param name="title">Application name (will be displayed on top).</param>
        /// <param name="tag">Tag value to be used when notification needs to be removed.</param>
        /// <param name="group">Group value to be used when notification needs to be removed.</param>
        /// <remarks>Tag and group values are case sensetive!</remarks>
        public void SendToast(string text, bool silent = true, string title = "ValneTro", string tag = null, string group = null)
        {
            var toastContent = new ToastContent()
            {
                // If the user clicks on the toast
                Launch = "app-defined-string",
                Visual = new ToastVisual()
                {
                    BindingGeneric = new ToastBindingGeneric()
                    {
                        Children =
                    {
                        new AdaptiveText()
                        {
                            Text = title
                        },
                        new AdaptiveText()
                        {
                            Text = text
                        }
                    }
                    }
                }
            };

            var toast = new ToastNotification(toastContent.GetXml());

            if (!string.IsNullOrWhiteSpace(group))
            {
                toast.Group = group;
            }

            if (!string.IsNullOrWhiteSpace(tag))
            {
                toast.Tag = tag;
            }

            // The toast goes away by itself after five minutes if no newer reading replaces it.
            toast.ExpirationTime = DateTime.Now.AddMinutes(5);

            // The toast is still placed in the action centre, only without a popup when silent.
            toast.SuppressPopup = silent;

            var notifier = ToastNotificationManager.CreateToastNotifier();

            notifier.Show(toast);
        }
    }
}
