/*
 * A combo-box property instance that pairs each hidden item with the text shown for it. The list
 * is keyed by hidden item, and its values are the displayed strings. SetItemList fills the list,
 * ConvertHiddenItemToDisplayedItem maps one stored item to its display text, and
 * GetItemList_Displayed returns all display texts.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class PropertyInstance_ComboBox_WithDisplayedItems : PropertyInstance_ComboBox
    {
        /// <summary>
        /// The constructor sets this typed reference to the property definition, and
        /// DeleteRegistering nulls it.
        /// </summary>
        public Property_ComboBox_WithDisplayedItems Property;

        //---------------------------------------------------------------
        public PropertyInstance_ComboBox_WithDisplayedItems(ExtensionInstance extensionInstance, Property_ComboBox_WithDisplayedItems property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings)
            : base(extensionInstance, property, sharedInfoExtensionSubscribings)
        {
            this.Property = property;
        }

        //---------------------------------------------------------------
        public override void DeleteRegistering()
        {
            // Cleared before the base teardown runs, so nothing here keeps the definition alive
            // after deregistration.
            this.Property = null;
            base.DeleteRegistering();
        }

        //---------------------------------------------------------------
        public void SetItemList(string[] hiddenItems, string[] displayedItems)
        {
            // Public entry to the protected base setter, so derived classes and outside callers
            // can load both arrays into itemList.
            setItemList(hiddenItems, displayedItems);
        }

        //---------------------------------------------------------------
        public string ConvertHiddenItemToDisplayedItem(string hiddenItem)
        {
            // A null hidden item returns null and is never used as a key. Any other value must
            // already be a key in itemList.
            return hiddenItem == null ? null : itemList[hiddenItem];
        }

        //----------------------------------------------------------------------
        public string[] GetItemList_Displayed()
        {
            // If itemList has not been built yet, an empty array is returned, so callers never
            // receive null.
            return itemList?.Values.ToArray() ?? new string[0];
        }

        //----------------------------------------------------------------------
    }
}
