/*
 * Per-trade instance of the selected variance cap branch. It registers itself as _Selected_ on the
 * selecting instance and creates the variance cap instance for the same variance swap. Delete
 * removes that instance and clears the back-link, so the selecting side again sees no selection.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCapSelected_ : TypedExtensionInstance, IContributor__of__EQ_VS_VarianceCap
	{
		public __EQ_VS_VarianceCapSelecting_ _Selecting_;
		
		public new __EQ_VS_VarianceCapSelected TypedExtension;

		public __EQ_VS_ __EQ_VS_
		{
			get
			{
				return _Selecting_.__EQ_VS_;
			}
		}

		public __EQ_VS_VarianceCap_ _VarianceCap_ { get; set; }
		

		public __EQ_VS_VarianceCapSelected_
		(
			__EQ_VS_VarianceCapSelecting_ __eq_vs_varianceCapSelecting_
		)
		: base(__eq_vs_varianceCapSelecting_, __eq_vs_varianceCapSelecting_.RuleSet.__EQ_VS_VarianceCapSelected)
		{
			_Selecting_ = __eq_vs_varianceCapSelecting_;
			_Selecting_._Selected_ = this;
			
			TypedExtension = RuleSet.__EQ_VS_VarianceCapSelected; 



			// __EQ_VS_ is read through _Selecting_, so this needs the link set above.
			_VarianceCap_ = new __EQ_VS_VarianceCap_(__EQ_VS_);
		}

		public override void Delete() 
		{
			_VarianceCap_.Delete(); _VarianceCap_ = null;


			TypedExtension = null;
			_Selecting_._Selected_ = null;
			_Selecting_ = null;

			base.Delete();
		}
	}
}
