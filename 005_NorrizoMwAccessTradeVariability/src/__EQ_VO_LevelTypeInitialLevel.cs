/*
 * Declares the optional InitialLevel supplement of the rule-set level type and registers it on
 * that parent. It adds an editable decimal field labelled Initial Level, laid out below the
 * GUI-only level-type control and not propagated to trade-set legs. In Swbml documents the field
 * is read and written as swInitialLevel under the volatility node.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_LevelTypeInitialLevel : MonoInheritingModeSupplementExtensionOptional {

		public __EQ_VO_LevelType __EQ_VO_LevelType;
		public Property_TextEdit_Decimal InitialLevel;

		public __EQ_VO_LevelTypeInitialLevel (RuleSet ruleSet) : base (ruleSet, "EQ_VO_LevelTypeInitialLevel", ruleSet.__EQ_VO_LevelType, "InitialLevel") {
			__EQ_VO_LevelType = ruleSet.__EQ_VO_LevelType;
			__EQ_VO_LevelType._InitialLevel = this;
			InitialLevel = new Property_TextEdit_Decimal (this, "InitialLevel", "Initial Level", new PropertyXmlAdapter (new[] {
				new XmlAdaptingInfo_InsertAsFirst (TypeOfXmlDocument.Swbml, __EQ_VO_LevelType.__EQ_VO.swVolatility, "swInitialLevel", new XmlValueExtractor_NodeValue())
			}), new PropertyControlLayout_RelativeToUp (__EQ_VO_LevelType.__EQ_VO.LevelType_GuiOnly), IsValuePropagatedToTradeSetLegs.False);
		}

	}
}
