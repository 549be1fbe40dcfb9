/*
 * Declares the optional ClosingLevel supplement of the rule-set level type. The constructor
 * registers it on that parent and builds one control-less property. For Swbml documents, that
 * property inserts an swInitialLevelSource element with the value ClosingPrice, and a
 * determinationMethodScheme attribute, as the first child of the volatility node.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_LevelTypeClosingLevel : MonoInheritingModeSupplementExtensionOptional {

		public __EQ_VO_LevelType __EQ_VO_LevelType;
		public Property_WithoutControl_WithoutValue swInitialLevelSource;

		public __EQ_VO_LevelTypeClosingLevel (RuleSet ruleSet) : base (ruleSet, "EQ_VO_LevelTypeClosingLevel", ruleSet.__EQ_VO_LevelType, "ClosingLevel") {
			__EQ_VO_LevelType = ruleSet.__EQ_VO_LevelType;
			__EQ_VO_LevelType._ClosingLevel = this;
			swInitialLevelSource = new Property_WithoutControl_WithoutValue (this, "swInitialLevelSource", new PropertyXmlAdapter (new[] {
				new XmlAdaptingInfo_InsertAsFirst (TypeOfXmlDocument.Swbml, __EQ_VO_LevelType.__EQ_VO.swVolatility, "swInitialLevelSource", "ClosingPrice", new XmlAttributeDefinition_Unique ("determinationMethodScheme", "http://www.fpml.org/coding-scheme/determination-method"), null)
			}));
		}

	}
}
