using System;
using System.Collections.Generic;
using UnityEngine;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Utility class that helps draw gizmos.
    /// </summary>
    public static class GizmosUtility
    {
        /// <summary>
        /// Public and static, and never created here. It stays null until a caller assigns a list.
        /// </summary>
        public static List<Action<bool>> m_GizmosAction; // Can be used to add custom draw gizmo actions.

        /// <summary>
        /// Draws an collider with gizmos.
        /// </summary>
        public static void DrawColliderGizmos(Collider collider)
        {
            // Shapes are drawn in the collider's local space. The center and size are used
            // unscaled, and the matrix supplies position, rotation and scale. The matrix is left
            // set afterwards.
            Gizmos.matrix = collider.transform.localToWorldMatrix;
            if (collider is MeshCollider meshCollider) {
                Gizmos.DrawMesh(meshCollider.sharedMesh, Vector3.zero, Quaternion.identity);
            } else if(collider is BoxCollider boxCollider) {
                Gizmos.DrawCube(boxCollider.center, boxCollider.size);
            } else if (collider is SphereCollider sphereCollider) {
                Gizmos.DrawSphere(sphereCollider.center, sphereCollider.radius);
            } else {
                Debug.LogWarning($"Drawing collider of type '{collider.GetType()}' is not supported.");
            }
        }
    }
}
