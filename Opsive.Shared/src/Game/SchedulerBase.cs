namespace Opsive.Shared.Game
{
    /// <summary>
    /// The base of Scheduler. Nothing calls a member of it yet.
    /// </summary>
    public class SchedulerBase
    {
    }
}
