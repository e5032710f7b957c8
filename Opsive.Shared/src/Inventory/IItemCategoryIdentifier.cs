/*
 * Declares the contract for an item category: its name, numeric ID, direct parents, and
 * inherent-containment checks against other categories, item definitions and items.
 */
using System.Collections.Generic;

namespace Opsive.Shared.Inventory
{
    public interface IItemCategoryIdentifier
    {
        string name { get; }
        uint ID { get; }

        IReadOnlyList<IItemCategoryIdentifier> GetDirectParents();

        bool InherentlyContains(IItemCategoryIdentifier other, bool includeThis = true);

        bool InherentlyContains(ItemDefinitionBase itemDefinition, bool includeThis = true);

        bool InherentlyContains(IItemIdentifier item, bool includeThis = true);
    }
}
