/*
 * Holds the Yes/No fixed-rate choice of an equity swap, defaulting to No. It copies the choice
 * into the FixedRate property of whichever scheduling branch exists and recomputes that branch's
 * BEFR. After each update it raises ValueChangedEvent, and a GUI edit also recomputes the trade's
 * dates. The two Process methods translate between true, false or empty text and Yes, No or null.
 * SetTypedVariables and ResetTypedVariables build or delete the matching No or Yes sub-branch.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__FixedRate : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__FixedRate(__EQ_SW_ __eq_sw_)
            :
            base(__eq_sw_, __eq_sw_.TypedExtension.FixedRate)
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
        /// New trades start at No rather than null.
        /// </summary>
        public override void InitializeValue()
        {
            Value = "No";
        }

        /// <summary>
        /// With no scheduling method, only the event fires. With a scheduling method but neither
        /// branch, or a value other than Yes or No, it throws. ParameterDriven is checked first, so
        /// it takes precedence over ListDateEntry.
        /// </summary>
        private void whenTheValueIsChanging()
        {
            if (this.__EQ_SW_._SchedulingMethod_ != null)
            {
                if (this.__EQ_SW_._SchedulingMethod_._ParameterDriven_ != null)
                {
                    if (Value == "No")
                    {
                        // In the ParameterDriven branch, both Yes and No copy the value first and
                        // then recompute BEFR.
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.FixedRate.Value = Value;
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.BEFR.Compute();
                    }
                    else if (Value == "Yes")
                    {
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.FixedRate.Value = Value;
                        this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.BEFR.Compute();
                    }
                    else
                        throw new Exception("Et si...");
                }
                else if (this.__EQ_SW_._SchedulingMethod_._ListDateEntry_ != null)
                {
                    if (Value == "No")
                    {
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.FixedRate.Value = Value;
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.BEFR.Compute();
                    }
                    else if (Value == "Yes")
                    {
                        // Unlike the other three cases, ListDateEntry with Yes recomputes BEFR
                        // before copying, so Compute runs while the branch still holds its
                        // previous FixedRate.
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.BEFR.Compute();
                        this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.FixedRate.Value = Value;
                    }
                    else
                        throw new Exception("Et si...");
                }
                else
                    throw new Exception("Et si...");

            }

            // Raised only after the branch is updated, so listeners see the copied value and the
            // recomputed BEFR.
            if (this.ValueChangedEvent != null)
            {
                this.ValueChangedEvent();
            }
        }

        /// <summary>
        /// A GUI edit updates the branch and then recomputes the trade's dates; the XML load path
        /// skips ComputeDates.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            this.whenTheValueIsChanging();
            this.__EQ_SW_.ComputeDates(); // F21
        }



        public override void ValueChanged_WhileLoadingFromXml()
        {
            this.whenTheValueIsChanging();
        }

        /// <summary>
        /// Example: XML true yields Yes, false yields No, and empty yields null; other text throws
        /// NotImplementedException.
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
                    throw new System.NotImplementedException();
            }
            valueReadFromTheXML = valueToReturnAsString;
        }

        /// <summary>
        /// Inverse mapping for GUI text: Yes to true, No to false, null to empty; other text
        /// throws.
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
        /// Deletes the sub-branch for the code selected before; null is ignored and unknown codes
        /// throw.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            switch (managedModePropertySelectedExtensionCode)
            {
                case "No":
                    this.__EQ_SW_._FixedRate_._No_.Delete();
                    break;

                case "Yes":
                    this.__EQ_SW_._FixedRate_._Yes_.Delete();
                    break;

                case null:
                    break;

                default:
                    throw new NotSupportedException("FixedRate = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
            }
        }

        public override void SetTypedVariables()
        // This function is called by the guy who decide whish part of the gui should be displayed.
        {
            // Builds the sub-branch for the current Value; null builds nothing and unknown values
            // throw.
            switch (Value)
            {
                case "No":
                    __EQ_SW_FixedRateNo_.Build(this.__EQ_SW_);
                    break;

                case "Yes":
                    __EQ_SW_FixedRateYes_.Build(this.__EQ_SW_);
                    break;

                case null:
                    break;

                default:
                    throw new NotSupportedException("FixedRate is '" + Value + "', which is not supported yet.");
            }
        }
    }
}
