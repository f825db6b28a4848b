/*
 * Keeps items in ascending order: insertions ignore the requested index and take a binary-searched
 * slot, and replacing an item reorders it through Move calls.
 */
using System.Collections.ObjectModel;

namespace TeldeLia.Models;

public class SortedObservableCollection<T> : ObservableCollection<T> where T : IComparable<T>
{
    protected override void InsertItem(int index, T item)
    {
        // A miss returns the complement of the next larger item's index: inserting 4 into [1,3,5]
        // gives -3, then 2.
        var position = this.ToList().BinarySearch(item);
        if (position < 0)
            position = ~position;
        base.InsertItem(position, item);
    }

    protected override void SetItem(int index, T item)
    {
        base.SetItem(index, item);
        Sort();
    }

    private void Sort()
    {
        var sorted = this.OrderBy(x => x).ToList();
        for (var i = 0; i < sorted.Count; i++)
        {
            // The search starts at i: with duplicate items an earlier equal copy is already in place.
            if (!this[i].Equals(sorted[i]))
            {
                Move(this.ToList().IndexOf(sorted[i], i), i);
            }
        }
    }
}
