/*
 * A constant item list with no control. Initialization is delegated to the static helper for
 * constant lists without displayed items. The typed instance is plain storage, returned by
 * getTypedPropertyInstance_ItemList, so the base TypedPropertyInstance accessor and the one here
 * give back the same object.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;

    public class PropertyInstance_WithoutControl_ItemList_Constant : PropertyInstance_WithoutControl_ItemList, IPropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems
    {
		#region Declaration
		public new Property_WithoutControl_ItemList_Constant Property;
		private TypedPropertyInstance_ItemList_Constant typedPropertyInstance;
        #endregion

		#region MODIFY ITEM LIST
		/// <summary>
		/// Passes this instance to the shared helper, which works through the interface members.
		/// </summary>
		public override void InitializeItemList() => PropertyInstance_WithValue_ItemList_Constant_WithoutDisplayedItems.InitializeItemList(this);
		#endregion

		#region IPropertyInstance_WithValue_ItemList_Constant shortcuts
		IProperty_WithValue_ItemList_Constant IPropertyInstance_WithValue_ItemList_Constant.Property => Property;
		#endregion

		#region PROTOTYPE
		public PropertyInstance_WithoutControl_ItemList_Constant(ExtensionInstance extensionInstance, Property_WithoutControl_ItemList_Constant property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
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
		/// new hides the base's read-only accessor with a typed, settable one over the same field
		/// that the override below returns.
		/// </summary>
		public new TypedPropertyInstance_ItemList_Constant TypedPropertyInstance { set => typedPropertyInstance = value; get => typedPropertyInstance; }
		protected override TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList() => typedPropertyInstance;
        #endregion
    }
}
