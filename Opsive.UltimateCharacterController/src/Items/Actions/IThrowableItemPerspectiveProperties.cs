/*
 * Declares two settable Unity transforms, one for throwing and one for trajectory.
 */
using UnityEngine;

namespace Opsive.UltimateCharacterController.Items.Actions
{
    public interface IThrowableItemPerspectiveProperties
    {
        Transform ThrowLocation { get; set; }
        Transform TrajectoryLocation { get; set; }
    }
}
