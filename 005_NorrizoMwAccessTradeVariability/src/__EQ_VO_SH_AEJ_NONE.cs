/*
 * Declares the NONE branch under the volatility-share-AEJ extension and registers it there. It
 * subscribes to the shared all-dividends information under the code AEJ_NONE and adds a
 * control-less boolean named initialized that is not propagated to trade-set legs.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SH_AEJ_NONE : MonoInheritingModeDocumentTypeExtension {

		public __EQ_VO_SH_AEJ __EQ_VO_SH_AEJ;
		public Property_WithoutControl_Boolean initialized;
		public SharedInfoExtensionSubscribing __subscribing__EQ_VO_SH_AllDividends;

		public __EQ_VO_SH_AEJ_NONE (RuleSet dataStorage) : base (dataStorage, "EQ_VO_SH_AEJ_NONE", dataStorage.__EQ_VO_SH_AEJ, "NONE") {
			__EQ_VO_SH_AEJ = dataStorage.__EQ_VO_SH_AEJ;
			__EQ_VO_SH_AEJ._NONE = this;
			__subscribing__EQ_VO_SH_AllDividends = new SharedInfoExtensionSubscribing (this, RuleSet.__EQ_VO_SH_AllDividends, "AEJ_NONE", null);
			initialized = new Property_WithoutControl_Boolean (this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}

	}
}
