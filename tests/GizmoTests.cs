/*
 * Checks GizmoSettings and GizmosUtility by reading back the static Gizmos.color and Gizmos.matrix
 * that they write. The constructor zeroes both, so each test starts from defaults; this holds only
 * because the assembly runs its tests one at a time. Colliders come from GameObject.AddComponent
 * and get a matrix moved 4 along x, so a copied matrix can be told apart from the default.
 */
using System;
using System.IO;
using Opsive.Shared.Utility;
using UnityEngine;
using Xunit;

public class GizmoTests
{
    private static readonly Matrix4x4 s_Moved = new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f, m03 = 4f };

    public GizmoTests()
    {
        Gizmos.color = default;
        Gizmos.matrix = default;
    }

    [Fact]
    public void CanDrawFollowsDrawGizmoAndOnSelected()
    {
        Assert.True(new GizmoSettings(false, true).CanDraw(true));
        // With only the second flag set, drawing needs the argument to be true; with the first
        // flag it is allowed either way, and with neither flag it is never allowed.
        Assert.False(new GizmoSettings(false, true).CanDraw(false));
        Assert.True(new GizmoSettings(true, false).CanDraw(false));
        Assert.True(new GizmoSettings(true, false).CanDraw(true));
        Assert.False(new GizmoSettings(false, false).CanDraw(true));
    }

    [Fact]
    public void SetGizmoSettingsSetsColorAndMatrixOnlyWhenDrawing()
    {
        var settings = new GizmoSettings(false, true);
        var transform = new Transform { localToWorldMatrix = s_Moved };

        Assert.False(settings.SetGizmoSettings(false));
        Assert.False(settings.SetGizmoSettingsLocal(false, transform));
        Assert.Equal(default(Color), Gizmos.color);
        // A refused call must leave both statics untouched.
        Assert.Equal(default(Matrix4x4), Gizmos.matrix);

        Assert.True(settings.SetGizmoSettings(true));
        Assert.Equal(Color.magenta, Gizmos.color);
        // The non-local form sets the color but leaves the matrix alone.
        Assert.Equal(default(Matrix4x4), Gizmos.matrix);

        Gizmos.color = default;
        Assert.True(settings.SetGizmoSettingsLocal(true, transform));
        Assert.Equal(Color.magenta, Gizmos.color);
        Assert.Equal(s_Moved, Gizmos.matrix);
    }

    [Fact]
    public void DrawColliderGizmosUsesTheColliderTransformAndWarnsOnUnsupportedColliders()
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try {
            Collider[] supported = { Create<BoxCollider>(), Create<SphereCollider>(), Create<MeshCollider>() };
            foreach (var collider in supported) {
                Gizmos.matrix = default;
                GizmosUtility.DrawColliderGizmos(collider);
                Assert.Equal(s_Moved, Gizmos.matrix);
            }
            // All three supported collider kinds draw without printing a warning.
            Assert.Equal("", output.ToString());

            GizmosUtility.DrawColliderGizmos(Create<Collider>());
            // A plain Collider falls through to a warning that names its full type.
            Assert.Equal("Drawing collider of type 'UnityEngine.Collider' is not supported.", output.ToString().Trim());
        } finally {
            Console.SetOut(console);
        }
    }

    private static T Create<T>() where T : Collider, new()
    {
        var collider = new GameObject(typeof(T).Name).AddComponent<T>();
        collider.transform.localToWorldMatrix = s_Moved;
        return collider;
    }
}
