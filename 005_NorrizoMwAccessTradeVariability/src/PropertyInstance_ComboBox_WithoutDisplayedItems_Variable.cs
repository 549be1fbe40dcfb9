/*
 * A combo-box property with a variable item list and no separate display text. It meets two
 * interface views, the general variable item-list one and the one without displayed items. Every
 * Property and TypedPropertyInstance member, however typed, reads one definition field or one
 * handler field. InitializeItemList hands list building to a static helper that receives this
 * instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyInstance_ComboBox_WithoutDisplayedItems_Variable : PropertyInstance_ComboBox_WithoutDisplayedItems,
        IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems
    {
        public Property_ComboBox_WithoutDisplayedItems_Variable Property;
        /// <summary>
        /// The one handler field behind TypedPropertyInstance, getTypedPropertyInstance_ItemList
        /// and the explicit interface getter.
        /// </summary>
        private TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems typedPropertyInstance;

        /// <summary>
        /// Both explicit Property implementations return the same field, so either interface view
        /// sees the same definition.
        /// </summary>
        IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems.Property => this.Property;
        IProperty_WithValue_ItemList_Variable IPropertyInstance_WithValue_ItemList_Variable.Property => this.Property;

        //---------------------------------------------------------------
        public PropertyInstance_ComboBox_WithoutDisplayedItems_Variable(ExtensionInstance extensionInstance, Property_ComboBox_WithoutDisplayedItems_Variable property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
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
            // Uses the helper for variable lists without displayed items; it reads this instance
            // through that interface.
            PropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems.InitializeItemList(this);
        }

        //---------------------------------------------------------------
        public TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems TypedPropertyInstance
        {
            get { return typedPropertyInstance; }
            set { typedPropertyInstance = value; }
        }

        /// <summary>
        /// The interface needs the more general handler type, so the field is returned as that
        /// type. It is the same object that the public property exposes.
        /// </summary>
        TypedPropertyInstance_ItemList_Variable IPropertyInstance_WithValue_ItemList_Variable.TypedPropertyInstance => typedPropertyInstance;

        //---------------------------------------------------------------
        protected override TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList()
        {
            // Null until TypedPropertyInstance has been assigned.
            return typedPropertyInstance;
        }
    }
}
