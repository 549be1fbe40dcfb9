/*
 * Holds the scheduling-method choice, ParameterDriven or ListDateEntry, which decides which
 * scheduling branch the other swap properties update. Any change, from the GUI or from XML, first
 * raises ValueChangedEvent and then recomputes the trade's dates when both bullet equity and fixed
 * rate are Yes. SetTypedVariables builds the branch for the current value, and ResetTypedVariables
 * deletes the branch for the previous one. BeforeChanging turns away the Parameter Driven choice
 * with a message.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__SchedulingMethod : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__SchedulingMethod(__EQ_SW_ __eq_sw_)
            : 
base(__eq_sw_, __eq_sw_.TypedExtension.SchedulingMethod)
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
        /// Loading takes the same path as a GUI edit, so load-time changes also notify listeners
        /// and can recompute dates.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            ValueChanged_OccuringInTheGui();
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            {
                if (this.ValueChangedEvent != null)
                    this.ValueChangedEvent();
            }

            // Example: bullet equity Yes with fixed rate No skips ComputeDates; only Yes with Yes
            // runs it.
            if (( this.__EQ_SW_.BulletEquity.Value == "Yes" ) && ( this.__EQ_SW_.FixedRate.Value == "Yes" ))
            {
                this.__EQ_SW_.ComputeDates();
            }
            var val = this.__EQ_SW_._SchedulingMethod_;
        }

        public override void SetTypedVariables()
            // This function is called by the guy who decide whish part of the gui should be displayed.
        {
            switch (Value)
            {
                case "ParameterDriven":
                    __EQ_SW_SchedulingMethodParameterDriven_.Build(this.__EQ_SW_);
                    break;

                case "ListDateEntry":
                    __EQ_SW_SchedulingMethodListDateEntry_.Build(this.__EQ_SW_);
                    break;

                case null:
                    break;

                default:
                    throw new NotSupportedException("SchedulingMethod is '" + Value + "', which is not supported yet.");
            }
        }

        /// <summary>
        /// Null means no branch was built; an unknown code throws NotSupportedException.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            switch (managedModePropertySelectedExtensionCode)
            {
                case "ParameterDriven":
                    this.__EQ_SW_._SchedulingMethod_._ParameterDriven_.Delete();
                    break;

                case "ListDateEntry":
                    this.__EQ_SW_._SchedulingMethod_._ListDateEntry_.Delete();
                    break;

                case null:
                    break;

                default:
                    throw new NotSupportedException("SchedulingMethod = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
            }
        }

        public override bool BeforeChanging(object oldValue, object newValue)
            // return true if the new value should be rejected
        {
            // Only the exact text Parameter Driven is refused; every other value returns false and
            // passes.
            if ((string)newValue == "Parameter Driven")
            {
                MessageBox.Show("The 'Parameter Driven' choice is not available any more.", "New choice restriction", MessageBoxButtons.OK);
                return true;
            }

            return false;
        }
    }
}
