using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Allows for the variable's display name to be sanitized.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class LabelOverride : Attribute
    {
        /// <summary>
        /// The sanitized text.
        /// </summary>
        public string Text { get { return m_Text; } }

        /// <summary>
        /// Stored as passed. AllowMultiple is false, so a field carries at most one label override.
        /// </summary>
        private string m_Text;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="text">The sanitized text.</param>
        public LabelOverride(string text)
        {
            m_Text = text;
        }
    }
}
