/*
 * Typed wrappers for item-list properties, layered as list base, constant list, variable list, and
 * variable lists without or with separate displayed items. Each layer declares its own
 * PropertyInstance field, which hides the one above it, and fills it with its own Find call after
 * the base constructor has filled the base field. The back-link in TypedPropertyInstance is
 * written only by the Constant, WithoutDisplayedItems and WithDisplayedItems classes. Their Delete
 * clears it, and then each base Delete in the chain nulls its own layer's field.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class TypedPropertyInstance_ItemList : TypedPropertyInstance_ChildExtensionManager
    {
        public IPropertyInstance_WithValue_ItemList PropertyInstance;
        /// <summary>
        /// Leaves the property instance's back-link unset; the derived classes write it.
        /// </summary>
        public TypedPropertyInstance_ItemList(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_ItemList property_WithValue_ItemList)
            : base(typedExtensionInstance, property_WithValue_ItemList)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_ItemList);
        }

        public override void Delete()
        {
            this.PropertyInstance = null;
            base.Delete();
        }

        public string[] GetItemList()
        {
            return this.PropertyInstance.GetItemList();
        }

        /// <summary>
        /// Casts the stored instance to PropertyInstance_LabelAndControl on every get and set, so
        /// any other instance type throws InvalidCastException.
        /// </summary>
        public bool IsValueChangingActivated
        {
            get
            {
                return ((PropertyInstance_LabelAndControl)this.PropertyInstance).IsValueChangingActivated;
            }
            set
            {
                ((PropertyInstance_LabelAndControl)this.PropertyInstance).IsValueChangingActivated = value;
            }
        }
    }

    public abstract class TypedPropertyInstance_ItemList_Constant : TypedPropertyInstance_ItemList
    {
        /// <summary>
        /// Hides the base field: code that holds this object as TypedPropertyInstance_ItemList
        /// reads the base field, and code that holds it as this class reads this one.
        /// </summary>
        public IPropertyInstance_WithValue_ItemList_Constant PropertyInstance;
        public TypedPropertyInstance_ItemList_Constant(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_ItemList_Constant property_WithValue_ItemList_Constant)
            : base(typedExtensionInstance, property_WithValue_ItemList_Constant)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_ItemList_Constant);
            this.PropertyInstance.TypedPropertyInstance = this;
        }

        public override void Delete()
        {
            this.PropertyInstance.TypedPropertyInstance = null;
            this.PropertyInstance = null;
            base.Delete();
        }
    }

    public abstract class TypedPropertyInstance_ItemList_Variable : TypedPropertyInstance_ItemList
    {
        public IPropertyInstance_WithValue_ItemList_Variable PropertyInstance;
        public TypedPropertyInstance_ItemList_Variable(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_ItemList_Variable property_WithValue_ItemList_Variable)
            : base(typedExtensionInstance, property_WithValue_ItemList_Variable)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_ItemList_Variable);
        }

        public override void Delete()
        {
            this.PropertyInstance = null;
            base.Delete();
        }

        /// <summary>
        /// Empty hook; both Variable leaf classes override it with empty bodies as well.
        /// </summary>
        public virtual void InitializeItemList()
        {

        }
    }

    public abstract class TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems : TypedPropertyInstance_ItemList_Variable
    {
        public IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems PropertyInstance;
        public TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems(TypedExtensionInstance typedExtensionInstance, IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems property_WithValue_ItemList_Variable_WithoutDisplayedItems)
            : base(typedExtensionInstance, property_WithValue_ItemList_Variable_WithoutDisplayedItems)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_WithValue_ItemList_Variable_WithoutDisplayedItems);
            this.PropertyInstance.TypedPropertyInstance = this;
        }

        public override void Delete()
        {
            this.PropertyInstance.TypedPropertyInstance = null;
            this.PropertyInstance = null;
            base.Delete();
        }

        public override void InitializeItemList()
        {

        }

        /// <summary>
        /// With params, callers may list items directly; passing none sends an empty array.
        /// </summary>
        public void SetItemList(params string[] items)
        {
            this.PropertyInstance.SetItemList(items);
        }

        /// <summary>
        /// Calls SetItemList only when one of three checks fails: the current list is null or
        /// differs in length; the instance is a PropertyInstance_ComboBox with a non-empty
        /// ErrorMessage; or some current item is missing from items. A null current list leads to
        /// setting the list without reading the contents of items.
        /// </summary>
        public void SetItemListIfNecessary(params string[] items)
        {
            bool itemListMustBeSet = false;
            string[] itemList = this.GetItemList();
            if (itemList == null || itemList.Length != items.Length)
            {
                itemListMustBeSet = true;
            }
            else if (this.PropertyInstance is PropertyInstance_ComboBox && !string.IsNullOrEmpty(((PropertyInstance_ComboBox)this.PropertyInstance).ErrorMessage))
            {
                itemListMustBeSet = true;
            }
            else
            {
                // Only the current items are looked up in the new ones, using Linq Contains with
                // ordinal string equality, so order is ignored: {"A","B"} against {"B","A"} sets
                // nothing. With duplicates the test is one-sided: {"A","A"} against {"A","B"} also
                // sets nothing.
                foreach (string item in itemList)
                {
                    if (!items.Contains(item))
                    {
                        itemListMustBeSet = true;
                        break;
                    }
                }
            }

            if (itemListMustBeSet) this.SetItemList(items);
        }
    }

    public abstract class TypedPropertyInstance_ItemList_Variable_WithDisplayedItems : TypedPropertyInstance_ItemList_Variable
    {
        /// <summary>
        /// Typed as the concrete class rather than an interface, so the Find result assigned to it
        /// in the constructor must be that class.
        /// </summary>
        public PropertyInstance_ComboBox_WithDisplayedItems_Variable PropertyInstance;

        public TypedPropertyInstance_ItemList_Variable_WithDisplayedItems(TypedExtensionInstance typedExtensionInstance, Property_ComboBox_WithDisplayedItems_Variable property_ComboBox_WithDisplayedItems_Variable)
            : base(typedExtensionInstance, property_ComboBox_WithDisplayedItems_Variable)
        {
            this.PropertyInstance = this.TypedExtensionInstance.ExtensionInstance.PropertyInstances.Find(property_ComboBox_WithDisplayedItems_Variable);
            this.PropertyInstance.TypedPropertyInstance = this;
        }

        public override void Delete()
        {
            this.PropertyInstance.TypedPropertyInstance = null;
            this.PropertyInstance = null;
            base.Delete();
        }

        public override void InitializeItemList()
        {

        }

        /// <summary>
        /// Forwards both arrays unchanged, hidden items first and displayed items second.
        /// </summary>
        public void SetItemList(string[] hiddenItems, string[] displayedItems)
        {
            this.PropertyInstance.SetItemList(hiddenItems, displayedItems);
        }

        /// <summary>
        /// Computed on every read by passing the inherited Value, as a hidden item, to the property
        /// instance's conversion.
        /// </summary>
        public string DisplayedValue
        {
            get
            {
                return this.PropertyInstance.ConvertHiddenItemToDisplayedItem(this.Value);
            }
        }
    }
}
