/*
 * Loads the item list of a constant item-list instance without displayed items by passing its
 * property's Items array to SetItemList.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public

    static partial class PropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems
    {
        public

        static
        void

        InitializeItemList(IPropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems propertyInstance)
        {
            string[] itemList = propertyInstance.Property.Items;

            propertyInstance.SetItemList(itemList);
        }
    }
}
