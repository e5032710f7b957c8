using System;
namespace Opsive.Shared.Utility
{
    /// <summary>
    /// The HideInFilterWindow attribute will not allow the type to be visible within the filter window.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class HideInFilterWindow : Attribute
    {

    }
}
