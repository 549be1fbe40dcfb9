/*
 * Defines the extension type that combines the three pairwise extensions __EQ_SW_SH, __EQ_SH_EU
 * and __EQ_EU_SW under the code "EQ_SW_SH_EU". The constructor gives the base one identification
 * per parent. It then stores each parent and registers itself in that parent's slot, so the link
 * runs both ways.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU:MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH __EQ_SW_SH;
		public __EQ_SH_EU __EQ_SH_EU;
		public __EQ_EU_SW __EQ_EU_SW;
		public SharedInfoExtensionSubscribing __subscribing___EQ_SW_SH___OptionEntitlement;

		public __EQ_SW_SH_EU_2007 _2007;
		public __EQ_SW_SH_EU_2009 _2009;
		public __EQ_SW_SH_EU_2010 _2010;

		public __EQ_SW_SH_EU(RuleSet dataStorage):base(dataStorage,"EQ_SW_SH_EU",new MultiInheritedDocumentTypeExtensionIdentification[]{
			new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW_SH,"EU")
			,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_EU,"SW")
			,new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_SW,"SH")})
		{
			__EQ_SW_SH=dataStorage.__EQ_SW_SH;
			__EQ_SW_SH._EU=this;
			__EQ_SH_EU=dataStorage.__EQ_SH_EU;
			__EQ_SH_EU._SW=this;
			__EQ_EU_SW=dataStorage.__EQ_EU_SW;
			__EQ_EU_SW._SH=this;
		}
	}
}
