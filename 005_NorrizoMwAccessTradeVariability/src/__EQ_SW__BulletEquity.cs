/*
 * Holds the Yes/No bullet-equity choice of an equity swap and keeps the swap's scheduling branch
 * in step with it. Whichever scheduling branch exists, ParameterDriven or ListDateEntry, gets its
 * IsBulletEquityNo flag set and its BEFR recomputed, and ValueChangedEvent then tells listeners
 * such as the SWBML flag. A GUI edit also seeds the bullet-equity-No date tables with the
 * termination and final payment dates. The two Process methods translate between true, false or
 * empty text and Yes, No or null. SetTypedVariables and ResetTypedVariables build or delete the
 * matching No or Yes sub-branch.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__BulletEquity : TypedPropertyInstance_ItemList_Constant
    {
        /// <summary>
        /// The owning trade; Delete sets it to null, and the change handlers and typed-variable
        /// methods all dereference it.
        /// </summary>
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__BulletEquity(__EQ_SW_ __eq_sw_) : base(__eq_sw_,
            __eq_sw_.TypedExtension.BulletEquity)
        {
            this.__EQ_SW_ = __eq_sw_;
        }

        public override void Delete()
        {
            this.__EQ_SW_ = null;
            base.Delete();
        }
        public event EventDelegate ValueChangedEvent;

        /// <summary>
        /// Pushes the current choice into the active scheduling branch, then raises
        /// ValueChangedEvent. With no scheduling method, the branch step is skipped and only the
        /// event fires. With a scheduling method but neither branch built, or with any value other
        /// than Yes or No (null included), it throws.
        /// </summary>
        private void whenTheValueIsChanging()
        {
            if (this.__EQ_SW_._SchedulingMethod_ != null)
            {

                if (this.__EQ_SW_._SchedulingMethod_._ParameterDriven_ != null)
                {
                    // For No the flag is set before BEFR.Compute runs, while for Yes Compute runs
                    // first and the flag is cleared afterwards; swapping either pair changes which
                    // flag state is in place when Compute runs.
                    if (Value == "No")
                    {
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.IsBulletEquityNo.ValueBoolean = true;
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.BEFR.Compute();
                    }
                    else if (Value == "Yes")
                    {
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.BEFR.Compute();
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.IsBulletEquityNo.ValueBoolean = false;
                    }
                    else
                        throw new Exception("Et si...");
                }
                else if (this.__EQ_SW_._SchedulingMethod_._ListDateEntry_ != null)
                {
                    // Same two orders as the ParameterDriven case; ParameterDriven is tested
                    // first, so it takes precedence if both branches exist.
                    if (Value == "No")
                    {
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.IsBulletEquityNo.ValueBoolean = true;
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.BEFR.Compute();
                    }
                    else if (Value == "Yes")
                    {
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.BEFR.Compute();
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.IsBulletEquityNo.ValueBoolean = false;
                    }
                    else
                        throw new Exception("Et si...");
                }
                else
                    throw new Exception("Et si...");
            }

            // Listeners are told only after the branch has been updated, so they read the new flag
            // and the recomputed BEFR.
            if (this.ValueChangedEvent != null)
            {
                this.ValueChangedEvent();
            }
        }

        /// <summary>
        /// Null when there is no scheduling method or no ListDateEntry branch, so callers can test
        /// for the branch in one step.
        /// </summary>
        private __EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_
        {
            get
            {
                if (this.__EQ_SW_._SchedulingMethod_ == null) return null;
                else return this.__EQ_SW_._SchedulingMethod_._ListDateEntry_;
            }
        }

        /// <summary>
        /// Non-null only when ListDateEntry is also non-null, which the date seeding below relies
        /// on.
        /// </summary>
        private __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo_ __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_
        {
            get
            {
                if (this.__eq_sw_schedulingMethodListDateEntry_ == null) return null;
                else return this.__EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_;
            }
        }

        /// <summary>
        /// After the shared update, the termination date becomes a row in the valuation dates table
        /// and the final payment date a row in the payment dates table, each only if the
        /// BulletEquityNo sub-branch exists and the date has a value.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            this.whenTheValueIsChanging();

            if (this.__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_ != null)
            {
                if (this.__EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate.HasValue)
                {
                    // The flag is raised just for the table edit and lowered after it, so adding
                    // the row does not set off the table's business logic.
                    __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityValuationDates__GuiOnly.DoNotTriggerBusinessLogic = true;
                    this.__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityValuationDates__GuiOnly.ValueDataTable.Rows.Add(
                        this.__EQ_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate.ValueDate.Value
                        );
                    // AcceptChanges commits the added row, so the DataTable reports no pending
                    // changes afterwards.
                    this.__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityValuationDates__GuiOnly.ValueDataTable.AcceptChanges();
                    __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityValuationDates__GuiOnly.DoNotTriggerBusinessLogic = false;
                }

                // This date comes from the ListDateEntry branch rather than the trade, and the
                // enclosing check proves that branch exists.
                if (this.__eq_sw_schedulingMethodListDateEntry_.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate.ValueDate.HasValue)
                {
                    __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityPaymentDates__GuiOnly.DoNotTriggerBusinessLogic = true;
                    this.__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityPaymentDates__GuiOnly.ValueDataTable.Rows.Add(
                        this.__eq_sw_schedulingMethodListDateEntry_.returnLeg_rateOfReturn_paymentDates_paymentDateFinal_adjustableDate_UnadjustedDate.ValueDate.Value
                        );
                    this.__eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityPaymentDates__GuiOnly.ValueDataTable.AcceptChanges();
                    __eq_sw_schedulingMethodListDateEntry_bulletEquityNo_.EquityPaymentDates__GuiOnly.DoNotTriggerBusinessLogic = false;
                }
            }
          }

        /// <summary>
        /// Loading runs the branch update and event but never seeds the date tables.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            this.whenTheValueIsChanging();
        }

        /// <summary>
        /// Example: XML true becomes Yes, false becomes No and an empty string becomes null; other
        /// text throws and leaves the reference unchanged.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            var valueToReturnAsString = valueReadFromTheXML;
            switch (valueReadFromTheXML)
            {
                case "true":
                    valueToReturnAsString = "Yes";
                    break;

                case "false":
                    valueToReturnAsString = "No";
                    break;

                case "":
                    valueToReturnAsString = null;
                    break;

                default:
                    throw new NotImplementedException();
            }
            valueReadFromTheXML = valueToReturnAsString;
        }

        /// <summary>
        /// Reverse mapping: Yes becomes true, No becomes false, null becomes an empty string;
        /// anything else throws.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            var valueToReturnAsString = valueReadFromTheGUI;
            switch (valueReadFromTheGUI)
            {
                case "Yes":
                    valueToReturnAsString = "true";
                    break;

                case "No":
                    valueToReturnAsString = "false";
                    break;

                case null:
                    valueToReturnAsString = "";
                    break;

                default:
                    throw new NotImplementedException();
            }
            valueReadFromTheGUI = valueToReturnAsString;
        }

        /// <summary>
        /// Deletes the sub-branch built for the previously selected code; null means nothing was
        /// built, and an unknown code throws NotSupportedException.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            switch (managedModePropertySelectedExtensionCode)
            {
                case "No":
                    this.__EQ_SW_._BulletEquity_._No_.Delete();
                    break;

                case "Yes":
                    this.__EQ_SW_._BulletEquity_._Yes_.Delete();
                    break;

                case null:
                    break;

                default:
                    throw new NotSupportedException("BulletEquity = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
            }
        }

        public override void SetTypedVariables()
        // This function is called by the guy who decide whish part of the gui should be displayed.
        {
            // Builds the sub-branch that matches the current Value; null builds nothing and any
            // other value throws.
            switch (Value)
            {
                case "No":
                    __EQ_SW_BulletEquityNo_.Build(this.__EQ_SW_);
                    break;

                case "Yes":
                    __EQ_SW_BulletEquityYes_.Build(this.__EQ_SW_);
                    break;

                case null:
                    break;

                default:
                    throw new NotSupportedException("BulletEquity is '" + Value + "', which is not supported yet.");
            }
        }
    }
}
