using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Inform the inspector what class the variable was before it was changed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class FormerlySerializedAs : Attribute
    {
        /// <summary>
        /// The weaved full name of the field.
        /// </summary>
        public string FullName { get { return m_FullName; } }

        /// <summary>
        /// This is separate from Unity's serialization attribute of the same name. It targets
        /// classes, not fields, and is stored as given.
        /// </summary>
        private string m_FullName;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="fullName">The weaved full name of the field.</param>
        public FormerlySerializedAs(string fullName)
        {
            m_FullName = fullName;
        }
    }
}
