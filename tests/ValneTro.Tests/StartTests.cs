using System;
using System.IO;
using System.Reflection;
using Template10.Common;
using ValneTro.ViewModels;
using ValneTro.Views;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// The start job: Program.Main on the console screen, with a script that quits at once.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void MainEndsOnMainPageWithItsViewModelNavigatedTo()
        {
            // LocalState in a fresh folder; the login and version checks at start fail fast
            // against a closed local port.
            Environment.SetEnvironmentVariable("VALNETRO_LOCALSTATE", Directory.CreateTempSubdirectory("valnetro").FullName);
            Environment.SetEnvironmentVariable("VALNETRO_SERVER", "http://127.0.0.1:9");
            var input = Console.In;
            Console.SetIn(new StringReader("quit\n"));
            try
            {
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(input);
            }

            var navigation = BootStrapper.Current.NavigationService;
            var page = Assert.IsType<MainPage>(navigation.Frame.Content);
            var viewModel = Assert.IsType<MainPageViewModel>(page.DataContext);
            Assert.Same(navigation, viewModel.NavigationService);
        }
    }
}
