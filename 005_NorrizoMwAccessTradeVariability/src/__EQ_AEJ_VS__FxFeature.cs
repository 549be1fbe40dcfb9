/*
 * Per-trade instance of the FxFeature flag of __EQ_AEJ_VS_, bound to the definition in
 * TypedExtension.FxFeature. Setting or resetting its typed variables creates or deletes the
 * owner's _FxFeature_ child. Its default depends on the document's exchange code.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_VS__FxFeature : TypedPropertyInstance_Boolean
    {
        public __EQ_AEJ_VS_                         __EQ_AEJ_VS_;

        public __EQ_AEJ_VS__FxFeature( __EQ_AEJ_VS_ __eq_aej_vs_ )
                                : base(__eq_aej_vs_, __eq_aej_vs_.TypedExtension.FxFeature)
        {
            __EQ_AEJ_VS_                             = __eq_aej_vs_;
        }

        //
        // Delete is the same as in a standard instance.
        //

        public override void Delete()
        {
            // Once this field is cleared, SetTypedVariables, ResetTypedVariables and
            // InitializeValue can no longer be called on this instance.
            __EQ_AEJ_VS_                             = null;

            base.Delete();
        }

        //
        // SetTypedVariables
        //
        /////////////////////////////////////////////////////////////////////

        public override void ResetTypedVariables( string managedModePropertySelectedExtensionCode )
        {
            // Deletes the owner's _FxFeature_ child, so that child must be non-null here. The
            // parameter is not used.
            __EQ_AEJ_VS_._FxFeature_.Delete();
        }

        public override void SetTypedVariables()
        {
            new __EQ_AEJ_VS_FxFeature_( __EQ_AEJ_VS_ );
        }

        //
        // InitializeValue
        //

        public override void InitializeValue()
        {
            // The default is the negation of Tools.IsAejLikeHK on the _EQ_ exchange code: false
            // when that call returns true, and true otherwise.
            if (Tools.IsAejLikeHK(__EQ_AEJ_VS_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value) == false)
            {
                ValueBoolean = (true);
                return;
            }

            ValueBoolean = false;
        }
    }
}
