namespace Opsive.Shared.Utility
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Stores an array and count. The array will automatically resize when additional items are added.
    /// </summary>
    /// <typeparam name="T">The type of object within the array.</typeparam>
    public class ResizableArray<T> : IList, IList<T>, IReadOnlyList<T>
    {
        /// <summary>
        /// Unity serializes both fields, so a saved count may be smaller than the saved array
        /// length.
        /// </summary>
        [Tooltip("The number of populated elements within the array. May be smaller than the array length but should not be bigger.")]
        [SerializeField] private int m_Count;
        [Tooltip("The Array of elements.")]
        [SerializeField] private T[] m_Array;

        public int Count { get { return m_Count; } }
        public T[] Array { get { return m_Array; } }
        /// <summary>
        /// With Count at 0 this reads index -1 and throws.
        /// </summary>
        public T Last { get { return m_Array[Count - 1]; } }

        /// <summary>
        /// These report the backing array's values, so IsFixedSize is true even though Add grows
        /// the storage.
        /// </summary>
        public bool IsFixedSize { get { return m_Array.IsFixedSize; } }
        public bool IsReadOnly { get { return m_Array.IsReadOnly; } }
        public bool IsSynchronized { get { return m_Array.IsSynchronized; } }
        public object SyncRoot { get { return m_Array.SyncRoot; } }
        /// <summary>
        /// Bounds are checked against the array length, not Count, so slots past Count can still be
        /// read and written.
        /// </summary>
        public T this[int index] { get { return m_Array[index]; } set { m_Array[index] = value; } }
        object IList.this[int index] { get { return ((IList)m_Array)[index]; } set { ((IList)m_Array)[index] = value; } } // Non generic access for the non-generic version.

        /// <summary>
        /// ResizableArray constructor.
        /// </summary>
        public ResizableArray()
        {
            Initialize(0);
        }

        /// <summary>
        /// ResizableArray constructor with a specified capacity.
        /// </summary>
        /// <param name="arraySize">The capacity.</param>
        public ResizableArray(int arraySize)
        {
            Initialize(arraySize);
        }

        /// <summary>
        /// Initialize the ResizableArray with a new array.
        /// </summary>
        /// <param name="newArray">The newArray.</param>
        /// <param name="copy">Should the array be copied or passed by reference?</param>
        /// <param name="count">The populated count.</param>
        public ResizableArray(T[] newArray, bool copy, int count)
        {
            Initialize(newArray, copy, count);
        }

        /// <summary>
        /// Initialize the ResizableArray with a new array.
        /// </summary>
        /// <param name="newList">The new list to initialize the ResizableArray with.</param>
        public ResizableArray(IReadOnlyList<T> newList, int count)
        {
            // Every item of the list is copied, while the populated count comes from the count
            // argument and may be lower.
            var newArray = new T[newList.Count];
            for (int i = 0; i < newList.Count; ++i) {
                newArray[i] = newList[i];
            }

            Initialize(newArray, false, count);
        }

        /// <summary>
        /// Initialize the ResizableArray with the default values.
        /// </summary>
        /// <param name="size">The size of the array to initialize.</param>
        public void Initialize(int size)
        {
            m_Array = new T[size];
            m_Count = 0;
        }

        /// <summary>
        /// Initialize the ResizableArray with a new array.
        /// </summary>
        /// <param name="newArray">The newArray.</param>
        /// <param name="copy">Should the array be copied or passed by reference?</param>
        public void Initialize(T[] newArray, bool copy)
        {
            if (newArray == null) {
                m_Array = new T[0];
            } else if (copy) {
                m_Array = new T[newArray.Length];
                newArray.CopyTo(m_Array, 0);
            } else {
                // The caller's array is shared, so later writes through either reference are seen
                // by both. Count becomes the full array length.
                m_Array = newArray;
            }
            m_Count = m_Array.Length;
        }

        /// <summary>
        /// Initialize the ResizableArray with a new array.
        /// </summary>
        /// <param name="newArray">The newArray.</param>
        /// <param name="copy">Should the array be copied or passed by reference?</param>
        /// <param name="count">The populated count.</param>
        public void Initialize(T[] newArray, bool copy, int count)
        {
            if (newArray == null) {
                m_Array = new T[0];
            } else if (copy) {
                m_Array = new T[newArray.Length];
                newArray.CopyTo(m_Array, 0);
            } else {
                m_Array = newArray;
            }
            // The count is taken as given and is not compared with the array length.
            m_Count = count;
        }

        /// <summary>
        /// Copies the specified array.
        /// </summary>
        /// <param name="newResizableArray">The new resizable array.</param>
        public void Initialize(ResizableArray<T> newResizableArray)
        {
            m_Count = newResizableArray.Count;
            m_Array = new T[newResizableArray.m_Array.Length];
            newResizableArray.m_Array.CopyTo(m_Array, 0);
        }

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public int Add(T item)
        {
            // The serialized array can be null, so storage starts here with one slot.
            if (m_Array == null) { // Initialize if the array is not yet initialized.
                m_Count = 0;
                m_Array = new T[1];
            } else if (m_Array.Length <= m_Count) { // Resize the array if the size of the array is below the index.
                // When full, the array grows by exactly one slot, so each Add past capacity copies
                // the whole array. Reserve capacity through the constructor or Resize to avoid
                // this.
                System.Array.Resize(ref m_Array, m_Count + 1);
            }
            m_Array[m_Count] = item;
            ++m_Count;
            // Returns the index the item was stored at.
            return m_Count - 1;
        }

        /// <summary>
        /// Generic add function.
        /// </summary>
        /// <param name="item">The item to add.</param>
        void ICollection<T>.Add(T item) { Add(item); }

        /// <summary>
        /// Non-generic add function.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public int Add(object item) { return Add((T)item); }

        /// <summary>
        /// Adds the specified list.
        /// </summary>
        /// <param name="items">The list to add.</param>
        /// <param name="startIndex">The start index of the list to copy. This allows for a subrange of elements to be added.</param>
        /// <param name="length">The length of the list to add. This allows for a subrange of elements to be added.</param>
        public void AddRange(IReadOnlyList<T> items, int startIndex = 0, int length = -1)
        {
            if (length < 0) {
                // A negative length means everything from startIndex to the end. For example, 5
                // items with startIndex 2 gives length 3.
                length = items.Count - startIndex;
            }

            var newCount = m_Count + length;
            if (m_Array == null) {
                m_Array = new T[newCount];
            } else if (m_Array.Length < newCount) {
                System.Array.Resize(ref m_Array, newCount);
            }

            for (int i = m_Count; i < newCount; ++i) {
                // Source index is i - m_Count + startIndex. With m_Count 4 and startIndex 2, i = 4
                // reads items[2].
                m_Array[i] = items[i - m_Count + startIndex];
            }
            m_Count = newCount;
        }

        /// <summary>
        /// Inserts the specified item at the index.
        /// </summary>
        /// <param name="index">The index of the item to insert.</param>
        /// <param name="item">The item.</param>
        public void Insert(int index, T item)
        {
            if (index < 0) {
                throw new ArgumentException("Index is lower than 0.");
            }

            if (m_Array == null) { // Initialize if the array is not yet initialized.
                m_Array = new T[1];
            }
            // Insert will grow the array by 1 if the index is larger than the capacity.
            if (index >= m_Array.Length) {
                // When the index is at or past capacity, the array grows to index + 1 and the
                // count jumps to index + 1. Slots between the old count and the index keep their
                // old contents or default. For example, length 2 and count 1 with an insert at 4
                // gives length 5 and count 5.
                System.Array.Resize(ref m_Array, index + 1);
                m_Count = index + 1;
            } else if (index > m_Count) { // The index is past the count but within the capacity. The count jumps to index + 1 as above.
                m_Count = index + 1;
            } else { // The new index isn't outside the capacity. Use the same capacity but add the item as another item will grow the array.
                // Appending a copy of the last item (or default when empty) raises the count by
                // one and grows storage if needed. The loop below then shifts items right from the
                // end down to index + 1. For example, [a,b,c] with x inserted at 1 becomes
                // [a,b,c,c], then [a,b,b,c], then [a,x,b,c].
                Add(m_Count > 0 ? m_Array[m_Count - 1] : default(T));
                // Move all of the items over starting at the end of the array.
                for (int i = m_Count - 1; i > index; --i) {
                    m_Array[i] = m_Array[i - 1];
                }
            }

            m_Array[index] = item;
        }

        /// <summary>
        /// Inserts the specified item at the index.
        /// </summary>
        /// <param name="index">The index of the item to insert.</param>
        /// <param name="item">The non-generic item.</param>
        public void Insert(int index, object item)
        {
            Insert(index, (T)item);
        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        /// <returns>True if the object is successfully removed.</returns>
        public bool Remove(T item)
        {
            // A null item returns false without searching, so a null entry can only be removed
            // through RemoveAt.
            if (item == null) {
                return false;
            }

            var isRef = item.GetType().IsClass;
            var equalityComparer = EqualityComparer<T>.Default;
            for (int i = 0; i < m_Count; ++i) {
                // Reference types match only by identity, and the runtime type of item decides
                // this. Value types use the default comparer. IndexOf and Contains always use the
                // default comparer, so an overridden Equals can make them find an item that Remove
                // does not.
                if (isRef ? (object)item == (object)m_Array[i] : equalityComparer.Equals(item, m_Array[i])) {
                    RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Non-generic remove.
        /// </summary>
        /// <param name="item">The non-generic item to remove.</param>
        public void Remove(object item)
        {
            Remove((T)item);
        }

        /// <summary>
        /// Removes the object at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to remove.</param>
        public void RemoveAt(int index)
        {
            // Later items shift one slot left. The index must be below Count, because nothing here
            // checks it.
            for (int i = index; i < m_Count - 1; ++i) {
                m_Array[i] = m_Array[i + 1];
            }
            --m_Count;
            // The freed tail slot is reset to default so the array does not keep holding the
            // removed item.
            m_Array[m_Count] = default(T);
        }

        /// <summary>
        /// Removes all of the items.
        /// </summary>
        public void RemoveAll()
        {
            for (int i = m_Count - 1; i >= 0; --i) {
                m_Array[i] = default(T);
            }
            m_Count = 0;
        }

        /// <summary>
        /// Removes all items that match the condition.
        /// </summary>
        /// <param name="condition">The condition to match.</param>
        /// <returns>The number of elements removed.</returns>
        public int RemoveAll(Func<T, bool> condition)
        {
            int count = 0;
            // Iterating backwards means the left shift in RemoveAt only moves items that were
            // already checked, so none are skipped.
            for (int i = m_Count - 1; i >= 0; --i) {
                if (condition.Invoke(m_Array[i])) {
                    RemoveAt(i);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Copies the populated elements to the specified array.
        /// </summary>
        /// <param name="array">The array to copy to.</param>
        /// <param name="index">The index in the destination array to begin the copy.</param>
        public void CopyTo(Array array, int index)
        {
            System.Array.Copy(m_Array, 0, array, index, Count);
        }

        /// <summary>
        /// Copies the populated elements to the specified array.
        /// </summary>
        /// <param name="array">The array to copy to.</param>
        /// <param name="index">The index in the destination array to begin the copy.</param>
        public void CopyTo(T[] array, int index)
        {
            System.Array.Copy(m_Array, 0, array, index, Count);
        }

        /// <summary>
        /// Copies the populated elements to the specified resizable array.
        /// </summary>
        /// <param name="resizableArray">The resizable array to copy to.</param>
        /// <param name="index">The index in the destination array to begin the copy.</param>
        public void CopyTo(ResizableArray<T> resizableArray, int index)
        {
            // The destination's count is not changed, and its array must already be long enough to
            // receive Count items at index.
            System.Array.Copy(m_Array, 0, resizableArray.Array, index, Count);
        }

        /// <summary>
        /// Copies elements to the specified resizable array.
        /// </summary>
        /// <param name="resizableArray">The resizable array to copy to.</param>
        /// <param name="start">The index in the destination array to begin the copy.</param>
        /// <param name="end">The number of elements to copy.</param>
        public void CopyTo(ResizableArray<T> resizableArray, int start, int end)
        {
            // Copying always starts at source index 0, and end is used as the number of elements,
            // not an end position.
            System.Array.Copy(m_Array, 0, resizableArray.Array, start, end);
        }

        /// <summary>
        /// Clears the count.
        /// </summary>
        public void Clear()
        {
            // Only the count is reset. The elements stay in the array and are still referenced;
            // RemoveAll() resets them to default.
            m_Count = 0;
        }

        /// <summary>
        /// Does the ResizableArray contain the specified item?
        /// </summary>
        /// <param name="item">The item to check.</param>
        /// <returns>True if the ResizableArray contains the item.</returns>
        public bool Contains(T item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Non-generic Contains.
        /// </summary>
        /// <param name="item">The non-generic item to check.</param>
        public bool Contains(object item)
        {
            return Contains((T)item);
        }

        /// <summary>
        /// Gets the index of the item.
        /// </summary>
        /// <param name="item">The item to get the index of.</param>
        /// <returns>The index of the item. Will return -1 if the array doesn't contain the item.</returns>
        public int IndexOf(T item)
        {
            var comparer = EqualityComparer<T>.Default;
            for (int i = 0; i < m_Count; ++i) {
                if (comparer.Equals(item, m_Array[i])) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Non-generic IndexOf.
        /// </summary>
        /// <param name="item">The non-generic item to get the index of.</param>
        public int IndexOf(object item)
        {
            return IndexOf((T)item);
        }

        /// <summary>
        /// Changes the previous index of an element to the new specified index.
        /// </summary>
        /// <param name="previousIndex">The current index of the element.</param>
        /// <param name="newIndex">The new index we are changing the element index to.</param>
        public void MoveElementIndex(int previousIndex, int newIndex)
        {
            // Out-of-range or equal indices return without changing anything.
            if (previousIndex == newIndex || previousIndex < 0 || newIndex < 0 || previousIndex >= Count || newIndex >= Count) {
                return;
            }
            
            // Move the index towards the end of the list.
            if (previousIndex < newIndex) {
                // Successive adjacent swaps carry the element to its new slot while the items
                // between move one step back. For example, moving 1 to 3 in [a,b,c,d] gives
                // [a,c,d,b].
                for (int i = previousIndex; i < newIndex; i++) {
                    // Swap the variables
                    var temp = m_Array[i];
                    m_Array[i] = m_Array[i + 1];
                    m_Array[i + 1] = temp;
                }
            } else { // Move the index towards the beginning of the list.
                // Here the element moves toward the front, and the items between move one step
                // toward the end. For example, moving 3 to 1 in [a,b,c,d] gives [a,d,b,c].
                for (int i = previousIndex; i > newIndex; i--) {
                    // Swap the variables
                    var temp = m_Array[i];
                    m_Array[i] = m_Array[i - 1];
                    m_Array[i - 1] = temp;
                }
            }
        }

        /// <summary>
        /// Sets array length to exact size (removes excess).
        /// </summary>
        public void Truncate()
        {
            // Afterwards capacity equals Count, so the next Add will resize the array again.
            System.Array.Resize(ref m_Array, m_Count);
        }

        /// <summary>
        /// Sets the count to the specified new count. If the new count is higher then the old count then it will be ignored.
        /// </summary>
        /// <param name="newCount">The new count. The count may only be lowered.</param>
        public void Trim(int newCount)
        {
            if (newCount > m_Count) {
                return;
            }

            // A negative newCount clamps to 0. Items past the new count stay in the array.
            m_Count = Mathf.Clamp(newCount, 0, m_Count);
        }

        /// <summary>
        /// Resize the array to the count. The array will not be resized to a smaller size.
        /// </summary>
        /// <param name="count">The new count.</param>
        public void Resize(int count)
        {
            if (count < 0) {
                count = 0;
            }

            if (m_Array == null) { // Initialize if the array is not yet initialized.
                m_Array = new T[count];
            } else if (m_Array.Length <= count) { // The array can only grow.
                System.Array.Resize(ref m_Array, count);
            }
            m_Count = count;
        }

        /// <summary>
        /// Sorts the current ResizableArray
        /// </summary>
        /// <param name="comparer">The comparer used to sort the array.</param>
        public void Sort(Comparer<T> comparer)
        {
            // Only the populated range [0, Count) is sorted.
            System.Array.Sort(m_Array, 0, m_Count, comparer);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; ++i) {
                // Count is read on every step, so items added or removed during enumeration change
                // what is visited.
                yield return m_Array[i];
            }
        }

        /// <summary>
        /// Non-generic GetEnumerator.
        /// </summary>
        /// <returns>An IEnumerator: GetEnumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var text = "";
            for (int i = 0; i < m_Count; ++i) {
                // Each item is written with its index, for example "|-0-| a |-1-| b ".
                text += string.Format("|-{0}-| {1} ", i, m_Array[i]);
            }
            return text;
        }
    }
}
