/*
 * For variable item lists without displayed items, item-list initialization is delegated entirely
 * to the instance's typed property instance.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public

    static partial class PropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems
    {
        public

        static
        void

        InitializeItemList(IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems propertyInstance)
        {
            propertyInstance.TypedPropertyInstance.InitializeItemList();
        }
    }

}
