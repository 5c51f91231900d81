// Stand-in for Windows.Storage.Streams (UWP): a file's random-access stream, output streams at a
// position of it, and DataWriter, which buffers text and writes it to the stream on StoreAsync.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Windows.Storage.Streams
{
    public interface IOutputStream : IDisposable
    {
        /// <summary>
        /// Writes the bytes at the stream's position; gives the count written.
        /// </summary>
        Task<uint> WriteAsync(byte[] buffer);

        /// <summary>
        /// Flushes what was written to the file.
        /// </summary>
        Task<bool> FlushAsync();
    }

    public interface IRandomAccessStream : IDisposable
    {
        /// <summary>
        /// The stream's length in bytes.
        /// </summary>
        ulong Size { get; }

        /// <summary>
        /// An output stream writing into this one from the position on.
        /// </summary>
        IOutputStream GetOutputStreamAt(ulong position);

        /// <summary>
        /// Flushes what was written to the file.
        /// </summary>
        Task<bool> FlushAsync();
    }

    sealed class FileRandomAccessStream : IRandomAccessStream
    {
        readonly FileStream stream;

        internal FileRandomAccessStream(FileStream stream)
        {
            this.stream = stream;
        }

        public ulong Size => (ulong)stream.Length;

        public IOutputStream GetOutputStreamAt(ulong position) => new OutputStreamAt(stream, (long)position);

        public async Task<bool> FlushAsync()
        {
            await stream.FlushAsync();
            return true;
        }

        public void Dispose() => stream.Dispose();

        /// <summary>
        /// Writes into the shared file stream from its own position; disposing it leaves the file open.
        /// </summary>
        sealed class OutputStreamAt : IOutputStream
        {
            readonly FileStream stream;
            long position;

            internal OutputStreamAt(FileStream stream, long position)
            {
                this.stream = stream;
                this.position = position;
            }

            public async Task<uint> WriteAsync(byte[] buffer)
            {
                stream.Position = position;
                await stream.WriteAsync(buffer, 0, buffer.Length);
                position += buffer.Length;
                return (uint)buffer.Length;
            }

            public async Task<bool> FlushAsync()
            {
                await stream.FlushAsync();
                return true;
            }

            public void Dispose()
            {
            }
        }
    }

    public sealed class DataWriter : IDisposable
    {
        readonly IOutputStream stream;
        readonly MemoryStream buffer = new MemoryStream();

        public DataWriter(IOutputStream outputStream)
        {
            stream = outputStream;
        }

        /// <summary>
        /// Buffers the text as UTF-8; gives its length in bytes.
        /// </summary>
        public uint WriteString(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            buffer.Write(bytes, 0, bytes.Length);
            return (uint)bytes.Length;
        }

        /// <summary>
        /// Writes the buffered bytes to the output stream; gives the count written.
        /// </summary>
        public async Task<uint> StoreAsync()
        {
            var bytes = buffer.ToArray();
            buffer.SetLength(0);
            return await stream.WriteAsync(bytes);
        }

        /// <summary>
        /// Closes the writer and its output stream.
        /// </summary>
        public void Dispose() => stream.Dispose();
    }
}
