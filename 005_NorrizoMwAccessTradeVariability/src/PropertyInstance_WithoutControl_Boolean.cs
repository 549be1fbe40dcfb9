/*
 * A boolean property with no on-screen control. Its value is read and written through the static
 * helpers of PropertyInstance_WithValue_Boolean, passing this instance. The typed instance and the
 * supplement extension reference are plain storage set from outside. The typed instance is also
 * handed to the value base class through getTypedPropertyInstance_WithValue.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;
	using System.Windows.Forms;

    public class PropertyInstance_WithoutControl_Boolean : PropertyInstance_WithoutControl_WithValue, IPropertyInstance_WithValue_Boolean
    {
		#region Declaration
		public Property_WithoutControl_Boolean Property;
		private TypedPropertyInstance_Boolean typedPropertyInstance;
		private BaseSupplementExtensionOptional managedBaseSupplementExtensionOptional;
		#endregion

		#region Constructor
		public PropertyInstance_WithoutControl_Boolean(ExtensionInstance extensionInstance, Property_WithoutControl_Boolean property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;
		}
        #endregion

		#region FLOW / UNREGISTER
		public override void DeleteRegistering()
		{
			// References are cleared before the base class unregisters.
			managedBaseSupplementExtensionOptional = null;
			Property = null;

			base.DeleteRegistering();
		}
		#endregion

		#region IPropertyInstance_WithValue_Boolean shortcuts
		IProperty_WithValue_Boolean IPropertyInstance_WithValue_Boolean.Property => Property;
		/// <summary>
		/// Both accessors delegate to the shared static helper, so the get and set rules are the
		/// same as for every other boolean instance.
		/// </summary>
		public bool ValueBoolean { set => PropertyInstance_WithValue_Boolean.SetValue(this, value); get => PropertyInstance_WithValue_Boolean.GetValue(this); }
		#endregion

		#region INSTANCE CONFIGURATION
		public TypedPropertyInstance_Boolean TypedPropertyInstance { set => typedPropertyInstance = value; get => typedPropertyInstance; }
		/// <summary>
		/// Lets the value base class reach the typed instance without knowing that it is boolean.
		/// </summary>
		protected override TypedPropertyInstance_WithValue getTypedPropertyInstance_WithValue() => typedPropertyInstance;
		#endregion

		#region INSTANCE PER SUPPLEMENT EXTENSION
		public BaseSupplementExtensionOptional ManagedBaseSupplementExtensionOptional { set => managedBaseSupplementExtensionOptional = value; get => managedBaseSupplementExtensionOptional; }
        #endregion
    }
}
