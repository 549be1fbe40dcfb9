/*
 * A combo-box property whose hidden and displayed items can vary. Building the list is handed to a
 * static helper shared through the variable item-list interface, and that helper receives this
 * instance. As in the constant variant, the typed handler is injected through
 * TypedPropertyInstance and returned to the base through getTypedPropertyInstance_ItemList.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyInstance_ComboBox_WithDisplayedItems_Variable : PropertyInstance_ComboBox_WithDisplayedItems,
        IPropertyInstance_WithValue_ItemList_Variable
    {
        /// <summary>
        /// Hides the base Property field with the variable-specific definition type. The base
        /// constructor and this constructor each assign their own field to the same object.
        /// </summary>
        public new Property_ComboBox_WithDisplayedItems_Variable Property;
        private TypedPropertyInstance_ItemList_Variable typedPropertyInstance;

        /// <summary>
        /// Lets the static helper read the definition through the interface without knowing the
        /// concrete class.
        /// </summary>
        IProperty_WithValue_ItemList_Variable IPropertyInstance_WithValue_ItemList_Variable.Property => this.Property;

        //---------------------------------------------------------------
        public PropertyInstance_ComboBox_WithDisplayedItems_Variable(ExtensionInstance extensionInstance, Property_ComboBox_WithDisplayedItems_Variable property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
            : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        //---------------------------------------------------------------
        public override void DeleteRegistering()
        {
            // Clears the derived field first; base.DeleteRegistering then clears the field it
            // hides.
            this.Property = null;
            base.DeleteRegistering();
        }

        //---------------------------------------------------------------
        public override void InitializeItemList()
        {
            // Passes this to the shared helper, which builds the list through the interface
            // members, so Property must still be set.
            PropertyInstance_WithValue_ItemList_Variable.InitializeItemList(this);
        }

        //---------------------------------------------------------------
        public TypedPropertyInstance_ItemList_Variable TypedPropertyInstance
        {
            get { return typedPropertyInstance; }
            set { typedPropertyInstance = value; }
        }

        //---------------------------------------------------------------
        protected override TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList()
        {
            // Returns null until TypedPropertyInstance has been assigned.
            return typedPropertyInstance;
        }
    }
}
