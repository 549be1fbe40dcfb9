/*
 * Abstract base for item-list properties with no control. The constructor builds the selected-mode
 * extension map through a shared helper. Subclasses decide how the list is initialized and which
 * typed instance backs the value. Both typed accessors here route through the one abstract getter.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;

    public abstract class PropertyInstance_WithoutControl_ItemList : PropertyInstance_WithoutControl_WithValue, IPropertyInstance_WithValue_ItemList
    {
		#region Declaration
		public Property_WithoutControl_ItemList Property;
		private string[] items;
        #endregion

        #region MODIFY ITEM LIST
		public abstract void InitializeItemList();
		#endregion

		#region IPropertyInstance_WithValue_ItemList shortcuts
		protected abstract TypedPropertyInstance_ItemList getTypedPropertyInstance_ItemList();
		IProperty_WithValue_ItemList IPropertyInstance_WithValue_ItemList.Property => Property;
		#endregion

		#region PROTOTYPE
		public PropertyInstance_WithoutControl_ItemList(ExtensionInstance extensionInstance, Property_WithoutControl_ItemList property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;

			// Field initializers run before the base constructor, so the map already exists when
			// the helper fills it here.
			PropertyInstance_WithValue_ItemList.BuildManagedPropertySelectedModeExtensions(this);
		}
		#endregion

		#region FLOW / UNREGISTER
		public override void DeleteRegistering()
		{
			// The map and the Property reference are released before the base class unregisters.
			managedPropertySelectedModeExtensions = null;
			Property = null;

			base.DeleteRegistering();
		}
		#endregion

		#region INSTANCE PER SELECTED MODE EXTENSION
		private Dictionary<string, IPropertySelectedModeExtension> managedPropertySelectedModeExtensions = new Dictionary<string, IPropertySelectedModeExtension>();
		/// <summary>
		/// The setter replaces the whole map, so holders of the old dictionary no longer see this
		/// instance's entries.
		/// </summary>
		public Dictionary<string, IPropertySelectedModeExtension> ManagedPropertySelectedModeExtensions { set => managedPropertySelectedModeExtensions = value; get => managedPropertySelectedModeExtensions; }
		#endregion

		#region INSTANCE CONFIGURATION
		/// <summary>
		/// Stores the reference without copying, so later changes to the caller's array show
		/// through GetItemList. The value is null until set.
		/// </summary>
		public void SetItemList(string[] items) => this.items = items;
		public string[] GetItemList() => items;
		public TypedPropertyInstance_ItemList TypedPropertyInstance => getTypedPropertyInstance_ItemList();
        /// <summary>
        /// The value base class and TypedPropertyInstance receive the same object from the
        /// subclass's getter.
        /// </summary>
        protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() => getTypedPropertyInstance_ItemList();
        #endregion
    }
}
