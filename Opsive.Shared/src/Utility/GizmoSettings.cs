using UnityEngine;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// The base class for gizmo settings.
    /// </summary>
    [System.Serializable]
    public class GizmoSettings
    {
        /// <summary>
        /// DrawGizmo enables drawing in every pass. DrawGizmoOnSelected only adds the selected pass
        /// on top of that.
        /// </summary>
        public bool DrawGizmo; // Should the gizmo be drawn?
        public bool DrawGizmoOnSelected; // Should the gizmo always be drawn?
        public Color Color1; // The first gizmo color.
        public Color Color2; // The second gizmo color.
        public Color Color3; // The third gizmo color.

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GizmoSettings() : this(false, true) { }

        /// <summary>
        /// Draw gizmo constructor.
        /// </summary>
        /// <param name="drawGizmo">Should the gizmo be drawn?</param>
        /// <param name="drawGizmoOnSelected">Should the gizmo always be drawn?</param>
        public GizmoSettings(bool drawGizmo, bool drawGizmoOnSelected) : this(drawGizmo, drawGizmoOnSelected, Color.magenta) { }

        /// <summary>
        /// Draw gizmo constructor.
        /// </summary>
        /// <param name="drawGizmo">Should the gizmo be drawn?</param>
        /// <param name="drawGizmoOnSelected">Should the gizmo always be drawn?</param>
        /// <param name="color1">The first gizmo color.</param>
        public GizmoSettings(bool drawGizmo, bool drawGizmoOnSelected, Color color1) : this(drawGizmo, drawGizmoOnSelected, color1, Color.magenta) { }

        /// <summary>
        /// Draw gizmo constructor.
        /// </summary>
        /// <param name="drawGizmo">Should the gizmo be drawn?</param>
        /// <param name="drawGizmoOnSelected">Should the gizmo always be drawn?</param>
        /// <param name="color1">The first gizmo color.</param>
        /// <param name="color2">The second gizmo color.</param>
        public GizmoSettings(bool drawGizmo, bool drawGizmoOnSelected, Color color1, Color color2) : this(drawGizmo, drawGizmoOnSelected, color1, color2, Color.magenta) { }

        /// <summary>
        /// Draw gizmo constructor.
        /// </summary>
        /// <param name="drawGizmo">Should the gizmo be drawn?</param>
        /// <param name="drawGizmoOnSelected">Should the gizmo always be drawn?</param>
        /// <param name="color1">The first gizmo color.</param>
        /// <param name="color2">The second gizmo color.</param>
        /// <param name="color3">The third gizmo color.</param>
        public GizmoSettings(bool drawGizmo, bool drawGizmoOnSelected, Color color1, Color color2, Color color3)
        {
            // The shorter constructors fill any missing colors with magenta. The parameterless one
            // uses (false, true), so it draws only while selected.
            DrawGizmo = drawGizmo;
            DrawGizmoOnSelected = drawGizmoOnSelected;
            Color1 = color1;
            Color2 = color2;
            Color3 = color3;
        }

        /// <summary>
        /// Can the gizmo be drawn?
        /// </summary>
        /// <param name="onSelected">Is the gizmo being drawn when selected?</param>
        /// <returns>True if the gizmo can be drawn.</returns>
        public bool CanDraw(bool onSelected)
        {
            // If the object is selected and DrawGizmoOnSelected is set, the result is true.
            // Otherwise DrawGizmo decides, so when DrawGizmo is true the gizmo draws in both
            // passes. For example, (false, true) draws only while selected.
            if (onSelected && DrawGizmoOnSelected) {
                return true;
            }
            return DrawGizmo;
        }

        /// <summary>
        /// Sets the gizmo settings.
        /// </summary>
        /// <param name="onSelected">Is the gizmo being drawn when selected?</param>
        /// <returns>True if the gizmo settings were set.</returns>
        public bool SetGizmoSettings(bool onSelected)
        {
            // When drawing is refused, the Gizmos state is left untouched, so callers must skip
            // their draw calls when this returns false.
            if (!CanDraw(onSelected)) {
                return false;
            }
            // Only Color1 is applied here. Callers set Color2 and Color3 on Gizmos themselves.
            Gizmos.color = Color1;
            return true;
        }

        /// <summary>
        /// Sets the local gizmo settings.
        /// </summary>
        /// <param name="onSelected">Is the gizmo being drawn when selected?</param>
        /// <returns>True if the gizmo settings were set.</returns>
        public bool SetGizmoSettingsLocal(bool onSelected, Transform localTransform)
        {
            if (!CanDraw(onSelected)) {
                return false;
            }
            Gizmos.color = Color1;
            // Gizmos.matrix stays set after this returns. Later gizmo calls in the same pass draw
            // in this transform's local space until the matrix is reset. localTransform must not
            // be null.
            Gizmos.matrix = localTransform.localToWorldMatrix;
            return true;
        }
    }
}
