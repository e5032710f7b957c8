namespace Opsive.UltimateCharacterController.Utility
{
    using System;

    /// <summary>
    /// Specifies that a field has a drop-down effect.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class DropdownEffectAttribute : Attribute
    {
    }
}
