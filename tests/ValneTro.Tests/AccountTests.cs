using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Stubs.Server;
using ValneTro.Api;
using ValneTro.Services.SettingsServices;
using ValneTro.ViewModels;
using ValneTro.Views;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Log in and out on the login page, the login check and the update check at start, against the
    /// mapping-service stand-in.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// LoginToken is not public, so it is read and written by reflection on the shared settings
        /// instance.
        /// </summary>
        static readonly PropertyInfo loginToken = typeof(SettingsService).GetProperty("LoginToken", BindingFlags.NonPublic | BindingFlags.Instance);

        static string Token
        {
            get => (string)loginToken.GetValue(SettingsService.Instance);
            set => loginToken.SetValue(SettingsService.Instance, value);
        }

        /// <summary>
        /// Starts the service stand-in on a free port with the account demo:secret (unless none)
        /// and the given version line, and points the app at it.
        /// </summary>
        static IDisposable Serve(string version = "1.2.0.0", bool withAccount = true)
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so that
            // MappingServer can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var dir = Directory.CreateTempSubdirectory("valnetro-srv").FullName;
            var versionFile = Path.Combine(dir, "valnetrowm.txt");
            // Two lines: the version the service offers, then the release notes address that the
            // start test expects the update dialog to launch.
            File.WriteAllText(versionFile, version + "\nhttps://mapservice.example/releasenotes.html\n");
            var accounts = new Dictionary<string, string>();
            if (withAccount)
                accounts["demo"] = "secret";
            Environment.SetEnvironmentVariable("VALNETRO_SERVER", "http://127.0.0.1:" + port);
            // Each test disposes the returned handle at the end of its using block.
            return MappingServer.Start(port, accounts, versionFile, dir);
        }

        /// <summary>
        /// The tests expect nothing to answer on port 9 of the loopback address, so every call
        /// fails to connect.
        /// </summary>
        static void NoService() => Environment.SetEnvironmentVariable("VALNETRO_SERVER", "http://127.0.0.1:9");

        /// <summary>
        /// Runs the login command with the fields typed and returns the status text it ends with.
        /// </summary>
        static string Login(string user, string password, LoginPageViewModel viewModel = null)
        {
            // The token is cleared first, so the status text reflects only this login.
            Token = string.Empty;
            viewModel ??= new LoginPageViewModel();
            var command = viewModel.LoginCommand;
            viewModel.Username = user;
            // With the password still empty the command must refuse to run, which shows that
            // CanExecute depends on the password.
            viewModel.Password = "";
            Assert.False(command.CanExecute());
            viewModel.Password = password;
            // Execute returns before the login ends, so the status is polled up to 200 times 50 ms
            // (10 s). If it is never set, null is returned.
            command.Execute();
            for (int i = 0; i < 200 && viewModel.LoginStatusText == null; i++)
                Thread.Sleep(50);
            return viewModel.LoginStatusText;
        }

        /// <summary>
        /// Program.Main on the console screen with the commands given; returns what it printed.
        /// </summary>
        static string Start(string commands)
        {
            // The static flag is reset so that every Start runs the version check again. Without
            // this, an earlier Start in the same process would skip it.
            typeof(MainPage).GetField("versionCheckDone", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            var input = Console.In;
            var output = Console.Out;
            var console = new StringWriter();
            // Each line of commands is one console-screen command. The writer is synchronized
            // because the app may print from other threads.
            Console.SetIn(new StringReader(commands));
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                // Main is not public, so it is called by reflection. An exception it throws
                // arrives wrapped in a TargetInvocationException.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restored in finally, so a failing Main leaves no redirected console for later
                // tests.
                Console.SetIn(input);
                Console.SetOut(output);
            }
            return console.ToString();
        }

        [Fact]
        public async Task LoginStoresAnAcceptedTokenAndLogoutClearsIt()
        {
            using (Serve())
            {
                var viewModel = new LoginPageViewModel();
                int logoutChanged = 0;
                // Counts CanExecuteChanged: once when the login succeeds and once more on logout.
                viewModel.LogoutCommand.CanExecuteChanged += (s, e) => logoutChanged++;
                Assert.Equal("Login ok!", Login("demo", "secret", viewModel));
                // The service accepts the stored token, so the token stored is the one it issued.
                Assert.True(await ApiMethods.CheckLogin(Token));
                Assert.Equal(1, logoutChanged);

                viewModel.LogoutCommand.Execute();
                Assert.Equal("Logged out.", viewModel.LoginStatusText);
                Assert.Equal(2, logoutChanged);
                Assert.Equal(string.Empty, Token);
            }
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            using (Serve())
            {
                Assert.Equal("Login failed! Please check your username and password!", Login("demo", "wrong"));
                Assert.Equal(string.Empty, Token);
            }
        }

        [Fact]
        public void WithoutTheServiceLoginReportsTheConnection()
        {
            NoService();
            // Only the start is fixed; the rest of the message is the connection error's own text.
            Assert.StartsWith("Internet connection failed! Error: ", Login("demo", "secret"));
        }

        [Fact]
        public async Task CheckLoginAnswersFalseForAnEmptyOrUnknownHashAndNullWithoutTheService()
        {
            // CheckLogin has three answers. An empty token gives false even with no service, a
            // token with no service gives null, and a token the service does not know gives false.
            NoService();
            Assert.False(await ApiMethods.CheckLogin(""));
            Assert.Null(await ApiMethods.CheckLogin("some-token"));
            using (Serve())
            {
                Assert.False(await ApiMethods.CheckLogin("some-token"));
            }
        }

        [Fact]
        public void AtStartARejectedTokenIsClearedAndANewerVersionOffersTheReleaseNotes()
        {
            // Without an account the service knows no token, so the stale one is rejected.
            using (Serve("1.3.0.0", withAccount: false))
            {
                Token = "stale-token";
                // The "choose Yes" line answers the update dialog; the launch line asserted below
                // follows from it.
                var console = Start("wait 3\nshow\nchoose Yes\nwait 1\nquit\n");

                Assert.Equal(string.Empty, Token);
                Assert.Contains("accountButton: Account [ ]", console);
                Assert.Contains("[dialog] Update available: New version 1.3.0.0 available, you have 1.2.0.0.", console);
                Assert.Contains("[launch] https://mapservice.example/releasenotes.html", console);
            }
        }

        [Theory]
        [InlineData("1.2.0.0")]
        [InlineData("1.1.5.0")]
        [InlineData("0.3.0.0")]
        public void AtStartAnAcceptedTokenChecksTheAccountButtonAndTheSameOrAnOlderVersionOffersNothing(string version)
        {
            using (Serve(version))
            {
                // The login leaves an accepted token for the start-up check to find.
                Assert.Equal("Login ok!", Login("demo", "secret"));
                var console = Start("wait 3\nshow\nquit\n");

                Assert.NotEqual(string.Empty, Token);
                Assert.Contains("accountButton: Account [x]", console);
                Assert.DoesNotContain("[dialog]", console);
                // Cleared because the token outlives the test in the shared settings.
                Token = string.Empty;
            }
        }

        [Fact]
        public void AtStartWithoutTheServiceTheTokenStaysAndTheAccountButtonIsChecked()
        {
            // When the service cannot be reached the check has no answer, so the token is kept and
            // the account still counts as logged in.
            NoService();
            Token = "kept-token";
            var console = Start("wait 3\nshow\nquit\n");

            Assert.Equal("kept-token", Token);
            Assert.Contains("accountButton: Account [x]", console);
            Token = string.Empty;
        }
    }
}
