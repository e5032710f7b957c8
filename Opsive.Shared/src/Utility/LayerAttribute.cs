using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Adding this attribute to a field will allow the inspector to display a list of Layers to select.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class LayerAttribute : Attribute
    {

    }
}
