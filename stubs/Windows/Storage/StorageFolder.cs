// Stand-in for Windows.Storage folders and files (UWP): StorageFolder and StorageFile over real
// folders and files of this machine.
using System.IO;
using IOPath = System.IO.Path;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption
    {
        GenerateUniqueName,
        ReplaceExisting,
        FailIfExists,
        OpenIfExists,
    }

    public enum FileAccessMode
    {
        Read,
        ReadWrite,
    }

    public sealed class StorageFolder
    {
        internal StorageFolder(string path)
        {
            Path = path;
        }

        /// <summary>
        /// The folder's full path.
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Creates the file in this folder, or opens, replaces or renames it as the option says.
        /// </summary>
        public Task<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            var path = IOPath.Combine(Path, desiredName);
            if (File.Exists(path))
            {
                if (options == CreationCollisionOption.FailIfExists)
                    throw new IOException("Cannot create a file when that file already exists: " + path);
                for (int i = 2; options == CreationCollisionOption.GenerateUniqueName && File.Exists(path); i++)
                    path = IOPath.Combine(Path, $"{IOPath.GetFileNameWithoutExtension(desiredName)} ({i}){IOPath.GetExtension(desiredName)}");
            }
            using (new FileStream(path, options == CreationCollisionOption.ReplaceExisting ? FileMode.Create : FileMode.OpenOrCreate))
            {
            }
            return Task.FromResult(new StorageFile(path));
        }
    }

    public sealed class StorageFile
    {
        internal StorageFile(string path)
        {
            Path = path;
        }

        /// <summary>
        /// The file's full path.
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Opens the file as a random-access stream.
        /// </summary>
        public Task<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
        {
            var stream = accessMode == FileAccessMode.Read
                ? new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                : new FileStream(Path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            return Task.FromResult<IRandomAccessStream>(new FileRandomAccessStream(stream));
        }
    }
}
