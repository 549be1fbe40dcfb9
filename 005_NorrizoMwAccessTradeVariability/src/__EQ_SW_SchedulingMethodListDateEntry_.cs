//
// This code was auto-generated, do not update it.
//
using System;
using System.Data;
using System.Collections.Generic;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace Norrizo.MwAccess.TradeVariability {
	/// <summary>
	/// Creates and removes a list-date-entry extension of a scheduling method, together with the
	/// properties attached to it, each of which copies or derives its value from a field on the
	/// shared __EQ_SW_ rule object. Build creates the scheduling method and then this entry. The
	/// entry's constructor links itself back into the scheduling method as _ListDateEntry_, creates
	/// every property, and then asks the three selector properties (BEFR, IsBulletEquityNo,
	/// FixedRate) to build their dependent sub-instances when they hold a value. Most property
	/// classes subscribe to their source's ValueChangedEvent on construction and unsubscribe in
	/// Delete, so Delete must run to detach them. The final-payment-date property also keeps the
	/// largest row of an equity payment dates table in step with GUI edits.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry_: TypedExtensionInstance{
		/// <summary>
		/// Owning scheduling method; set in the constructor and set to null in Delete.
		/// </summary>
		public __EQ_SW_SchedulingMethod_ __EQ_SW_SchedulingMethod_;
		/// <summary>
		/// Definition taken from the rule set; each property constructor reads its own definition
		/// from it.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry TypedExtension;
		/// <summary>
		/// Property instances below are created in the constructor and deleted and set to null in
		/// Delete.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter;
		public __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates;
		public __EQ_SW_SchedulingMethodListDateEntry__IsBulletEquityNo IsBulletEquityNo;
		public __EQ_SW_SchedulingMethodListDateEntry__FixedRate FixedRate;
		public __EQ_SW_SchedulingMethodListDateEntry__BEFR BEFR;
		public __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate;
		public __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter;
		/// <summary>
		/// Dependent sub-instance for the bullet-equity-is-No case; the null checks in the
		/// constructor and in Delete decide whether it is built or removed.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ _BulletEquityNo_;
		/// <summary>
		/// Dependent sub-instance chosen by FixedRate; its _No_ or _Yes_ member is what
		/// FixedRate.ResetTypedVariables deletes.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_FixedRate_ _FixedRate_;
		/// <summary>
		/// Dependent sub-instance chosen by BEFR; one of its four members is deleted by
		/// BEFR.ResetTypedVariables.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ _BEFR_;


		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry_(__EQ_SW_SchedulingMethod_ __eq_sw_schedulingMethod_) 
				: base (__eq_sw_schedulingMethod_, __eq_sw_schedulingMethod_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry){
			this.__EQ_SW_SchedulingMethod_=__eq_sw_schedulingMethod_;
			// Back-link from the scheduling method to this entry; Delete sets it to null again.
			this.__EQ_SW_SchedulingMethod_._ListDateEntry_=this;
			// Must be set before any property is created, because each property's base-constructor
			// argument reads its definition through TypedExtension; moving this line down would
			// give a null reference.
			TypedExtension=this.RuleSet.__EQ_SW_SchedulingMethodListDateEntry;
			interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter = new __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter(this);
			IsBulletEquityNo = new __EQ_SW_SchedulingMethodListDateEntry__IsBulletEquityNo(this);
			FixedRate = new __EQ_SW_SchedulingMethodListDateEntry__FixedRate(this);
			BEFR = new __EQ_SW_SchedulingMethodListDateEntry__BEFR(this);
			interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates = new __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates(this);
			returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate = new __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate(this);
			returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter = new __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter(this);
			// Each selector builds its sub-instance only if it already has a value and the
			// sub-instance is still missing; for example a null BEFR or an IsBulletEquityNo of
			// false builds nothing.
			if (BEFR.Value!=null && _BEFR_==null){   BEFR.SetTypedVariables(); }
			if (IsBulletEquityNo.ValueBoolean && _BulletEquityNo_==null){   IsBulletEquityNo.SetTypedVariables(); }
			if (FixedRate.Value!=null && _FixedRate_==null){   FixedRate.SetTypedVariables(); }

// CustomerPart02 Start
// CustomerPart02 End
		}
		// CustomerPart03 Start
// CustomerPart03 End
		public static void Build (__EQ_SW_  __eq_sw_){
			// The entry is then built from __eq_sw_._SchedulingMethod_ rather than from this
			// expression's result, and its constructor dereferences that field, so it must refer
			// to a scheduling method by then.
			new __EQ_SW_SchedulingMethod_(__eq_sw_);


			// CustomerPart11 Start
// CustomerPart11 End
			new __EQ_SW_SchedulingMethodListDateEntry_(__eq_sw_._SchedulingMethod_);
		}
		/// <summary>
		/// Removes the dependent sub-instances while the selector values can still be read, deletes
		/// and nulls each property so its event handlers are detached, breaks the links to the
		/// scheduling method, and finally deletes that scheduling method.
		/// </summary>
		public override void Delete(){
			// CustomerPart30 Start
// CustomerPart30 End
			__EQ_SW_SchedulingMethod_ __variabilityObject_ = __EQ_SW_SchedulingMethod_;
			// Reset receives the current value so it knows which sub-instance to remove; for
			// example a FixedRate of Yes deletes _FixedRate_._Yes_. These calls must come before
			// the property deletions below, which set the properties to null.
			if (FixedRate.Value!= null && _FixedRate_!=null){   FixedRate.ResetTypedVariables(FixedRate.Value); }
			// The argument is ignored, because IsBulletEquityNo.ResetTypedVariables always deletes
			// _BulletEquityNo_.
			if (IsBulletEquityNo.ValueBoolean && _BulletEquityNo_!=null){   IsBulletEquityNo.ResetTypedVariables(null); }
			if (BEFR.Value!= null && _BEFR_!=null){   BEFR.ResetTypedVariables(BEFR.Value); }
			returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate.Delete();
			returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate = null;
			returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter.Delete();
			returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter = null;
			interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter.Delete();
			interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter = null;
			IsBulletEquityNo.Delete();
			IsBulletEquityNo = null;
			FixedRate.Delete();
			FixedRate = null;
			BEFR.Delete();
			BEFR = null;
			interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates.Delete();
			interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates = null;
			TypedExtension=null;
			this.__EQ_SW_SchedulingMethod_._ListDateEntry_ = null;
			this.__EQ_SW_SchedulingMethod_ = null;
			base.Delete();
			// Uses the local captured at the start, because the field was set to null two lines
			// earlier.
			__variabilityObject_.Delete();
		}
	}
	/// <summary>
	/// String property for the interest-leg business center, kept equal to the rule's
	/// MonetaryBusinessCenter.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter: TypedPropertyInstance_String {
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
		private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;


		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_) : 
				base (__eq_sw_schedulingMethodListDateEntry_, __eq_sw_schedulingMethodListDateEntry_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates_datesAdjustments_businessCenters_BusinessCenter){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_schedulingMethodListDateEntry_;

			// CustomerPart02 Start
// CustomerPart02 End
			monetaryBusinessCenter = this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
			// Delete removes this subscription with a new but equal delegate. Removal works
			// because delegates to the same method on the same target compare equal.
			monetaryBusinessCenter.ValueChangedEvent += new EventDelegate(monetaryBusinessCenter_ValueChangedEvent);

		}
		public override void Delete() {
			monetaryBusinessCenter.ValueChangedEvent -= new EventDelegate(monetaryBusinessCenter_ValueChangedEvent);
			monetaryBusinessCenter = null;

			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}

		// CustomerPart04 Start
// CustomerPart04 End
		private void monetaryBusinessCenter_ValueChangedEvent(){

			// CustomerPart10 Start
// CustomerPart10 End

			Value = monetaryBusinessCenter.Value;

		}

		/// <summary>
		/// While loading from XML the flow is reversed: the loaded value is pushed into
		/// MonetaryBusinessCenter instead of being copied from it.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml() {
			monetaryBusinessCenter.InitializeDuringTheLoading(Value);
		}

		/// <summary>
		/// Takes the current MonetaryBusinessCenter value; later changes arrive through the event
		/// handler.
		/// </summary>
		public override void InitializeValue(){

			Value = monetaryBusinessCenter.Value;

		}

		// CustomerPart11 Start
// CustomerPart11 End

	}
	/// <summary>
	/// Boolean property that is true exactly when the rule's BulletEquity value is the string No,
	/// and that builds or removes the _BulletEquityNo_ sub-instance.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__IsBulletEquityNo: TypedPropertyInstance_Boolean {
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
		private __EQ_SW__BulletEquity __eq_sw__bulletEquity;


		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__IsBulletEquityNo(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_) : 
				base (__eq_sw_schedulingMethodListDateEntry_, __eq_sw_schedulingMethodListDateEntry_.TypedExtension.IsBulletEquityNo){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_schedulingMethodListDateEntry_;
			// CustomerPart02 Start
// CustomerPart02 End
			__eq_sw__bulletEquity = this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.BulletEquity;
			__eq_sw__bulletEquity.ValueChangedEvent += new EventDelegate(__eq_sw__bulletEquity_ValueChangedEvent);

		}
		public override void Delete() {
			__eq_sw__bulletEquity.ValueChangedEvent -= new EventDelegate(__eq_sw__bulletEquity_ValueChangedEvent);
			__eq_sw__bulletEquity = null;

			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}

		// CustomerPart04 Start
// CustomerPart04 End
		private void __eq_sw__bulletEquity_ValueChangedEvent(){

			// CustomerPart10 Start
// CustomerPart10 End

			Compute();

		}
		public void Compute() {

			// String == compares ordinally and is case-sensitive, so Yes, null or any other text,
			// including no in lower case, gives false.
			bool computedValue =this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.BulletEquity.Value=="No";
			// Assigns only on a real change, so a recompute that gives the same result does not
			// set ValueBoolean again.
			if (ValueBoolean!=computedValue) {
				ValueBoolean = computedValue;
			}

		}
		public override void InitializeValue() {
			Compute();
		}
		public override void InitializeValueWhileLoading() {
			Compute();
		}
		/// <summary>
		/// The parameter is unused; this deletes the existing _BulletEquityNo_, so it needs that
		/// sub-instance to exist, which the check in the entry's Delete ensures.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode){
			this.__EQ_SW_SchedulingMethodListDateEntry_._BulletEquityNo_.Delete();
		}
		public override void SetTypedVariables(){
			new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_(this.__EQ_SW_SchedulingMethodListDateEntry_);
		}

		// CustomerPart11 Start
// CustomerPart11 End

	}
	/// <summary>
	/// Item-list property that copies the rule's FixedRate value; that value, No or Yes, chooses
	/// which fixed-rate sub-instance exists.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__FixedRate: TypedPropertyInstance_ItemList_Constant {
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
		private __EQ_SW__FixedRate __eq_sw__fixedRate;


		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__FixedRate(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_) : 
				base (__eq_sw_schedulingMethodListDateEntry_, __eq_sw_schedulingMethodListDateEntry_.TypedExtension.FixedRate){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_schedulingMethodListDateEntry_;
			// CustomerPart02 Start
// CustomerPart02 End
			__eq_sw__fixedRate = this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.FixedRate;
			__eq_sw__fixedRate.ValueChangedEvent += new EventDelegate(__eq_sw__fixedRate_ValueChangedEvent);

		}
		public override void Delete() {
			__eq_sw__fixedRate.ValueChangedEvent -= new EventDelegate(__eq_sw__fixedRate_ValueChangedEvent);
			__eq_sw__fixedRate = null;

			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}
		public void Compute() {

			// Skips the assignment when the value is already equal.
			if (Value!=__eq_sw__fixedRate.Value) {
				Value=__eq_sw__fixedRate.Value;
			}

		}
		// CustomerPart04 Start
// CustomerPart04 End
		private void __eq_sw__fixedRate_ValueChangedEvent(){

			// CustomerPart10 Start
// CustomerPart10 End
			Compute();

		}
		public override void InitializeValue(){ 
			Compute(); 
		}
		public override void InitializeValueWhileLoading(){ 
			Compute(); 
		}
		/// <summary>
		/// Takes the value to reset from the caller rather than reading Value, so the entry's
		/// Delete passes the current value. No and Yes delete the matching member of _FixedRate_,
		/// null does nothing, and any other text throws NotSupportedException.
		/// </summary>
		public override void ResetTypedVariables(string fixedRate){
			switch(fixedRate){
						case "No":
							this.__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_._No_.Delete();
							break;
						case "Yes":
							this.__EQ_SW_SchedulingMethodListDateEntry_._FixedRate_._Yes_.Delete();
							break;
						case null:
							break;
							default: throw new System.NotSupportedException("FixedRate = '" + fixedRate + "', which is not supported yet.");
			}
		}
		/// <summary>
		/// Builds the No or Yes sub-instance for the current value through its static Build; null
		/// builds nothing and any other value throws, so only No, Yes and null are accepted.
		/// </summary>
		public override void SetTypedVariables(){
			string value=Value;
			switch(value){
						case "No":
							__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo_.Build(this.__EQ_SW_SchedulingMethodListDateEntry_);
							break;
						case "Yes":
							__EQ_SW_SchedulingMethodListDateEntry_FixedRateYes_.Build(this.__EQ_SW_SchedulingMethodListDateEntry_);
							break;
						case null:
							break;
							default: throw new System.NotSupportedException("FixedRate is '" + value + "', which is not supported yet.");
			}
		}

		// CustomerPart11 Start
// CustomerPart11 End

	}
	/// <summary>
	/// Item-list property that combines the rule's BulletEquity and FixedRate into one code, bullet
	/// part first, and chooses among four BEFR sub-instances by that code.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__BEFR: TypedPropertyInstance_ItemList_Constant {
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;

		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__BEFR(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_) : 
				base (__eq_sw_schedulingMethodListDateEntry_, __eq_sw_schedulingMethodListDateEntry_.TypedExtension.BEFR){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_schedulingMethodListDateEntry_;

			// CustomerPart02 Start
// CustomerPart02 End
		}
		public override void Delete() {
			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}
		/// <summary>
		/// This class subscribes to no event, so within it Compute runs from InitializeValue.
		/// </summary>
		public void Compute() {

			// CustomerPart33 Start
// CustomerPart33 End

			__EQ_SW_ _rule_ = this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_;
			string bulletEquity = _rule_.BulletEquity.Value;
			string fixedRate = _rule_.FixedRate.Value;
			// Example: BulletEquity Yes with FixedRate No fails this test, matches the next branch
			// and gives YesNo. Each branch assigns only when the value differs.
			if(bulletEquity == "No" && fixedRate == "No") {
				if (Value!="NoNo" ) {
					Value="NoNo" ;
				}
			}else if(bulletEquity == "Yes" && fixedRate == "No") {
				if (Value!="YesNo" ) {
					Value="YesNo" ;
				}
			}else if(bulletEquity == "No" && fixedRate == "Yes") {
				if (Value!="NoYes" ) {
					Value="NoYes" ;
				}
			}else if(bulletEquity == "Yes" && fixedRate == "Yes") {
				if (Value!="YesYes" ) {
					Value="YesYes" ;
				}
			}else {
				// Any other pair, such as one with a null or unrecognised part, clears the value;
				// SetTypedVariables then builds nothing for it.
				if (Value!=null) {
					Value=null;
				}	
			}

		}
		public override void InitializeValue(){ 
			Compute(); 
		}
		/// <summary>
		/// Deletes the member of _BEFR_ that matches the given code; null does nothing and any
		/// other code throws NotSupportedException.
		/// </summary>
		public override void ResetTypedVariables(string bEFR){
			switch(bEFR){
						case "NoNo":
							this.__EQ_SW_SchedulingMethodListDateEntry_._BEFR_._NoNo_.Delete();
							break;
						case "YesNo":
							this.__EQ_SW_SchedulingMethodListDateEntry_._BEFR_._YesNo_.Delete();
							break;
						case "NoYes":
							this.__EQ_SW_SchedulingMethodListDateEntry_._BEFR_._NoYes_.Delete();
							break;
						case "YesYes":
							this.__EQ_SW_SchedulingMethodListDateEntry_._BEFR_._YesYes_.Delete();
							break;
						case null:
							break;
							default: throw new System.NotSupportedException("BEFR = '" + bEFR + "', which is not supported yet.");
			}
		}
		/// <summary>
		/// Builds the BEFR sub-instance for the current code through the matching static Build,
		/// with the same rules for null and unsupported values as ResetTypedVariables.
		/// </summary>
		public override void SetTypedVariables(){
			string value=Value;
			switch(value){
						case "NoNo":
							__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_.Build(this.__EQ_SW_SchedulingMethodListDateEntry_);
							break;
						case "YesNo":
							__EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo_.Build(this.__EQ_SW_SchedulingMethodListDateEntry_);
							break;
						case "NoYes":
							__EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes_.Build(this.__EQ_SW_SchedulingMethodListDateEntry_);
							break;
						case "YesYes":
							__EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes_.Build(this.__EQ_SW_SchedulingMethodListDateEntry_);
							break;
						case null:
							break;
							default: throw new System.NotSupportedException("BEFR is '" + value + "', which is not supported yet.");
			}
		}

		// CustomerPart11 Start
// CustomerPart11 End

	}
	/// <summary>
	/// Data-table property for the interest-leg adjustable dates; apart from the owner link it adds
	/// nothing to its base.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates: TypedPropertyInstance_DataTable {
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;


		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_SchedulingMethodListDateEntry_) : 
				base (__eq_sw_SchedulingMethodListDateEntry_, __eq_sw_SchedulingMethodListDateEntry_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_adjustableDates){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_SchedulingMethodListDateEntry_;
			// CustomerPart02 Start
// CustomerPart02 End
		}
		public override void Delete() {
			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}

		// CustomerPart04 Start
// CustomerPart04 End

		// CustomerPart11 Start
// CustomerPart11 End
	}
	/// <summary>
	/// Date property for the return-leg final payment date. It follows the rule's interest-leg
	/// termination date and, when edited in the GUI, adjusts the equity payment dates table.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate: TypedPropertyInstance_Date{
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
		/// <summary>
		/// Source date on the rule; ValueDate is copied from it in InitializeValue and on each of
		/// its changes.
		/// </summary>
		private __EQ_SW__interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate source;
		/// <summary>
		/// When true, GUI edits of this date skip the equity-date adjustment in
		/// ValueChanged_OccuringInTheGui.
		/// </summary>
		public bool DoNotTriggerBusinessLogic;

		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_) : 
				base (__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_, __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_;
			source = this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate;
			source.ValueChangedEvent += new EventDelegate(Source_ValueChangedEvent);

			// CustomerPart02 Start
// CustomerPart02 End
		}
		public override void Delete() {
			source.ValueChangedEvent -= new EventDelegate(Source_ValueChangedEvent);
			source=null;
			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}

		// CustomerPart04 Start
// CustomerPart04 End
	private void Source_ValueChangedEvent(){

		// CustomerPart10 Start
// CustomerPart10 End
		ValueDate =  source.ValueDate;
	}
	public override void InitializeValue() {
		ValueDate =  source.ValueDate;
	}
		// CustomerPart11 Start
// CustomerPart11 End

		private __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo__EquityPaymentDates__GuiOnly equityPaymentDates{
		// Read through _BulletEquityNo_ on every access, so it works only while that sub-instance
		// exists; the GUI handler checks for this before using it.
		get{
			return this.__EQ_SW_SchedulingMethodListDateEntry_._BulletEquityNo_.EquityPaymentDates__GuiOnly;
			}
		}

		/// <summary>
		/// Keeps the largest date in the equity payment dates table aligned with this date. An
		/// empty table gets a single row holding the date. Otherwise the rows are scanned for the
		/// maximum and for a row equal to the date, and the table is changed according to what the
		/// scan found.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui(){
			if(DoNotTriggerBusinessLogic) return;
			// CustomerPart36 Start
// CustomerPart36 End
			if(__EQ_SW_SchedulingMethodListDateEntry_._BulletEquityNo_ != null){
				if(equityPaymentDates.ValueDataTable.Rows.Count==0){
					// Each edit raises the table's DoNotTriggerBusinessLogic flag and lowers it
					// afterwards, the same kind of flag this class uses to skip its own GUI logic.
					// AcceptChanges then commits the edit so the rows' RowState becomes Unchanged.
					equityPaymentDates.DoNotTriggerBusinessLogic =true;
					equityPaymentDates.ValueDataTable.Rows.Add(ValueDate);
					equityPaymentDates.ValueDataTable.AcceptChanges();
					equityPaymentDates.DoNotTriggerBusinessLogic =false;
				}else{
					DataRow max = null;
					DataRow equalDate=null;
					// Column 0 is cast to DateTime, so every row must hold a date there; a DBNull
					// would throw InvalidCastException. When dates tie, max keeps the first row
					// seen, while equalDate ends on the last matching row.
					foreach(DataRow row in equityPaymentDates.ValueDataTable.Rows){
						if(max==null || (DateTime)row[0] > (DateTime)max[0]){max=row;}
						if((DateTime)row[0]== (DateTime?)ValueDate){equalDate=row;}
					}
					// Example with rows D1 < D2 < D3 and the date D2: D2 matches but is not the
					// maximum, so the D3 row is removed and D1 and D2 remain. If the date had
					// matched D3, nothing would change.
					if(equalDate!=null){
						if((DateTime)equalDate[0] != (DateTime)max[0]){
							equityPaymentDates.DoNotTriggerBusinessLogic =true;
							equityPaymentDates.ValueDataTable.Rows.Remove(max);
							equityPaymentDates.ValueDataTable.AcceptChanges();
							equityPaymentDates.DoNotTriggerBusinessLogic =false;
						}
					}else{
						// With no matching row, the maximum row is overwritten: rows D1 < D2 < D3
						// and a new date D4 give D1, D2, D4, whether D4 is later or earlier than
						// D3.
						if(max!=null){
							equityPaymentDates.DoNotTriggerBusinessLogic =true;
							max[0]= ValueDate;
							equityPaymentDates.ValueDataTable.AcceptChanges();
							equityPaymentDates.DoNotTriggerBusinessLogic =false;
						}else{
							// Appends the date as a new row when no maximum row was found.
							equityPaymentDates.DoNotTriggerBusinessLogic =true;
							equityPaymentDates.ValueDataTable.Rows.Add(ValueDate);
							equityPaymentDates.ValueDataTable.AcceptChanges();
							equityPaymentDates.DoNotTriggerBusinessLogic =false;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// String property for the return-leg final payment business center. Like the interest-leg
	/// business center, it follows MonetaryBusinessCenter and pushes its loaded value back into it
	/// while loading from XML.
	/// </summary>
	public class __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter: TypedPropertyInstance_String {
		public __EQ_SW_SchedulingMethodListDateEntry_ __EQ_SW_SchedulingMethodListDateEntry_;
		private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;


		// CustomerPart01 Start
// CustomerPart01 End
		public __EQ_SW_SchedulingMethodListDateEntry__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter(__EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_) : 
				base (__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_, __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_dateAdjustments_businessCenters_BusinessCenter){
			this.__EQ_SW_SchedulingMethodListDateEntry_=__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_;

			// CustomerPart02 Start
// CustomerPart02 End
			monetaryBusinessCenter = this.__EQ_SW_SchedulingMethodListDateEntry_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
			monetaryBusinessCenter.ValueChangedEvent += new EventDelegate(monetaryBusinessCenter_ValueChangedEvent);

		}
		public override void Delete() {
			monetaryBusinessCenter.ValueChangedEvent -= new EventDelegate(monetaryBusinessCenter_ValueChangedEvent);
			monetaryBusinessCenter = null;

			// CustomerPart03 Start
// CustomerPart03 End
			this.__EQ_SW_SchedulingMethodListDateEntry_=null;
			base.Delete();
		}

		// CustomerPart04 Start
// CustomerPart04 End
		private void monetaryBusinessCenter_ValueChangedEvent(){

			// CustomerPart10 Start
// CustomerPart10 End

			Value = monetaryBusinessCenter.Value;

		}

		/// <summary>
		/// Same reversed flow as the interest-leg business center: the value loaded from XML
		/// initialises MonetaryBusinessCenter.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml() {
			monetaryBusinessCenter.InitializeDuringTheLoading(Value);
		}

		public override void InitializeValue(){

			Value = monetaryBusinessCenter.Value;

		}

		// CustomerPart11 Start
// CustomerPart11 End

	}
}
