/*
 * Holds the per-trade instance of the BEFR "NoNo" sub-variant and its Interest Leg Driven
 * property, whose selected value decides which InterestLegDriven child instance exists. The
 * property maps between XML booleans and the GUI's "Yes"/"No". Its SetTypedVariables and
 * ResetTypedVariables build or delete the child that matches a given value. The constructor builds
 * that child when the property already has a value, and Delete removes it again before deleting
 * the property, this instance and its BEFR_ parent.
 */
using Norrizo.MwAccess.DataSetFactory;
using System;


namespace Norrizo.MwAccess.TradeVariability {



    // SECTION 2 : Extension Instance declaration and initialization.

    // Custom Code Scheduling Method Parameter Driven.


    public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ : TypedExtensionInstance {

        // Parent Instance.
        new public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_;

        // Extension.
        new public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo TypedExtension;



        // Child Instance.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven swbEquitySwapDetails_InterestLegDriven;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven_ _InterestLegDriven_;



        // Constructor.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_)
            : base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo) {
            // The parent link and the parent's _NoNo_ slot are set before the property is created,
            // because the property's later Build calls receive this instance and work under it.
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_._NoNo_ = this;

            // Extension.
            TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo;

            // Childs.
            swbEquitySwapDetails_InterestLegDriven = new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven(this);

            // Right after construction the property may already hold a value. When it does and no
            // InterestLegDriven child exists yet, the matching child is built now, so a value of
            // "Yes" yields the Yes child at once.
            if (swbEquitySwapDetails_InterestLegDriven.Value != null && _InterestLegDriven_ == null)
                swbEquitySwapDetails_InterestLegDriven.SetTypedVariables();
        }

        // Build method.
        public static void Build(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) {
            // The second call reads _BEFR_, so it depends on the BEFR_ constructor having stored
            // itself in that slot.
            new __EQ_SW_SchedulingMethodParameterDriven_BEFR_(__eq_sw_schedulingMethodParameterDriven_);
            new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_(__eq_sw_schedulingMethodParameterDriven_._BEFR_);
        }

        // Delete method.
        public override void Delete() {
            
            // Kept in a local because the field is cleared below and the parent is deleted last.
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_ = __EQ_SW_SchedulingMethodParameterDriven_BEFR_;

            // The child is removed through ResetTypedVariables with the current value, so a
            // selection of "Yes" deletes the Yes child. This uses the property, so it must run
            // before the property is deleted.
            if(swbEquitySwapDetails_InterestLegDriven.Value != null && _InterestLegDriven_ != null)
                swbEquitySwapDetails_InterestLegDriven.ResetTypedVariables(swbEquitySwapDetails_InterestLegDriven.Value);

            swbEquitySwapDetails_InterestLegDriven.Delete();
            swbEquitySwapDetails_InterestLegDriven = null;

            TypedExtension = null;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_._NoNo_ = null;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;

            base.Delete();
            // Deleting this sub-variant also deletes its BEFR_ parent instance.
            __eq_sw_schedulingMethodParameterDriven_BEFR_.Delete();
        }
    }



    // SECTION 3 : Customer Code.

    // Scheduling Method Parameter Driven.

    public class __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven : TypedPropertyInstance_ItemList_Constant {

        // Parent Instance.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_;

        // ItemList Conversion Methods.
        public override void ProcessXmlValue(ref string valueReadFromTheXML) {

            // XML booleans become GUI items: "true" gives "Yes", "false" gives "No", and an empty
            // node gives null, meaning no selection. Any other text throws
            // NotImplementedException.
            switch (valueReadFromTheXML) {
                case "true": valueReadFromTheXML = "Yes"; break;
                case "false": valueReadFromTheXML = "No"; break;
                case "":
                    valueReadFromTheXML = null;
                    break;
                default: throw new NotImplementedException();
            }
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI) {
            // The inverse mapping for saving: "Yes" becomes "true", "No" becomes "false", and no
            // selection becomes an empty string. Any other item throws.
            switch (valueReadFromTheGUI) {
                case "Yes": valueReadFromTheGUI = "true"; break;
                case "No": valueReadFromTheGUI = "false"; break;
                case null:
                    valueReadFromTheGUI = ""; break;
                default: throw new NotImplementedException();
            }
        }
        
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {

            // Deletes the _InterestLegDriven_ child that matches the value passed in. Null deletes
            // nothing, and an unknown value throws NotSupportedException.
            switch (managedModePropertySelectedExtensionCode) {
                case "No":
                    __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_._InterestLegDriven_._No_.Delete();
                    break;
                case "Yes":
                    __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_._InterestLegDriven_._Yes_.Delete(); 
                    break;
                case null:
                    break;
                default: throw new NotSupportedException("BulletEquity = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
            }
        }

        public override void SetTypedVariables() {

            // The current Value picks which builder runs. Null builds nothing, and an unknown
            // value throws NotSupportedException.
            var selectedValue = Value;

            switch (selectedValue) {

                case "No":
                    __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo_.Build(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_);
                    break;
                case "Yes":
                    __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes_.Build(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_);
                    break;
                case null:
                    break;
                    
                default: throw new NotSupportedException("BulletEquity is '" + selectedValue + "', which is not supported yet.");
            }
        }


        // Constructor.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo__swbEquitySwapDetails_InterestLegDriven(__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_)
            : base(__eq_sw_schedulingMethodParameterDriven_BEFRNoNo_, __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_.TypedExtension.swbEquitySwapDetails_InterestLegDriven) {

            __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ = __eq_sw_schedulingMethodParameterDriven_BEFRNoNo_;
        }

        // Delete method.
        public override void Delete() {
            
            __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ = null;

            base.Delete();
        }
    }
}
