/*
 * Runs a one-time update check when the page is shown and keeps the account toggle in step with
 * the stored login token. On the first navigation, it checks the saved token and clears it if the
 * server rejects it. It then downloads a text file whose first line is a dotted version and whose
 * second line is a release-notes link. It compares that version with the installed package and
 * offers an update dialog if the package is older. The upload, account and GPS buttons each reset
 * their toggle state instead of keeping what a click set.
 */
using System;
using ValneTro.Api;
using ValneTro.Services.SettingsServices;
using Template10.Services.NavigationService;
using Windows.ApplicationModel;
using Windows.Networking.Connectivity;
using Windows.Security.Cryptography;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.System;
using Windows.Web.Http;
using ValneTro.ViewModels;
using Windows.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.UI.Popups;

namespace ValneTro.Views
{
    public sealed partial class MainPage : Page
    {
        /// <summary>
        /// Static, so it is shared by every instance of the page for the life of the process; it is
        /// set only after a file with at least two lines has been read.
        /// </summary>
        static bool versionCheckDone = false;

        public MainPage()
        {
            InitializeComponent();
            // Keeps the page instance cached, so the constructor runs once while OnNavigatedTo
            // runs on every visit.
            NavigationCacheMode = NavigationCacheMode.Enabled;
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            #region Version check

            try
            {
                if (!versionCheckDone)
                {
                    // do a login check, if invalid - sign in again
                    bool? checkLogin = await Api.ApiMethods.CheckLogin(SettingsService.Instance.LoginToken);

                    // A null result leaves the token untouched; only an explicit false clears it.
                    if (checkLogin != null && !checkLogin.Value) SettingsService.Instance.LoginToken = string.Empty;

                    using HttpClient httpClient = new HttpClient();
                    // check for latest version
                    string str = await httpClient.GetStringAsync(new Uri(ApiMethods.ServiceAddress("http://updates.example/valnetrowm.txt")));
                    if (str != null)
                    {
                        // Expected format: line one holds a version such as "1.2.4" and line two
                        // holds an address.
                        var s = str.Split('\n');

                        if (s.Length > 1)
                        {
                            var lastVer = s[0].Trim();
                            var relNotes = s[1].Trim();

                            var v = lastVer.Split('.');
                            var curVer = Package.Current.Id.Version;
                            // Compare maj, min, build + revision
                            bool showPopup = false;
                            // Fewer than three version parts leaves showPopup false but still
                            // marks the check done.
                            if (v.Length > 2)
                            {
                                if (curVer.Major != UInt16.Parse(v[0]))
                                {
                                    showPopup = curVer.Major < UInt16.Parse(v[0]);
                                }
                                else if (curVer.Minor != UInt16.Parse(v[1]))
                                {
                                    showPopup = curVer.Minor < UInt16.Parse(v[1]);
                                }
                                else if (curVer.Build != UInt16.Parse(v[2]))
                                {
                                    showPopup = curVer.Build < UInt16.Parse(v[2]);
                                }
                                else if (v.Length > 3 && curVer.Revision < UInt16.Parse(v[3]))
                                {
                                    showPopup = true;
                                }
                            }
                            versionCheckDone = true;

                            if (showPopup)
                            {
                                // Marshals the dialog onto the UI thread.
                                await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
                                {
                                    // display popup
                                    MessageDialog md = new MessageDialog("New version " + lastVer + " available, you have " + string.Format("{0}.{1}.{2}.{3}", curVer.Major, curVer.Minor, curVer.Build, curVer.Revision) + ". Would you like to update?" +
                                        Environment.NewLine + Environment.NewLine + str, "Update available");
                                    md.Commands.Add(new UICommand("Yes") { Id = 1 });
                                    md.Commands.Add(new UICommand("No") { Id = 0 });
                                    // Id 1 is the "Yes" command added above.
                                    if ((int)(await md.ShowAsync()).Id == 1)
                                    {
                                        Uri relNotesUri;
                                        // Opens the second line only if it parses as an absolute
                                        // http or https URI; otherwise "Yes" does nothing.
                                        if (Uri.TryCreate(relNotes, UriKind.Absolute, out relNotesUri) &&
                                            (string.Equals(relNotesUri.Scheme, "https", StringComparison.OrdinalIgnoreCase) ||
                                             string.Equals(relNotesUri.Scheme, "http", StringComparison.OrdinalIgnoreCase)))
                                        {
                                            await Windows.System.Launcher.LaunchUriAsync(relNotesUri);
                                        }
                                    }
                                });
                            }
                        }
                    }
                }
            }
            catch { }
            #endregion

            // Runs whether or not the version check succeeded, so the toggle reflects the token
            // even after a cleared login.
            await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => accountButton.IsChecked = SettingsService.Instance.LoginToken != string.Empty);
        }

        /// <summary>
        /// Unchecks the toggle so it acts like a plain button, then opens the address in the system
        /// browser.
        /// </summary>
        async void uploadButton_Click(object sender, RoutedEventArgs e)
        {
            // Lets just redirect to the website csv just in case there's any issues.
            uploadButton.IsChecked = false;
            await Windows.System.Launcher.LaunchUriAsync(new Uri(ApiMethods.ServiceAddress("http://mapservice.example/csv.php")));
        }

        private async void accountButton_Click(object sender, RoutedEventArgs e)
        {
            // Undoes the toggle from the click so the checked state keeps meaning "logged in".
            accountButton.IsChecked = SettingsService.Instance.LoginToken != string.Empty;
            await NavigationService.GetForFrame(this.Frame).NavigateAsync(typeof(LoginPage));
        }

        private void gpsButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Re-checks the button whenever it is unchecked, so it cannot stay off.
            gpsButton.IsChecked = true;
        }
    }
}
