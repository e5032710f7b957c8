using System.Reflection;
using UnityEngine;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Utility file that uses reflection.
    /// </summary>
    public static class ReflectionUtility
    {
        /// <summary>
        /// Returns the non-public field.
        /// </summary>
        /// <typeparam name="T">The type of object containing the field.</typeparam>
        /// <param name="objectInstance">The instance of the object that contains the field.</param>
        /// <param name="fieldName">The name of the field.</param>
        /// <returns>The non-public field.</returns>
        public static object GetNonPublicField<T>(T objectInstance, string fieldName)
        {
            // Looks up the field on the runtime type, not on T. Private fields declared on a base
            // class are not found this way. A name that is not found throws
            // NullReferenceException.
            return objectInstance.GetType().GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objectInstance);
        }

        /// <summary>
        /// Sets the non-public field.
        /// </summary>
        /// <typeparam name="T">The type of object containing the field.</typeparam>
        /// <param name="objectInstance">The instance of the object that contains the field.</param>
        /// <param name="fieldName">The name of the field.</param>
        /// <param name="newValue">The new value.</param>
        public static void SetNonPublicField<T>(T objectInstance, string fieldName, object newValue)
        {
            // If T is a struct, the value is boxed, and SetValue changes the boxed copy, so the
            // caller's struct is not modified.
            objectInstance.GetType().GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objectInstance, newValue);
        }

        /// <summary>
        /// Copies the object.
        /// </summary>
        /// <param name="copyFrom">The object to copy from.</param>
        /// <param name="copyTo">The object to copy to.</param>
        public static void ObjectCopy(object copyFrom, object copyTo, bool requireSerialized = false)
        {
            var bindingFlags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            // Collects public and non-public instance fields of copyFrom's runtime type, not
            // including private fields declared on base classes. Fields are matched to copyTo by
            // name.
            var fields = copyFrom.GetType().GetFields(bindingFlags);
            var copyToType = copyTo.GetType();
            for (int i = 0; i < fields.Length; ++i) {
                var field = copyToType.GetField(fields[i].Name, bindingFlags);
                // Skipped when copyTo has no field of that name, or when its field type cannot
                // hold the source field's type.
                if (field == null || field.FieldType.IsAssignableFrom(fields[i].FieldType) == false) { continue; }

                // With requireSerialized set, only public fields or fields marked [SerializeField]
                // are copied.
                if (requireSerialized && (fields[i].IsPublic == false && fields[i].GetCustomAttribute<SerializeField>() == null)) { continue; }

                // This is a shallow copy, so reference-type fields end up shared by both objects.
                field.SetValue(copyTo, fields[i].GetValue(copyFrom));
            }
        }
    }
}
