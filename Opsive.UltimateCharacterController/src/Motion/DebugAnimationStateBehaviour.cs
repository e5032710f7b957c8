using UnityEngine;

namespace Opsive.UltimateCharacterController.Motion
{
    /// <summary>
    /// Debug animation state behaviour that can be added to state machine nodes via the Animator Window.
    /// </summary>
    public class DebugAnimationStateBehaviour : StateMachineBehaviour
    {
    }
}
