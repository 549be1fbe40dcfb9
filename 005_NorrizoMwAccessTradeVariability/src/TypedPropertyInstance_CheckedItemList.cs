/*
 * Typed wrapper for a checked-item-list property instance. It is linked to the instance in the
 * constructor and unlinked in Delete, in the same way as the Boolean wrapper.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_CheckedItemList : TypedPropertyInstance_ChildExtensionManager
    {
        public IPropertyInstance_WithValue_CheckedItemList PropertyInstance;
        public TypedPropertyInstance_CheckedItemList(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_CheckedItemList iProperty_WithValue_CheckedItemList)
            : base(typedExtensionInstance, iProperty_WithValue_CheckedItemList)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(iProperty_WithValue_CheckedItemList);
            this.PropertyInstance.TypedPropertyInstance = this;
        }

        public override void Delete()
        {
            this.PropertyInstance.TypedPropertyInstance = null;
            this.PropertyInstance = null;
            base.Delete();
        }

        /// <summary>
        /// Passes the array straight to the property instance. It needs the constructor lookup to
        /// have found a non-null instance, and it throws NullReferenceException after Delete
        /// because the field is then null.
        /// </summary>
        public void SetItemList(PropertyInstance_CheckedComboBoxEditItem[] items)
        {
            this.PropertyInstance.SetItemList(items);
        }
    }
}
