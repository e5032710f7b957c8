namespace Opsive.Shared.Inventory
{
    /// <summary>
    /// The base of an item definition, returned by IItemIdentifier.GetItemDefinition.
    /// </summary>
    public class ItemDefinitionBase
    {
    }
}
