/*
 * Declares the rule-set-level extension "EQ_VS_IN_AEJ_2007", tagged "2007" and hung under
 * dataStorage.__EQ_VS_IN_AEJ, with one Boolean property named "initialized".
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
	//
	// TradeVariant by 2007
	//
	#region __EQ_VS_IN_AEJ_2007
	public class __EQ_VS_IN_AEJ_2007 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_VS_IN_AEJ __EQ_VS_IN_AEJ;
		public Property_WithoutControl_Boolean initialized;

		public __EQ_VS_IN_AEJ_2007(RuleSet        dataStorage)
			: base(dataStorage, "EQ_VS_IN_AEJ_2007", dataStorage.__EQ_VS_IN_AEJ, "2007")
		{
			__EQ_VS_IN_AEJ = dataStorage.__EQ_VS_IN_AEJ;
			// Stores this extension in the parent's _2007 slot so that code holding the parent can
			// reach it.
			__EQ_VS_IN_AEJ._2007              = this;

			//switches placeholders
			initialized               = new Property_WithoutControl_Boolean(this, "initialized");
		}
	}
	#endregion

}
