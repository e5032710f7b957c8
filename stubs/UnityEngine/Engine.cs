// A stand-in for the Unity engine: attributes, events and scene management that the scripts use.
// The engine's side (the example, a test) raises SceneManager.sceneUnloaded itself.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public enum RuntimeInitializeLoadType
    {
        SubsystemRegistration,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}

namespace UnityEngine.Scripting
{
    public class PreserveAttribute : Attribute { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEvent<T0>
    {
        private UnityAction<T0> m_Listeners;

        public void AddListener(UnityAction<T0> call) { m_Listeners += call; }

        public void Invoke(T0 arg0) { m_Listeners?.Invoke(arg0); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { }

    public static class SceneManager
    {
        /// <summary>
        /// A plain field here, unlike Unity's event, so any code can invoke it or reset it to null.
        /// </summary>
        public static Events.UnityAction<Scene> sceneUnloaded;
    }
}
