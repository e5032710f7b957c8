namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Utility functions for arrays of any type.
    /// </summary>
    public static class TypeUtility
    {
        /// <summary>
        /// Replaces the array with one of the given size if it is null or smaller, keeping the elements it had.
        /// </summary>
        /// <typeparam name="T">The type of elements within the array.</typeparam>
        /// <param name="array">The array to resize.</param>
        /// <param name="size">The number of elements the array must hold.</param>
        public static void ResizeIfNecessary<T>(ref T[] array, int size)
        {
            if (array == null || array.Length < size) {
                System.Array.Resize(ref array, size);
            }
        }
    }
}
