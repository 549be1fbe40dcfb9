


/*
 * Rule-set extension EQ_SH_JP with two parents, registered under __EQ_SH with key "JP" and under
 * __EQ_JP with key "SH"; the constructor writes itself into both parents' slots, and its five
 * other fields hold child extensions.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SH_JP : MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_SH_JP( RuleSet dataStorage ) :
				base( dataStorage, "EQ_SH_JP", new MultiInheritedDocumentTypeExtensionIdentification[]
			{ new MultiInheritedDocumentTypeExtensionIdentification( dataStorage.__EQ_SH, "JP" ),
				new MultiInheritedDocumentTypeExtensionIdentification( dataStorage.__EQ_JP, "SH" ) } )
		{
			this.__EQ_SH = dataStorage.__EQ_SH;
			this.__EQ_SH._JP = this;

			this.__EQ_JP = dataStorage.__EQ_JP;
			this.__EQ_JP._SH = this;
		}

		public __EQ_SH __EQ_SH;
		public __EQ_JP __EQ_JP;
		public __EQ_OP_SH_JP _OP;
		public __EQ_VS_SH_JP _VS;
		public __EQ_DS_SH_JP _DS;
		public __EQ_SW_SH_JP _SW;
		public __EQ_VO_SH_JP _VO;

		
	}
}
