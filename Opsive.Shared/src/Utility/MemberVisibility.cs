namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Numeric values are explicit, so they stay stable if stored.
    /// </summary>
    public enum MemberVisibility
    {
        None = 0,       // The member will not be visible.
        Public = 1,     // The member will be visible if it has the public identifier.
        AllPublic = 2,  // All members with the public identifier will be visible.
        Snapshot = 3,   // The member will be visible if it has the public identifier and only if the component is paused in edit mode.
        All = 4,        // The member will be visible regardless of the identifier or state.
        /// <summary>
        /// Sentinel after the real options, usable as a count or loop bound rather than as a
        /// setting.
        /// </summary>
        Last = 5,
    }

}
