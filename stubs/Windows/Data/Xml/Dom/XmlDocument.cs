// Stand-in for Windows.Data.Xml.Dom.XmlDocument (UWP): an XML document (a toast's content) over
// System.Xml.Linq.
using System.Xml.Linq;

namespace Windows.Data.Xml.Dom
{
    public sealed class XmlDocument
    {
        XDocument document = new XDocument();

        /// <summary>
        /// Parses the text as the document; throws on malformed XML.
        /// </summary>
        public void LoadXml(string xml)
        {
            document = XDocument.Parse(xml);
        }

        /// <summary>
        /// The document as XML text.
        /// </summary>
        public string GetXml() => document.ToString(SaveOptions.DisableFormatting);
    }
}
