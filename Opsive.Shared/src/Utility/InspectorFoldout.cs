using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Shows a foldout within the inspector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class InspectorFoldout : Attribute
    {
        /// <summary>
        /// The title of the foldout.
        /// </summary>
        public string Title { get { return m_Title; } }

        /// <summary>
        /// Set only by the constructor and never changed afterwards. The title is stored exactly as
        /// passed, without any check.
        /// </summary>
        private string m_Title;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="title">The title of the inspector foldout.</param>
        public InspectorFoldout(string title)
        {
            m_Title = title;
        }
    }
}
