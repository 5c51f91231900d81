/*
 * Runs NotificationService against modem reports and reads its toasts from the console, one line
 * each, beginning "[toast running/" and the modem's position. Toasts loads a scripted one-step
 * drive and polls the modem; Printed captures console output while the service runs, then stops it
 * and restores Console.Out even if the report throws. The last two tests flip SettingsService
 * switches on a fresh instance and check which shared services run as a result; Dispose restores
 * the default drive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Stubs;
using ValneTro.Native;
using ValneTro.Services;
using ValneTro.Services.SettingsServices;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// The serving-cell toast per modem reading (NotificationService), and the settings that start
    /// and stop it and the CSV saver.
    /// </summary>
    public class ToastTests : IDisposable
    {
        /// <summary>
        /// A fresh settings instance; its setters start and stop the shared CsvSavingService and
        /// NotificationService, as the last two tests check.
        /// </summary>
        static SettingsService NewService() => (SettingsService)Activator.CreateInstance(typeof(SettingsService), true);

        /// <summary>
        /// Polls the modem once over a one-step drive with the given position and modems, with the
        /// notification service running, and returns what the console printed.
        /// </summary>
        private static string Toasts(string position, string modems)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "{\"modemCount\": 2, \"steps\": [{\"position\": {" + position + "}, \"modems\": [" + modems + "]}]}");
            Drive.Instance.Load(path);
            File.Delete(path);
            return Printed(() =>
            {
                ValneTroService.Instance.Modem.Init();
                ValneTroService.Instance.Modem.GetModemInfo();
            });
        }

        /// <summary>
        /// Runs the modem's report with the notification service running, and returns what the
        /// console printed.
        /// </summary>
        private static string Printed(Action report)
        {
            var output = Console.Out;
            var console = new StringWriter();
            Console.SetOut(console);
            try
            {
                // Started inside try, so a failing report still stops the service and restores the
                // console.
                NotificationService.Instance.Start(false);
                report();
            }
            finally
            {
                NotificationService.Instance.Stop(false);
                Console.SetOut(output);
            }
            return console.ToString();
        }

        [Fact]
        public void EachSystemsServingCellIsToastedPerModem()
        {
            // Accuracy 5 gives "Mapping" toasts; WithoutAnAccurateFixTheToastWaitsForGps uses 80
            // and gets "Waiting GPS".
            const string fix = "\"latitude\": 52.5, \"longitude\": 13.4, \"accuracy\": 5";
            var lteAndUmts = Toasts(fix,
                "{\"systemType\": 16, \"lte\": {\"MCC\": 262, \"MNC\": 1, \"CELLID\": 1715004, \"RSRP\": -84, \"RSRQ\": -8}}," +
                " {\"systemType\": 8, \"umts\": {\"MCC\": 262, \"MNC\": 2, \"CELLID\": 196609, \"RSCP\": -71, \"ECNO\": -5}}");
            var gsm = Toasts(fix, "{\"systemType\": 4, \"gsm\": {\"MCC\": 262, \"MNC\": 3, \"CELLID\": 74565, \"BSID\": 37, \"RXLEVEL\": 40}}");

            // The LTE cell ID 1715004 is eNB 6699 × 256 + cell 60; the number after the slash is
            // the modem's position in the script.
            Assert.Contains("[toast running/0] Mapping 262 1 LTE | eNB ID: 6699 Cell: 60, RSRP: -84, RSRQ: -8", lteAndUmts);
            // The UMTS cell ID 196609 is RNC-ID 3 × 65536 + CID 1.
            Assert.Contains("[toast running/1] Mapping 262 2 UMTS | CID: 1, RNC-ID: 3, RSCP: -71, ECNO: -5", lteAndUmts);
            // CID 9029 is 74565 − 65536, the low 16 bits; a RXLEVEL of 40 is printed as -72.
            Assert.Contains("[toast running/0] Mapping 262 3 GSM | CID: 9029, BSID: 37, Rx: -72", gsm);
        }

        [Fact]
        public void WithoutAnAccurateFixTheToastWaitsForGps()
        {
            var output = Toasts("\"latitude\": 52.5, \"longitude\": 13.4, \"accuracy\": 80",
                "{\"systemType\": 8, \"umts\": {\"MCC\": 262, \"MNC\": 2, \"CELLID\": 31021, \"RSCP\": -77, \"ECNO\": -6}}");

            // While waiting, the toast shows the UMTS cell ID as given, with no RNC-ID split.
            Assert.Contains("[toast running/0] Waiting GPS 262 2 UMTS | CID: 31021, RSCP: -77, ECNO: -6", output);
        }

        [Fact]
        public void AReportWithoutAServingCellIsToastedAsUnknown()
        {
            // Raises the private event with a report holding only a neighbour cell and the default
            // system type.
            var output = Printed(() =>
                typeof(ModemAccess).GetMethod("OnModemInfoGetEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ValneTroService.Instance.Modem,
                    new object[] { new ModemInfoGetEventArgs { ModemId = 0, Cells = new List<ModemInfo> { new ModemInfo { IsNeighbor = true, CellInfoLTE = new LTECellInfo { EARFCN = 1300 } } } } }));

            // Both halves of the toast show this text when no serving cell is reported.
            Assert.Contains("Unkown?? | Unkown??", output);
        }

        [Fact]
        public void CsvIsSavedOnlyWhileRecording()
        {
            var settings = NewService();
            try
            {
                // Recording is off first, so turning on CSV alone must not start the saver.
                settings.RecordingOn = false;
                settings.SaveCellsToCSV = true;
                Assert.False(CsvSavingService.Instance.IsRunning);

                settings.RecordingOn = true;
                Assert.True(CsvSavingService.Instance.IsRunning);

                settings.RecordingOn = false;
                Assert.False(CsvSavingService.Instance.IsRunning);
            }
            finally
            {
                // CSV goes off before recording comes back on, so re-enabling recording does not
                // start the saver again.
                settings.SaveCellsToCSV = false;
                settings.RecordingOn = true;
            }
        }

        [Fact]
        public void RecordingStartsNotificationsOnlyWhenSet()
        {
            var settings = NewService();
            try
            {
                // With notifications off, turning recording on starts nothing.
                settings.ShowNotifications = false;
                settings.RecordingOn = false;
                settings.RecordingOn = true;
                Assert.False(NotificationService.Instance.IsRunning);

                // Notifications on, then recording off: the service must not run.
                settings.ShowNotifications = true;
                settings.RecordingOn = false;
                Assert.False(NotificationService.Instance.IsRunning);

                settings.RecordingOn = true;
                Assert.True(NotificationService.Instance.IsRunning);
            }
            finally
            {
                // Recording is left on, while notifications go back off.
                settings.ShowNotifications = false;
            }
        }

        public void Dispose() => Drive.Instance.Load(Drive.DefaultPath);
    }
}
