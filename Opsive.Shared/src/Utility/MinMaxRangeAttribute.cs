using System;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Adding this attribute to a field will force the inspector to display a labeled slider for float variables.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class MinMaxRangeAttribute : Attribute
    {
        // The value of the lower limit of the slider.
        public float MinLimit { get { return m_MinLimit; } }
        // The value of the upper limit of the slider.
        public float MaxLimit { get { return m_MaxLimit; } }

        /// <summary>
        /// No ordering is enforced between the two limits. Both are kept exactly as passed, so
        /// minLimit may exceed maxLimit.
        /// </summary>
        private float m_MinLimit;
        private float m_MaxLimit;

        /// <summary>
        /// MinMaxRangeAttribute constructor.
        /// </summary>
        /// <param name="minLimit">Lower range value.</param>
        /// <param name="maxLimit">Upper range value.</param>
        public MinMaxRangeAttribute(float minLimit, float maxLimit)
        {
            m_MinLimit = minLimit;
            m_MaxLimit = maxLimit;
        }
    }
}
