/*
 * Registers EQ_JP_DS as a child of two extensions, under __EQ_JP with the identifier DS and under
 * __EQ_DS with JP, and links itself into a field on each parent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_JP_DS: MultiInheritingModeDocumentTypeExtension
	{

		// ====================================================================
		// Inherited extensions
		public __EQ_JP __EQ_JP;
		public __EQ_DS __EQ_DS;

		// ====================================================================
		// Inheriting extensions
		public __EQ_DS_SH_JP _SH;
		public __EQ_DS_IN_JP _IN;

		// ====================================================================
		public __EQ_JP_DS(RuleSet dataStorage) : base(dataStorage, "EQ_JP_DS", new MultiInheritedDocumentTypeExtensionIdentification[] { new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_JP, "DS"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_DS, "JP") })
		{
			// Both parents must already be set on dataStorage, because a null parent would fail on
			// the back-reference assignment.
			__EQ_JP = dataStorage.__EQ_JP;
			__EQ_JP._DS = this;
			__EQ_DS = dataStorage.__EQ_DS;
			__EQ_DS._JP = this;
		}
	}

}
