/*
 * Backs a login page: it keeps the username and password the user types, posts them to a login
 * service as a JSON field inside a form-encoded body, and stores the returned token in the shared
 * settings singleton. The login and logout commands are created on first read. Whether they are
 * enabled depends on the credentials entered and on whether a token is stored. Username is written
 * through to settings, and the field initializer reads it back, so a saved name reappears on the
 * next visit. The navigation hooks save and restore Value across app suspension.
 */
using ValneTro.Api;
using ValneTro.Services.SettingsServices;
using ValneTro.Views;
using Microsoft.HockeyApp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Template10.Mvvm;
using Template10.Services.NavigationService;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Navigation;

namespace ValneTro.ViewModels
{
    public class LoginPageViewModel : ViewModelBase
    {
        private string _Value;

        public LoginPageViewModel()
        {
            _Value = "Default";
            // At design time the designer shows a placeholder instead of runtime data.
            if (DesignMode.DesignModeEnabled)
            {
                _Value = "Designtime value";
            }
        }

        public string Value
        {
            get { return _Value; }
            set { Set(ref _Value, value); }
        }


        public override async Task OnNavigatedToAsync(object parameter, NavigationMode mode, IDictionary<string, object> suspensionState)
        {
            // Suspension state takes priority over the navigation parameter, so a resumed page
            // gets the value saved in OnNavigatedFromAsync. A null stored entry or a null
            // parameter gives null.
            Value = suspensionState.ContainsKey(nameof(Value)) ? suspensionState[nameof(Value)]?.ToString() : parameter?.ToString();

            // Any non-empty stored token counts as logged in; the token is not checked against the
            // service here.
            if (SettingsService.Instance.LoginToken != "")
            {
                LoginStatusText = "Already logged in!";
            }

            await Task.CompletedTask;
        }

        public override async Task OnNavigatedFromAsync(IDictionary<string, object> suspensionState, bool suspending)
        {
            // Value is saved only when the app suspends, not on ordinary navigation away.
            if (suspending)
            {
                suspensionState[nameof(Value)] = Value;
            }
            await Task.CompletedTask;
        }

        public override async Task OnNavigatingFromAsync(NavigatingEventArgs args)
        {
            // Navigation away from the page is never blocked.
            args.Cancel = false;
            await Task.CompletedTask;
        }

        public string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                _Username = value;
                RaisePropertyChanged("Username");
                // Login enablement depends on both fields, so each edit makes the command
                // re-evaluate it.
                _LoginCommand.RaiseCanExecuteChanged();

                SettingsService.Instance.UserName = value;
            }
        }

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
                RaisePropertyChanged("Password");
                _LoginCommand.RaiseCanExecuteChanged();
            }
        }

        public string LoginStatusText
        {
            get
            {
                return _LoginStatusText;
            }
            set
            {
                _LoginStatusText = value;
                RaisePropertyChanged("LoginStatusText");
            }
        }

        /// <summary>
        /// The initializer reads the saved name straight from settings, without running the setter.
        /// </summary>
        private string _Username = SettingsService.Instance.UserName;
        private string _Password;
        private string _LoginStatusText;

        private DelegateCommand _LoginCommand;

        private DelegateCommand _LogoutCommand;

        public DelegateCommand LoginCommand
        {
            get
            {
                // The command is built on first access and the same instance is reused afterwards.
                return _LoginCommand
                    ??
                    (_LoginCommand = new DelegateCommand(async () =>
                    {
                        Busy.SetBusy(true, "Logging you in...");
                        using (var client = new HttpClient())
                        {
                            var url = ValneTro.Api.ApiMethods.ServiceAddress("https://api.valnetro.net/v4/json?action=login");
                            var values = new Dictionary<string, string>();
                            // The credentials are wrapped in two request objects, serialized to
                            // JSON and sent as the single form field "json".
                            values.Add("json", JsonConvert.SerializeObject(new SentLoginData(new LoginRequestData(Username, Password))));
                            var content = new FormUrlEncodedContent(values);
                            try
                            {
                                var response = await client.PostAsync(url, content).ConfigureAwait(false);

                                // Any status other than OK leaves the status text unchanged.
                                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                                {
                                    string data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                                    ValneTro.Api.ActionStringData result = JsonConvert.DeserializeObject<ValneTro.Api.ActionStringData>(data);

                                    // The service reports failure inside the data field itself.
                                    // The check ignores case and surrounding whitespace, so "
                                    // error " counts as a failure, while any other text is stored
                                    // as the token.
                                    if (result.data.Trim().ToUpper() != "ERROR")
                                    {
                                        SettingsService.Instance.LoginToken = result.data;
                                        // Logout becomes enabled once a token exists. The
                                        // null-conditional skips this if the logout command has
                                        // not been created yet.
                                        _LogoutCommand?.RaiseCanExecuteChanged();
                                        LoginStatusText = "Login ok!";
                                    }
                                    else
                                    {
                                        LoginStatusText = "Login failed! Please check your username and password!";
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Both network failures and JSON parsing failures arrive here;
                                // they are shown to the user and sent to HockeyApp telemetry.
                                LoginStatusText = "Internet connection failed! Error: " + ex.Message;
                                HockeyClient.Current.TrackException(ex);
                            }
                        }

                        // This runs after success, a rejected login and a caught failure alike, so
                        // the busy indicator is always cleared.
                        Busy.SetBusy(false);
                    },
                    () => { return !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password); })
                    );
            }
        }


        public DelegateCommand LogoutCommand
        {
            get
            {
                return _LogoutCommand
                    ??
                    (_LogoutCommand = new DelegateCommand(() =>
                    {
                        // Clearing the token and then refreshing the command makes the command
                        // disable itself.
                        SettingsService.Instance.LoginToken = string.Empty;
                        _LogoutCommand.RaiseCanExecuteChanged();
                        LoginStatusText = "Logged out.";
                    },
                    () => { return SettingsService.Instance.LoginToken != string.Empty; })
                    );
            }
        }
    }

}
