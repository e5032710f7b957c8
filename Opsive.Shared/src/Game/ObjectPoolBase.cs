namespace Opsive.Shared.Game
{
    /// <summary>
    /// The base of ObjectPool. Nothing calls a member of it yet.
    /// </summary>
    public class ObjectPoolBase
    {
    }
}
