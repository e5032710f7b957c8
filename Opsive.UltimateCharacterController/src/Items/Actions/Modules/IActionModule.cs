namespace Opsive.UltimateCharacterController.Items.Actions.Modules
{
    /// <summary>
    /// The base of the interfaces that an item action module can implement.
    /// </summary>
    public interface IActionModule
    {
    }
}
