/*
 * Holds the per-trade instance of the fixed-rate "No" variant of an equity swap, whose interest
 * leg is described by a floating rate index, an index tenor and a spread. It creates and owns six
 * property instances: a maturity info string, the floating rate index list, the tenor as
 * periodicity, period and multiplier, and the spread initial value. The tenor fields are kept in
 * step both ways. A periodicity chosen in the GUI is split into period and multiplier, and a
 * period loaded from XML is joined back with the multiplier already loaded. The index list follows
 * the return leg's net price currency through a change event, and spread edits recompute the deal
 * description. Deleting this instance deletes its children and then its FixedRate_ parent.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Collections.Generic;
using System.Globalization;
using static Norrizo.MwAccess.DataSetFactory.InterestLegRate;


namespace Norrizo.MwAccess.TradeVariability {
    // SECTION 1 : Extension declaration and instantiation.

    public class __EQ_SW_FixedRateNo_ : TypedExtensionInstance {

        // Parent Instance.
        new public __EQ_SW_FixedRate_ __EQ_SW_FixedRate_;
        
        // Extension.
        new public __EQ_SW_FixedRateNo TypedExtension;

        // Child Instances.
        public __EQ_SW_FixedRateNo__Info_MonetaryDesignatedMatutity          Info_MonetaryDesignatedMatutity;
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_FloatingRateIndex interestLeg_interestCalculation_FloatingRateIndex;
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Periodicity              interestLeg_interestCalculation_indexTenor_Periodicity;
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_PeriodMultiplier     interestLeg_interestCalculation_indexTenor_PeriodMultiplier;
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Period                      interestLeg_interestCalculation_indexTenor_Period;
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_spreadSchedule_InitialValue   interestLeg_interestCalculation_spreadSchedule_InitialValue;

        // Constructor.
        public __EQ_SW_FixedRateNo_(__EQ_SW_FixedRate_ __eq_sw_fixedRate_):base(__eq_sw_fixedRate_, __eq_sw_fixedRate_.RuleSet.__EQ_SW_FixedRateNo) {

            // The parent link is stored first and this instance registers itself as the parent's
            // _No_ child, because the FloatingRateIndex child constructor walks
            // __EQ_SW_FixedRate_.__EQ_SW_ to reach the currency property.
            __EQ_SW_FixedRate_ = __eq_sw_fixedRate_;
            __EQ_SW_FixedRate_._No_ = this;

            // This must be assigned before the children are built, because each child's base
            // constructor call reads its property definition from this TypedExtension field.
            TypedExtension = RuleSet.__EQ_SW_FixedRateNo;

            Info_MonetaryDesignatedMatutity          = new __EQ_SW_FixedRateNo__Info_MonetaryDesignatedMatutity(this);
            interestLeg_interestCalculation_FloatingRateIndex = new __EQ_SW_FixedRateNo__interestLeg_interestCalculation_FloatingRateIndex(this);
            interestLeg_interestCalculation_indexTenor_Periodicity              = new __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Periodicity(this);
            interestLeg_interestCalculation_indexTenor_PeriodMultiplier     = new __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_PeriodMultiplier(this);
            interestLeg_interestCalculation_indexTenor_Period                      = new __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Period(this);
            interestLeg_interestCalculation_spreadSchedule_InitialValue   = new __EQ_SW_FixedRateNo__interestLeg_interestCalculation_spreadSchedule_InitialValue(this);
        }
        //Build method
        static public void Build(__EQ_SW_ __eq_sw_) {

            // Creates the FixedRate_ parent instance on the given swap instance, then this
            // instance under it. The second call reads __eq_sw_._FixedRate_, so it depends on the
            // first constructor having stored itself there.
            new __EQ_SW_FixedRate_(__eq_sw_);
            new __EQ_SW_FixedRateNo_(__eq_sw_._FixedRate_);
        }

        //Delete method
        public override void Delete() {

            // The parent is kept in a local because the field is nulled below, yet the parent
            // still has to be deleted at the end.
            __EQ_SW_FixedRate_ __eq_sw_fixedRate_ = __EQ_SW_FixedRate_;
            // Each child is deleted and its field cleared; the FloatingRateIndex child also
            // unsubscribes from the currency change event in its Delete.
            interestLeg_interestCalculation_FloatingRateIndex.Delete();
            interestLeg_interestCalculation_FloatingRateIndex = null;
            interestLeg_interestCalculation_indexTenor_Periodicity.Delete();
            interestLeg_interestCalculation_indexTenor_Periodicity = null;
            interestLeg_interestCalculation_indexTenor_PeriodMultiplier           .Delete();
            interestLeg_interestCalculation_indexTenor_PeriodMultiplier = null;
            interestLeg_interestCalculation_indexTenor_Period                                .Delete();
            interestLeg_interestCalculation_indexTenor_Period = null;
            interestLeg_interestCalculation_spreadSchedule_InitialValue         .Delete();
            interestLeg_interestCalculation_spreadSchedule_InitialValue = null;
            Info_MonetaryDesignatedMatutity                . Delete();
            Info_MonetaryDesignatedMatutity = null;
            TypedExtension = null;
            __EQ_SW_FixedRate_._No_ = null;
            __EQ_SW_FixedRate_ = null;

            // base.Delete runs once all links are cleared. Then the saved FixedRate_ parent is
            // deleted as well, so removing this variant removes the whole fixed-rate instance.
            base.Delete();
            __eq_sw_fixedRate_.Delete();
        }
    }



    // SECTION 2 : Custom Code 

    public class __EQ_SW_FixedRateNo__Info_MonetaryDesignatedMatutity : TypedPropertyInstance_String {
        
        // Parent Instance.
        public __EQ_SW_FixedRateNo_ __EQ_SW_FixedRateNo_;

        // Constructor.
        public __EQ_SW_FixedRateNo__Info_MonetaryDesignatedMatutity(__EQ_SW_FixedRateNo_ __eq_sw_fixedRateNo_):base(__eq_sw_fixedRateNo_, __eq_sw_fixedRateNo_.TypedExtension.Info_MonetaryDesignatedMaturity)  {
            __EQ_SW_FixedRateNo_ = __eq_sw_fixedRateNo_;
        }
        
        //Delete method
        public override void Delete() {

            __EQ_SW_FixedRateNo_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_FixedRateNo__interestLeg_interestCalculation_FloatingRateIndex : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

        // Parent Instance.
        public __EQ_SW_FixedRateNo_ __EQ_SW_FixedRateNo_;

        // UnderLying Property.

        __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency currency;


        // Constructor.
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_FloatingRateIndex(__EQ_SW_FixedRateNo_ __eq_sw_fixedRateNo_)
            : base(__eq_sw_fixedRateNo_, __eq_sw_fixedRateNo_.TypedExtension.interestLeg_interestCalculation_FloatingRateIndex) {

            __EQ_SW_FixedRateNo_ = __eq_sw_fixedRateNo_;

            // The currency is the return leg's net price currency property on the swap instance.
            // After subscribing, every change of that currency rebuilds this item list.
            currency = __EQ_SW_FixedRateNo_.__EQ_SW_FixedRate_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
            currency.ValueChangedEvent += Currency_ValueChangedEvent;
        }



        //Delete method
        public override void Delete() {

            // The handler is removed, so the currency property keeps no reference to this
            // instance after Delete.
            currency.ValueChangedEvent -= Currency_ValueChangedEvent;
            currency = null;
            __EQ_SW_FixedRateNo_ = null;

            base.Delete();
        }

        private void Currency_ValueChangedEvent() {
            setItemListAccordingToCurrency(currency.Value);
        }

        private void setItemListAccordingToCurrency(string currencyCode) {

            // A null currency leaves the current item list untouched.
            if (currencyCode == null)
                return;

            // The area code is taken from the swap's underlying and forms the first half of the
            // lookup key below.
            var areaCode = __EQ_SW_FixedRateNo_.__EQ_SW_FixedRate_.__EQ_SW_.FindInterestLegRateAreaCodeFromUnderlyingArea();

            // The row is looked up by the pair (area, currency), and the indexes come from its
            // parent index set. If no row matches, the list is empty.
            Area_CurrencyRow acRow = DocumentTypeInstance.InterestLegRateDataSet.Area_Currency.FindByAreaCodeCurrencyCode(areaCode, currencyCode);

            var itemList = new List<string>();
            if (acRow != null)
                foreach (FloatingRateIndexSet_FloatingRateIndexRow flr in acRow.FloatingRateIndexSetRowParent.GetFloatingRateIndexSet_FloatingRateIndexRows()) {
                    // Codes are added in the order the data set returns the child rows, and
                    // InitializeValue later picks the first of them as the default.
                    itemList.Add(flr.FloatingRateIndexCode);
                }

            // SetItemList is called in both cases, with an empty array when no row matched.
            SetItemList(itemList.ToArray());
        }

        public override void InitializeItemList() {

            // The currency is chosen in three steps: the live currency property when it has a
            // value, otherwise the propagated XPath value from the swap, and if that is null or
            // empty, the EQ master agreement's currency code. For example, with no currency
            // entered and an empty propagated value, the list is built from the master agreement
            // currency.
            if (currency == null || currency.Value == null) {

                string propagated_currencyCode =
                __EQ_SW_FixedRateNo_.__EQ_SW_FixedRate_.__EQ_SW_.xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency.Value;

                if (!string.IsNullOrEmpty(propagated_currencyCode)) {
                    setItemListAccordingToCurrency(propagated_currencyCode);
                }
                else {
                    setItemListAccordingToCurrency(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value);
                }
            }
            else {
                setItemListAccordingToCurrency(currency.Value);
            }
        }

        public override void InitializeValue() {
            // The first index in the list becomes the default, so the list must be filled before
            // this runs; an empty list leaves the value unset.
            if (GetItemList().Length > 0)
                Value = GetItemList()[0];
        }
    }

    public class __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Periodicity : TypedPropertyInstance_ItemList_Constant
    {

        // Parent Instance.
        public __EQ_SW_FixedRateNo_ __EQ_SW_FixedRateNo_;



        // Constructor.
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Periodicity(__EQ_SW_FixedRateNo_ __eq_sw_fixedRateNo_) :
            base(__eq_sw_fixedRateNo_, __eq_sw_fixedRateNo_.TypedExtension.interestLeg_interestCalculation_indexTenor_Periodicity) {
            __EQ_SW_FixedRateNo_ = __eq_sw_fixedRateNo_;
        }

        //Delete method
        public override void Delete()
        {
            __EQ_SW_FixedRateNo_ = null;

            base.Delete();
        }
        
        
        public override void ValueChanged_OccuringInTheGui() {


            // The periodicity chosen in the GUI is mirrored into the maturity info property, which
            // is written only when it differs.
            if (__EQ_SW_FixedRateNo_.Info_MonetaryDesignatedMatutity.Value != Value)
                __EQ_SW_FixedRateNo_.Info_MonetaryDesignatedMatutity.Value = Value;

            // The static helper on __EQ_SW_ splits the chosen periodicity into the separate period
            // and multiplier values saved in XML. Both tenor properties are then overwritten from
            // its result.
            PeriodicityXmlSavingValues periodicity = __EQ_SW_.ConvertPeriodicityToXmlSavingValues(Value, false);

            __EQ_SW_FixedRateNo_.interestLeg_interestCalculation_indexTenor_Period.Value =
                periodicity.Period;
            __EQ_SW_FixedRateNo_.interestLeg_interestCalculation_indexTenor_PeriodMultiplier.Value =
                periodicity.PeriodMultiplier;
        }
    }

    public class __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_PeriodMultiplier : TypedPropertyInstance_String {
        
        // Parent Instance.
        public __EQ_SW_FixedRateNo_ __EQ_SW_FixedRateNo_;



        // Constructor.
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_PeriodMultiplier(__EQ_SW_FixedRateNo_ __eq_sw_):
            base(__eq_sw_, __eq_sw_.TypedExtension.interestLeg_interestCalculation_indexTenor_PeriodMultiplier)  {
            __EQ_SW_FixedRateNo_ = __eq_sw_;
        }
        
        //Delete method.
        public override void Delete() {
            
            __EQ_SW_FixedRateNo_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Period : TypedPropertyInstance_String {
        
        // Parent Instance.
        public __EQ_SW_FixedRateNo_ __EQ_SW_FixedRateNo_;
       
        
        // Initialization method.
        
        public override void ValueChanged_WhileLoadingFromXml() {
            
           // Joining needs the multiplier, so the multiplier has to be loaded before the period.
           // While it is still null, the periodicity is left as it was.
           string multiplierValue = __EQ_SW_FixedRateNo_.interestLeg_interestCalculation_indexTenor_PeriodMultiplier.Value;

            if (multiplierValue == null)
                return;

           // The static helper rebuilds the periodicity from this period and the multiplier, the
           // reverse of the split done when the periodicity changes in the GUI.
           string periodicityValue = __EQ_SW_.ConvertXmlSavingValuesToPeriodicity(Value, multiplierValue, false);
           
            __EQ_SW_FixedRateNo_.interestLeg_interestCalculation_indexTenor_Periodicity.Value = periodicityValue;
        }
        
        
        // Constructor.
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_indexTenor_Period(__EQ_SW_FixedRateNo_ __eq_sw_fixedRateNo_)
            : base(__eq_sw_fixedRateNo_, __eq_sw_fixedRateNo_.TypedExtension.interestLeg_interestCalculation_indexTenor_Period) {
          
            __EQ_SW_FixedRateNo_ = __eq_sw_fixedRateNo_;
        }
        
        //Delete method.
        public override void Delete() {
            
            __EQ_SW_FixedRateNo_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_FixedRateNo__interestLeg_interestCalculation_spreadSchedule_InitialValue : TypedPropertyInstance_Decimal {
        
        // Parent Instance.
        public __EQ_SW_FixedRateNo_ __EQ_SW_FixedRateNo_;

        
        // Deal With Special Characters methods.
        public override void ProcessGuiValue(ref string valueReadFromTheGUI) {
            // A GUI value is divided by 10000 and formatted with up to seven decimals, so "25"
            // becomes 0.0025 and is written back as "0.0025". An empty string passes through
            // unchanged. With the invariant culture the dot is the decimal separator and the comma
            // a group separator, whatever the machine's locale.
            if (valueReadFromTheGUI != "") {
                // decimal.Parse throws FormatException on text that is not a number.
                decimal decimalValue = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                decimalValue = decimalValue / 10000;
                valueReadFromTheGUI = decimalValue.ToString(@"###,##0.00#####", CultureInfo.InvariantCulture);
            }
        }

        public override void ProcessXmlValue(ref string valueReadFromTheXML) {

            // This is the reverse of ProcessGuiValue. An XML value is multiplied by 10000 and
            // formatted with two to three decimals and thousands grouping, so "0.0025" becomes
            // "25.00" and "0.15" becomes "1,500.00".
            if (valueReadFromTheXML != "") {
                decimal decimalValue = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                decimalValue = decimalValue * 10000;
                valueReadFromTheXML = decimalValue.ToString(@"###,##0.00#", CultureInfo.InvariantCulture);
            }
        }

        public override void ValueChanged_OccuringInTheGui() {
            __EQ_SW_FixedRateNo_.__EQ_SW_FixedRate_.__EQ_SW_.DealDescription.Compute();
        } //forces the recomputation of the content of the DealDescription extension.  This done because an update of DealDescription.Value isn't made until DealDescription.Compute is executed.

        // Constructor.
        public __EQ_SW_FixedRateNo__interestLeg_interestCalculation_spreadSchedule_InitialValue(__EQ_SW_FixedRateNo_ __eq_sw_fixedRateNo_) : base(__eq_sw_fixedRateNo_, __eq_sw_fixedRateNo_.TypedExtension.interestLeg_interestCalculation_spreadSchedule_InitialValue) {
            
            __EQ_SW_FixedRateNo_ = __eq_sw_fixedRateNo_;
        }
        
        //Delete method.
        public override void Delete() {
            
            __EQ_SW_FixedRateNo_ = null;

            base.Delete();
        }
    }
}
