/*
 * Declares the extension combining volatility, share and AEJ, registered in three places: as AEJ
 * under volatility-share, VO under share-AEJ and SH under AEJ-volatility. Each of the three
 * pairwise definitions holds a field pointing at it.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SH_AEJ : MultiInheritingModeDocumentTypeExtension {

		public __EQ_VO_SH __EQ_VO_SH;
		public __EQ_SH_AEJ __EQ_SH_AEJ;
		public __EQ_AEJ_VO __EQ_AEJ_VO;
		public __EQ_VO_SH_AEJ_NONE _NONE;

		public __EQ_VO_SH_AEJ (RuleSet ruleSet) : base (ruleSet, "EQ_VO_SH_AEJ", new[] {
			new MultiInheritedDocumentTypeExtensionIdentification (ruleSet.__EQ_VO_SH, "AEJ"),
			new MultiInheritedDocumentTypeExtensionIdentification (ruleSet.__EQ_SH_AEJ, "VO"),
			new MultiInheritedDocumentTypeExtensionIdentification (ruleSet.__EQ_AEJ_VO, "SH")
		}) {
			__EQ_VO_SH = ruleSet.__EQ_VO_SH;
			__EQ_VO_SH._AEJ = this;
			__EQ_SH_AEJ = ruleSet.__EQ_SH_AEJ;
			__EQ_SH_AEJ._VO = this;
			__EQ_AEJ_VO = ruleSet.__EQ_AEJ_VO;
			__EQ_AEJ_VO._SH = this;
		}

	}
}
