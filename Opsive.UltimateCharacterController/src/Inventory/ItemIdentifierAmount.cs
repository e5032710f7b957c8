using Opsive.Shared.Inventory;

namespace Opsive.UltimateCharacterController.Inventory
{
    /// <summary>
    /// An item identifier with an amount.
    /// </summary>
    public struct ItemIdentifierAmount
    {
        public IItemIdentifier ItemIdentifier;
        public int Amount;

        /// <summary>
        /// ItemIdentifierAmount constructor.
        /// </summary>
        /// <param name="itemIdentifier">The item identifier.</param>
        /// <param name="amount">The amount.</param>
        public ItemIdentifierAmount(IItemIdentifier itemIdentifier, int amount)
        {
            ItemIdentifier = itemIdentifier;
            Amount = amount;
        }
    }
}
