/*
 * Positions a control to the right of one of several candidate properties on its left. Its
 * position comes from the base class's PropertyControlLayoutData_Position, and its tab order comes
 * from a separately tracked property instance, so the two can follow different properties. The
 * constructor registers the layout's tab-index identifications in the rule set's tab-index
 * dictionary. It then has PropertyControlLayoutInstance_Several_TabIndex set up the tab-order
 * predecessor before initializing the layout. The two Switch methods hand re-pointing of that
 * predecessor to the same helper class.
 */
using System.Collections.Generic;
namespace Norrizo.MwAccess.TradeVariability
{
	public class PropertyControlLayoutInstance_RelativeToSeveralLefts : PropertyControlLayoutInstance_Several_Position, IPropertyControlLayoutInstance_Several_TabIndex {
		private	PropertyControlLayout_RelativeToSeveralLefts	propertyControlLayout;
		public	PropertyControlLayout_RelativeToSeveralLefts	PropertyControlLayout	{ get { return propertyControlLayout; } }
				/// <summary>
				/// Explicit interface member, so code holding the
				/// IPropertyControlLayoutInstance_Several_TabIndex interface sees the same layout
				/// object.
				/// </summary>
				IPropertyControlLayout_Several_TabIndex	IPropertyControlLayoutInstance_Several_TabIndex.PropertyControlLayout { get { return propertyControlLayout; } }

		/// <summary>
		/// The property just before this one in tab order, exposed as PropertyInstance_TabIndex.
		/// </summary>
		private PropertyInstance_WithControlLayout	propertyInstanceJustBeforeAccordingToTabIndexOrder;
		public	PropertyInstance_WithControlLayout	PropertyInstance_TabIndex { get { return propertyInstanceJustBeforeAccordingToTabIndexOrder; } set { propertyInstanceJustBeforeAccordingToTabIndexOrder = value; } }
		public	PropertyControlLayoutData				PropertyControlLayoutData_TabIndex;
		/// <summary>
		/// Dereferences PropertyInstance_TabIndex, so it needs a predecessor to be set.
		/// </summary>
		public	PropertyControlLayoutInstance			PropertyControlLayoutInstance_TabIndex { get { return this.PropertyInstance_TabIndex.PropertyControlLayoutInstance; } }
		public PropertyControlLayoutInstance_RelativeToSeveralLefts(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_RelativeToSeveralLefts propertyControlLayout) : base(propertyInstance, propertyControlLayout) {
			this.propertyControlLayout = propertyControlLayout;

				// Registration and predecessor setup must come before initializeLayoutProperties,
				// whose refresh reads PropertyInstance_TabIndex.
				PropertyControlLayoutInstance_SeveralDicoList.RegisterIfNotDone_TabIndex(this);
				PropertyControlLayoutInstance_Several_TabIndex.InitializePropertyInstance_TabIndex(propertyInstance, this);

			this.initializeLayoutProperties();
		}
		public override void Delete() {
			this	.PropertyControlLayoutData_TabIndex	= null;

			// The tab-index link is removed through the helper while PropertyInstance is still
			// available.
			PropertyControlLayoutInstance_Several_TabIndex.DeletePropertyInstance_TabIndex(this.PropertyInstance, this);

			this.propertyControlLayout = null;

			this.delete();
		}
		protected override void initializeLayoutProperties() {
			this.RefreshLayoutProperties();

			base.initializeLayoutProperties();
			// X positions are derived from the position data once, at initialization. Later
			// refreshes update only the tab index and the Y values.
			this.Label_X = PropertyControlLayoutInstance_RelativeTo_Left_.GetLabel_X(this.PropertyControlLayoutData_Position);
			this.Box_X	 = PropertyControlLayoutInstance_RelativeTo_Left_.GetBox_X	(this.PropertyControlLayoutData_Position);
		}
		public override void RefreshLayoutProperties() {
			PropertyControlLayoutData_TabIndex	= this.PropertyControlLayoutInstance_TabIndex.Data;

			base.RefreshLayoutProperties();


			// Follows the tab-order predecessor: a predecessor at 4 gives 5.
			TabIndex		= this.PropertyControlLayoutData_TabIndex.TabIndex + 1;
			// Y values come from the position data, not from the tab-order predecessor.
			Label_Y			= PropertyControlLayoutInstance_RelativeTo_Left_.GetLabel_Y      (this.PropertyControlLayoutData_Position);
			Box_Y			= PropertyControlLayoutInstance_RelativeTo_Left_.GetBox_Y        (this.PropertyControlLayoutData_Position);


		}
		/// <summary>
		/// Receives the layout instances being removed, so the helper can pick another existing
		/// predecessor.
		/// </summary>
		public void SwitchFromPriorToFirstOtherExisting_TabIndex(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex) {
			PropertyControlLayoutInstance_Several_TabIndex.SwitchFromCurrentToFirstOtherExisting_TabIndex(this, theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex);
		}
		public void SwitchFromCurrentToNew_TabIndex(PropertyControlLayoutInstance theNewPropertyControlLayoutInstance) {
			PropertyControlLayoutInstance_Several_TabIndex.SwitchFromCurrentToNew_TabIndex(this, theNewPropertyControlLayoutInstance);
		}
	}
}
