/*
 * Declares the document-type extension combining the volatility type with the share type,
 * registered as SH on the volatility side and as VO on the share side. It subscribes to the shared
 * underlyer information with a complement holding "equity" plus the volatility leg and receiver
 * party reference definitions.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SH : MultiInheritingModeDocumentTypeExtension {

		public __EQ_VO __EQ_VO;
		public __EQ_SH __EQ_SH;
		public SharedInfoExtensionSubscribing __subscribing__Underlyer;
		public __EQ_VO_SH_AEJ _AEJ;
		public __EQ_VO_SH_AM _AM;
		public __EQ_VO_SH_EU _EU;
		public __EQ_VO_SH_JP _JP;
		public __EQ_VO_SH_EMEA _EMEA;

		public __EQ_VO_SH (RuleSet dataStorage) : base (dataStorage, "EQ_VO_SH", new[] {
			new MultiInheritedDocumentTypeExtensionIdentification (dataStorage.__EQ_VO, "SH"),
			new MultiInheritedDocumentTypeExtensionIdentification (dataStorage.__EQ_SH, "VO")
		}) {
			__EQ_VO = dataStorage.__EQ_VO;
			__EQ_VO._SH = this;
			__EQ_SH = dataStorage.__EQ_SH;
			__EQ_SH._VO = this;
			__subscribing__Underlyer = new SharedInfoExtensionSubscribing (this, RuleSet._Underlyer, Code, new SharedInfoExtensionSubscribingComplement (new[] {"equity"}, null, null, RuleSet.__EQ_VO.swVolatilityLeg, RuleSet.__EQ_VO.ReceiverPartyReference, null));
		}

	}
}
