using System.Collections.Generic;
using Opsive.UltimateCharacterController.Inventory;

namespace Opsive.UltimateCharacterController.Items.Actions.Modules
{
    /// <summary>
    /// Defines an action which wants to modify the items list returned by the character on death. This Module will allow action to modify the items returned to contain additional/remove items.
    /// </summary>
    public interface IModuleGetItemsToDrop : IActionModule
    {
        /// <summary>
        /// Adds or removes items in the list of items to drop.
        /// </summary>
        /// <param name="itemsToDrop">The list of items that will be dropped.</param>
        void GetItemsToDrop(List<ItemIdentifierAmount> itemsToDrop);
    }
}
