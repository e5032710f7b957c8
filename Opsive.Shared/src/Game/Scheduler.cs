/*
 * Declares a concrete Scheduler type with no members, so all behavior comes from SchedulerBase.
 */
namespace Opsive.Shared.Game
{
    public class Scheduler : SchedulerBase
    {
    }
}
