/*
 * Links a parameter-driven scheduling method to an equity swap document instance and keeps a set
 * of typed properties in step with values held on that instance. The constructor registers itself
 * with its parent __EQ_SW_SchedulingMethod_, creates one property object per field, and then
 * builds the child typed variables that match the current BEFR, IsBulletEquityNo and FixedRate
 * values. Several properties copy fields of __EQ_SW_ (MonetaryBusinessCenter, BulletEquity,
 * FixedRate) by subscribing to their ValueChangedEvent, and BEFR combines BulletEquity and
 * FixedRate into one of four codes. Delete works in reverse: child variables first, then each
 * property and its subscription, then the back-links, and finally the parent scheduling method
 * instance.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraLayout;
    using log4net;
    /// <summary>
    /// Instance-level extension for the parameter-driven scheduling choice. It is owned by one
    /// __EQ_SW_SchedulingMethod_ and holds one property object for each field, plus the child
    /// extensions that are built from the BEFR, IsBulletEquityNo and FixedRate values.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven_ : TypedExtensionInstance {
        /// <summary>
        /// Parent scheduling method instance. The properties reach __EQ_SW_ through this field, so
        /// it must be set before any property is constructed.
        /// </summary>
        public __EQ_SW_SchedulingMethod_ __EQ_SW_SchedulingMethod_;
        /// <summary>
        /// Rule-set definition for this extension. Each property constructor reads its own
        /// definition from here, so it is assigned before the properties are created.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven TypedExtension;
        public __EQ_SW_SchedulingMethodParameterDriven__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter;
        public __EQ_SW_SchedulingMethodParameterDriven__IsBulletEquityNo IsBulletEquityNo;
        public __EQ_SW_SchedulingMethodParameterDriven__FixedRate FixedRate;
        public __EQ_SW_SchedulingMethodParameterDriven__BEFR BEFR;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbFixingDates swbEquitySwapDetails_swbScheduleDates_swbFixingDates;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates;
        public __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier;
        public __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter;
        /// <summary>
        /// Child extension built by IsBulletEquityNo.SetTypedVariables. It stays null until then,
        /// and the constructor and Delete test it for null so the child is never built twice and
        /// never deleted when it does not exist.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_ _BulletEquityNo_;
        /// <summary>
        /// Child extension selected by FixedRate. Its _No_ or _Yes_ member is deleted by
        /// FixedRate.ResetTypedVariables, depending on the current value.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_FixedRate_ _FixedRate_;
        /// <summary>
        /// Child extension selected by BEFR. It exposes _NoNo_, _YesNo_, _NoYes_ and _YesYes_
        /// members, one of which BEFR.ResetTypedVariables deletes.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ _BEFR_;
        public __EQ_SW_SchedulingMethodParameterDriven_(__EQ_SW_SchedulingMethod_ __eq_sw_schedulingMethod_) : 
                base(__eq_sw_schedulingMethod_, __eq_sw_schedulingMethod_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven) {
            this.__EQ_SW_SchedulingMethod_ = __eq_sw_schedulingMethod_;
            this.__EQ_SW_SchedulingMethod_._ParameterDriven_ = this;
            // Assigned before the property constructors run, because each of them passes
            // TypedExtension.<field> to its base constructor.
            this.TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethodParameterDriven;
            this.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter = 
                    new __EQ_SW_SchedulingMethodParameterDriven__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter(this);
            this.IsBulletEquityNo = new __EQ_SW_SchedulingMethodParameterDriven__IsBulletEquityNo(this);
            this.FixedRate = new __EQ_SW_SchedulingMethodParameterDriven__FixedRate(this);
            this.BEFR = new __EQ_SW_SchedulingMethodParameterDriven__BEFR(this);
            this.swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim = 
                    new __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim(this);
            this.swbEquitySwapDetails_swbScheduleDates_swbFixingDates = new __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbFixingDates(this);
            this.swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates = 
                    new __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates(this);
            this.swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates = 
                    new __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates(this);
            this.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier = 
                    new __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier(this);
            this.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter = 
                    new __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter(this);
            // Child variables are built only after every property exists, because a child's Build
            // may read them. BEFR goes first, then IsBulletEquityNo, then FixedRate; Delete resets
            // them in the reverse order.
            if ((((this.BEFR.Value != null) 
                        && (this._BEFR_ == null)))) {
                // Builds one of the four BEFR children, for example
                // __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes_ when Value is "NoYes". The
                // null check on _BEFR_ keeps a second build from happening when the child already
                // exists.
                this.BEFR.SetTypedVariables();
            }
            // This uses ValueBoolean instead of a null test, so the BulletEquityNo child exists
            // only while BulletEquity is "No".
            if ((this.IsBulletEquityNo.ValueBoolean 
                        && (this._BulletEquityNo_ == null))) {
                this.IsBulletEquityNo.SetTypedVariables();
            }
            if ((((this.FixedRate.Value != null) 
                        && (this._FixedRate_ == null)))) {
                this.FixedRate.SetTypedVariables();
            }
        }
        /// <summary>
        /// Creates the scheduling method instance, whose constructor stores itself in
        /// __eq_sw_._SchedulingMethod_, and then reads that field back to attach the
        /// parameter-driven extension beneath it. Both objects keep themselves reachable through
        /// those back-links.
        /// </summary>
        public static void Build(__EQ_SW_ __eq_sw_) {
            __EQ_SW_SchedulingMethod_ schedulingMethod;
            schedulingMethod = new __EQ_SW_SchedulingMethod_(__eq_sw_);
            __EQ_SW_SchedulingMethodParameterDriven_ parameterDriven;
            parameterDriven = new __EQ_SW_SchedulingMethodParameterDriven_(__eq_sw_._SchedulingMethod_);
        }
        /// <summary>
        /// The parent is copied to a local because the field is set to null partway through, yet
        /// the parent is still deleted at the very end.
        /// </summary>
        public override void Delete() {
            __EQ_SW_SchedulingMethod_ schedulingMethod = this.__EQ_SW_SchedulingMethod_;
            // Children are removed before the property objects, because ResetTypedVariables reads
            // the property's current Value to choose which child to delete, and the property is
            // then set to null. The != null guard skips values whose child was never built.
            if (((this.FixedRate.Value != null) 
                        && (this._FixedRate_ != null))) {
                this.FixedRate.ResetTypedVariables(this.FixedRate.Value);
            }
            if ((this.IsBulletEquityNo.ValueBoolean 
                        && (this._BulletEquityNo_ != null))) {
                // The argument is passed as null because IsBulletEquityNo.ResetTypedVariables
                // ignores it and always deletes _BulletEquityNo_.
                this.IsBulletEquityNo.ResetTypedVariables(null);
            }
            if ((((this.BEFR.Value != null) 
                        && (this._BEFR_ != null)))) {
                this.BEFR.ResetTypedVariables(this.BEFR.Value);
            }
            // Each property's Delete also removes its event subscription on __EQ_SW_. This is why
            // every property is deleted explicitly and not just set to null: otherwise the
            // __EQ_SW_ fields would still hold handlers that point at it.
            this.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter.Delete();
            this.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_businessCenter = null;
            this.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier.Delete();
            this.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier = null;
            this.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter.Delete();
            this.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter = null;
            this.IsBulletEquityNo.Delete();
            this.IsBulletEquityNo = null;
            this.FixedRate.Delete();
            this.FixedRate = null;
            this.BEFR.Delete();
            this.BEFR = null;
            this.swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim.Delete();
            this.swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim = null;
            this.swbEquitySwapDetails_swbScheduleDates_swbFixingDates.Delete();
            this.swbEquitySwapDetails_swbScheduleDates_swbFixingDates = null;
            this.swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates.Delete();
            this.swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates = null;
            this.swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates.Delete();
            this.swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates = null;
            this.TypedExtension = null;
            // The parent's back-link is cleared before base.Delete and before the parent is
            // deleted, so no step that follows can reach this half-removed extension through the
            // parent.
            this.__EQ_SW_SchedulingMethod_._ParameterDriven_ = null;
            this.__EQ_SW_SchedulingMethod_ = null;
            base.Delete();
            // The parent scheduling method instance is deleted last, once this extension has fully
            // detached. Deleting the parameter-driven extension therefore also removes the
            // scheduling method that Build created for it.
            schedulingMethod.Delete();
        }
    }
    
    /// <summary>
    /// String property that copies __EQ_SW_.MonetaryBusinessCenter into the interest leg
    /// calculation-period business center. The copy goes one way during normal edits and the other
    /// way while loading from XML.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;
        public __EQ_SW_SchedulingMethodParameterDriven__interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter(
                __EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) : 
                base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.TypedExtension.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodDatesAdjustments_businessCenters_BusinessCenter) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
            // The source object is stored in a field so that Delete removes its handler from the
            // same instance it was added to.
            this.monetaryBusinessCenter = this.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
            this.monetaryBusinessCenter.ValueChangedEvent += new EventDelegate(this.monetaryBusinessCenter_ValueChangedEvent);
        }
        public override void Delete() {
            // Unsubscribing with a new delegate works because delegates compare equal when they
            // have the same target and the same method.
            this.monetaryBusinessCenter.ValueChangedEvent -= new EventDelegate(this.monetaryBusinessCenter_ValueChangedEvent);
            this.monetaryBusinessCenter = null;
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
        private void monetaryBusinessCenter_ValueChangedEvent() {
            // Called whenever MonetaryBusinessCenter changes. The new value is copied here, so
            // this property follows the source and is not edited on its own.
            this.Value = this.monetaryBusinessCenter.Value;
        }
        /// <summary>
        /// While loading, the direction is reversed: the value read from XML is pushed into
        /// MonetaryBusinessCenter, so the source matches what was saved and does not overwrite it.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml() {
            this.monetaryBusinessCenter.InitializeDuringTheLoading(this.Value);
        }
        public override void InitializeValue() {
            this.Value = this.monetaryBusinessCenter.Value;
        }
    }
    
    /// <summary>
    /// Boolean property that is true exactly when __EQ_SW_.BulletEquity.Value equals "No". It also
    /// owns the creation and deletion of the _BulletEquityNo_ child extension.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__IsBulletEquityNo : TypedPropertyInstance_Boolean {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        private __EQ_SW__BulletEquity __eq_sw__bulletEquity;
        public __EQ_SW_SchedulingMethodParameterDriven__IsBulletEquityNo(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) : 
                base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.TypedExtension.IsBulletEquityNo) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
            this.__eq_sw__bulletEquity = this.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.BulletEquity;
            this.__eq_sw__bulletEquity.ValueChangedEvent += new EventDelegate(this.__eq_sw__bulletEquity_ValueChangedEvent);
        }
        public override void Delete() {
            this.__eq_sw__bulletEquity.ValueChangedEvent -= new EventDelegate(this.__eq_sw__bulletEquity_ValueChangedEvent);
            this.__eq_sw__bulletEquity = null;
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
        private void __eq_sw__bulletEquity_ValueChangedEvent() {
            this.Compute();
        }
        /// <summary>
        /// An ordinal string comparison. "No" gives true, while "Yes", null or any other text gives
        /// false, so only that exact spelling enables the flag.
        /// </summary>
        public void Compute() {
            bool isBulletEquityNo = (this.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.BulletEquity.Value == "No");
            // Writes only when the result differs, so recomputing with an unchanged BulletEquity
            // does not raise another change on this property.
            if ((this.ValueBoolean != isBulletEquityNo)) {
                this.ValueBoolean = isBulletEquityNo;
            }
        }
        public override void InitializeValue() {
            this.Compute();
        }
        public override void InitializeValueWhileLoading() {
            this.Compute();
        }
        /// <summary>
        /// The argument is ignored. The caller must make sure _BulletEquityNo_ is not null, because
        /// this calls Delete on it with no check.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
            this.__EQ_SW_SchedulingMethodParameterDriven_._BulletEquityNo_.Delete();
        }
        /// <summary>
        /// The new object is not stored here. Delete and the constructor find the child afterwards
        /// through the parent's _BulletEquityNo_ field.
        /// </summary>
        public override void SetTypedVariables() {
            new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo_(this.__EQ_SW_SchedulingMethodParameterDriven_);
        }
    }
    
    /// <summary>
    /// Item-list property that copies __EQ_SW_.FixedRate and chooses the "No" or "Yes" child
    /// extension from that value.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__FixedRate : TypedPropertyInstance_ItemList_Constant {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        private __EQ_SW__FixedRate __eq_sw__fixedRate;
        public __EQ_SW_SchedulingMethodParameterDriven__FixedRate(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) : 
                base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.TypedExtension.FixedRate) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
            this.__eq_sw__fixedRate = this.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.FixedRate;
            this.__eq_sw__fixedRate.ValueChangedEvent += new EventDelegate(this.__eq_sw__fixedRate_ValueChangedEvent);
        }
        public override void Delete() {
            this.__eq_sw__fixedRate.ValueChangedEvent -= new EventDelegate(this.__eq_sw__fixedRate_ValueChangedEvent);
            this.__eq_sw__fixedRate = null;
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
        public void Compute() {
            // The value is copied only when it differs, so repeated change events from the source
            // do not trigger redundant assignments.
            if ((this.Value != this.__eq_sw__fixedRate.Value)) {
                this.Value = this.__eq_sw__fixedRate.Value;
            }
        }
        private void __eq_sw__fixedRate_ValueChangedEvent() {
            this.Compute();
        }
        public override void InitializeValue() {
            this.Compute();
        }
        public override void InitializeValueWhileLoading() {
            this.Compute();
        }
        /// <summary>
        /// Takes the value whose child is to be removed: "No" deletes _FixedRate_._No_, "Yes"
        /// deletes _FixedRate_._Yes_, null does nothing, and any other text throws
        /// NotSupportedException.
        /// </summary>
        public override void ResetTypedVariables(string fixedRate) {
            switch (fixedRate) {
                case "No":
                this.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_._No_.Delete();
                break;
                case "Yes":
                this.__EQ_SW_SchedulingMethodParameterDriven_._FixedRate_._Yes_.Delete();
                break;
                case null:
                break;
                default:
                throw new System.NotSupportedException("FixedRate = \'" 
                                + (fixedRate + "\', which is not supported yet."));
            }
        }
        /// <summary>
        /// Reads the current Value and builds the matching child through its static Build. Null
        /// builds nothing, and an unknown value throws NotSupportedException before anything is
        /// built.
        /// </summary>
        public override void SetTypedVariables() {
            string fixedRate = this.Value;
            switch (fixedRate) {
                case "No":
                __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo_.Build(this.__EQ_SW_SchedulingMethodParameterDriven_);
                break;
                case "Yes":
                __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes_.Build(this.__EQ_SW_SchedulingMethodParameterDriven_);
                break;
                case null:
                break;
                default:
                throw new System.NotSupportedException("FixedRate is \'" 
                                + (fixedRate + "\', which is not supported yet."));
            }
        }
    }
    
    /// <summary>
    /// Item-list property that combines BulletEquity and FixedRate into a code: the BulletEquity
    /// answer comes first and the FixedRate answer second. This class subscribes to no change
    /// events; Compute runs through InitializeValue.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__BEFR : TypedPropertyInstance_ItemList_Constant {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        public __EQ_SW_SchedulingMethodParameterDriven__BEFR(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) : 
                base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.TypedExtension.BEFR) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
        }
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
        /// <summary>
        /// Both inputs are read fresh from __EQ_SW_ on each call instead of from the FixedRate and
        /// IsBulletEquityNo properties of this extension. For example, BulletEquity "Yes" with
        /// FixedRate "No" gives "YesNo".
        /// </summary>
        public void Compute() {
            __EQ_SW_ __eq_sw_ = this.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_;
            string bulletEquity = __eq_sw_.BulletEquity.Value;
            string fixedRate = __eq_sw_.FixedRate.Value;
            if (((bulletEquity == "No") 
                        && (fixedRate == "No"))) {
                if ((this.Value != "NoNo")) {
                    this.Value = "NoNo";
                }
            }
            else {
                if (((bulletEquity == "Yes") 
                            && (fixedRate == "No"))) {
                    if ((this.Value != "YesNo")) {
                        this.Value = "YesNo";
                    }
                }
                else {
                    if (((bulletEquity == "No") 
                                && (fixedRate == "Yes"))) {
                        if ((this.Value != "NoYes")) {
                            this.Value = "NoYes";
                        }
                    }
                    else {
                        if (((bulletEquity == "Yes") 
                                    && (fixedRate == "Yes"))) {
                            if ((this.Value != "YesYes")) {
                                this.Value = "YesYes";
                            }
                        }
                        else {
                            // Any input that is not exactly "Yes" or "No", including null on
                            // either side, clears the value to null. SetTypedVariables then builds
                            // no BEFR child.
                            if ((this.Value != null)) {
                                this.Value = null;
                            }
                        }
                    }
                }
            }
        }
        public override void InitializeValue() {
            this.Compute();
        }
        /// <summary>
        /// Deletes the _BEFR_ member named by the given code, such as _NoYes_ for "NoYes". Null is
        /// a no-op and any other text throws NotSupportedException.
        /// </summary>
        public override void ResetTypedVariables(string befr) {
            switch (befr) {
                case "NoNo":
                this.__EQ_SW_SchedulingMethodParameterDriven_._BEFR_._NoNo_.Delete();
                break;
                case "YesNo":
                this.__EQ_SW_SchedulingMethodParameterDriven_._BEFR_._YesNo_.Delete();
                break;
                case "NoYes":
                this.__EQ_SW_SchedulingMethodParameterDriven_._BEFR_._NoYes_.Delete();
                break;
                case "YesYes":
                this.__EQ_SW_SchedulingMethodParameterDriven_._BEFR_._YesYes_.Delete();
                break;
                case null:
                break;
                default:
                throw new System.NotSupportedException("BEFR = \'" + 
                        befr + "\', which is not supported yet.");
            }
        }
        /// <summary>
        /// Maps each of the four codes to the static Build of its matching class. This must run
        /// against the same Value that ResetTypedVariables later receives, otherwise the wrong
        /// member is deleted.
        /// </summary>
        public override void SetTypedVariables() {
            string befr = this.Value;
            switch (befr) {
                case "NoNo":
                __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_.Build(this.__EQ_SW_SchedulingMethodParameterDriven_);
                break;
                case "YesNo":
                __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo_.Build(this.__EQ_SW_SchedulingMethodParameterDriven_);
                break;
                case "NoYes":
                __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes_.Build(this.__EQ_SW_SchedulingMethodParameterDriven_);
                break;
                case "YesYes":
                __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes_.Build(this.__EQ_SW_SchedulingMethodParameterDriven_);
                break;
                case null:
                break;
                default:
                throw new System.NotSupportedException("BEFR is \'" + 
                        befr + "\', which is not supported yet.");
            }
        }
    }
    
    /// <summary>
    /// Table property for interim valuation dates. It adds nothing beyond the parent link, which
    /// Delete clears before the base class cleanup.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim : TypedPropertyInstance_DataTable {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim(
                __EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_SchedulingMethodParameterDriven_) : 
                base(__eq_sw_SchedulingMethodParameterDriven_, __eq_sw_SchedulingMethodParameterDriven_.TypedExtension.swbEquitySwapDetails_swbScheduleDates_swbValuationDatesInterim) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_SchedulingMethodParameterDriven_;
        }
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
    }
    
    /// <summary>
    /// Table property for fixing dates, holding only the parent link. Its Delete clears that link
    /// and then calls the base.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbFixingDates : TypedPropertyInstance_DataTable {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbFixingDates(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_SchedulingMethodParameterDriven_) : 
                base(__eq_sw_SchedulingMethodParameterDriven_, __eq_sw_SchedulingMethodParameterDriven_.TypedExtension.swbEquitySwapDetails_swbScheduleDates_swbFixingDates) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_SchedulingMethodParameterDriven_;
        }
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
    }
    
    /// <summary>
    /// Table property for interest leg payment dates, holding only the parent link. Its Delete
    /// clears that link and then calls the base.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates : TypedPropertyInstance_DataTable {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates(
                __EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_SchedulingMethodParameterDriven_) : 
                base(__eq_sw_SchedulingMethodParameterDriven_, __eq_sw_SchedulingMethodParameterDriven_.TypedExtension.swbEquitySwapDetails_swbScheduleDates_swbInterestLegPaymentDates) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_SchedulingMethodParameterDriven_;
        }
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
    }
    
    /// <summary>
    /// Table property for equity leg payment dates, holding only the parent link. Its Delete clears
    /// that link and then calls the base.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates : TypedPropertyInstance_DataTable {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        public __EQ_SW_SchedulingMethodParameterDriven__swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates(
                __EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_SchedulingMethodParameterDriven_) : 
                base(__eq_sw_SchedulingMethodParameterDriven_, __eq_sw_SchedulingMethodParameterDriven_.TypedExtension.swbEquitySwapDetails_swbScheduleDates_swbEquityLegPaymentDates) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_SchedulingMethodParameterDriven_;
        }
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
    }
    
    /// <summary>
    /// String property whose default is a settlement delay in numeric form. It keeps no
    /// subscription, so it is set only when InitializeValue runs.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        public __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier(
                __EQ_SW_SchedulingMethodParameterDriven_ _here_) : 
                base(_here_, _here_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_PeriodMultiplier) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = _here_;
        }
        public override void Delete() {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
        public override void InitializeValue() {
            // The deal's SettlementDelay is used when UtsDeal exists and the delay is not null.
            // Otherwise the delay comes from the underlying of the selected master agreement. The
            // result is formatted with the invariant culture, so a delay of 2 is stored as "2"
            // whatever the user's locale.
            this.Value = (this.DocumentTypeInstance.UtsDeal?.SettlementDelay ?? __EQ_SW__EquityPaymentOffset.GetEquitySwapCashSettlementDelay(
                    this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying)).ToString(CultureInfo.InvariantCulture);
        }
    }
    
    /// <summary>
    /// Mirrors MonetaryBusinessCenter into the business center of the final return-leg payment
    /// date, the same way as the interest leg business center property above.
    /// </summary>
    public class __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter : TypedPropertyInstance_String {
        public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;
        private __EQ_SW__MonetaryBusinessCenter monetaryBusinessCenter;
        public __EQ_SW_SchedulingMethodParameterDriven__returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter(
                __EQ_SW_SchedulingMethodParameterDriven_ _here_) : 
                base(_here_, _here_.TypedExtension.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_relativeDate_businessCenters_BusinessCenter) {
            this.__EQ_SW_SchedulingMethodParameterDriven_ = _here_;
            this.monetaryBusinessCenter = this.__EQ_SW_SchedulingMethodParameterDriven_.__EQ_SW_SchedulingMethod_.__EQ_SW_.MonetaryBusinessCenter;
            // The handler's name says equity, but it is attached to MonetaryBusinessCenter, the
            // same source used for the interest leg business center.
            this.monetaryBusinessCenter.ValueChangedEvent += new EventDelegate(this.equityBusinessCenter_ValueChangedEvent);
        }
        public override void Delete() {
            this.monetaryBusinessCenter.ValueChangedEvent -= new EventDelegate(this.equityBusinessCenter_ValueChangedEvent);
            this.monetaryBusinessCenter = null;
            this.__EQ_SW_SchedulingMethodParameterDriven_ = null;
            base.Delete();
        }
        private void equityBusinessCenter_ValueChangedEvent() {
            this.Value = this.monetaryBusinessCenter.Value;
        }
        /// <summary>
        /// While loading from XML, the saved value is pushed into MonetaryBusinessCenter. When both
        /// business center properties load, the one loaded last decides the source's value.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml() {
            this.monetaryBusinessCenter.InitializeDuringTheLoading(this.Value);
        }
        public override void InitializeValue() {
            this.Value = this.monetaryBusinessCenter.Value;
        }
    }
    
    /// <summary>
    /// Rule-set-level definition of the optional SchedulingMethod supplement under __EQ_SW. Its
    /// constructor registers it on ruleSet.__EQ_SW._SchedulingMethod.
    /// </summary>
    public class __EQ_SW_SchedulingMethod : BaseSupplementExtensionOptional {
        public __EQ_SW __EQ_SW;
        public __EQ_SW_SchedulingMethodParameterDriven _ParameterDriven;
        public __EQ_SW_SchedulingMethodListDateEntry _ListDateEntry;
        public __EQ_SW_SchedulingMethod(RuleSet ruleSet) : 
                base(ruleSet, "EQ_SW_SchedulingMethod", ruleSet.__EQ_SW, "SchedulingMethod", 
                    ruleSet.__EQ_SW.SchedulingMethod) {
            // The back-link lets the __EQ_SW definition reach this scheduling method definition.
            this.__EQ_SW = ruleSet.__EQ_SW;
            this.__EQ_SW._SchedulingMethod = this;
        }
    }
    
    /// <summary>
    /// Document-level instance of the scheduling method. It is the parent that
    /// __EQ_SW_SchedulingMethodParameterDriven_ attaches to and, in the end, deletes.
    /// </summary>
    public class __EQ_SW_SchedulingMethod_ : TypedExtensionInstance {
        public __EQ_SW_ __EQ_SW_;
        public __EQ_SW_SchedulingMethod TypedExtension;
        public __EQ_SW_SchedulingMethodParameterDriven_ _ParameterDriven_;
        public __EQ_SW_SchedulingMethodListDateEntry_ _ListDateEntry_;
        public __EQ_SW_SchedulingMethod_(__EQ_SW_ __eq_sw_) : 
                base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_SchedulingMethod) {
            this.__EQ_SW_ = __eq_sw_;
            // Registering on __EQ_SW_ here is what lets Build read __eq_sw_._SchedulingMethod_
            // right after this constructor returns.
            this.__EQ_SW_._SchedulingMethod_ = this;
            this.TypedExtension = this.RuleSet.__EQ_SW_SchedulingMethod;
        }
        /// <summary>
        /// Only its own links are cleared here. The parameter-driven child clears _ParameterDriven_
        /// itself before calling this method.
        /// </summary>
        public override void Delete() {
            this.TypedExtension = null;
            this.__EQ_SW_._SchedulingMethod_ = null;
            this.__EQ_SW_ = null;
            base.Delete();
        }
    }
}
