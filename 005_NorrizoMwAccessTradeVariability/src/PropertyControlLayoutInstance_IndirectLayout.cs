/*
 * Places a control at the same spot and tab index as a preceding property's control. The
 * constructor finds the preceding instance named by the layout's PropertyIdentification_Preceding
 * and registers as its follower for position and tab index. It then copies values from the
 * preceding layout's Data. A refresh copies only the tab index and the vertical positions;
 * initialization also copies tab page, sizes and X positions, once.
 */
using System.Collections.Generic;
namespace Norrizo.MwAccess.TradeVariability
{
	public class PropertyControlLayoutInstance_IndirectLayout : PropertyControlLayoutInstance {
		public PropertyControlLayout_IndirectLayout PropertyControlLayout;
		public PropertyInstance_LabelAndControl		   PropertyInstance_Preceding;
		public PropertyControlLayoutInstance			 PropertyControlLayoutInstance_Preceding { get { return this.PropertyInstance_Preceding.PropertyControlLayoutInstance; } }
		public PropertyControlLayoutData	PropertyControlLayoutData_Preceding;
		public PropertyControlLayoutInstance_IndirectLayout(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_IndirectLayout propertyControlLayout) : base (propertyInstance, propertyControlLayout) {
			this.PropertyControlLayout = propertyControlLayout;

			// The preceding instance's layout is not built here, so it must already exist: it is
			// dereferenced straight after.
			this.PropertyInstance_Preceding = (PropertyInstance_LabelAndControl)(PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout (this.PropertyControlLayout.PropertyIdentification_Preceding, this.PropertyInstance));

			this.PropertyControlLayoutInstance_Preceding.FollowingPropertyControlLayoutInstances_Position.Add(this);
			this.PropertyControlLayoutInstance_Preceding.FollowingPropertyControlLayoutInstances_TabIndex.Add(this);

			this.initializeLayoutProperties();
		}
		public override void Delete() {
			// The snapshot is cleared first. The follower lists are still reachable through
			// PropertyInstance_Preceding, which is nulled only after they are left.
			this	.PropertyControlLayoutData_Preceding	= null;

			this.PropertyControlLayoutInstance_Preceding.FollowingPropertyControlLayoutInstances_TabIndex.Remove(this);
			this.PropertyControlLayoutInstance_Preceding.FollowingPropertyControlLayoutInstances_Position.Remove(this);

			this.PropertyInstance_Preceding = null;

			this.PropertyControlLayout = null;

			this.delete();
		}
		protected override void initializeLayoutProperties() {
			// Refreshing first fills PropertyControlLayoutData_Preceding, which the copies below
			// read.
			this.RefreshLayoutProperties();

			base.initializeLayoutProperties();
			this.TabPageControlManagerInstance	= this.PropertyControlLayoutData_Preceding.TabPageControlManagerInstance;
			   this.Label_Width		= this.PropertyControlLayoutData_Preceding.Label_Width;
			   this.Label_Height	= this.PropertyControlLayoutData_Preceding.Label_Height;
			   this.Label_X			= this.PropertyControlLayoutData_Preceding.Label_X;
			   this.Box_Width		= this.PropertyControlLayoutData_Preceding.Box_Width;
			   this.Box_Height		= this.PropertyControlLayoutData_Preceding.Box_Height;
			   this.Box_X			= this.PropertyControlLayoutData_Preceding.Box_X;
		}
		public override void RefreshLayoutProperties() {
			this.PropertyControlLayoutData_Preceding = this.PropertyControlLayoutInstance_Preceding.Data;

			base.RefreshLayoutProperties();

			// The tab index is taken unchanged, not plus one, so a preceding index of 5 gives 5
			// here too.
			this.TabIndex	= this.PropertyControlLayoutData_Preceding.TabIndex;
			   this.Label_Y = this.PropertyControlLayoutData_Preceding.Label_Y;
			   this.Box_Y	= this.PropertyControlLayoutData_Preceding.Box_Y;
		}
	}
}
