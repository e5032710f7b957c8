using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Adding this attribute will force the inspector to display dropdown menu to let the developer choose a reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class ReflectedTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets the return type set for reference. Only types that equal this type can be set for the variable.
        /// </summary>
        public Type ReturnType { get { return m_ReturnType; } }

        /// <summary>
        /// Null when the parameterless constructor was used. Otherwise the type is stored exactly
        /// as passed, with no check against the field it decorates.
        /// </summary>
        private Type m_ReturnType;

        /// <summary>
        /// Default constructor. The type will use the field's type as the return type.
        /// </summary>
        public ReflectedTypeAttribute() : this(null) { }

        /// <summary>
        /// Initializes the reference return type to the specified type.
        /// </summary>
        /// <param name="returnType">The type to set the return type as.</param>
        public ReflectedTypeAttribute(Type returnType)
        {
            m_ReturnType = returnType;
        }
    }
}
