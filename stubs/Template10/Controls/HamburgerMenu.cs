// Stand-in for Template10.Controls.HamburgerMenu: the shell around the navigation service's frame,
// with buttons that open pages, and the system back button while it is shown.
using System;
using System.Collections.Generic;
using Template10.Common;
using Template10.Services.NavigationService;
using Template10.Utils;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Template10.Controls
{
    /// <summary>
    /// A menu button: clicking it opens its page with its parameter; ClearHistory empties the back
    /// stack once that page is shown.
    /// </summary>
    public class HamburgerButtonInfo : Button
    {
        public Type PageType { get; set; }
        public object PageParameter { get; set; }
        public bool ClearHistory { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            (Parent as HamburgerMenu)?.Open(this);
        }
    }

    public class HamburgerMenu : Control
    {
        readonly Button backButton = new Button { Name = "backButton", Content = "Back" };
        INavigationService navigationService;
        UIElement content;
        Visibility hamburgerButtonVisibility;
        bool isFullScreen;

        public HamburgerMenu()
        {
            PrimaryButtons = new UIElementCollection(this);
            SecondaryButtons = new UIElementCollection(this);
            backButton.Click += (sender, e) => SystemNavigationManager.GetForCurrentView().RaiseBackRequested();
            Adopt(backButton);
        }

        public UIElementCollection PrimaryButtons { get; }

        public UIElementCollection SecondaryButtons { get; }

        /// <summary>
        /// The navigation service the buttons use; its frame becomes the content.
        /// </summary>
        public INavigationService NavigationService
        {
            get => navigationService;
            set
            {
                navigationService = value;
                Content = value?.Frame;
            }
        }

        public UIElement Content
        {
            get => content;
            set
            {
                if (Set(ref content, value))
                    Adopt(value);
            }
        }

        /// <summary>
        /// Whether the menu can be opened; collapsed, its buttons are out of reach.
        /// </summary>
        public Visibility HamburgerButtonVisibility { get => hamburgerButtonVisibility; set => Set(ref hamburgerButtonVisibility, value); }

        /// <summary>
        /// Shows the content alone, without the menu.
        /// </summary>
        public bool IsFullScreen { get => isFullScreen; set => Set(ref isFullScreen, value); }

        /// <summary>
        /// Applies the theme to the menu.
        /// </summary>
        public void RefreshStyles(ApplicationTheme theme, bool clearBackgrounds = false)
        {
            RequestedTheme = XamlUtils.ToElementTheme(theme);
        }

        /// <summary>
        /// Opens the button's page; with ClearHistory the back stack is emptied once it is shown.
        /// </summary>
        internal async void Open(HamburgerButtonInfo button)
        {
            if (navigationService == null || button.PageType == null)
                return;
            await navigationService.NavigateAsync(button.PageType, button.PageParameter);
            if (button.ClearHistory && navigationService.Frame.Content?.GetType() == button.PageType)
            {
                navigationService.Frame.BackStack.Clear();
                BootStrapper.Current?.UpdateShellBackButton();
            }
        }

        /// <summary>
        /// The system back button while shown, the menu's buttons unless full screen or the menu
        /// cannot be opened, then the content.
        /// </summary>
        public override IEnumerable<object> GetChildren()
        {
            if (SystemNavigationManager.GetForCurrentView().AppViewBackButtonVisibility == AppViewBackButtonVisibility.Visible)
                yield return backButton;
            if (!isFullScreen && hamburgerButtonVisibility == Visibility.Visible)
            {
                foreach (var button in PrimaryButtons)
                    yield return button;
                foreach (var button in SecondaryButtons)
                    yield return button;
            }
            if (content != null)
                yield return content;
        }
    }
}
