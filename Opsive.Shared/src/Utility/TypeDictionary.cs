using System;
using System.Collections.Generic;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Stores objects under the pair of their type and an ID.
    /// </summary>
    public class TypeDictionary
    {
        private Dictionary<(Type, uint), object> m_Dictionary = new Dictionary<(Type, uint), object>();

        /// <summary>
        /// Try to store the given object, marked with the given ID.
        /// </summary>
        /// <typeparam name="T">The type of object to store.</typeparam>
        /// <param name="obj">The object to store.</param>
        /// <param name="id">The ID to mark the object with.</param>
        /// <returns>False if this exact key was already taken.</returns>
        public bool TrySet<T>(T obj, uint id)
        {
            return m_Dictionary.TryAdd((typeof(T), id), obj);
        }

        /// <summary>
        /// Store the given object, marked with the given ID, replacing any object of that key.
        /// </summary>
        /// <typeparam name="T">The type of object to store.</typeparam>
        /// <param name="obj">The object to store.</param>
        /// <param name="id">The ID to mark the object with.</param>
        public void Set<T>(T obj, uint id)
        {
            m_Dictionary[(typeof(T), id)] = obj;
        }

        /// <summary>
        /// Try to retrieve the target object.
        /// </summary>
        /// <typeparam name="T">The type of object to retrieve.</typeparam>
        /// <param name="id">The ID that was used to mark the object to retrieve.</param>
        /// <param name="value">The object retrieved.</param>
        /// <returns>False if no object of the given type-ID pair was found.</returns>
        public bool TryGet<T>(uint id, out T value)
        {
            if (m_Dictionary.TryGetValue((typeof(T), id), out var obj)) {
                value = (T)obj;
                return true;
            }
            value = default;
            return false;
        }

        /// <summary>
        /// Retrieve the target object.
        /// </summary>
        /// <typeparam name="T">The type of object to retrieve.</typeparam>
        /// <param name="id">The ID that was used to mark the object to retrieve.</param>
        /// <returns>The object retrieved (default if no object of the given type-ID pair was found).</returns>
        public T Get<T>(uint id)
        {
            TryGet(id, out T value);
            return value;
        }

        /// <summary>
        /// Remove the target object.
        /// </summary>
        /// <typeparam name="T">The type of object to remove.</typeparam>
        /// <param name="id">The ID that was used to mark the object to remove.</param>
        /// <returns>The object removed (default if no object of the given type-ID pair was found).</returns>
        public T Remove<T>(uint id)
        {
            return m_Dictionary.Remove((typeof(T), id), out var obj) ? (T)obj : default;
        }
    }
}
