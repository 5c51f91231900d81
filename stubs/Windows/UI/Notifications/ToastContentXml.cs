// Stand-in for ToastContent.GetXml() (Microsoft.Toolkit.Uwp.Notifications on UWP): the served
// package's content turned into the XmlDocument a ToastNotification takes.
using Windows.Data.Xml.Dom;

namespace Microsoft.Toolkit.Uwp.Notifications
{
    public static class ToastContentXml
    {
        /// <summary>
        /// The toast's XML as a document.
        /// </summary>
        public static XmlDocument GetXml(this ToastContent content)
        {
            var document = new XmlDocument();
            document.LoadXml(content.GetContent());
            return document;
        }
    }
}
