/*
 * Represents, for one trade, the FX spot rate source check box extension of an FX feature, and
 * owns its single Boolean property instance. The constructor links this object and the feature in
 * both directions. Delete tears down the property first, then unlinks, then calls the base.
 */
using System;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    [Serializable]
    public class __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_ : TypedExtensionInstance
    {
		public __EQ_AEJ_VS_FxFeature_ __EQ_AEJ_VS_FxFeature_;
        public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox TypedExtension;
        public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox__FxSpotRateSource FxSpotRateSource;

        public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_(__EQ_AEJ_VS_FxFeature_ __eq_aej_vs_FxFeature_) : base(__eq_aej_vs_FxFeature_, __eq_aej_vs_FxFeature_.RuleSet.__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox)
        {
			this.__EQ_AEJ_VS_FxFeature_ = __eq_aej_vs_FxFeature_;
			this.__EQ_AEJ_VS_FxFeature_._FxSpotRateSourceCheckBox_ = this;
            // Must be set before the property instance below is created, because that constructor
            // reads TypedExtension.FxSpotRateSource.
            TypedExtension = RuleSet.__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox;
            FxSpotRateSource = new __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox__FxSpotRateSource(this)
            ;
        }

        public override void Delete()
        {
            FxSpotRateSource.Delete();
            FxSpotRateSource = null;
            TypedExtension = null;
			this.__EQ_AEJ_VS_FxFeature_._FxSpotRateSourceCheckBox_ = null;
			this.__EQ_AEJ_VS_FxFeature_ = null;
            base.Delete();
        }
	}
}
