/*
 * Serializable UnityEvent subclass taking one bool argument, so it can be a serialized field.
 */
using UnityEngine.Events;

namespace Opsive.Shared.Events
{
    [System.Serializable]
    public class UnityBoolEvent : UnityEvent<bool> { }
}
