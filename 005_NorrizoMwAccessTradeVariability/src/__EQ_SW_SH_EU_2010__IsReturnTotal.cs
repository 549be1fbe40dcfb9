/*
 * Boolean that is true only when the return leg's return type is "Total". It is recomputed on
 * every change of that property, on initialization and while loading. SetTypedVariables creates
 * the ReturnTotal sub-instance of the 2010 extension, and ResetTypedVariables deletes it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_EU_2010__IsReturnTotal
    : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_EU_2010_ __EQ_SW_SH_EU_2010_;

        private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

        public __EQ_SW_SH_EU_2010__IsReturnTotal(__EQ_SW_SH_EU_2010_ __eq_sw_sh_eu_2010_)
        : base(__eq_sw_sh_eu_2010_, __eq_sw_sh_eu_2010_.TypedExtension.IsReturnTotal)
        {
            this.__EQ_SW_SH_EU_2010_ = __eq_sw_sh_eu_2010_;

            returnLeg_return_ReturnType = this.__EQ_SW_SH_EU_2010_.__EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_SW_.returnLeg_return_ReturnType;
            returnLeg_return_ReturnType.ValueChangedEvent += new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
        }

        public override void Delete()
        {
            returnLeg_return_ReturnType.ValueChangedEvent -= new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
            returnLeg_return_ReturnType = null;

            this.__EQ_SW_SH_EU_2010_ = null;

            base.Delete();
        }

        /// <summary>
        /// Exact, case-sensitive comparison. "total" or null gives false.
        /// </summary>
        private bool getValue()
        {
            return returnLeg_return_ReturnType.Value == "Total";
        }

        private void ReturnLeg_return_ReturnType_ValueChangedEvent()
        {
            ValueBoolean = getValue();
        }

        public override void InitializeValue()
        {
            ValueBoolean = getValue();
        }

        public override void InitializeValueWhileLoading()
        {
            ValueBoolean = getValue();
        }

        public override void SetTypedVariables()
        {
            // The created object is not kept here. ResetTypedVariables later reaches it through
            // the owner's _ReturnTotal_ field.
            new __EQ_SW_SH_EU_2010_ReturnTotal_(__EQ_SW_SH_EU_2010_);
        }

        /// <summary>
        /// The argument is ignored. The call always deletes the ReturnTotal sub-instance.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_EU_2010_._ReturnTotal_.Delete();
        }
    }
}
