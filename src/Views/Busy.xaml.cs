using Template10.Controls;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace ValneTro.Views
{
    public sealed partial class Busy : UserControl
    {
        /// <summary>
        /// The busy view last created (the root's modal content); its dispatcher reaches the UI
        /// thread from any thread.
        /// </summary>
        static Busy current;

        public Busy()
        {
            InitializeComponent();
            current = this;
        }

        /// <summary>
        /// Shows the text over the shell (the root ModalDialog made modal) or hides it again. Can be
        /// called from any thread; does nothing before the root element exists.
        /// </summary>
        public static void SetBusy(bool busy, string text = null)
        {
            var view = current;
            if (view == null)
                return;
            view.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                var modal = Window.Current.Content as ModalDialog;
                if (modal == null)
                    return;
                view.BusyTextBlock.Text = text;
                modal.IsModal = busy;
            });
        }
    }
}
