using UnityEngine;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Statically accessible Dictionary that retains its content even when switching scenes.
    /// </summary>
    public class GlobalDictionaryBase : MonoBehaviour
    {
        private static GlobalDictionaryBase s_Instance;
        private static bool s_Initialized;
        /// <summary>
        /// The getter checks only s_Initialized, so clearing that flag is what makes the next
        /// access create a new GameObject.
        /// </summary>
        private static GlobalDictionaryBase Instance
        {
            get
            {
                if (!s_Initialized) {
                    // AddComponent runs OnEnable straight away. OnEnable sees s_Instance as null
                    // and adopts this component before this assignment repeats it.
                    s_Instance = new GameObject("GlobalDictionary").AddComponent<GlobalDictionaryBase>();
                    s_Initialized = true;
                }
                return s_Instance;
            }
        }
        /// <summary>
        /// Each instance has its own TypeDictionary. Stored data is reachable only while that
        /// instance is the one held in s_Instance.
        /// </summary>
        protected TypeDictionary m_TypeDictionary = new TypeDictionary();

        /// <summary>
        /// Called when entering play mode or when the game starts. Reset the static fields to their initial state.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        public static void DomainReset()
        {
            // Runs before the first scene loads on entering play mode. This keeps statics left
            // from a previous session from pointing at a destroyed object.
            s_Initialized = false;
            s_Instance = null;
        }

        /// <summary>
        /// Singleton initialization.
        /// </summary>
        private void OnEnable()
        {
            // The first enabled instance becomes the singleton. Any later instance keeps a
            // TypeDictionary that the static methods never reach.
            if (s_Instance == null) {
                s_Instance = this;
                s_Initialized = true;
                // No need to listen to the event if the instance is not initialized.
                UnityEngine.SceneManagement.SceneManager.sceneUnloaded -= SceneUnloaded;
            }
        }

        /// <summary>
        /// Try to store the given object, marked with the given ID.
        /// </summary>
        /// <typeparam name="T">The type of object to store.</typeparam>
        /// <param name="obj">The object to store.</param>
        /// <param name="id">The ID to mark the object with.</param>
        /// <returns>False if this exact key was already taken.</returns>
        public static bool TrySet<T>(T obj, uint id = 0)
        {
            // Every static accessor goes through Instance, so even a read creates the
            // GlobalDictionary object when none exists. An id of 0 equals RandomID.Empty.
            return Instance.m_TypeDictionary.TrySet(obj, id);
        }

        /// <summary>
        /// Store the given object, marked with the given ID.
        /// </summary>
        /// <typeparam name="T">The type of object to store.</typeparam>
        /// <param name="obj">The object to store.</param>
        /// <param name="id">The ID to mark the object with.</param>
        public static void Set<T>(T obj, uint id = 0)
        {
            Instance.m_TypeDictionary.Set(obj, id);
        }

        /// <summary>
        /// Try to retrieve the target object.
        /// </summary>
        /// <typeparam name="T">The type of object to retrieve.</typeparam>
        /// <param name="id">The ID that was used to mark the object to retrieve.</param>
        /// <param name="value">The object retrieved.</param>
        /// <returns>False if no object of the given type-ID pair was found.</returns>
        public static bool TryGet<T>(uint id, out T value)
        {
            return Instance.m_TypeDictionary.TryGet(id, out value);
        }

        /// <summary>
        /// Retrieve the target object
        /// </summary>
        /// <typeparam name="T">The type of object to retrieve.</typeparam>
        /// <param name="id">The ID that was used to mark the object to retrieve.</param>
        /// <returns>The object retrieved (null if no object of the given type-ID pair was found).</returns>
        public static T Get<T>(uint id = 0)
        {
            return Instance.m_TypeDictionary.Get<T>(id);
        }

        /// <summary>
        /// Remove the target object.
        /// </summary>
        /// <typeparam name="T">The type of object to remove.</typeparam>
        /// <param name="id">The ID that was used to mark the object to remove.</param>
        /// <returns>The object removed (null if no object of the given type-ID pair was found).</returns>
        public static T Remove<T>(uint id = 0)
        {
            return Instance.m_TypeDictionary.Remove<T>(id);
        }

        /// <summary>
        /// Don't retain the dictionary anymore.
        /// </summary>
        /// <param name="scene">New scene data.</param>
        private void SceneUnloaded(UnityEngine.SceneManagement.Scene scene)
        {
            // Once the component has been disabled, the next scene unload drops the singleton. The
            // following access then creates a fresh, empty dictionary.
            s_Initialized = false;
            s_Instance = null;
            UnityEngine.SceneManagement.SceneManager.sceneUnloaded -= SceneUnloaded;
        }


        /// <summary>
        /// Singleton discarding.
        /// </summary>
        private void OnDisable()
        {
            // The reset is deferred to the next scene unload rather than done when the component
            // is disabled.
            UnityEngine.SceneManagement.SceneManager.sceneUnloaded += SceneUnloaded;
        }
    }
}
