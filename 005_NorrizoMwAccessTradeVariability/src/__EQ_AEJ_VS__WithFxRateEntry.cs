/*
 * Per-trade instance of the WithFxRateEntry checkbox of __EQ_AEJ_VS_. Besides creating and
 * deleting the owner's _WithFxRateEntry_ child, it drives FxFeature from GUI edits when
 * Tools.IsAejLikeHK holds for the exchange code. Its default follows the same exchange-based rule
 * as FxFeature.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_VS__WithFxRateEntry : TypedPropertyInstance_Boolean
    {
        public __EQ_AEJ_VS_                         __EQ_AEJ_VS_;

        public __EQ_AEJ_VS__WithFxRateEntry( __EQ_AEJ_VS_ __eq_aej_vs_ )
                                : base(__eq_aej_vs_, __eq_aej_vs_.TypedExtension.WithFxRateEntry)
        {
            __EQ_AEJ_VS_                             = __eq_aej_vs_;
        }

        //
        // Delete is the same as in a standard instance.
        //

        public override void Delete()
        {
            __EQ_AEJ_VS_                             = null;

            base.Delete();
        }

        //
        // SetTypedVariables
        //
        /////////////////////////////////////////////////////////////////////

        public override void ResetTypedVariables( string managedModePropertySelectedExtensionCode )
        {
            // Deletes the owner's _WithFxRateEntry_ child, which must exist at this point. The
            // argument is ignored.
            __EQ_AEJ_VS_._WithFxRateEntry_.Delete();
        }

        public override void SetTypedVariables()
        {
            new __EQ_AEJ_VS_WithFxRateEntry_( __EQ_AEJ_VS_ );
        }

        //
        // ValueChangedOccuringInTheGui
        //

        public override void ValueChanged_OccuringInTheGui()
        {
            // When IsAejLikeHK is false, a GUI change leaves FxFeature and its child untouched.
            if (Tools.IsAejLikeHK(__EQ_AEJ_VS_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value))
            {
                if (ValueBoolean)
                {
                    // Checking the box turns FxFeature on, shows the FX spot rate source checkbox
                    // and clears that checkbox. The steps go from outer to inner, so _FxFeature_
                    // and then its _FxSpotRateSourceCheckBox_ must be non-null when each line is
                    // reached.
                    __EQ_AEJ_VS_.FxFeature.ValueBoolean = true;
                    __EQ_AEJ_VS_._FxFeature_.ShowFxSpotRateSourceCheckBox.ValueBoolean = true;
                    __EQ_AEJ_VS_._FxFeature_._FxSpotRateSourceCheckBox_.FxSpotRateSource.ValueBoolean = false;

                } else
                {
                    // Unchecking the box only turns FxFeature off. This method does not touch the
                    // nested spot rate values in this case.
                    __EQ_AEJ_VS_.FxFeature.ValueBoolean = false;
                }
            }
        }

        //
        // InitializeValue
        //

        public override void InitializeValue()
        {
            // Same rule as FxFeature.InitializeValue, so both flags start with the same value:
            // true for any exchange code where Tools.IsAejLikeHK is false.
            if (Tools.IsAejLikeHK(__EQ_AEJ_VS_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value) == false)
            {
                ValueBoolean = (true);
                return;
            }

            ValueBoolean = false;
        }
    }
}
