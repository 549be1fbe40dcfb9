/*
 * Provides InitializeItemList for constant item-list property instances; it reads the instance's
 * Property and changes nothing.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public

    static partial class PropertyInstance_WithValue_ItemList_Constant
    {
        public

        static
        void

        InitializeItemList(IPropertyInstance_WithValue_ItemList_Constant propertyInstance)
        {
            IProperty_WithValue_ItemList_Constant property = propertyInstance.Property;
        }
    }
}
