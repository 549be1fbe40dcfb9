/*
 * Initializes the item list of a variable item-list property instance by delegating to its typed
 * property instance.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public

    static partial class PropertyInstance_WithValue_ItemList_Variable
    {
        public

        static
        void

        InitializeItemList(IPropertyInstance_WithValue_ItemList_Variable propertyInstance)
        {
            propertyInstance.TypedPropertyInstance.InitializeItemList();
        }
    }

}
