/*
 * Gives a property a layout slot of type PropertyControlLayoutInstance_IndirectLayout, built from
 * its own Property's layout, with no control of its own. A typed copy of that slot is kept next to
 * the base field. Building fills both before the base class links followers, and removal clears
 * the typed copy after the base class has deleted the slot.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System.Collections.Generic;

    public class PropertyInstance_IndirectLayout : PropertyInstance_WithControlLayout
    {
		#region Declaration
		public new Property_IndirectLayout Property;
		public new PropertyControlLayoutInstance_IndirectLayout PropertyControlLayoutInstance;
		#endregion

		#region Constructor
		public PropertyInstance_IndirectLayout(ExtensionInstance extensionInstance, Property_IndirectLayout property, List<SharedInfoExtensionSubscribing> sharedInfoExtensionSubscribings) : base(extensionInstance, property, sharedInfoExtensionSubscribings)
		{
			Property = property;
		}
        #endregion

        #region FLOW / CONTROL LAYOUT MANAGEMENT
        public override void BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot()
		{
			// Both fields must be set before the base call, because the base reads
			// base.PropertyControlLayoutInstance to get the layout data and to link followers.
			PropertyControlLayoutInstance = new PropertyControlLayoutInstance_IndirectLayout(this, Property.PropertyControlLayout); 
			base.PropertyControlLayoutInstance = PropertyControlLayoutInstance;

			base.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();
		}

        public override void RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances)
		{
			base.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances);

			// The base class nulls its own field. The hiding typed field would otherwise still
			// point at the deleted slot.
			PropertyControlLayoutInstance = null;
		}
		#endregion

		#region UNREGISTER
		public override void DeleteRegistering()
		{
			// The typed Property reference is cleared here, and the base class clears its own.
			Property = null;

			base.DeleteRegistering();
		}
		#endregion
    }
}
