/*
 * Defines the three-way extension type built from __EQ_SW_SH, __EQ_SH_JP and __EQ_JP_SW under the
 * code "EQ_SW_SH_JP", naming each parent with the code it lacks. After the base call it stores
 * each parent and registers itself in that parent's matching slot.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_JP:MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH __EQ_SW_SH;
		public __EQ_SH_JP __EQ_SH_JP;
		public __EQ_JP_SW __EQ_JP_SW;

		public __EQ_SW_SH_JP_2009 _2009;

		public __EQ_SW_SH_JP(RuleSet ruleSet):base(ruleSet,"EQ_SW_SH_JP",new MultiInheritedDocumentTypeExtensionIdentification[]{
			new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SW_SH,"JP")
			,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_JP,"SW")
			,new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_SW,"SH")})
		{
			__EQ_SW_SH=ruleSet.__EQ_SW_SH;
			__EQ_SW_SH._JP=this;
			__EQ_SH_JP=ruleSet.__EQ_SH_JP;
			__EQ_SH_JP._SW=this;
			__EQ_JP_SW=ruleSet.__EQ_JP_SW;
			__EQ_JP_SW._SH=this;
		}
	}
}
