namespace Opsive.Shared.Inventory
{
    /// <summary>
    /// ID, definition and category are separate members, so an item can be matched at any of the
    /// three levels.
    /// </summary>
    public interface IItemIdentifier
    {
        /// <summary>
        /// The item identifier for this item identifier.
        /// </summary>
        uint ID { get; }

        /// <summary>
        /// Returns the definition.
        /// </summary>
        /// <returns>The definition.</returns>
        ItemDefinitionBase GetItemDefinition();

        /// <summary>
        /// Returns the category of the item this identifier identifies.
        /// </summary>
        /// <returns>The category of the item this identifier identifies.</returns>
        IItemCategoryIdentifier GetItemCategory();

        /// <summary>
        /// Does this item inherently contain the passed category?
        /// </summary>
        /// <param name="categoryID">The item category to check.</param>
        /// <returns>True if this item inherently contains the passed category.</returns>
        bool InherentlyContainedByCategory(uint categoryID);
    }
}
