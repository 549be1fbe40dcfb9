/*
 * Lays out a currency control that sits inside the right end of a cash flow control. The
 * constructor finds the cash flow property instance named by the layout's
 * PropertyIdentification_CashFlow, builds that instance's layout if it has none, and sets its
 * Currency to this. It then resizes the cash flow box and registers this instance as a follower of
 * the cash flow layout, for both position and tab index. Tab index and vertical positions are
 * refreshed from the cash flow; tab page, sizes and X positions are copied once when the layout is
 * initialized. The two GetData methods split the cash flow box between the cash flow and the
 * currency.
 */
using System;
using System.Collections.Generic;
namespace Norrizo.MwAccess.TradeVariability {
	public class PropertyControlLayoutInstance_CashFlowCurrency : PropertyControlLayoutInstance {

		public PropertyControlLayout_CashFlowCurrency PropertyControlLayout;
		/// <summary>
		/// The cash flow instance this currency follows. It is set by the constructor and cleared
		/// by Delete.
		/// </summary>
		public PropertyInstance_LabelAndControl               PropertyInstance_CashFlow;
		/// <summary>
		/// Reads through PropertyInstance_CashFlow, so it works only between construction and
		/// Delete.
		/// </summary>
		public PropertyControlLayoutInstance                 PropertyControlLayoutInstance_CashFlow { get { return this.PropertyInstance_CashFlow.PropertyControlLayoutInstance; } }
		/// <summary>
		/// Snapshot of the cash flow layout's Data, retaken on every RefreshLayoutProperties.
		/// </summary>
		public   PropertyControlLayoutData      PropertyControlLayoutData_CashFlow	;


		public PropertyControlLayoutInstance_CashFlowCurrency(PropertyInstance_WithControlLayout propertyInstance, PropertyControlLayout_CashFlowCurrency propertyControlLayout) : base(propertyInstance, propertyControlLayout) {
			this.PropertyControlLayout	= propertyControlLayout;

			// The layout must name a cash flow property; if it does not, construction stops with
			// an exception that names this property instance.
			PropertyIdentification  propertyIdentificationOf_CashFlow	= this.PropertyControlLayout.PropertyIdentification_CashFlow;
			if(propertyIdentificationOf_CashFlow == null) {
				throw new Exception("The [" + propertyInstance.ToString() + "] Property has a null PropertyIdentification_CashFlow in its layout.");
			}
			// The found instance must be a PropertyInstance_LabelAndControl, or the cast throws.
			this.PropertyInstance_CashFlow												= (PropertyInstance_LabelAndControl)(PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfTheReferencing_CastToWithControlLayout (propertyIdentificationOf_CashFlow, this.PropertyInstance));
			// The cash flow's layout instance is read just below, so it is built here on demand if
			// it does not exist yet.
			if(this.PropertyInstance_CashFlow.PropertyControlLayoutInstance == null)												   {
				this.PropertyInstance_CashFlow.BuildControlLayout_PushDownFollowerIfAny_BuildControlOrNot();														}

			   // Currency is set on the cash flow layout before ResizeBoxDueToCurrency is called.
			   // That call also needs the cash flow to be a PropertyInstance_TextEdit, or the cast
			   // throws.
			   this.PropertyControlLayoutInstance_CashFlow.Currency = this	;
			((PropertyInstance_TextEdit)this.PropertyInstance_CashFlow).ResizeBoxDueToCurrency(	);

			// Joining both follower lists lets later changes to the cash flow's position and tab
			// index reach this instance.
			this.PropertyControlLayoutInstance_CashFlow.FollowingPropertyControlLayoutInstances_Position.Add(this);
			this.PropertyControlLayoutInstance_CashFlow.FollowingPropertyControlLayoutInstances_TabIndex.Add(this);

			// Runs last, after this instance is registered, and reads the now-built cash flow
			// layout.
			this.initializeLayoutProperties();
		}
		/// <summary>
		/// Undoes the constructor's links. The follower lists and Currency are reached through
		/// PropertyInstance_CashFlow, so they must be cleared before that reference is set to null.
		/// </summary>
		public override void Delete() {
			this.PropertyControlLayoutInstance_CashFlow.FollowingPropertyControlLayoutInstances_TabIndex.Remove(this);
			this.PropertyControlLayoutInstance_CashFlow.FollowingPropertyControlLayoutInstances_Position.Remove(this);

			this.PropertyControlLayoutInstance_CashFlow.Currency = null;

			this.PropertyInstance_CashFlow = null;

			this.PropertyControlLayout = null;

			this.delete();
		}
		/// <summary>
		/// The refresh runs first, to take the Data snapshot, tab index and Y values. Base
		/// initialization follows, then tab page, sizes and X positions are copied from the cash
		/// flow. This makes the currency's own layout cover the cash flow's area.
		/// </summary>
		protected override void initializeLayoutProperties() {
			this.RefreshLayoutProperties();

			base.initializeLayoutProperties();
			this.TabPageControlManagerInstance	= this.PropertyControlLayoutInstance_CashFlow.TabPageControlManagerInstance;
			      this.Label_Width	= this.PropertyControlLayoutInstance_CashFlow.Label_Width			;
			      this.Label_Height	= this.PropertyControlLayoutInstance_CashFlow.Label_Height;
			      this.Label_X		= this.PropertyControlLayoutInstance_CashFlow.Label_X;
			      this.Box_Width	= this.PropertyControlLayoutInstance_CashFlow.Box_Width			;
			      this.Box_Height	= this.PropertyControlLayoutInstance_CashFlow.Box_Height;
			      this.Box_X		= this.PropertyControlLayoutInstance_CashFlow.Box_X				;
		}
		/// <summary>
		/// On a refresh only the tab order and the vertical positions follow the cash flow. Widths,
		/// heights and X positions keep the values set at initialization.
		/// </summary>
		public override void RefreshLayoutProperties() {
			this.PropertyControlLayoutData_CashFlow = this.PropertyControlLayoutInstance_CashFlow.Data;

			base.RefreshLayoutProperties();

			// Places the currency straight after the cash flow in tab order: a cash flow at 7
			// gives 8.
			this.TabIndex	                = this.PropertyControlLayoutInstance_CashFlow.TabIndex           + 1 		 	 ;
			   this.Label_Y	                = this.PropertyControlLayoutInstance_CashFlow.Label_Y;
			   this.Box_Y	                = this.PropertyControlLayoutInstance_CashFlow.Box_Y				;
		}
		/// <summary>
		/// Puts a 49-wide currency box at the right end of the cash flow box. For example, with
		/// cash flow Box_X 100 and Box_Width 300, Label_X is 100+300-49-1 = 350 and Box_X is 351,
		/// so the box runs from 351 up to 400. The label has zero width and only anchors the box
		/// one pixel to its left.
		/// </summary>
		public PropertyControlLayoutData GetData_ForControlSetup_Currency() {
			const int currencyWidth      = 49;	// 49 determined empirically after which it displays '...' at the abolute minimum.
			PropertyControlLayoutData propertyControlLayoutData_ForControlSetup_Currency = new PropertyControlLayoutData(								   ) {
			              TabPageControlManagerInstance = this.PropertyControlLayoutInstance_CashFlow.TabPageControlManagerInstance	,
			                      TabIndex              = this.PropertyControlLayoutInstance_CashFlow.TabIndex           + 1           ,
			                      Label_Width            = 0																, // Because it is an empty string.
			                      Label_Height           = this.PropertyControlLayoutInstance_CashFlow.Label_Height		,
			                      Label_X                = this.PropertyControlLayoutInstance_CashFlow.Box_X               +  this.PropertyControlLayoutInstance_CashFlow.Box_Width -  currencyWidth -  1,
			                      Label_Y                = this.PropertyControlLayoutInstance_CashFlow.Label_Y			,
			                      Box_Width              = currencyWidth													,
			                      Box_Height             = this.PropertyControlLayoutInstance_CashFlow.Box_Height												};
			              propertyControlLayoutData_ForControlSetup_Currency.Box_X = propertyControlLayoutData_ForControlSetup_Currency.Label_X + 1;
			              propertyControlLayoutData_ForControlSetup_Currency.Box_Y = this.PropertyControlLayoutInstance_CashFlow.Box_Y		;
			return propertyControlLayoutData_ForControlSetup_Currency;
		}
		/// <summary>
		/// Narrows the cash flow box by 49+1+1 = 51 so it stops before the currency. With Box_X 100
		/// and Box_Width 300 the width becomes 249, ending at 349, before the currency label at
		/// 350. Every other value is copied from the cash flow unchanged.
		/// </summary>
		public PropertyControlLayoutData GetData_ForControlSetup_CashFlow() {
			PropertyControlLayoutData propertyControlLayoutData_ForControlSetup_CashFlow = new PropertyControlLayoutData(																		   ) {
			              TabPageControlManagerInstance = this.PropertyControlLayoutInstance_CashFlow.TabPageControlManagerInstance	,
			                      TabIndex              = this.PropertyControlLayoutInstance_CashFlow.TabIndex			,
			                      Label_Width           = this.PropertyControlLayoutInstance_CashFlow.Label_Width		,
			                      Label_Height          = this.PropertyControlLayoutInstance_CashFlow.Label_Height	,
			                      Label_X               = this.PropertyControlLayoutInstance_CashFlow.Label_X			,
			                      Label_Y               = this.PropertyControlLayoutInstance_CashFlow.Label_Y			,
			                      Box_Width             = this.PropertyControlLayoutInstance_CashFlow.Box_Width - 49 - 1 - 1	,
			                      Box_Height            = this.PropertyControlLayoutInstance_CashFlow.Box_Height		,
			                      Box_X                 = this.PropertyControlLayoutInstance_CashFlow.Box_X			,
			                      Box_Y                 = this.PropertyControlLayoutInstance_CashFlow.Box_Y			};
			return propertyControlLayoutData_ForControlSetup_CashFlow;
		}
	}
}
