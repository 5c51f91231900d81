// Stand-in for Windows.UI.Xaml.Controls.Primitives (UWP): buttons that click (console `click`), toggle
// buttons and range controls.
using System.Windows.Input;

namespace Windows.UI.Xaml.Controls.Primitives
{
    /// <summary>
    /// A clickable control: Click, then the Command when it can execute.
    /// </summary>
    public class ButtonBase : ContentControl
    {
        ICommand command;

        public event RoutedEventHandler Click;

        public ICommand Command { get => command; set => Set(ref command, value); }
        public object CommandParameter { get; set; }

        /// <summary>
        /// True when enabled and the command (if any) can execute.
        /// </summary>
        internal bool CanClick => IsEnabled && (command == null || command.CanExecute(CommandParameter));

        /// <summary>
        /// A click by the user (console `click`).
        /// </summary>
        internal void PerformClick() => OnClick();

        protected virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
            if (command != null && command.CanExecute(CommandParameter))
                command.Execute(CommandParameter);
        }
    }

    /// <summary>
    /// A button that toggles IsChecked when clicked, raising Checked or Unchecked, then Click.
    /// </summary>
    public class ToggleButton : ButtonBase
    {
        bool? isChecked = false;

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        public bool? IsChecked
        {
            get => isChecked;
            set
            {
                if (!Set(ref isChecked, value))
                    return;
                if (value == true)
                    Checked?.Invoke(this, new RoutedEventArgs());
                else if (value == false)
                    Unchecked?.Invoke(this, new RoutedEventArgs());
            }
        }

        protected override void OnClick()
        {
            OnToggle();
            base.OnClick();
        }

        protected virtual void OnToggle()
        {
            IsChecked = isChecked != true;
        }
    }

    public class RangeBase : Control
    {
        double value, minimum, maximum = 1;

        public double Minimum { get => minimum; set => Set(ref minimum, value); }
        public double Maximum { get => maximum; set => Set(ref maximum, value); }
        public double Value { get => value; set => Set(ref this.value, value); }
    }
}
