/*
 * Declares a concrete ObjectPool type that adds nothing, inheriting everything from
 * ObjectPoolBase.
 */
namespace Opsive.Shared.Game
{
    public class ObjectPool : ObjectPoolBase
    {
    }
}
