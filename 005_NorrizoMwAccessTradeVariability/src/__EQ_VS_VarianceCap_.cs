/*
 * Per-trade instance of the variance cap, created by the selected branch. It owns the volatility
 * strike cap multiplier property. Its contributor is read from the variance-swap instance. Delete
 * removes the multiplier before it clears the links and deletes the base.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCap_ : TypedExtensionInstance
	{
		public __EQ_VS_ __EQ_VS_;
		public new __EQ_VS_VarianceCap TypedExtension;
		
		public __EQ_VS_VarianceCap__VolatilityStrikeCapMultiplier VolatilityStrikeCapMultiplier;


		public IContributor__of__EQ_VS_VarianceCap _Contributor_
		{
			get
			{
				return __EQ_VS_._Contributor__of__EQ_VS_VarianceCap;
			}
		}

		public __EQ_VS_VarianceCap_
		(
			__EQ_VS_ __eq_vs_
		)
		: base(__eq_vs_, __eq_vs_.RuleSet.__EQ_VS_VarianceCap) 
		{
			__EQ_VS_ = __eq_vs_;
			TypedExtension = RuleSet.__EQ_VS_VarianceCap; 
				
			VolatilityStrikeCapMultiplier = new __EQ_VS_VarianceCap__VolatilityStrikeCapMultiplier(this);
		}

		public override void Delete() 
		{
			VolatilityStrikeCapMultiplier.Delete(); VolatilityStrikeCapMultiplier = null;

			TypedExtension = null;
			__EQ_VS_ = null;

			base.Delete();
		}
	}
}
