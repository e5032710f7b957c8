namespace Opsive.UltimateCharacterController.Utility
{
    /// <summary>
    /// Determines the access for serialized members.
    /// </summary>
    public enum MemberVisibility
    {
        /// <summary>
        /// Order matters: values are implied by position, so inserting or reordering members
        /// changes stored serialized values.
        /// </summary>
        None,                               // Members will not show in the inspector.
        Public,                             // Public members will show as normal members but private members are not visible.
        AllPublic,                          // All public members will show until they are snapshotted.
        Snapshot,                           // Snapshots the current values of all public members and makes them private.
        All,                                // All members are shown in the inspector.
        /// <summary>
        /// Last follows every real option, so its value equals the option count; keep it at the end
        /// when adding members.
        /// </summary>
        Last,
    }
}
