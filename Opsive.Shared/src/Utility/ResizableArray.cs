using System.Collections.Generic;

namespace Opsive.Shared.Utility
{
    public static class ResizableArray
    {
        /// <summary>
        /// Copies the elements from the ResizableArray into the given array, resizing the given array if necessary.
        /// </summary>
        /// <param name="resizableArray">The array to copy the elements from.</param>
        /// <param name="resultCopy">The array to copy the elements into (gets resized if necessary).</param>
        /// <typeparam name="T">The type of elements being copied.</typeparam>
        /// <returns>A ResizableArray of the given array.</returns>
        public static ResizableArray<T> Copy<T>(ResizableArray<T> resizableArray, ref T[] resultCopy)
        {
            // Elements are written from index 0. The count passed on is the number of elements
            // copied, for example 3 for a three-item source even if resultCopy holds 8.
            int count = 0;
            for (int i = 0; i < resizableArray.Count; i++)
            {
                // Checked before every write, so the array only grows when index count would fall
                // outside it.
                TypeUtility.ResizeIfNecessary(ref resultCopy, count + 1);
                resultCopy[count] = resizableArray[i];
                count++;
            }
            return new ResizableArray<T>(resultCopy, false, count);
        }

        /// <summary>
        /// Copies the elements from the list into the given array, resizing the given array if necessary.
        /// </summary>
        /// <param name="list">The list to copy the elements from.</param>
        /// <param name="resultCopy">The array to copy the elements into (gets resized if necessary).</param>
        /// <typeparam name="T">The type of elements being copied.</typeparam>
        /// <returns>A ResizableArray of the given array.</returns>
        public static ResizableArray<T> Copy<T>(IReadOnlyList<T> list, ref T[] resultCopy)
        {
            int count = 0;
            // A null list throws at list.Count. An empty list leaves resultCopy untouched and
            // passes on a count of 0.
            for (int i = 0; i < list.Count; i++)
            {
                TypeUtility.ResizeIfNecessary(ref resultCopy, count + 1);
                resultCopy[count] = list[i];
                count++;
            }
            return new ResizableArray<T>(resultCopy, false, count);
        }
    }
}
