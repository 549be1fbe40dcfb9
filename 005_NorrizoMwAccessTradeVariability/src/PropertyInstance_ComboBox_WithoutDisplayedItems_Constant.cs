/*
 * A combo-box property with a constant item list and no separate display text. Building the list
 * is handed to a static helper for constant item lists without displayed items. The typed constant
 * handler is stored here and exposed to the base through getTypedPropertyInstance_ItemList.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyInstance_ComboBox_WithoutDisplayedItems_Constant : PropertyInstance_ComboBox_WithoutDisplayedItems, IPropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems
    {
        /// <summary>
        /// Declared without new, unlike the displayed-items variants. This is the only typed
        /// definition reference in this class, and DeleteRegistering nulls it.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Constant Property;
        private TypedPropertyInstance_ItemList_Constant typedPropertyInstance;

        /// <summary>
        /// The class implements the interface for constant lists without displayed items. That
        /// interface includes the constant item-list interface, so its Property member is supplied
        /// here explicitly from the same field.
        /// </summary>
        IProperty_WithValue_ItemList_Constant IPropertyInstance_WithValue_ItemList_Constant.Property => this.Property;

        //---------------------------------------------------------------
        public PropertyInstance_ComboBox_WithoutDisplayedItems_Constant(ExtensionInstance extensionInstance, Property_ComboBox_WithoutDisplayedItems_Constant property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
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
            // The helper receives this instance and reads Property through the interface. Calling
            // it after DeleteRegistering therefore finds no definition.
            PropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems.InitializeItemList(this);
        }

        //---------------------------------------------------------------
        public TypedPropertyInstance_ItemList_Constant TypedPropertyInstance
        {
            get { return typedPropertyInstance; }
            // The setter is the only way the handler gets in; getTypedPropertyInstance_ItemList
            // returns whatever was last assigned, or null.
            set { typedPropertyInstance = value; }
        }

        //---------------------------------------------------------------
        protected override TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList()
        {
            // Returns the constant handler as the general item-list type expected by the base.
            return typedPropertyInstance;
        }

        //----------------------------------------------------------------------
    }
}
