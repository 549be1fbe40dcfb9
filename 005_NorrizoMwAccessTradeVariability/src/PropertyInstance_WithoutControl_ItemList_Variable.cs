/*
 * A variable item list with no control. Initialization is delegated to the static helper for
 * variable lists without displayed items. One typed instance field serves the base getter, the
 * hiding TypedPropertyInstance and the variable interface, so all three return the same object.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;
	
    public class PropertyInstance_WithoutControl_ItemList_Variable : PropertyInstance_WithoutControl_ItemList, IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems
    {
		#region Declaration
		public new Property_WithoutControl_ItemList_Variable Property;
		private TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems typedPropertyInstance;
        #endregion

        #region MODIFY ITEM LIST
        public override void InitializeItemList() => PropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems.InitializeItemList(this);
		#endregion

		#region IPropertyInstance_WithValue_ItemList_Variable shortcuts
        /// <summary>
        /// Both explicit interface members return the same Property field, which is typed to
        /// satisfy each interface.
        /// </summary>
        IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems IPropertyInstance_WithValue_ItemList_Variable_WithoutDisplayedItems.Property => Property;
        IProperty_WithValue_ItemList_Variable IPropertyInstance_WithValue_ItemList_Variable.Property => Property;
		#endregion

		#region PROTOTYPE
		public PropertyInstance_WithoutControl_ItemList_Variable(ExtensionInstance extensionInstance, Property_WithoutControl_ItemList_Variable property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;
        }
		#endregion

		#region FLOW / UNREGISTER
		public override void DeleteRegistering()
        {
			// Clears the hiding Property field, and the base class clears its own.
			Property = null;

			base.DeleteRegistering();
        }
		#endregion

		#region INSTANCE CONFIGURATION
		/// <summary>
		/// new hides the base's read-only accessor with a typed, settable one over the same field.
		/// </summary>
		public new TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems TypedPropertyInstance { set => typedPropertyInstance = value; get => typedPropertyInstance; }
		protected override TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList() => typedPropertyInstance;
        /// <summary>
        /// The Variable interface gets the same field through an implicit upcast.
        /// </summary>
        TypedPropertyInstance_ItemList_Variable IPropertyInstance_WithValue_ItemList_Variable.TypedPropertyInstance => typedPropertyInstance;
        #endregion
    }
}
