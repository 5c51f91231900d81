// Stand-in for Template10.Controls.ModalDialog: shows its content, and over it the modal content
// while IsModal is set.
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Template10.Controls
{
    public class ModalDialog : ContentControl
    {
        UIElement modalContent;
        bool isModal;

        public UIElement ModalContent
        {
            get => modalContent;
            set
            {
                if (Set(ref modalContent, value))
                    Adopt(value);
            }
        }

        public bool IsModal { get => isModal; set => Set(ref isModal, value); }

        /// <summary>
        /// While modal, the system back request is taken and does nothing.
        /// </summary>
        public bool DisableBackButtonWhenModal { get; set; }

        /// <summary>
        /// The content, then the modal content while modal.
        /// </summary>
        public override IEnumerable<object> GetChildren()
        {
            foreach (var child in base.GetChildren())
                yield return child;
            if (isModal && modalContent != null)
                yield return modalContent;
        }
    }
}
