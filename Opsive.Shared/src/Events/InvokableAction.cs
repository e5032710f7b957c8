using UnityEngine.Scripting;

namespace Opsive.Shared.Events
{
    /// <summary>
    /// Non-generic base so wrappers of any arity can be held in one collection; it adds no members,
    /// so callers must cast to the matching generic type before invoking.
    /// </summary>
    [Preserve]
    internal abstract class InvokableActionBase
    {
    }

    /// <summary>
    /// Wraps a parameterless callback. Initialize replaces rather than adds, so each wrapper holds
    /// exactly one delegate and can be reused for another.
    /// </summary>
    [Preserve]
    internal class InvokableAction : InvokableActionBase
    {
        /// <summary>
        /// Declared as an event so only this class can assign or raise it. Invoke does not check
        /// for null, so Initialize must run first.
        /// </summary>
        private event System.Action m_Action;

        /// <summary>
        /// Initializes the action.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        public void Initialize(System.Action action) { m_Action = action; }

        /// <summary>
        /// Invokes the specified action.
        /// </summary>
        public void Invoke() { m_Action(); }

        /// <summary>
        /// Does this action equal the specified value?
        /// </summary>
        /// <param name="action">The source action to compare against.</param>
        /// <returns>True if the specified action is equal.</returns>
        public bool IsAction(System.Action action) { return m_Action == action; }
    }

    /// <summary>
    /// One-argument form; Initialize overwrites any earlier delegate and Invoke throws if none was
    /// set.
    /// </summary>
    [Preserve]
    internal class InvokableAction<T1> : InvokableActionBase
    {
        /// <summary>
        /// Equality is delegate equality: the same method on the same target matches, so IsAction
        /// can find a registration to remove.
        /// </summary>
        private event System.Action<T1> m_Action;

        /// <summary>
        /// Initializes the action.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        public void Initialize(System.Action<T1> action) { m_Action = action; }

        /// <summary>
        /// Invokes the specified action.
        /// </summary>
        /// <param name="arg1">The first argument if there are any.</param>
        public void Invoke(T1 arg1) { m_Action(arg1); }

        /// <summary>
        /// Does this action equal the specified value?
        /// </summary>
        /// <param name="action">The source action to compare against.</param>
        /// <returns>True if the specified action is equal.</returns>
        public bool IsAction(System.Action<T1> action) { return m_Action == action; }
    }

    /// <summary>
    /// Two-argument form; same single-delegate and initialize-before-invoke rules as the other
    /// arities.
    /// </summary>
    [Preserve]
    internal class InvokableAction<T1, T2> : InvokableActionBase
    {
        /// <summary>
        /// IsAction compares by delegate equality, so a fresh lambda with identical code never
        /// matches a stored one.
        /// </summary>
        private event System.Action<T1, T2> m_Action;

        /// <summary>
        /// Initializes the action.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        public void Initialize(System.Action<T1, T2> action) { m_Action = action; }

        /// <summary>
        /// Invokes the specified action.
        /// </summary>
        /// <param name="arg1">The first argument if there are any.</param>
        /// <param name="arg2">The second argument if there are any.</param>
        public void Invoke(T1 arg1, T2 arg2) { m_Action(arg1, arg2); }

        /// <summary>
        /// Does this action equal the specified value?
        /// </summary>
        /// <param name="action">The source action to compare against.</param>
        /// <returns>True if the specified action is equal.</returns>
        public bool IsAction(System.Action<T1, T2> action) { return m_Action == action; }
    }

    /// <summary>
    /// Three-argument form; same single-delegate and initialize-before-invoke rules as the other
    /// arities.
    /// </summary>
    [Preserve]
    internal class InvokableAction<T1, T2, T3> : InvokableActionBase
    {
        /// <summary>
        /// Assigning in Initialize discards the previous delegate, so stale handlers are not
        /// carried over on reuse.
        /// </summary>
        private event System.Action<T1, T2, T3> m_Action;

        /// <summary>
        /// Initializes the action.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        public void Initialize(System.Action<T1, T2, T3> action) { m_Action = action; }

        /// <summary>
        /// Invokes the specified action.
        /// </summary>
        /// <param name="arg1">The first argument if there are any.</param>
        /// <param name="arg2">The second argument if there are any.</param>
        /// <param name="arg3">The third argument if there are any.</param>
        public void Invoke(T1 arg1, T2 arg2, T3 arg3) { m_Action(arg1, arg2, arg3); }

        /// <summary>
        /// Does this action equal the specified value?
        /// </summary>
        /// <param name="action">The source action to compare against.</param>
        /// <returns>True if the specified action is equal.</returns>
        public bool IsAction(System.Action<T1, T2, T3> action) { return m_Action == action; }
    }

    /// <summary>
    /// Four-argument form, the largest arity provided; callbacks with more arguments need another
    /// class.
    /// </summary>
    [Preserve]
    internal class InvokableAction<T1, T2, T3, T4> : InvokableActionBase
    {
        /// <summary>
        /// Same rules as the smaller forms: one delegate, set before Invoke, compared by delegate
        /// equality.
        /// </summary>
        private event System.Action<T1, T2, T3, T4> m_Action;

        /// <summary>
        /// Initializes the action.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        public void Initialize(System.Action<T1, T2, T3, T4> action) { m_Action = action; }

        /// <summary>
        /// Invokes the specified action.
        /// </summary>
        /// <param name="arg1">The first argument if there are any.</param>
        /// <param name="arg2">The second argument if there are any.</param>
        /// <param name="arg3">The third argument if there are any.</param>
        /// <param name="arg4">The fourth argument if there are any.</param>
        public void Invoke(T1 arg1, T2 arg2, T3 arg3, T4 arg4) { m_Action(arg1, arg2, arg3, arg4); }

        /// <summary>
        /// Does this action equal the specified value?
        /// </summary>
        /// <param name="action">The source action to compare against.</param>
        /// <returns>True if the specified action is equal.</returns>
        public bool IsAction(System.Action<T1, T2, T3, T4> action) { return m_Action == action; }
    }
}
