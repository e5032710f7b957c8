using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Groups fields together within the inspector. Must be used along with DrawWithUOS and GroupEnd.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class Group : Attribute
    {
        /// <summary>
        /// The name of the group.
        /// </summary>
        public string Name { get { return m_Name; } }

        /// <summary>
        /// The attribute usage limits this to fields, with one per field and no inheritance. The
        /// name is kept as passed.
        /// </summary>
        private string m_Name;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        public Group(string name)
        {
            m_Name = name;
        }
    }
}
