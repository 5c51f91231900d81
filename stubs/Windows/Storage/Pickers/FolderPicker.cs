// Stand-in for Windows.Storage.Pickers.FolderPicker (UWP): asks on the console, answered by the
// console command `pick PATH` (an existing folder; `pick` alone cancels).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Windows.Storage.Pickers
{
    public sealed class FolderPicker
    {
        /// <summary>
        /// The file types shown in the picker.
        /// </summary>
        public IList<string> FileTypeFilter { get; } = new List<string>();

        /// <summary>
        /// Waits for `pick PATH`; gives the folder, or null when cancelled or the folder does not exist.
        /// </summary>
        public async Task<StorageFolder> PickSingleFolderAsync()
        {
            Console.WriteLine("[picker] Choose a folder: pick PATH  (pick alone cancels)");
            var answer = (await Stubs.Prompts.Ask("pick"))?.Trim();
            if (string.IsNullOrEmpty(answer))
                return null;
            if (!Directory.Exists(answer))
            {
                Console.WriteLine("[picker] No such folder: " + answer);
                return null;
            }
            return new StorageFolder(Path.GetFullPath(answer));
        }
    }
}
