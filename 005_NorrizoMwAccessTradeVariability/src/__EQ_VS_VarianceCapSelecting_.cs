/*
 * Per-trade instance of the variance cap choice. It owns the HasVarianceCap property and keeps the
 * selected branch in step with it. On construction, a true value with no branch yet creates one.
 * On Delete, a true value with a branch present removes that branch before the property itself is
 * deleted.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCapSelecting_ : TypedExtensionInstance
	{
		public __EQ_VS_ __EQ_VS_;
		public new __EQ_VS_VarianceCapSelecting TypedExtension;
		
		public __EQ_VS_VarianceCapSelecting__HasVarianceCap HasVarianceCap;
		
		public __EQ_VS_VarianceCapSelected_ _Selected_;


		/// <summary>
		/// The variance-swap kind that contributes this choice; HasVarianceCap uses it to pick its
		/// default.
		/// </summary>
		public IContributor__of__EQ_VS_VarianceCapSelecting _Contributor_
		{
			get
			{
				return __EQ_VS_._Contributor__of__EQ_VS_VarianceCapSelecting;
			}
		}

		public __EQ_VS_VarianceCapSelecting_
		(
			__EQ_VS_ __eq_vs_
		)
		: base(__eq_vs_, __eq_vs_.RuleSet.__EQ_VS_VarianceCapSelecting) 
		{
			__EQ_VS_ = __eq_vs_;
			TypedExtension = RuleSet.__EQ_VS_VarianceCapSelecting; 
				
			HasVarianceCap = new __EQ_VS_VarianceCapSelecting__HasVarianceCap(this);

			if ( HasVarianceCap.ValueBoolean && _Selected_ == null ) HasVarianceCap.SetTypedVariables();
		}

		public override void Delete() 
		{
			if ( HasVarianceCap.ValueBoolean && _Selected_ != null ) HasVarianceCap.ResetTypedVariables(managedModePropertySelectedExtensionCode: null);

			HasVarianceCap.Delete(); HasVarianceCap = null;
			
			TypedExtension = null;
			__EQ_VS_ = null;

			base.Delete();
		}
	}
}
