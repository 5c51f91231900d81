// Stand-in bridge to the RIL driver stand-in (stubs/rilproxy, built into the app's output as
// rilproxy.dll): hands the drive's modem count and registration statuses to the native library
// that the app's ValneTroService calls. Harmless when the library is absent.
using System;
using System.Runtime.InteropServices;

namespace Stubs
{
    /// <summary>
    /// Sets what the native RIL stand-in answers to RIL_GetNumberOfModems and
    /// RIL_GetCurrentRegStatus.
    /// </summary>
    public static class RilDriver
    {
        private static bool absent;

        [DllImport("rilproxy.dll")]
        private static extern void RilProxy_SetModemCount(int count);

        [DllImport("rilproxy.dll")]
        private static extern void RilProxy_SetRegStatus(int modem, uint systemType, uint gsmKind, uint umtsKind, uint lteKind, [MarshalAs(UnmanagedType.LPWStr)] string operatorName);

        /// <summary>
        /// Sets the number of modems the driver reports, modems numbered from 0, and forgets the
        /// statuses given so far.
        /// </summary>
        public static void SetModemCount(int count)
        {
            Call(() => RilProxy_SetModemCount(count));
        }

        /// <summary>
        /// Sets the registration status the driver reports for a modem from now on: the
        /// RILSYSTEMTYPE bit, the kind for that system (the other two kinds are ignored) and the
        /// operator's long name (null for none). A modem never given a status answers with
        /// RIL_RESULT_ERROR.
        /// </summary>
        public static void SetRegStatus(int modem, uint systemType, uint gsmKind, uint umtsKind, uint lteKind, string operatorName)
        {
            Call(() => RilProxy_SetRegStatus(modem, systemType, gsmKind, umtsKind, lteKind, operatorName));
        }

        private static void Call(Action call)
        {
            if (absent)
                return;
            try
            {
                call();
            }
            catch (DllNotFoundException)
            {
                absent = true;
            }
        }
    }
}
