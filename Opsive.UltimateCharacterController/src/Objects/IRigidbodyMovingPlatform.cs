using UnityEngine;

namespace Opsive.UltimateCharacterController.Objects
{
    /// <summary>
    /// Implementing this interface allows to provide the position and rotation without a delta time.
    /// </summary>
    public interface IRigidbodyMovingPlatform
    {
        /// <summary>
        /// The target position of the MovingPlatform.
        /// </summary>
        Vector3 TargetPosition { get; }
        /// <summary>
        /// The target rotation of the MovingPlatform.
        /// </summary>
        Quaternion TargetRotation { get; }
        /// <summary>
        /// The delta position of the MovingPlatform.
        /// </summary>
        Vector3 DeltaPosition { get; }
        /// <summary>
        /// The delta rotation of the MovingPlatform.
        /// </summary>
        Quaternion DeltaRotation { get; }
    }
}
