// Stand-in support: the drive that the modem, RIL driver and GPS stand-ins replay, read from the
// JSON file that VALNETRO_DRIVE names (default drive.json next to the app). One step a poll; the
// last step holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Stubs
{
    /// <summary>
    /// Where the GPS puts the phone in one step. No latitude means no fix in that step.
    /// </summary>
    public class DrivePosition
    {
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double Altitude { get; set; }
        /// <summary>
        /// Accuracy of the fix in metres.
        /// </summary>
        public double Accuracy { get; set; }
        /// <summary>
        /// Name of the locator's PositionStatus (Ready, Initializing, NoData, Disabled, ...).
        /// </summary>
        public string Status { get; set; } = "Ready";
    }

    /// <summary>
    /// The registration status the RIL driver reports for one modem.
    /// </summary>
    public class DriveRegStatus
    {
        public uint SystemType { get; set; }
        public uint GsmKind { get; set; }
        public uint UmtsKind { get; set; }
        public uint LteKind { get; set; }
        public string Operator { get; set; }
    }

    /// <summary>
    /// What one modem sees in one step. A cell maps RIL record field names (the parameter mask
    /// names without their prefix: MCC, MNC, CELLID, EARFCN, ...) to values; an absent field leaves
    /// its mask bit clear.
    /// </summary>
    public class DriveModem
    {
        public uint SystemType { get; set; }
        public Dictionary<string, long> Lte { get; set; }
        public Dictionary<string, long> Umts { get; set; }
        public Dictionary<string, long> Gsm { get; set; }
        public List<Dictionary<string, long>> LteNeighbours { get; set; } = new List<Dictionary<string, long>>();
        public List<Dictionary<string, long>> UmtsNeighbours { get; set; } = new List<Dictionary<string, long>>();
        public List<Dictionary<string, long>> GsmNeighbours { get; set; } = new List<Dictionary<string, long>>();
        /// <summary>
        /// Null when the step gives none: the RIL driver keeps reporting the modem's last status (a
        /// modem never given one has none).
        /// </summary>
        public DriveRegStatus RegStatus { get; set; }
    }

    public class DriveStep
    {
        public DrivePosition Position { get; set; }
        /// <summary>
        /// One entry per modem; a missing or null entry is a modem without service.
        /// </summary>
        public List<DriveModem> Modems { get; set; } = new List<DriveModem>();

        /// <summary>
        /// What modem number index sees in this step.
        /// </summary>
        public DriveModem Modem(int index) => index < Modems.Count && Modems[index] != null ? Modems[index] : new DriveModem();
    }

    public class Drive
    {
        private readonly object gate = new object();
        private bool polled;

        public static Drive Instance { get; } = Instance ?? new Drive();

        /// <summary>
        /// The drive file: VALNETRO_DRIVE, else drive.json next to the app.
        /// </summary>
        public static string DefaultPath => Environment.GetEnvironmentVariable("VALNETRO_DRIVE") ?? Path.Combine(AppContext.BaseDirectory, "drive.json");

        public int ModemCount { get; private set; }
        public List<DriveStep> Steps { get; private set; }
        public int StepIndex { get; private set; }
        public DriveStep Current => Steps[StepIndex];

        /// <summary>
        /// Raised on the polling thread after another step became current.
        /// </summary>
        public event EventHandler StepChanged;

        private Drive()
        {
            Load(DefaultPath);
        }

        /// <summary>
        /// Reads a drive file and starts it again at its first step.
        /// </summary>
        public void Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            var file = JsonSerializer.Deserialize<DriveFile>(File.ReadAllText(path), options);
            if (file?.Steps == null || file.Steps.Count == 0)
            {
                throw new InvalidDataException($"The drive {path} has no steps.");
            }
            lock (gate)
            {
                ModemCount = file.ModemCount;
                Steps = file.Steps;
                polled = false;
                RilDriver.SetModemCount(ModemCount);
                Enter(0);
                HandRegStatuses(0);
            }
        }

        /// <summary>
        /// Marks the start of a poll: the first poll reads the first step, every later one the
        /// next step, and the last step holds.
        /// </summary>
        public void Poll()
        {
            lock (gate)
            {
                if (polled && StepIndex < Steps.Count - 1)
                {
                    Enter(StepIndex + 1);
                }
                polled = true;
                HandRegStatuses(Math.Min(StepIndex + 1, Steps.Count - 1));
            }
        }

        private void Enter(int index)
        {
            StepIndex = index;
            StepChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hands the RIL driver the registration statuses of the step the next poll reads: the app
        /// asks the driver for them just before it polls the modem.
        /// </summary>
        private void HandRegStatuses(int index)
        {
            for (int i = 0; i < ModemCount; i++)
            {
                var reg = Steps[index].Modem(i).RegStatus;
                if (reg != null)
                {
                    RilDriver.SetRegStatus(i, reg.SystemType, reg.GsmKind, reg.UmtsKind, reg.LteKind, reg.Operator);
                }
            }
        }

        private class DriveFile
        {
            public int ModemCount { get; set; }
            public List<DriveStep> Steps { get; set; }
        }
    }
}
