/*
 * Keeps the check box's Boolean in step with the FxSpotRateSource value of the owning FX feature.
 * GUI edits are pushed to the feature, and loading pulls the feature's value back into the box.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox__FxSpotRateSource : TypedPropertyInstance_Boolean
    {
        public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_ __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_;
		
        public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox__FxSpotRateSource(__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_ __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_) :
            base(__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_, __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_.TypedExtension.FxSpotRateSource)
        {
            this.__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_ = __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_;
        }

        public override void Delete()
        {
            this.__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_ = null;
            base.Delete();
        }

        /// <summary>
        /// Copies the new check box state onto the feature, so the feature's value matches the box
        /// right after a GUI change.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
			// EQUITY ASIAN VARIANCE SWAP
		
			__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_.__EQ_AEJ_VS_FxFeature_.FxSpotRateSource.ValueBoolean = ValueBoolean;
                
        }

        public override void InitializeValueWhileLoading()
        {
            // Evaluates the exchange code through the document's master agreement selection and
            // discards it. Every object in that chain must therefore be non-null at load time.
            _ = __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value;
            // EQUITY ASIAN VARIANCE SWAP
		
			ValueBoolean = __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_.__EQ_AEJ_VS_FxFeature_.FxSpotRateSource.ValueBoolean;
        }
    }
}
