/*
 * Tests make ValneTroService instances of their own through its private constructor and set its
 * RIL state by reflection: the flag that the RIL API works, the registration statuses keyed by
 * modem index, and the handles that link a callback to its modem. GetCurrentSubsystemType reads a
 * stored status and returns an empty string when the stored system type differs from the one asked
 * for. The last test runs the whole path with a private worker and saver over a scripted drive,
 * polling until a row carries the subtype and operator from the script's registration status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Stubs;
using ValneTro.Models;
using ValneTro.Natives;
using ValneTro.Services;
using ValneTro.Services.SettingsServices;
using Xunit;
using SysType = OemCellularIF.RILSYSTEMTYPE;

namespace ValneTro.Tests
{
    /// <summary>
    /// ValneTroService's RIL half: the subtype it names from a modem's registration status, the
    /// result callback that stores those statuses, and the subtype in a recorded row.
    /// </summary>
    public class RilTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A service of its own (not the shared Instance) with the RIL API marked as started.
        /// </summary>
        private static ValneTroService NewService()
        {
            var service = (ValneTroService)Activator.CreateInstance(typeof(ValneTroService), true);
            // The bare instance is never initialized, so its finalizer is kept from running.
            GC.SuppressFinalize(service);
            // Marks the RIL API as working without starting it; NoSubtypeWithoutStatusOrRil shows
            // that with the flag false every lookup gives an empty string.
            typeof(ValneTroService).GetProperty("RilApiWorks").SetValue(service, true);
            service.RilRegStatuses = new Dictionary<int, RILREGSTATUSINFO>();
            return service;
        }

        private static RILREGSTATUSINFO Status(uint systemType, int kind, string operatorName = null)
        {
            // The struct carries its own marshalled size, as the native record expects.
            var status = new RILREGSTATUSINFO { cbSize = (uint)Marshal.SizeOf<RILREGSTATUSINFO>() };
            status.ratAccessTechnology.dwSystemType = systemType;
            // Union1 overlaps the kind fields, so writing the LTE kind also sets the kind read for
            // GSM and UMTS, which the GSM and UMTS cases rely on.
            status.ratAccessTechnology.Union1.dwLteKind = (RILLTEKIND)kind;
            status.ronCurrentOperator.wszLongName = operatorName;
            return status;
        }

        /// <summary>
        /// 4u, 8u and 16u pair with GSM, UMTS and LTE. A kind without a name of its own falls back
        /// to the base name (GSM 9 gives GPRS, UMTS 0 gives UMTS), and UMTS kinds 4 and 6 both give
        /// HSPA+. A stored LTE status asked as UMTS, no system, and TDSCDMA all give an empty
        /// string.
        /// </summary>
        [Theory]
        [InlineData(4u, 1, SysType.RIL_SYSTEMTYPE_GSM, "GPRS")]
        [InlineData(4u, 3, SysType.RIL_SYSTEMTYPE_GSM, "EDGE")]
        [InlineData(4u, 9, SysType.RIL_SYSTEMTYPE_GSM, "GPRS")]
        [InlineData(8u, 1, SysType.RIL_SYSTEMTYPE_UMTS, "UMTS")]
        [InlineData(8u, 2, SysType.RIL_SYSTEMTYPE_UMTS, "HSPA")]
        [InlineData(8u, 3, SysType.RIL_SYSTEMTYPE_UMTS, "HSUPA")]
        [InlineData(8u, 4, SysType.RIL_SYSTEMTYPE_UMTS, "HSPA+")]
        [InlineData(8u, 5, SysType.RIL_SYSTEMTYPE_UMTS, "DC-HSPA+")]
        [InlineData(8u, 6, SysType.RIL_SYSTEMTYPE_UMTS, "HSPA+")]
        [InlineData(8u, 0, SysType.RIL_SYSTEMTYPE_UMTS, "UMTS")]
        [InlineData(16u, 1, SysType.RIL_SYSTEMTYPE_LTE, "LTE")]
        [InlineData(16u, 3, SysType.RIL_SYSTEMTYPE_LTE, "LTE")]
        [InlineData(16u, 4, SysType.RIL_SYSTEMTYPE_LTE, "LTE-A")]
        [InlineData(16u, 4, SysType.RIL_SYSTEMTYPE_UMTS, "")]
        [InlineData(0u, 0, SysType.RIL_SYSTEMTYPE_NONE, "")]
        [InlineData(32u, 1, SysType.RIL_SYSTEMTYPE_TDSCDMA, "")]
        public void SubtypeFollowsSystemAndKind(uint systemType, int kind, SysType asked, string subtype)
        {
            var service = NewService();
            service.RilRegStatuses[1] = Status(systemType, kind);

            Assert.Equal(subtype, service.GetCurrentSubsystemType(1, asked));
        }

        [Fact]
        public void NoSubtypeWithoutStatusOrRil()
        {
            var service = NewService();
            // A status exists for modem 0 only, so the lookup for modem 1 finds none.
            service.RilRegStatuses[0] = Status(16u, 4);

            Assert.Equal("", service.GetCurrentSubsystemType(1, SysType.RIL_SYSTEMTYPE_LTE));
            // With the flag off, even modem 0's stored status gives an empty string.
            typeof(ValneTroService).GetProperty("RilApiWorks").SetValue(service, false);
            Assert.Equal("", service.GetCurrentSubsystemType(0, SysType.RIL_SYSTEMTYPE_LTE));
        }

        [Fact]
        public void ResultCallbackStoresStatusForItsModemAndIgnoresFailure()
        {
            var service = NewService();
            // Modem 0 gets handle 11 and modem 1 handle 12; the callback picks its modem by its
            // handle's position in this array.
            typeof(ValneTroService).GetField("hRils", Private).SetValue(service, new[] { new IntPtr(11), new IntPtr(12) });
            var callback = typeof(ValneTroService).GetMethod("rilResultCallback", Private);
            IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf<RILREGSTATUSINFO>());
            try
            {
                // false because the block is fresh and has no old content to free.
                Marshal.StructureToPtr(Status(8u, 4, "Operator B"), data, false);
                // Handle 12 with result 1u stores the status under modem 1.
                callback.Invoke(service, new object[] { new IntPtr(12), 1u, IntPtr.Zero, data, 236u, IntPtr.Zero });
                // true frees what the previous write allocated for the struct's fields before the
                // block is overwritten.
                Marshal.StructureToPtr(Status(4u, 3, "Other"), data, true);
                // Same handle with result 2u: this status is not stored, so modem 1 keeps
                // "Operator B" and HSPA+.
                callback.Invoke(service, new object[] { new IntPtr(12), 2u, IntPtr.Zero, data, 236u, IntPtr.Zero });

                Assert.False(service.RilRegStatuses.ContainsKey(0));
                Assert.Equal("Operator B", service.RilRegStatuses[1].ronCurrentOperator.wszLongName);
                Assert.Equal("HSPA+", service.GetCurrentSubsystemType(1, SysType.RIL_SYSTEMTYPE_UMTS));
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        [Fact]
        public void RecordsHoldingUnionsLoad()
        {
            // Marshal.SizeOf throws for a type the marshaller cannot lay out, so these calls show
            // that both union records load, and the values fix their marshalled sizes.
            Assert.Equal(72, Marshal.SizeOf<RILCALLMEDIASTATE>());
            Assert.Equal(2108, Marshal.SizeOf<RILMESSAGE_RILMSGUNION>());
        }

        [Fact]
        public async Task ServingRowGetsSubtypeAndOperatorThroughTheWorker()
        {
            var path = Path.GetTempFileName();
            // One-step drive with a single UMTS modem whose script also supplies a registration
            // status with UMTS kind 4 and an operator name.
            File.WriteAllText(path, "{\"modemCount\": 1, \"steps\": [{\"position\": {\"latitude\": 52.4, \"longitude\": 13.5, \"accuracy\": 5}, \"modems\": [{\"systemType\": 8," +
                " \"umts\": {\"MCC\": 262, \"MNC\": 2, \"LAC\": 841, \"CELLID\": 262899999, \"UARFCN\": 10588, \"PRIMARY_SC\": 17, \"RSCP\": -71}," +
                " \"regStatus\": {\"systemType\": 8, \"umtsKind\": 4, \"operator\": \"Vodafone.de\"}}]}]}");
            Drive.Instance.Load(path);
            File.Delete(path);
            // Turned on before the private worker starts; the finally block turns it off again.
            SettingsService.Instance.UseRilApi = true;
            // A worker and a saver of the test's own (the shared worker may already run without the
            // RIL); the shared saver pauses meanwhile.
            bool sharedSaver = DbSavingService.Instance.IsRunning;
            DbSavingService.Instance.Stop();
            var service = (ValneTroService)Activator.CreateInstance(typeof(ValneTroService), true);
            var saver = (DbSavingService)Activator.CreateInstance(typeof(DbSavingService), true);
            // Points the private saver at the private worker instead of the shared one.
            typeof(DbSavingService).GetField("_ValneTro", Private).SetValue(saver, service);
            List<CellDbRow> rows;
            // Marks existing pending rows uploaded, so the search below finds only rows from this
            // worker.
            while ((rows = saver.GetRowsToUpload()).Count > 0)
            {
                saver.SetUploaded(rows.Select(r => r.Id).ToList());
            }
            CellDbRow row = null;
            try
            {
                service.Init();
                saver.Start();
                // The first poll may come before the driver's first answer; a later one has it.
                for (int i = 0; i < 60 && row?.SubSystem != "HSPA+"; i++)
                {
                    await Task.Delay(100);
                    row = saver.GetRowsToUpload().LastOrDefault(r => r.CID == 262899999);
                }
            }
            finally
            {
                saver.Stop();
                service.Dispose();
                saver.Dispose();
                SettingsService.Instance.UseRilApi = false;
                // Restarts the shared saver only if it was running before the test.
                if (sharedSaver)
                    DbSavingService.Instance.Start();
                Drive.Instance.Load(Drive.DefaultPath);
            }

            // Checked after cleanup, so a failure still leaves settings, shared saver and drive
            // restored; if no row was found, every member is null and the check fails.
            Assert.Equal(("UMTS", "HSPA+", "Vodafone.de", false), (row?.System, row?.SubSystem, row?.Provider, row?.IsNeighbour));
        }
    }
}
