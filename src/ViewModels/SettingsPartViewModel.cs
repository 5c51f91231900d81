using System;
using Template10.Mvvm;
using ValneTro.Services;
using ValneTro.Services.SettingsServices;
using Windows.Storage.AccessCache;
using Windows.Storage.Pickers;
using Windows.UI.Xaml;

namespace ValneTro.ViewModels
{
    /// <summary>
    /// The settings part of the settings page: each property reads and writes its setting, whose
    /// setter starts or stops what it governs.
    /// </summary>
    public class SettingsPartViewModel : ViewModelBase
    {
        SettingsService _settings = SettingsService.Instance;
        private string _CsvFolderPath;

        public bool SaveCellsToCSV
        {
            get { return _settings.SaveCellsToCSV; }
            set { _settings.SaveCellsToCSV = value; RaisePropertyChanged(); }
        }

        public bool LiveUploadOn
        {
            get { return _settings.LiveUploadOn; }
            set { _settings.LiveUploadOn = value; RaisePropertyChanged(); }
        }

        public bool UseRilApi
        {
            get { return _settings.UseRilApi; }
            set { _settings.UseRilApi = value; RaisePropertyChanged(); }
        }

        public bool ShowNotifications
        {
            get { return _settings.ShowNotifications; }
            set { _settings.ShowNotifications = value; RaisePropertyChanged(); }
        }

        public bool KeepScreenOn
        {
            get { return _settings.KeepScreenOn; }
            set { _settings.KeepScreenOn = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// True for the light theme, false for the dark one.
        /// </summary>
        public bool UseLightThemeButton
        {
            get { return _settings.AppTheme == ApplicationTheme.Light; }
            set { _settings.AppTheme = value ? ApplicationTheme.Light : ApplicationTheme.Dark; RaisePropertyChanged(); }
        }

        public bool UseShellBackButton
        {
            get { return _settings.UseShellBackButton; }
            set { _settings.UseShellBackButton = value; RaisePropertyChanged(); }
        }

        public bool ShowHamburgerButton
        {
            get { return _settings.ShowHamburgerButton; }
            set { _settings.ShowHamburgerButton = value; RaisePropertyChanged(); }
        }

        public bool IsFullScreen
        {
            get { return _settings.IsFullScreen; }
            set { _settings.IsFullScreen = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// The folder picked for the CSV files in this run; null until one is picked.
        /// </summary>
        public string CsvFolderPath
        {
            get { return _CsvFolderPath; }
            set { Set(ref _CsvFolderPath, value); }
        }

        /// <summary>
        /// Lets the user pick the CSV folder; the folder is remembered as "PickedFolderToken" for
        /// later runs and used by the CSV saver from now on. Cancelling changes nothing.
        /// </summary>
        public async void PickCsvFolder()
        {
            var picker = new FolderPicker();
            picker.FileTypeFilter.Add("*");
            var folder = await picker.PickSingleFolderAsync();
            if (folder == null)
                return;
            StorageApplicationPermissions.FutureAccessList.AddOrReplace("PickedFolderToken", folder);
            CsvSavingService.Instance.SaveFolder = folder;
            CsvFolderPath = folder.Path;
        }
    }
}
