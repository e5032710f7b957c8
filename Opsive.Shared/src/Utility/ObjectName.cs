using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Overrides the default object name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class ObjectName : Attribute
    {
        // The name that should replace the default object name.
        public string Name { get { return m_Name; } }

        /// <summary>
        /// Stays null when the parameterless constructor is used, so anything reading Name has to
        /// handle the case where no override was given.
        /// </summary>
        private string m_Name;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ObjectName() { }

        /// <summary>
        /// Initializes the name to the specified value.
        /// </summary>
        /// <param name="name">The name that should replace the default object name.</param>
        public ObjectName(string name)
        {
            m_Name = name;
        }
    }
}
