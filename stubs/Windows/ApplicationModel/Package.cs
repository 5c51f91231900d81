// Stand-in for Windows.ApplicationModel.Package (UWP): the installed package, read from the app's
// manifest (Package.appxmanifest next to the app).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Windows.ApplicationModel
{
    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }

    public sealed class PackageId
    {
        /// <summary>
        /// The identity name.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// The identity version.
        /// </summary>
        public PackageVersion Version { get; internal set; }
    }

    public sealed class Package
    {
        static readonly Lazy<Package> current = new Lazy<Package>(() => new Package(Path.Combine(AppContext.BaseDirectory, "Package.appxmanifest")));

        /// <summary>
        /// The app's package, read from its manifest on first use.
        /// </summary>
        public static Package Current => current.Value;

        Package(string manifest)
        {
            if (!File.Exists(manifest))
                throw new FileNotFoundException("The app's manifest is missing: " + manifest, manifest);
            var root = XDocument.Load(manifest).Root;
            XElement Child(XElement parent, string name) => parent.Elements().First(e => e.Name.LocalName == name);
            var identity = Child(root, "Identity");
            var version = Version.Parse((string)identity.Attribute("Version"));
            Id = new PackageId
            {
                Name = (string)identity.Attribute("Name"),
                Version = new PackageVersion { Major = (ushort)version.Major, Minor = (ushort)version.Minor, Build = (ushort)version.Build, Revision = (ushort)version.Revision },
            };
            var properties = Child(root, "Properties");
            DisplayName = Child(properties, "DisplayName").Value;
            PublisherDisplayName = Child(properties, "PublisherDisplayName").Value;
        }

        /// <summary>
        /// The identity: name and version.
        /// </summary>
        public PackageId Id { get; }

        /// <summary>
        /// The name shown for the app.
        /// </summary>
        public string DisplayName { get; }

        /// <summary>
        /// The name shown for the publisher.
        /// </summary>
        public string PublisherDisplayName { get; }
    }
}
