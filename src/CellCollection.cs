/*
 * Keeps a bindable list of cell models. It drops entries not updated for more than five seconds
 * and reorders the list so non-neighbor cells come before neighbor cells, keeping each group's
 * order.
 */
using System;
using System.Collections.ObjectModel;
using ValneTro.Models;
using Windows.UI.Xaml;

namespace ValneTro
{
    public class CellCollection : ObservableCollection<CellModel>
    {
        public CellCollection() : base() { }

        public void Sort()
        {
            MoveNeighborsToBottom();
        }

        static TimeSpan fiveSec = TimeSpan.FromSeconds(5);
        public void RemoveOld()
        {
            var dt = DateTime.Now;
            // Walks backwards so that RemoveAt does not shift items still to be checked.
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (dt - Items[i].LastUpdate > fiveSec)
                {
                    RemoveAt(i);
                }
            }
        }

        private void MoveNeighborsToBottom()
        {
            //Find the first Neighbor
            int lastMainIndex = 0;
            // Stops at the first neighbor; if there are no neighbors it equals Count and nothing
            // moves.
            while (Items.Count > lastMainIndex && !Items[lastMainIndex].IsNeighbor)
                lastMainIndex++;
            for (int i = 0; i < Items.Count; i++)
                if (i > lastMainIndex && !Items[i].IsNeighbor)
                {
                    // For [M1, N1, M2], lastMainIndex starts at 1, and M2 moves to index 1, giving
                    // [M1, M2, N1].
                    Move(i, lastMainIndex);
                    lastMainIndex++;
                }
        }
    }
}
