using UnityEngine.Serialization;
using UnityEngine;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// A serializable float with minimum and maximum values.
    /// </summary>
    [System.Serializable]
    public struct MinMaxFloat
    {
        /// <summary>
        /// The minimum value.
        /// </summary>
        public float MinValue
        {
            // The setters do not keep MinValue below MaxValue. RandomValue passes both to
            // UnityEngine.Random.Range, whose float overload includes both ends, so 2 and 5 give a
            // value from 2 to 5 inclusive.
            get { return m_MinValue; }
            set { m_MinValue = value; }
        }

        /// <summary>
        /// The maximum value.
        /// </summary>
        public float MaxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; }
        }

        /// <summary>
        /// Returns a random value between the X and Y values.
        /// </summary>
        public float RandomValue { get { return Random.Range(m_MinValue, m_MaxValue); } }

        /// <summary>
        /// Lets data saved under the names MinValue and MaxValue load into these private fields.
        /// </summary>
        [UnityEngine.Serialization.FormerlySerializedAs("MinValue")]
        [SerializeField] private float m_MinValue;
        [UnityEngine.Serialization.FormerlySerializedAs("MaxValue")]
        [SerializeField] private float m_MaxValue;

        /// <summary>
        /// MinMaxFloat constructor.
        /// </summary>
        /// <param name="minValue">The minimum value.</param>
        /// <param name="maxValue">The maximum value.</param>
        public MinMaxFloat(float minValue, float maxValue)
        {
            m_MinValue = minValue;
            m_MaxValue = maxValue;
        }
    }
}
