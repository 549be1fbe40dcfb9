/*
 * Resolves a definition-level ranked item to its runtime counterpart within one extension
 * instance: a Property through the given property instances, an Extension through the next
 * extension instances. Any other item type throws. The ExtensionInstance constructor uses it to
 * turn each ranked definition into a MoveBefore pair.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public static class
    RankedProcessingItemInstance
    {
        public static
        IRankedProcessingItemInstance
        Find(
            IRankedProcessingItem
            rankedProcessingItem,
            PropertyInstances
            propertyInstances,
            NextExtensionInstances
            nextExtensionInstances)
        {
            if (rankedProcessingItem is Property)
                {
                    Property property =
                    (Property) rankedProcessingItem;

                    return
                        propertyInstances[property];
                }

                else if (
                         rankedProcessingItem
                         is Extension)
                {
                    Extension nextExtension =
                        (Extension)
                        rankedProcessingItem;

                    return
                        nextExtensionInstances[
                            nextExtension];
                }

                else
                {
                    throw new Exception();
                }
        }
    }
}
