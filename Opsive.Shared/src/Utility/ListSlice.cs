using System;
using System.Collections.Generic;

namespace Opsive.Shared.Utility
{
    public static class ListSlice
    {
        /// <summary>
        /// Copy the elements of the ListSlice into the given array, resizing the array if necessary.
        /// </summary>
        /// <param name="list">What elements to copy.</param>
        /// <param name="resultCopy">What array to copy the elements into (will resize if needed).</param>
        /// <typeparam name="T">The type of elements to copy.</typeparam>
        /// <returns>A ListSlice of the given array.</returns>
        public static ListSlice<T> CopyTo<T>(ListSlice<T> list, ref T[] resultCopy) => list.CopyTo(ref resultCopy);

        /// <summary>
        /// A null list becomes an empty slice. The overload that takes only startIndex runs to the
        /// end of the list.
        /// </summary>
        public static ListSlice<T> ToListSlice<T>(this IReadOnlyList<T> x) => new ListSlice<T>(x, 0, x?.Count ?? 0);
        public static ListSlice<T> ToListSlice<T>(this IReadOnlyList<T> x, int startIndex) => new ListSlice<T>(x, startIndex, x?.Count ?? 0);
        /// <summary>
        /// endIndex is exclusive and is not checked against the list's Count.
        /// </summary>
        public static ListSlice<T> ToListSlice<T>(this IReadOnlyList<T> x, int startIndex, int endIndex) => new ListSlice<T>(x, startIndex, endIndex);
    }

    /// <summary>
    /// Non-copy-based substring of a list, list-based array, list, or single element.
    /// Can of greatest use with Jobs, allowing each thread to handle only a subset of the greater list.
    /// </summary>
    public struct ListSlice<T>
    {
        /// <summary>
        /// If this is a single element list, instead of containing an array or list, it will instead have this element.
        /// This is to avoid unnecessary allocations.
        /// </summary>
        private bool            m_SingleElementList;
        /// <summary>
        /// Holding one element inline avoids allocating a one-item array. m_List stays null in this
        /// mode.
        /// </summary>
        private T               m_SingleElement;

        private IReadOnlyList<T>m_List;   //The list we take elements from.
        /// <summary>
        /// Indices refer to m_List itself, not to a parent slice. For example, start 2 and end 5
        /// cover list items 2, 3 and 4, giving a Count of 3.
        /// </summary>
        private int             m_Start;  //Where to start. Inclusive.
        private int             m_End;    //Where to end. Exclusive.

        public int              Count       => m_End - m_Start;
        public T                Last        => m_SingleElementList ? m_SingleElement : m_List[m_End - 1];
        /// <summary>
        /// The index is relative to m_Start, so with start 2, index 0 reads m_List[2]. The only
        /// bounds checked are those of the underlying list.
        /// </summary>
        public T                this[int index] => (m_SingleElementList && index == 0) ? m_SingleElement : m_List[index + m_Start];
        /// <summary>
        /// A single-element slice never reports null, even when its element is the default value.
        /// </summary>
        public bool             IsNull      => !m_SingleElementList && m_List == null;


        /// <summary>
        /// Empty has a null list, so IsNull is true for it and Count is zero.
        /// </summary>
        public static ListSlice<T> Empty => new ListSlice<T>(null, 0, 0);


        public ListSlice(IReadOnlyList<T> list)
        {
            m_SingleElement     = default;
            m_SingleElementList = false;
            m_List              = list;
            m_Start             = 0;
            // A null list gives a Count of 0 instead of throwing.
            m_End               = list?.Count ?? 0;
        }


        public ListSlice(IReadOnlyList<T> list, int start, int end)
        {
            m_SingleElement     = default;
            m_SingleElementList = false;
            m_List              = list;
            m_Start             = start;
            // start and end are stored unchecked. An end below start gives a negative Count.
            m_End               = end;
        }

        public ListSlice(T element)
        {
            m_SingleElement     = element;
            m_SingleElementList = true;
            m_List              = default;
            m_Start             = 0;
            m_End               = 1;
        }


        /// <summary>
        /// Takes a slice of the current slice. The indices are relative to this slice's start.
        /// </summary>
        public ListSlice<T> NewSlice(int startIndex, int endIndex) => (m_SingleElementList && startIndex < endIndex) ? this : new ListSlice<T>(m_List, m_Start + startIndex, m_Start + endIndex);

        /// <summary>
        /// Sorts this slice of the list / array.
        /// </summary>
        public void Sort(T[] array, Comparer<T> comparer) => Array.Sort(array, m_Start, Count, comparer);

        /// <summary>
        /// Copy the elements of this slice into the given array, resizing the array if necessary.
        /// </summary>
        /// <param name="array">What array to copy the elements into (will resize if needed).</param>
        /// <returns>A ListSlice of the given array.</returns>
        public ListSlice<T> CopyTo(ref T[] array)
        {
            if (m_SingleElementList)
            {
                TypeUtility.ResizeIfNecessary(ref array, 1);
                array[0] = m_SingleElement;
                // The array may be longer than needed. The returned slice covers only index 0 up
                // to Count.
                return (array, 0, this.Count);
            }
            else if (m_List == null)
            {
                // The target array is left untouched and may itself be null in the returned empty
                // slice.
                return (array, 0, 0);
            }
            else
            {
                for (int i = m_Start; i < m_End; i++)
                {
                    // The target is checked before every write, so it only grows when the next
                    // index would fall outside it. The returned slice always starts at 0 and
                    // covers Count items, whatever the array's length.
                    TypeUtility.ResizeIfNecessary(ref array, i - m_Start + 1);
                    array[i - m_Start] = m_List[i];
                }
                return (array, 0, this.Count);
            }
        }

        public T[] ToArray()
        {
            T[] result = new T[Count];

            for (int i = m_Start; i < m_End; i++)
            {
                result[i - m_Start] = this[i - m_Start];
            }

            return result;
        }

        /// <summary>
        /// Does this list (slice) contain an element equal to the target? (Uses EqualityComparer<typeparamref name="T"/>.Default to compare elements).
        /// </summary>
        /// <param name="element">The element to compare against.</param>
        /// <returns>Whether or not the element was found.</returns>
        public bool Contains(T element)
        {
            if (m_SingleElementList)
            {
                return EqualityComparer<T>.Default.Equals(m_SingleElement, element);
            }
            else if (m_List == null)
            {
                return false;
            }
            else
            {
                for (int i = m_Start; i < m_End; i++)
                {
                    // Uses EqualityComparer<T>.Default, so T's own Equals decides, and two nulls
                    // count as equal.
                    if (EqualityComparer<T>.Default.Equals(m_List[i], element))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        //Conversions for syntactic sugar.
        public static implicit operator ListSlice<T>((IReadOnlyList<T> list, int start, int end) x) => new ListSlice<T>(x.list, x.start, x.end);
        /// <summary>
        /// The two-item tuple runs from start to the end of the list. A null list gives an end of
        /// 0.
        /// </summary>
        public static implicit operator ListSlice<T>((IReadOnlyList<T> list, int start) x) => new ListSlice<T>(x.list, x.start, x.list?.Count ?? 0);
        public static implicit operator ListSlice<T>(List<T> x) => new ListSlice<T>(x, 0, x?.Count ?? 0);
        public static implicit operator ListSlice<T>(T[] x) => new ListSlice<T>(x, 0, x?.Length ?? 0);
        public static implicit operator ListSlice<T>(ResizableArray<T> x) => new ListSlice<T>(x, 0, x?.Count ?? 0);
        /// <summary>
        /// A lone T becomes a single-element slice with no backing list.
        /// </summary>
        public static implicit operator ListSlice<T>(T x) => new ListSlice<T>(x);
    }
}
