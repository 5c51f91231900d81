// Stand-in for Windows.Security.ExchangeActiveSyncProvisioning (UWP): the device's maker and model,
// read from this machine (its DMI strings, else its OS and host name).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Windows.Security.ExchangeActiveSyncProvisioning
{
    public sealed class EasClientDeviceInformation
    {
        public EasClientDeviceInformation()
        {
            SystemManufacturer = Read("/sys/class/dmi/id/sys_vendor") ?? RuntimeInformation.OSDescription;
            SystemProductName = Read("/sys/class/dmi/id/product_name") ?? Environment.MachineName;
        }

        static string Read(string file)
        {
            var text = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
            return text.Length > 0 ? text : null;
        }

        /// <summary>
        /// The machine's maker.
        /// </summary>
        public string SystemManufacturer { get; }

        /// <summary>
        /// The machine's model.
        /// </summary>
        public string SystemProductName { get; }
    }
}
