using System;
using System.Collections.Generic;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Specialized caching mechanism that allows generic typed objects to be returned to a cache to be reused later. This will reduce the amount of memory spent compared
    /// to creating a new instance of the object each time.
    /// </summary>
    public static class GenericObjectPool
    {
        /// <summary>
        /// Maps each type to a Stack&lt;T&gt; stored as object. Only Return adds entries, so the
        /// cast back to Stack&lt;T&gt; always matches the key. The pool is static and shared by all
        /// callers.
        /// </summary>
        private static Dictionary<Type, object> s_GenericPool = new Dictionary<Type, object>();

        /// <summary>
        /// Retrieves an object of type T from the pool. If the object is not within the pool then a new object will be created.
        /// </summary>
        /// <typeparam name="T">The type of object to retrieve.</typeparam>
        /// <returns>An instance of the object which was retrieved from the pool.</returns>
        public static T Get<T>()
        {
            object value;
            if (s_GenericPool.TryGetValue(typeof(T), out value)) {
                var typedStack = value as Stack<T>;
                // A type that has been pooled before but is now drained falls through to creating
                // a new instance.
                if (typedStack.Count > 0) {
                    return typedStack.Pop();
                }
            }

            // Arrays have no parameterless constructor, so a zero-length array of T is created
            // instead.
            if (typeof(T).IsArray) {
                return (T)Activator.CreateInstance(typeof(T), 0);
            }

            // Requires a public parameterless constructor. For a value type this yields its
            // default value.
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// Returns an object back to the pool.
        /// </summary>
        /// <typeparam name="T">The type of object being returned.</typeparam>
        /// <param name="obj">The object being returned to the pool.</param>
        public static void Return<T>(T obj)
        {
            object value;
            // Pooled under the static type T, not obj's runtime type, so Get has to ask for the
            // same T. Objects are not reset, and an instance returned twice is handed out twice.
            if (s_GenericPool.TryGetValue(typeof(T), out value)) {
                var typedStack = value as Stack<T>;
                typedStack.Push(obj);
            } else {
                var newStack = new Stack<T>();
                newStack.Push(obj);
                s_GenericPool.Add(typeof(T), newStack);
            }
        }
    }
}
