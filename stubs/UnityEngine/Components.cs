// A stand-in for the Unity engine: objects and components, doing only the engine's part that the
// scripts rely on (AddComponent and a change of enabled run OnEnable or OnDisable).
using System;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly Transform m_Transform = new Transform();

        /// <summary>
        /// The name is not kept: nothing reads it in the stand-in.
        /// </summary>
        public GameObject(string name) { }

        /// <summary>
        /// Creates the component on this object and enables it, which runs its OnEnable.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.transform = m_Transform;
            if (component is Behaviour behaviour) {
                behaviour.enabled = true;
            }
            return component;
        }
    }

    public class Component
    {
        public Transform transform { get; internal set; }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) {
                    return;
                }
                m_Enabled = value;
                SendMessage(value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>
        /// Runs the named parameterless method, public or not, declared on this type or a base type.
        /// </summary>
        private void SendMessage(string methodName)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = GetType(); type != null; type = type.BaseType) {
                var method = type.GetMethod(methodName, flags, null, Type.EmptyTypes, null);
                if (method != null) {
                    method.Invoke(this, null);
                    return;
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour { }

    public class StateMachineBehaviour { }

    public class Transform
    {
        /// <summary>
        /// Set by the engine's side; the stand-in computes no hierarchy.
        /// </summary>
        public Matrix4x4 localToWorldMatrix { get; set; }
    }

    public class Mesh { }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }
}
