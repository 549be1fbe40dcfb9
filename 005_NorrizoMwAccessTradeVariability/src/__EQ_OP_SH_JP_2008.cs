


/*
 * Defines the rule-set extension named EQ_OP_SH_JP_2008, a single-parent child of __EQ_OP_SH_JP
 * under key "2008" that registers itself as the parent's _2008 and carries a boolean initialized
 * property not propagated to trade set legs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_SH_JP_2008 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_SH_JP_2008( RuleSet dataStorage ) : base( dataStorage, "EQ_OP_SH_JP_2008", dataStorage.__EQ_OP_SH_JP, "2008" )
		{
			__EQ_OP_SH_JP = dataStorage.__EQ_OP_SH_JP;

			__EQ_OP_SH_JP._2008 = this;

			#region "Properties"

			initialized = new Property_WithoutControl_Boolean( this, "initialized", null, IsValuePropagatedToTradeSetLegs.False );

			#endregion
		}

		public __EQ_OP_SH_JP __EQ_OP_SH_JP;

		public Property_WithoutControl_Boolean initialized;
	}
}
