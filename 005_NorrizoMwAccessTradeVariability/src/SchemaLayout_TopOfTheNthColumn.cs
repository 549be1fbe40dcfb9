/*
 * Lays out the label and entry box of each property instance on a tab page, working out its tab
 * page, size, X/Y position and tab index from one or more reference property instances. Each
 * layout instance records itself in its reference's
 * FollowingPropertyControlLayoutInstances_Position or _TabIndex list, so that reference can later
 * find the layouts that depend on it. Top-of-column layouts use fixed coordinates and take their
 * tab index from a chosen predecessor. Relative layouts sit below or to the right of one
 * reference, and "Several" layouts resolve the first existing instance from a list of
 * identifications and can switch when that one goes away. Concrete constructors call
 * initializeLayoutProperties, which runs RefreshLayoutProperties first so the reference data is
 * loaded before base initialization reads it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	using System;
	using System.Collections.Generic;
	
	using System.Windows.Forms;
	
	

	/// <summary>
	/// Shared tab-order logic for any IPropertyControlLayoutInstance_Several_TabIndex. These
	/// layouts pick their tab-order predecessor from a list of candidate identifications rather
	/// than from one fixed reference.
	/// </summary>
	public static class PropertyControlLayoutInstance_Several_TabIndex
	{
		/// <summary>
		/// Resolves the tab-order predecessor from the layout's PropertyIdentifications_TabIndex
		/// through InitializePropertyInstance__. It then adds this layout to the predecessor
		/// layout's tab followers, so the predecessor can reach it later. The predecessor must
		/// already have a layout instance, because the Add goes through
		/// PropertyControlLayoutInstance_TabIndex.
		/// </summary>
		public static void InitializePropertyInstance_TabIndex(PropertyInstance thisPropertyInstance, IPropertyControlLayoutInstance_Several_TabIndex propertyControlLayoutInstance_Several_TabIndex)
		{
			propertyControlLayoutInstance_Several_TabIndex.PropertyInstance_TabIndex
			=
			PropertyControlLayoutInstance_Several
			.InitializePropertyInstance__(thisPropertyInstance, propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayout.PropertyIdentifications_TabIndex);
			// The cast to PropertyControlLayoutInstance assumes each implementer of the interface
			// is also a layout instance, as both implementers in this file are.
			propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Add((PropertyControlLayoutInstance)propertyControlLayoutInstance_Several_TabIndex);
		}
		/// <summary>
		/// Reverses InitializePropertyInstance_TabIndex. This layout is detached from its
		/// predecessor's tab followers, and then the predecessor reference is dropped.
		/// </summary>
		public static void DeletePropertyInstance_TabIndex(PropertyInstance thisPropertyInstance, IPropertyControlLayoutInstance_Several_TabIndex propertyControlLayoutInstance_Several_TabIndex)
		{
			// Detaching is skipped when the predecessor property instance no longer has a layout
			// instance.
			if (propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex != null)
			{
				propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Remove((PropertyControlLayoutInstance)propertyControlLayoutInstance_Several_TabIndex);
			}
			// Cleared after the Remove, because the Remove reaches the predecessor layout through
			// this reference.
			propertyControlLayoutInstance_Several_TabIndex.PropertyInstance_TabIndex = null;
		}
		/// <summary>
		/// Called when the current tab-order predecessor is being removed. It detaches from that
		/// predecessor and resolves the first other existing candidate, skipping any layout in the
		/// removed list. Then it either deletes this layout or re-attaches it to the new
		/// predecessor and recomputes its tab index.
		/// </summary>
		public static void SwitchFromCurrentToFirstOtherExisting_TabIndex(IPropertyControlLayoutInstance_Several_TabIndex propertyControlLayoutInstance_Several_TabIndex, List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex)
		{
			PropertyControlLayoutInstance thePriorPropertyControlLayoutInstance
			=
			(PropertyControlLayoutInstance)propertyControlLayoutInstance_Several_TabIndex
			;
			// Read before PropertyInstance_TabIndex is reassigned below, because after that
			// PropertyControlLayoutInstance_TabIndex points at the new predecessor.
			var thePriorPropertyInstance_TabIndex = propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex;
			thePriorPropertyInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Remove(thePriorPropertyControlLayoutInstance);
			
			// Passing the removed list lets the search skip layouts that are being torn down in
			// the same pass.
			var firstOtherCurrentExisting_TabIndex
			=
			PropertyControlLayoutInstance_Several
			.FindFirstOtherExistingPropertyInstance__(
				thePriorPropertyControlLayoutInstance,
				theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex,
				propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayout.PropertyIdentifications_TabIndex);
			
			propertyControlLayoutInstance_Several_TabIndex.PropertyInstance_TabIndex
			=
			firstOtherCurrentExisting_TabIndex
			;
			// The two branches depend on the identification of the new predecessor. If it matches
			// the identification of the prior predecessor's property instance, this layout's own
			// control and layout are removed and its followers relocated, and the removed list is
			// passed along. Otherwise this layout joins the new predecessor's tab followers.
			if (
				propertyControlLayoutInstance_Several_TabIndex.PropertyInstance_TabIndex.PropertyIdentification
				==
				thePriorPropertyInstance_TabIndex.PropertyInstance.PropertyIdentification
				)
			{
				thePriorPropertyControlLayoutInstance.PropertyInstance.RemoveControlIfAny_RelocateFollowersIfAny_DeleteControlLayout(theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex);
			}
			else
			{
				propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Add(thePriorPropertyControlLayoutInstance);
				// Recomputes the tab index now that the predecessor has changed. In Top-of-column
				// layouts this becomes the new predecessor's TabIndex plus one.
				thePriorPropertyControlLayoutInstance.PropertyInstance.RecomputeTabIndex();
			}
		}
		/// <summary>
		/// Re-points the tab-order predecessor to an explicitly given new layout's property
		/// instance. It moves this layout from the old predecessor's tab followers to the new
		/// one's, then recomputes the tab index.
		/// </summary>
		public static void SwitchFromCurrentToNew_TabIndex(IPropertyControlLayoutInstance_Several_TabIndex propertyControlLayoutInstance_Several_TabIndex, PropertyControlLayoutInstance theNewPropertyControlLayoutInstance)
		{
			PropertyControlLayoutInstance thePriorPropertyControlLayoutInstance
			=
			(PropertyControlLayoutInstance)propertyControlLayoutInstance_Several_TabIndex
			;
			var thePriorPropertyInstance_TabIndex = propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex;
			// This check means the Remove runs only if this layout is still in the old
			// predecessor's tab followers.
			if (thePriorPropertyInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Contains(thePriorPropertyControlLayoutInstance))
			{
				thePriorPropertyInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Remove(thePriorPropertyControlLayoutInstance)
				;
			}
			propertyControlLayoutInstance_Several_TabIndex.PropertyInstance_TabIndex
			=
			theNewPropertyControlLayoutInstance.PropertyInstance
			;
			// PropertyControlLayoutInstance_TabIndex now resolves through the new property
			// instance, so the Add targets the new predecessor's layout.
			propertyControlLayoutInstance_Several_TabIndex.PropertyControlLayoutInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Add(thePriorPropertyControlLayoutInstance);
			thePriorPropertyControlLayoutInstance.PropertyInstance.RecomputeTabIndex();
		}
	}
	
	
	/// <summary>
	/// Base for layouts placed at the top of a fixed column. Position and size are constants, while
	/// the tab index and tab page come from a tab-order predecessor chosen from several candidates
	/// through PropertyControlLayoutInstance_Several_TabIndex.
	/// </summary>
	public abstract class PropertyControlLayoutInstance_TopOfTheNthColumn : PropertyControlLayoutInstance , IPropertyControlLayoutInstance_Several_TabIndex
	{
		/// <summary>
		/// Holds the layout with its column-specific type. Both the public getter and the explicit
		/// interface getter return it.
		/// </summary>
		PropertyControlLayout_TopOfTheNthColumn propertyControlLayout;
		/// <summary>
		/// The property instance currently serving as tab-order predecessor. It is set on
		/// construction and by the Switch methods, and cleared on delete.
		/// </summary>
		PropertyInstance_WithControlLayout propertyInstance_TabIndex;
		
		/// <summary>
		/// Snapshot of the predecessor layout's Data, refreshed in RefreshLayoutProperties and read
		/// by initializeLayoutProperties for the tab page.
		/// </summary>
		public PropertyControlLayoutData PropertyControlLayoutData_TabIndex;
		public PropertyControlLayout_TopOfTheNthColumn PropertyControlLayout
		{
			get { return propertyControlLayout; }
		}
		IPropertyControlLayout_Several_TabIndex IPropertyControlLayoutInstance_Several_TabIndex.PropertyControlLayout
		{
			get { return propertyControlLayout; }
		}
		public PropertyInstance_WithControlLayout PropertyInstance_TabIndex
		{
			get { return propertyInstance_TabIndex;
			}
			set
			{ propertyInstance_TabIndex = value;
			}
		}
		/// <summary>
		/// Dereferences PropertyInstance_TabIndex, so it needs the predecessor to be set and to
		/// have a layout instance.
		/// </summary>
		public PropertyControlLayoutInstance PropertyControlLayoutInstance_TabIndex
		{
			get { return PropertyInstance_TabIndex.PropertyControlLayoutInstance; }
		}
		
		/// <summary>
		/// Order matters here: the typed layout is stored before registration and before the
		/// predecessor is resolved, because InitializePropertyInstance_TabIndex reads
		/// PropertyControlLayout.PropertyIdentifications_TabIndex through the interface.
		/// </summary>
		public PropertyControlLayoutInstance_TopOfTheNthColumn(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_TopOfTheNthColumn propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.propertyControlLayout = propertyControlLayout;
			PropertyControlLayoutInstance_SeveralDicoList.RegisterIfNotDone_TabIndex(this);
			
			PropertyControlLayoutInstance_Several_TabIndex.InitializePropertyInstance_TabIndex(propertyInstance, this);
		}
		
		/// <summary>
		/// Clears the data snapshot first, then detaches from the predecessor's tab followers while
		/// PropertyInstance_TabIndex is still set. It drops the layout only after that, and finally
		/// runs base deletion.
		/// </summary>
		protected override void delete()
		{
			PropertyControlLayoutData_TabIndex = null;
			PropertyControlLayoutInstance_Several_TabIndex.DeletePropertyInstance_TabIndex(this.PropertyInstance, this);
			propertyControlLayout = null;
			base.delete();
		}
		
		public void SwitchFromPriorToFirstOtherExisting_TabIndex(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex)
		{
			PropertyControlLayoutInstance_Several_TabIndex
			.SwitchFromCurrentToFirstOtherExisting_TabIndex(
				this,
				theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex);
		}
		public void SwitchFromCurrentToNew_TabIndex(PropertyControlLayoutInstance theNewPropertyControlLayoutInstance)
		{
			PropertyControlLayoutInstance_Several_TabIndex
			.SwitchFromCurrentToNew_TabIndex(
				this,
				theNewPropertyControlLayoutInstance);	
		}
		
		
		/// <summary>
		/// Sets fixed sizes: the label is 155x13 at Y 21 and the box is 150x20 at Y 20, so the
		/// label sits one pixel lower than the box. The tab page comes from the predecessor's data,
		/// so PropertyControlLayoutData_TabIndex must already be loaded by RefreshLayoutProperties.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			base.initializeLayoutProperties();
			this.TabPageControlManagerInstance = PropertyControlLayoutData_TabIndex.TabPageControlManagerInstance;
			
			Label_Width = 155;
			Label_Height = 13;
			Label_Y = 21;
			
			Box_Width = 150;
			Box_Height = 20;
			Box_Y = 20;
		}
		
		/// <summary>
		/// Loads the predecessor's Data and then lets the base refresh run. The tab index is set
		/// last to follow the predecessor, for example a predecessor TabIndex of 7 gives 8.
		/// </summary>
		public override void RefreshLayoutProperties()
		{
			PropertyControlLayoutData_TabIndex = PropertyControlLayoutInstance_TabIndex.Data;
			base.RefreshLayoutProperties();
			
			TabIndex = PropertyControlLayoutData_TabIndex.TabIndex+1;
		}
	}
	
	/// <summary>
	/// Top-of-column layout for the second column. Its label starts at X 328.
	/// </summary>
	public class PropertyControlLayoutInstance_TopOfThe2ndColumn : PropertyControlLayoutInstance_TopOfTheNthColumn
	{
		/// <summary>
		/// Typed copy of the layout. This public field hides the inherited PropertyControlLayout
		/// property for code that sees this class.
		/// </summary>
		public PropertyControlLayout_TopOfThe2ndColumn PropertyControlLayout;
		
		public PropertyControlLayoutInstance_TopOfThe2ndColumn(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_TopOfThe2ndColumn propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout = propertyControlLayout;
			// Called here rather than in the base constructor, so the base fields and predecessor
			// are fully set before any layout values are computed.
			initializeLayoutProperties();
		}
		public override void Delete()
		{
			this.PropertyControlLayout=null;
			base.delete();
		}
		
		/// <summary>
		/// RefreshLayoutProperties runs first to load PropertyControlLayoutData_TabIndex, which
		/// base initialization reads. The box sits right of the 155-wide label plus a 5-pixel gap,
		/// for example 328 + 155 + 5 = 488.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			RefreshLayoutProperties();
			base.initializeLayoutProperties();
			
			Label_X = 328;
			Box_X = Label_X + 155 + 5;
		}
		public override void RefreshLayoutProperties()
		{
			base.RefreshLayoutProperties();
		}
	}
	
	/// <summary>
	/// Top-of-column layout for the third column. Its label starts at X 646.
	/// </summary>
	public class PropertyControlLayoutInstance_TopOfThe3rdColumn : PropertyControlLayoutInstance_TopOfTheNthColumn
	{
		public PropertyControlLayout_TopOfThe3rdColumn PropertyControlLayout;
		
		public PropertyControlLayoutInstance_TopOfThe3rdColumn(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_TopOfThe3rdColumn propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout = propertyControlLayout;
			initializeLayoutProperties();
		}
		public override void Delete()
		{
			this.PropertyControlLayout=null;
			base.delete();
		}
		
		/// <summary>
		/// Same order as the second column: refresh, then base initialization, then X. The box X is
		/// 646 + 155 + 5 = 806.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			RefreshLayoutProperties();
			base.initializeLayoutProperties();
			
			Label_X = 646;
			Box_X = Label_X + 155 + 5;
		}
		public override void RefreshLayoutProperties()
		{
			base.RefreshLayoutProperties();
		}
	}
	
	
	/// <summary>
	/// Coordinates for a layout placed directly below a reference layout. X is copied from the
	/// reference, Y moves down one row, and the tab index follows the reference.
	/// </summary>
	public static class PropertyControlLayoutInstance_RelativeTo_Up_
	{
		public static int GetTabIndex(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			// The next tab stop after the reference, for example reference TabIndex 4 gives 5.
			return propertyControlLayoutDataUsedAsReference.TabIndex + 1;
		}
		public static int GetLabel_X(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			return propertyControlLayoutDataUsedAsReference.Label_X;
		}
		public static int GetLabel_Y(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			// Moves down one row: the 20-pixel box height plus a 4-pixel gap. A reference Label_Y
			// of 21 gives 45.
			return propertyControlLayoutDataUsedAsReference.Label_Y + 20 + 4;
		}
		public static int GetBox_X(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			return propertyControlLayoutDataUsedAsReference.Box_X;
		}
		public static int GetBox_Y(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			// The same 24-pixel step as the label, so a reference Box_Y of 20 gives 44 and label
			// and box stay aligned.
			return propertyControlLayoutDataUsedAsReference.Box_Y + 20 + 4;
		}
	}
	
	/// <summary>
	/// Coordinates for a layout placed to the right of a reference layout on the same row. Y is
	/// copied from the reference.
	/// </summary>
	public static class PropertyControlLayoutInstance_RelativeTo_Left_
	{
		public static int GetLabel_X(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			// Starts after the reference box: its X, plus the 150-pixel box width, plus an 8-pixel
			// gap. A reference Box_X of 488 gives 646, the third-column label X.
			return propertyControlLayoutDataUsedAsReference.Box_X + 150 + 8;
		}
		public static int GetLabel_Y(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			return propertyControlLayoutDataUsedAsReference.Label_Y;
		}
		public static int GetBox_X(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			// The label X plus the 155-pixel label width and a 5-pixel gap. A reference Box_X of
			// 488 gives 488 + 158 + 160 = 806.
			return propertyControlLayoutDataUsedAsReference.Box_X + 150 + 8 + 155 + 5;
		}
		public static int GetBox_Y(PropertyControlLayoutData propertyControlLayoutDataUsedAsReference)
		{
			return propertyControlLayoutDataUsedAsReference.Box_Y;
		}
	}
	
	/// <summary>
	/// Base for layouts positioned relative to one reference property instance. The constructor
	/// resolves that reference, builds its layout if needed and registers this layout as a position
	/// follower of it.
	/// </summary>
	public abstract class PropertyControlLayoutInstance_RelativeTo : PropertyControlLayoutInstance
	{
		public PropertyControlLayout_RelativeTo PropertyControlLayout;
		
		public PropertyInstance_WithControlLayout PropertyInstanceUsedAsReference;
		/// <summary>
		/// Snapshot of the reference layout's Data, set by the subclasses' RefreshLayoutProperties
		/// before base initialization reads it.
		/// </summary>
		public PropertyControlLayoutData PropertyControlLayoutDataUsedAsReference;
		
		PropertyIdentification PropertyIdentificationUsedAsReference {get{return this.PropertyControlLayout.PropertyIdentificationUsedAsReference;}}
		/// <summary>
		/// Falls back to this property's own extension when the reference identification names no
		/// extension.
		/// </summary>
		ExtensionIdentification ExtensionIdentificationUsedAsReference
		{
			get {if (PropertyIdentificationUsedAsReference.ExtensionIdentification != null) return PropertyIdentificationUsedAsReference.ExtensionIdentification;
				else return this.PropertyInstance.ExtensionInstance.ExtensionIdentification;
			}
		}
		/// <summary>
		/// The cast throws if the referenced property is not a Property_LabelAndControl.
		/// </summary>
		Property_LabelAndControl PropertyUsedAsReference {get{return (Property_LabelAndControl)PropertyIdentificationUsedAsReference.Property;}}
		public PropertyControlLayoutInstance PropertyControlLayoutInstanceUsedAsReference
		{
			get {return PropertyInstanceUsedAsReference.PropertyControlLayoutInstance;}
		}
		
		/// <summary>
		/// Stores the layout before reading PropertyIdentificationUsedAsReference from it. A
		/// missing reference identification is reported with an exception that names the property
		/// instance.
		/// </summary>
		public PropertyControlLayoutInstance_RelativeTo(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_RelativeTo propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout = propertyControlLayout;
			
			PropertyIdentification propertyIdentificationUsedAsReference = this.PropertyControlLayout.PropertyIdentificationUsedAsReference;
			if (propertyIdentificationUsedAsReference == null)
			{
				throw new Exception("The [" + propertyInstance.ToString() + "] Property has a null PropertyIdentificationUsedAsReference in its layout.");
			}
			// Finds the referenced property instance in the context of this one and keeps the
			// result typed as PropertyInstance_WithControlLayout.
			PropertyInstanceUsedAsReference
			=
			PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout(propertyIdentificationUsedAsReference, this.PropertyInstance);
			
			if (PropertyInstanceUsedAsReference == null)
			{
				new ApplicationException();
			}
			
			// Builds the reference's layout on demand, so
			// PropertyControlLayoutInstanceUsedAsReference is non-null for the Add below and for
			// every later refresh.
			if (PropertyInstanceUsedAsReference.PropertyControlLayoutInstance == null)
			{
				PropertyInstanceUsedAsReference.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();
			}
			
			PropertyControlLayoutInstanceUsedAsReference.FollowingPropertyControlLayoutInstances_Position.Add(this);
		}
		
		/// <summary>
		/// Clears the data snapshot, then detaches from the reference's position followers while
		/// the reference is still set. It clears the remaining fields before base deletion.
		/// </summary>
		protected override void delete()
		{
			PropertyControlLayoutDataUsedAsReference = null;
			PropertyControlLayoutInstanceUsedAsReference.FollowingPropertyControlLayoutInstances_Position.Remove(this);
			PropertyInstanceUsedAsReference = null;
			this.PropertyControlLayout = null;
			base.delete();
		}
		
		/// <summary>
		/// Copies the sizes and the tab page from the reference data, so the layout matches the
		/// reference control's dimensions. PropertyControlLayoutDataUsedAsReference must already be
		/// loaded.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			base.initializeLayoutProperties();
			this.TabPageControlManagerInstance = PropertyControlLayoutDataUsedAsReference.TabPageControlManagerInstance;
			
			Label_Width = PropertyControlLayoutDataUsedAsReference.Label_Width;
			Label_Height = PropertyControlLayoutDataUsedAsReference.Label_Height;
			
			Box_Width = PropertyControlLayoutDataUsedAsReference.Box_Width;
			Box_Height = PropertyControlLayoutDataUsedAsReference.Box_Height;
		}
		
		/// <summary>
		/// Copies the tab page, tab index, sizes and coordinates from the live reference layout
		/// instance rather than from its data snapshot. Subclasses then overwrite the values they
		/// derive.
		/// </summary>
		public override void RefreshLayoutProperties()
		{
			this.TabPageControlManagerInstance = PropertyControlLayoutInstanceUsedAsReference.TabPageControlManagerInstance;
			
			TabIndex = PropertyControlLayoutInstanceUsedAsReference.TabIndex;
			
			Label_Width = PropertyControlLayoutInstanceUsedAsReference.Label_Width;
			Label_Height = PropertyControlLayoutInstanceUsedAsReference.Label_Height;
			Label_X = PropertyControlLayoutInstanceUsedAsReference.Label_X;
			Label_Y = PropertyControlLayoutInstanceUsedAsReference.Label_Y;
			
			Box_Width = PropertyControlLayoutInstanceUsedAsReference.Box_Width;
			Box_Height = PropertyControlLayoutInstanceUsedAsReference.Box_Height;
			Box_X = PropertyControlLayoutInstanceUsedAsReference.Box_X;
			Box_Y = PropertyControlLayoutInstanceUsedAsReference.Box_Y;
		}
	}
	
	/// <summary>
	/// Places the control one row below the reference. The reference also acts as its tab-order
	/// predecessor.
	/// </summary>
	public class PropertyControlLayoutInstance_RelativeToUp : PropertyControlLayoutInstance_RelativeTo
	{
		public PropertyControlLayout_RelativeToUp PropertyControlLayout;
		
		public PropertyControlLayoutInstance_RelativeToUp(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_RelativeToUp propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout = propertyControlLayout;
			
			// Registers as a tab follower of the same reference it is a position follower of,
			// since below-placement also follows it in tab order.
			PropertyControlLayoutInstanceUsedAsReference.FollowingPropertyControlLayoutInstances_TabIndex.Add(this);
			
			// Runs after both follower registrations, so the reference layout already exists when
			// the values are computed.
			initializeLayoutProperties();
		}
		/// <summary>
		/// Detaches from the reference's tab followers here, while base deletion detaches from its
		/// position followers.
		/// </summary>
		public override void Delete()
		{
			PropertyControlLayoutInstanceUsedAsReference.FollowingPropertyControlLayoutInstances_TabIndex.Remove(this);
			this.PropertyControlLayout=null;
			base.delete();
		}
		
		/// <summary>
		/// Refresh runs first to load PropertyControlLayoutDataUsedAsReference, then base
		/// initialization copies sizes from it. X is then aligned with the reference.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			RefreshLayoutProperties();
			base.initializeLayoutProperties();
			
			Label_X = PropertyControlLayoutInstance_RelativeTo_Up_.GetLabel_X(PropertyControlLayoutDataUsedAsReference);
			
			Box_X = PropertyControlLayoutInstance_RelativeTo_Up_.GetBox_X(PropertyControlLayoutDataUsedAsReference);
		}
		/// <summary>
		/// Loads the reference Data, copies everything from the reference, and then moves one tab
		/// stop and one 24-pixel row further.
		/// </summary>
		public override void RefreshLayoutProperties()
		{
			PropertyControlLayoutDataUsedAsReference = PropertyControlLayoutInstanceUsedAsReference.Data;
			base.RefreshLayoutProperties();
			
			TabIndex = PropertyControlLayoutInstance_RelativeTo_Up_.GetTabIndex(PropertyControlLayoutDataUsedAsReference);
			
			Label_Y = PropertyControlLayoutInstance_RelativeTo_Up_.GetLabel_Y(PropertyControlLayoutDataUsedAsReference);
			
			Box_Y = PropertyControlLayoutInstance_RelativeTo_Up_.GetBox_Y(PropertyControlLayoutDataUsedAsReference);
		}
	}
	
	/// <summary>
	/// Places the control to the right of the reference on the same row. Its tab order follows a
	/// separately named property instance that need not be the position reference.
	/// </summary>
	public class PropertyControlLayoutInstance_RelativeToLeft : PropertyControlLayoutInstance_RelativeTo
	{
		public PropertyControlLayout_RelativeToLeft PropertyControlLayout;
		
		public PropertyInstance_LabelAndControl PropertyInstanceJustBeforeAccordingToTabIndexOrder;
		public PropertyControlLayoutData PropertyControlLayoutDataJustBeforeAccordingToTabIndexOrder;
		
		/// <summary>
		/// Tab order and position can come from different property instances: this one comes from
		/// PropertyIdentificationJustBeforeAccordingToTabIndexOrder, not from the position
		/// reference.
		/// </summary>
		PropertyIdentification PropertyIdentificationJustBeforeAccordingToTabIndexOrder {get{return this.PropertyControlLayout.PropertyIdentificationJustBeforeAccordingToTabIndexOrder;}}
		/// <summary>
		/// Falls back to this property's own extension when that identification names no extension,
		/// as the position reference does.
		/// </summary>
		ExtensionIdentification ExtensionIdentificationJustBeforeAccordingToTabIndexOrder {get{if (PropertyIdentificationJustBeforeAccordingToTabIndexOrder.ExtensionIdentification != null) return PropertyIdentificationJustBeforeAccordingToTabIndexOrder.ExtensionIdentification; else return this.PropertyInstance.ExtensionInstance.ExtensionIdentification;}}
		Property_LabelAndControl PropertyJustBeforeAccordingToTabIndexOrder {get{return (Property_LabelAndControl)PropertyIdentificationJustBeforeAccordingToTabIndexOrder.Property;}}
		public PropertyControlLayoutInstance PropertyControlLayoutInstanceJustBeforeAccordingToTabIndexOrder
		{
			get {return PropertyInstanceJustBeforeAccordingToTabIndexOrder.PropertyControlLayoutInstance;}
		}
		
		/// <summary>
		/// After base construction has attached to the position reference, this resolves the tab
		/// predecessor. It looks up the extension instance in the document type, then the property
		/// instance within it, and casts the result to PropertyInstance_LabelAndControl.
		/// </summary>
		public PropertyControlLayoutInstance_RelativeToLeft(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_RelativeToLeft propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout = propertyControlLayout;
			
			ExtensionInstance ExtensionInstanceJustBeforeReferenced = this.PropertyInstance.ExtensionInstance.DocumentTypeInstance.ExtensionInstances[ExtensionIdentificationJustBeforeAccordingToTabIndexOrder];
			
			PropertyInstanceJustBeforeAccordingToTabIndexOrder = (PropertyInstance_LabelAndControl)ExtensionInstanceJustBeforeReferenced.PropertyInstances[PropertyJustBeforeAccordingToTabIndexOrder];
			
			// Builds the predecessor's layout on demand, so the Add below and later refreshes can
			// reach it.
			if (PropertyInstanceJustBeforeAccordingToTabIndexOrder.PropertyControlLayoutInstance == null)
			{
				PropertyInstanceJustBeforeAccordingToTabIndexOrder.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();
			}
			
			PropertyControlLayoutInstanceJustBeforeAccordingToTabIndexOrder.FollowingPropertyControlLayoutInstances_TabIndex.Add(this);
			
			initializeLayoutProperties();
		}
		/// <summary>
		/// Detaches from the tab predecessor's followers before clearing the references that lead
		/// to it. The position detachment happens in base deletion.
		/// </summary>
		public override void Delete()
		{
			PropertyControlLayoutInstanceJustBeforeAccordingToTabIndexOrder.FollowingPropertyControlLayoutInstances_TabIndex.Remove(this);
			
			PropertyControlLayoutDataJustBeforeAccordingToTabIndexOrder = null;
			PropertyInstanceJustBeforeAccordingToTabIndexOrder = null;
			
			this.PropertyControlLayout=null;
			base.delete();
		}
		
		/// <summary>
		/// X is derived from the reference box so the label and box sit to its right. For a
		/// reference Box_X of 488, that gives 646 and 806.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			RefreshLayoutProperties();
			base.initializeLayoutProperties();
			
			Label_X = PropertyControlLayoutInstance_RelativeTo_Left_.GetLabel_X(PropertyControlLayoutDataUsedAsReference);
			
			Box_X = PropertyControlLayoutInstance_RelativeTo_Left_.GetBox_X(PropertyControlLayoutDataUsedAsReference);
		}
		/// <summary>
		/// Loads both snapshots before the base copy. TabIndex then follows the tab predecessor
		/// rather than the position reference, while Y is taken from the reference row.
		/// </summary>
		public override void RefreshLayoutProperties()
		{
			PropertyControlLayoutDataUsedAsReference = PropertyControlLayoutInstanceUsedAsReference.Data;
			PropertyControlLayoutDataJustBeforeAccordingToTabIndexOrder = PropertyControlLayoutInstanceJustBeforeAccordingToTabIndexOrder.Data;
			
			base.RefreshLayoutProperties();
			
			TabIndex = PropertyControlLayoutDataJustBeforeAccordingToTabIndexOrder.TabIndex + 1;
			
			Label_Y = PropertyControlLayoutInstance_RelativeTo_Left_.GetLabel_Y(PropertyControlLayoutDataUsedAsReference);
			
			Box_Y = PropertyControlLayoutInstance_RelativeTo_Left_.GetBox_Y(PropertyControlLayoutDataUsedAsReference);
		}
	}
	
	
	/// <summary>
	/// Base for layouts whose position reference is chosen from a list of candidate
	/// identifications. When the current candidate goes away, the layout can switch to another
	/// existing one or to a given new layout.
	/// </summary>
	public abstract class PropertyControlLayoutInstance_Several_Position : PropertyControlLayoutInstance
	{
		public PropertyControlLayout_Several_Position PropertyControlLayout;
		
		/// <summary>
		/// The property instance currently used as position reference.
		/// PropertyControlLayoutInstance_Position resolves through it.
		/// </summary>
		public PropertyInstance_WithControlLayout PropertyInstance_Position;
		public PropertyControlLayoutData PropertyControlLayoutData_Position;
		
		public PropertyControlLayoutInstance PropertyControlLayoutInstance_Position
		{
			get {return PropertyInstance_Position.PropertyControlLayoutInstance;}
		}
		
		/// <summary>
		/// Stores the layout first, because the candidate list is read from it. It registers the
		/// instance, resolves the first candidate and then joins that candidate's position
		/// followers.
		/// </summary>
		public PropertyControlLayoutInstance_Several_Position(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_Several_Position propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			this.PropertyControlLayout = propertyControlLayout;
			PropertyControlLayoutInstance_SeveralDicoList.RegisterIfNotDone_Position(this);
			
			PropertyInstance_Position
			=
			PropertyControlLayoutInstance_Several
			.InitializePropertyInstance__(this.PropertyInstance, this.PropertyControlLayout.PropertyIdentifications_Position);
			
			PropertyControlLayoutInstance_Position.FollowingPropertyControlLayoutInstances_Position.Add(this);
		}
		
		/// <summary>
		/// Clears the data snapshot, detaches from the current candidate's position followers while
		/// PropertyInstance_Position is still set, and then clears the remaining fields.
		/// </summary>
		public override void Delete()
		{
			PropertyControlLayoutData_Position = null;
			
			PropertyControlLayoutInstance_Position.FollowingPropertyControlLayoutInstances_Position.Remove(this);
			
			PropertyInstance_Position = null;
			
			this.PropertyControlLayout=null;
			
			base.delete();
		}
		
		/// <summary>
		/// Detaches from the current candidate before reassigning PropertyInstance_Position; after
		/// the reassignment, PropertyControlLayoutInstance_Position resolves to the new one. The
		/// search skips layouts in the removed list, then this layout joins the new candidate's
		/// followers and is relocated.
		/// </summary>
		public void SwitchFromCurrentToFirstOtherExisting_Position(List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances_Position)
		{
			PropertyControlLayoutInstance_Position.FollowingPropertyControlLayoutInstances_Position.Remove(this);
			
			PropertyInstance_Position
			=
			PropertyControlLayoutInstance_Several
			.FindFirstOtherExistingPropertyInstance__(
				this,
				theCurrentlyRemovedPropertyControlLayoutInstances_Position,
				this.PropertyControlLayout.PropertyIdentifications_Position);
			
			PropertyControlLayoutInstance_Position.FollowingPropertyControlLayoutInstances_Position.Add(this);
			
			this.PropertyInstance.Relocate();
		}
		/// <summary>
		/// Moves this layout from the current candidate's position followers to the given layout's,
		/// sets the position reference to that layout's property instance, and relocates.
		/// </summary>
		public void SwitchFromCurrentToNew_Position(PropertyControlLayoutInstance theNewPropertyControlLayoutInstance)
		{
			PropertyControlLayoutInstance_Position.FollowingPropertyControlLayoutInstances_Position.Remove(this);
			
			PropertyInstance_Position = theNewPropertyControlLayoutInstance.PropertyInstance;
			
			theNewPropertyControlLayoutInstance.FollowingPropertyControlLayoutInstances_Position.Add(this);
			
			this.PropertyInstance.Relocate();
		}
		
		/// <summary>
		/// Copies the tab page and sizes from the candidate's data, so
		/// PropertyControlLayoutData_Position must already be loaded by RefreshLayoutProperties.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			base.initializeLayoutProperties();
			this.TabPageControlManagerInstance = PropertyControlLayoutData_Position.TabPageControlManagerInstance;
			
			Label_Width = PropertyControlLayoutData_Position.Label_Width;
			Label_Height = PropertyControlLayoutData_Position.Label_Height;
			
			Box_Width = PropertyControlLayoutData_Position.Box_Width;
			Box_Height = PropertyControlLayoutData_Position.Box_Height;
		}
		
		/// <summary>
		/// Reloads the candidate's Data, then copies the tab page, tab index, sizes and
		/// coordinates. Subclasses overwrite what they derive.
		/// </summary>
		public override void RefreshLayoutProperties()
		{
			PropertyControlLayoutData_Position = PropertyControlLayoutInstance_Position.Data;
			
			this.TabPageControlManagerInstance = PropertyControlLayoutData_Position.TabPageControlManagerInstance;
			
			TabIndex = PropertyControlLayoutData_Position.TabIndex;
			
			Label_Width = PropertyControlLayoutData_Position.Label_Width;
			Label_Height = PropertyControlLayoutData_Position.Label_Height;
			Label_X = PropertyControlLayoutData_Position.Label_X;
			Label_Y = PropertyControlLayoutData_Position.Label_Y;
			
			Box_Width = PropertyControlLayoutData_Position.Box_Width;
			Box_Height = PropertyControlLayoutData_Position.Box_Height;
			Box_X = PropertyControlLayoutData_Position.Box_X;
			Box_Y = PropertyControlLayoutData_Position.Box_Y;
		}
	}
	
	
	/// <summary>
	/// Sits one row below the first existing of several candidates. It also picks its tab-order
	/// predecessor from several candidates through the shared tab logic.
	/// </summary>
	public class PropertyControlLayoutInstance_RelativeToSeveralUps : PropertyControlLayoutInstance_Several_Position, IPropertyControlLayoutInstance_Several_TabIndex
	{
		public PropertyControlLayout_RelativeToSeveralUps PropertyControlLayout;
		
		PropertyInstance_WithControlLayout propertyInstance_TabIndex;
		
		public PropertyControlLayoutInstance_RelativeToSeveralUps(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_RelativeToSeveralUps propertyControlLayout)
		:
		base(propertyInstance, propertyControlLayout)
		{
			// This extra registration covers the tab-index role on top of the position
			// registration done in the base constructor.
			PropertyControlLayoutInstance_SeveralDicoList.RegisterIfNotDone_Position_InTabIndex(this);
			this.PropertyControlLayout = propertyControlLayout;
			
			// The tab predecessor starts as the same instance as the resolved position reference.
			// The Switch methods can later move it independently.
			propertyInstance_TabIndex = PropertyInstance_Position;
			PropertyControlLayoutInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Add(this);
			
			initializeLayoutProperties();
		}
		
		/// <summary>
		/// Leaves the tab predecessor's followers here, and base Delete handles the position
		/// followers.
		/// </summary>
		public override void Delete()
		{
			PropertyControlLayoutInstance_TabIndex.FollowingPropertyControlLayoutInstances_TabIndex.Remove(this);
			
			this.PropertyControlLayout=null;
			
			base.Delete();
		}
		
		/// <summary>
		/// Refresh runs first to load PropertyControlLayoutData_Position, then base initialization
		/// copies sizes from it. X is aligned with the candidate.
		/// </summary>
		protected override void initializeLayoutProperties()
		{
			RefreshLayoutProperties();
			base.initializeLayoutProperties();
			
			Label_X = PropertyControlLayoutInstance_RelativeTo_Up_.GetLabel_X(PropertyControlLayoutData_Position);
			
			Box_X = PropertyControlLayoutInstance_RelativeTo_Up_.GetBox_X(PropertyControlLayoutData_Position);
		}
		/// <summary>
		/// After the base copy, one tab stop and one 24-pixel row are added to the candidate's
		/// values, for example Box_Y 20 becomes 44.
		/// </summary>
		public override void RefreshLayoutProperties()
		{
			base.RefreshLayoutProperties();
			
			TabIndex = PropertyControlLayoutInstance_RelativeTo_Up_.GetTabIndex(PropertyControlLayoutData_Position);
			
			Label_Y = PropertyControlLayoutInstance_RelativeTo_Up_.GetLabel_Y(PropertyControlLayoutData_Position);
			
			Box_Y = PropertyControlLayoutInstance_RelativeTo_Up_.GetBox_Y(PropertyControlLayoutData_Position);
		}
		
		IPropertyControlLayout_Several_TabIndex IPropertyControlLayoutInstance_Several_TabIndex.PropertyControlLayout
		{
			get { return this.PropertyControlLayout; }
		}
		/// <summary>
		/// Set by the shared Switch logic and cleared by DeletePropertyInstance_TabIndex.
		/// </summary>
		public PropertyInstance_WithControlLayout PropertyInstance_TabIndex {get{return propertyInstance_TabIndex;} set{propertyInstance_TabIndex = value;}}
		public PropertyControlLayoutInstance PropertyControlLayoutInstance_TabIndex
		{
			// Dereferences PropertyInstance_TabIndex, so it needs the predecessor to be set and to
			// have a layout instance.
			get {return PropertyInstance_TabIndex.PropertyControlLayoutInstance;}
		}
		public void SwitchFromPriorToFirstOtherExisting_TabIndex(System.Collections.Generic.List<PropertyControlLayoutInstance> theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex)
		{
			PropertyControlLayoutInstance_Several_TabIndex
			.SwitchFromCurrentToFirstOtherExisting_TabIndex(
				this,
				theCurrentlyRemovedPropertyControlLayoutInstances_TabIndex);
		}
		public void SwitchFromCurrentToNew_TabIndex(PropertyControlLayoutInstance theNewPropertyControlLayoutInstance)
		{
			PropertyControlLayoutInstance_Several_TabIndex
			.SwitchFromCurrentToNew_TabIndex(
				this,
				theNewPropertyControlLayoutInstance);	
		}
	}
}
