using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Adding this attribute to a field will ignore any GameObjectReference or SharedPropertyReference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class IgnoreReferences : Attribute
    {

    }
}
