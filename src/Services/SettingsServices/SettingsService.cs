/*
 * Holds the app's user settings as one shared instance. Each property reads or writes a named
 * value through a Template10 settings helper and returns a built-in default when nothing is
 * stored. Many setters also act: they start or stop the notification, database, CSV and
 * live-upload services, or push the value into the shell, theme or display. CSV saving runs only
 * while both RecordingOn and SaveCellsToCSV are on, so each of those setters checks the other. The
 * login token lives in the Windows password vault under resource cmlogin and user name user, with
 * a field caching it after the first read.
 */
using ValneTro.Models;
using System;
using System.Collections.Generic;
using Windows.UI.Core;
using Windows.UI.Xaml;

namespace ValneTro.Services.SettingsServices
{
    public class SettingsService
    {

        static public SettingsService Instance { get; } = new SettingsService();
        /// <summary>
        /// Every property uses its own name (via nameof) as the storage key, so renaming a property
        /// makes earlier stored values unreachable.
        /// </summary>
        Template10.Services.SettingsService.ISettingsHelper _helper;

        /// <summary>
        /// Cache states: empty means the vault has not been read yet, "none" means it was read and
        /// held no token, anything else is the token.
        /// </summary>
        private string _LoginToken = string.Empty;
        
        SettingsService()
        {
            _helper = new Template10.Services.SettingsService.SettingsHelper();
        }

        public bool SaveCellsToCSV
        {
            get
            {
                return _helper.Read(nameof(SaveCellsToCSV), false);
            }
            set
            {
                _helper.Write(nameof(SaveCellsToCSV), value);

                // Turning CSV saving on starts it only while recording is on; turning it off stops
                // it whatever RecordingOn says.
                if (value && !CsvSavingService.Instance.IsRunning && RecordingOn)
                {
                    CsvSavingService.Instance.Start();
                }
                else if (!value && CsvSavingService.Instance.IsRunning)
                {
                    CsvSavingService.Instance.Stop();
                }
            }
        }

        public bool RecordingOn
        {
            get
            {
                // Recording counts as on when it was never set.
                return _helper.Read(nameof(RecordingOn), true);
            }
            set
            {
                _helper.Write(nameof(RecordingOn), value);

                // The notification service follows RecordingOn only while ShowNotifications is
                // set; the database service follows it always.
                if (value)
                {
                    if (ShowNotifications)
                    {
                        NotificationService.Instance.Start();
                    }
                    
                    DbSavingService.Instance.Start();
                }
                else
                {
                    if (ShowNotifications)
                    {
                        NotificationService.Instance.Stop();
                    }
                    
                   DbSavingService.Instance.Stop();
                }

                // Same two-flag rule as in SaveCellsToCSV, from the other side: recording on
                // starts CSV saving only if SaveCellsToCSV is set, recording off stops it.
                if (value && !CsvSavingService.Instance.IsRunning && SaveCellsToCSV)
                {
                    CsvSavingService.Instance.Start();
                }
                else if (!value && CsvSavingService.Instance.IsRunning)
                {
                    CsvSavingService.Instance.Stop();
                }
            }
        }

        public bool LiveUploadOn
        {
            get
            {
                return _helper.Read(nameof(LiveUploadOn), true);
            }
            set
            {
                _helper.Write(nameof(LiveUploadOn), value);

                // The upload service follows this flag alone, independent of RecordingOn, and
                // Start or Stop is called on every write.
                if (value)
                {
                    LiveUploadService.Instance.Start();
                }
                else
                {
                    LiveUploadService.Instance.Stop();
                }
            }
        }

        public bool UseRilApi
        {
            get
            {
                return _helper.Read(nameof(UseRilApi), false);
            }
            set
            {
                // Only stored; nothing here reacts to a change.
                _helper.Write(nameof(UseRilApi), value);
            }
        }

        public bool ShowNotifications
        {
            get
            {
                return _helper.Read(nameof(ShowNotifications), false);
            }
            set
            {
                _helper.Write(nameof(ShowNotifications), value);

                // This starts notifications regardless of RecordingOn.
                if (value)
                {
                    NotificationService.Instance.Start();
                }
                else
                {
                    NotificationService.Instance.Stop();
                }
            }
        }

        public bool KeepScreenOn
        {
            get
            {
                return _helper.Read(nameof(KeepScreenOn), false);
            }
            set
            {
                _helper.Write(nameof(KeepScreenOn), value);

                if (value)
                {
                    App.ActivateDisplay();
                }
                else
                {
                    App.ReleaseDisplay();
                }
            }
        }

        public bool UseShellBackButton
        {
            get
            {
                return _helper.Read(nameof(UseShellBackButton), true);
            }
            set
            {
                _helper.Write(nameof(UseShellBackButton), value);
                // The shell change goes through the navigation service's dispatcher wrapper, so it
                // runs on the UI thread rather than the caller's.
                Template10.Utils.Template10Utils.GetDispatcherWrapper(Template10.Common.BootStrapper.Current.NavigationService).Dispatch(() =>
                {
                    Template10.Common.BootStrapper.Current.ShowShellBackButton = value;
                    Template10.Common.BootStrapper.Current.UpdateShellBackButton();
                });
            }
        }

        public ApplicationTheme AppTheme
        {
            get
            {
                // Stored as the enum name. Nothing stored reads as "Light" and parses to Light; a
                // stored "Dark" parses to Dark; a stored string that does not parse, such as
                // "Blue", yields Dark.
                var theme = ApplicationTheme.Light;
                var value = _helper.Read(nameof(AppTheme), theme.ToString());
                return Enum.TryParse<ApplicationTheme>(value, out theme) ? theme : ApplicationTheme.Dark;
            }
            set
            {
                // After storing, the theme is applied to the current window's root element and the
                // hamburger menu styles are refreshed to match.
                _helper.Write(nameof(AppTheme), value.ToString());
                (Window.Current.Content as FrameworkElement).RequestedTheme = Template10.Utils.XamlUtils.ToElementTheme(value);
                Views.Shell.HamburgerMenu.RefreshStyles(value, true);
            }
        }

        public TimeSpan CacheMaxDuration
        {
            get
            {
                // Defaults to two days; the setter also copies the value to the BootStrapper.
                return _helper.Read(nameof(CacheMaxDuration), TimeSpan.FromDays(2));
            }
            set
            {
                _helper.Write(nameof(CacheMaxDuration), value);
                Template10.Common.BootStrapper.Current.CacheMaxDuration = value;
            }
        }

        public bool ShowHamburgerButton
        {
            get
            {
                return _helper.Read(nameof(ShowHamburgerButton), true);
            }
            set
            {
                _helper.Write(nameof(ShowHamburgerButton), value);
                Views.Shell.HamburgerMenu.HamburgerButtonVisibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsFullScreen
        {
            get
            {
                return _helper.Read(nameof(IsFullScreen), false);
            }
            set
            {
                _helper.Write(nameof(IsFullScreen), value);
                Views.Shell.HamburgerMenu.IsFullScreen = value;
            }
        }
        
        public string UserName
        {
            get
            {
                return _helper.Read(nameof(UserName), string.Empty);
            }
            set
            {
                _helper.Write(nameof(UserName), value);
            }
        }


        internal string LoginToken
        {
            get
            {
                // Once the cache is filled, reads never touch the vault again, including the
                // cached "none", which reads as empty.
                if (_LoginToken != string.Empty)
                {
                    if (_LoginToken == "none")
                        return (string.Empty);
                    else
                        return _LoginToken;
                }

                // First read: on a hit, RetrievePassword is needed because vault lookups return
                // credentials without their password loaded; the password is then cached.
                var passwordCredential = GetCredentialFromLocker();

                if (passwordCredential != null)
                {
                    passwordCredential.RetrievePassword();
                    _LoginToken = passwordCredential.Password;
                    return _LoginToken;
                }

                // Caching "none" stops repeated vault lookups when no token exists.
                _LoginToken = "none";

                return string.Empty;
            }
            set
            {
                // The old cmlogin credential is removed first, then a non-empty value is added, so
                // at most one entry remains; an empty value only clears it. Vault errors, such as
                // FindAllByResource throwing when nothing is stored, are swallowed.
                try
                {
                    var vault = new Windows.Security.Credentials.PasswordVault();

                    try
                    {
                        var PasswordCredentialList = vault.FindAllByResource("cmlogin");

                        if (PasswordCredentialList.Count > 0)
                        {
                            Windows.Security.Credentials.PasswordCredential existingCredentials = null;

                            if (PasswordCredentialList.Count == 1)
                            {
                                existingCredentials = PasswordCredentialList[0];
                            }
                            else
                            {
                                // With several credentials under cmlogin, the one for user name
                                // user is the one removed.
                                existingCredentials = vault.Retrieve("cmlogin", "user");
                            }

                            vault.Remove(existingCredentials);
                        }
                    }
                    catch { }

                    if (value != string.Empty)
                        vault.Add(new Windows.Security.Credentials.PasswordCredential("cmlogin", "user", value));
                }
                catch { }

                // The cache takes the value even if the vault failed; an empty value resets it, so
                // the next read checks the vault again and then caches "none".
                _LoginToken = value;
            }
        }

        /// <summary>
        /// Returns the stored cmlogin credential, or null when there is none or the vault throws;
        /// the password is not yet retrieved.
        /// </summary>
        private Windows.Security.Credentials.PasswordCredential GetCredentialFromLocker()
        {
            Windows.Security.Credentials.PasswordCredential credential = null;

            try
            {
                var vault = new Windows.Security.Credentials.PasswordVault();
                var PasswordCredentialList = vault.FindAllByResource("cmlogin");

                if (PasswordCredentialList.Count > 0)
                {
                    if (PasswordCredentialList.Count == 1)
                    {
                        credential = PasswordCredentialList[0];
                    }
                    else
                    {
                        // With several matches, the credential for user name user is chosen, the
                        // same rule the LoginToken setter uses.
                        credential = vault.Retrieve("cmlogin", "user");
                    }
                }
            }
            catch
            {
            }

            return credential;
        }
    }
}
