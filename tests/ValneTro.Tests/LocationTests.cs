/*
 * Replays a one-step drive whose only fix is the given position and checks that
 * LocationService.IsAccurate rejects a fix while initializing, at 51 m accuracy or at 0,0. Dispose
 * reloads the default drive so later tests do not see the temporary one.
 */
using System;
using System.IO;
using Stubs;
using ValneTro.Services;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// LocationService.IsAccurate over fixes that the Geolocator stand-in replays from a drive.
    /// </summary>
    public class LocationTests : IDisposable
    {
        [Theory]
        [InlineData("\"latitude\": 48.1371, \"longitude\": 11.5754, \"accuracy\": 8", true)]
        [InlineData("\"latitude\": 48.1390, \"longitude\": 11.5800, \"accuracy\": 8, \"status\": \"Initializing\"", false)]
        [InlineData("\"latitude\": 48.1410, \"longitude\": 11.5850, \"accuracy\": 51", false)]
        [InlineData("\"latitude\": 0, \"longitude\": 0, \"accuracy\": 5", false)]
        public void IsAccurateFollowsTheLocator(string position, bool accurate)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "{\"modemCount\": 2, \"steps\": [{\"position\": {" + position + "}}]}");

            Drive.Instance.Load(path);

            Assert.Equal(accurate, LocationService.Instance.IsAccurate);
            File.Delete(path);
        }

        public void Dispose() => Drive.Instance.Load(Drive.DefaultPath);
    }
}
