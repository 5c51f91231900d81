// Stand-in for Windows.UI.Notifications (UWP): toasts printed on the console as
// `[toast GROUP/TAG] title | text`; one live toast per group and tag, a newer one replacing it;
// removing a group prints each toast it removes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Windows.Data.Xml.Dom;

namespace Windows.UI.Notifications
{
    public sealed class ToastNotification
    {
        public ToastNotification(XmlDocument content)
        {
            Content = content;
        }

        public XmlDocument Content { get; }
        public string Group { get; set; } = "";
        public string Tag { get; set; } = "";
        public DateTimeOffset? ExpirationTime { get; set; }
        public bool SuppressPopup { get; set; }

        internal string Key => string.IsNullOrEmpty(Group) && string.IsNullOrEmpty(Tag) ? "" : $" {Group}/{Tag}";
    }

    public static class ToastNotificationManager
    {
        /// <summary>
        /// The toasts shown and not yet expired or removed.
        /// </summary>
        internal static readonly List<ToastNotification> Live = new List<ToastNotification>();

        /// <summary>
        /// The notifier that shows the app's toasts.
        /// </summary>
        public static ToastNotifier CreateToastNotifier() => new ToastNotifier();

        /// <summary>
        /// The app's shown toasts, to remove them.
        /// </summary>
        public static ToastNotificationHistory History { get; } = new ToastNotificationHistory();
    }

    public sealed class ToastNotifier
    {
        /// <summary>
        /// Shows the toast, replacing the live one with the same group and tag.
        /// </summary>
        public void Show(ToastNotification notification)
        {
            var texts = XDocument.Parse(notification.Content.GetXml()).Descendants("text").Select(t => t.Value);
            lock (ToastNotificationManager.Live)
            {
                ToastNotificationManager.Live.RemoveAll(t => t.ExpirationTime < DateTimeOffset.Now ||
                    (!string.IsNullOrEmpty(notification.Tag) && t.Tag == notification.Tag && t.Group == notification.Group));
                ToastNotificationManager.Live.Add(notification);
                Console.WriteLine($"[toast{notification.Key}] {string.Join(" | ", texts)}");
            }
        }
    }

    public sealed class ToastNotificationHistory
    {
        /// <summary>
        /// Removes the group's toasts, printing each.
        /// </summary>
        public void RemoveGroup(string group)
        {
            lock (ToastNotificationManager.Live)
            {
                foreach (var toast in ToastNotificationManager.Live.Where(t => t.Group == group && !(t.ExpirationTime < DateTimeOffset.Now)))
                    Console.WriteLine($"[toast{toast.Key}] removed");
                ToastNotificationManager.Live.RemoveAll(t => t.Group == group);
            }
        }
    }
}
