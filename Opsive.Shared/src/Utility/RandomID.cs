using System;

namespace Opsive.Shared.Utility
{
    public static class RandomID
    {
        private static Random s_Random;
        private static Random Random
        {
            get
            {
                // Created once on first use and reused afterwards, so successive IDs come from a
                // single sequence.
                if (s_Random == null) return s_Random = new Random();
                return s_Random;
            }
        }

        /// <summary>
        /// The value of an empty ID.
        /// </summary>
        public static uint Empty { get { return 0; } }

        /// <summary>
        /// Generate a random ID.
        /// </summary>
        /// <returns>A randomly-generated ID.</returns>
        public static uint Generate()
        {
            // Builds 30 random high bits shifted left by 2, plus 2 random low bits. For example,
            // diversity 5 and source 3 give (5 << 2) | 3 = 23. diversity is below 2^30, so the
            // shift stays a positive int before the cast.
            int diversity = Random.Next(1 << 30);
            uint source = (uint)Random.Next(4);
            return (uint)(diversity << 2) | source;
        }

        /// <summary>
        /// Is the given ID Empty?
        /// </summary>
        /// <param name="id">The ID to check if it's empty or not.</param>
        /// <returns>True if the given ID equals Empty.</returns>
        public static bool IsIDEmpty(uint id)
        {
            return id == Empty;
        }
    }
}
