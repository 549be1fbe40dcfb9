/*
 * A combo-box property whose hidden and displayed items are fixed arrays on its definition.
 * InitializeItemList copies those arrays straight into the item list. The typed value handler is
 * injected through TypedPropertyInstance, and the base reads it back through
 * getTypedPropertyInstance_ItemList.
 */
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyInstance_ComboBox_WithDisplayedItems_Constant : PropertyInstance_ComboBox_WithDisplayedItems,
        IPropertyInstance_WithValue_ItemList_Constant
    {
        /// <summary>
        /// Hides the base class's Property field with the more specific type. Both fields point to
        /// the same object, because each constructor assigns its own. Both are cleared in turn by
        /// the chain of DeleteRegistering calls.
        /// </summary>
        public new Property_ComboBox_WithDisplayedItems_Constant Property;
        private TypedPropertyInstance_ItemList_Constant typedPropertyInstance;

        /// <summary>
        /// Explicit interface implementation, so callers that use the interface get this same typed
        /// field.
        /// </summary>
        IProperty_WithValue_ItemList_Constant IPropertyInstance_WithValue_ItemList_Constant.Property => this.Property;

        //---------------------------------------------------------------
        public PropertyInstance_ComboBox_WithDisplayedItems_Constant(ExtensionInstance extensionInstance, Property_ComboBox_WithDisplayedItems_Constant property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
            : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        //---------------------------------------------------------------
        public override void DeleteRegistering()
        {
            this.Property = null;
            base.DeleteRegistering();
        }

        //---------------------------------------------------------------
        public override void InitializeItemList()
        {
            // Precondition: this must run before DeleteRegistering, because that call nulls
            // Property and this line dereferences it.
            var hiddenItems = this.Property.HiddenItems;
            var displayedItems = this.Property.DisplayedItems;
            SetItemList(hiddenItems, displayedItems);
        }

        //---------------------------------------------------------------
        public TypedPropertyInstance_ItemList_Constant TypedPropertyInstance
        {
            get { return typedPropertyInstance; }
            // Must be assigned from outside; the field stays null until this setter runs.
            set { typedPropertyInstance = value; }
        }

        //---------------------------------------------------------------
        protected override TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList()
        {
            // Hook through which the base class reaches the typed handler; it returns null if the
            // setter has not been called yet.
            return typedPropertyInstance;
        }

        //----------------------------------------------------------------------
    }
}
