/*
 * Per-trade checkbox that says whether a variance cap applies. Its default depends on the
 * variance-swap kind contributing the choice. Turning it on sets up the selected branch, turning
 * it off deletes that branch, and each GUI change recomputes the deal description.
 */
using System;
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCapSelecting__HasVarianceCap : TypedPropertyInstance_Boolean
	{
		public __EQ_VS_VarianceCapSelecting_ __EQ_VS_VarianceCapSelecting_;

		public __EQ_VS_VarianceCapSelecting__HasVarianceCap
		(
			__EQ_VS_VarianceCapSelecting_ __eq_vs_varianceCapSelecting_
		)
		: base(__eq_vs_varianceCapSelecting_, __eq_vs_varianceCapSelecting_.TypedExtension.HasVarianceCap)
		{ 
			__EQ_VS_VarianceCapSelecting_ = __eq_vs_varianceCapSelecting_;
		}

		public override void Delete() 
		{
			__EQ_VS_VarianceCapSelecting_ = null;

			base.Delete();
		}


		public override void InitializeValue()
		{
			bool dummy = ValueBoolean;

			TypedExtensionInstance __contributor__of__EQ_VS_VarianceCapSelecting__ = __EQ_VS_VarianceCapSelecting_._Contributor_ as TypedExtensionInstance;
			// Index variance swaps default to no cap, and the AEJ, AM and JP share variants
			// default to a cap. Any other contributor throws NotImplementedException, so a new
			// kind must be added here.
			if ( __contributor__of__EQ_VS_VarianceCapSelecting__ is __EQ_VS_IN_ )
				ValueBoolean = false;
			else if (
					__contributor__of__EQ_VS_VarianceCapSelecting__ is __EQ_VS_SH_AEJ_ || 
					__contributor__of__EQ_VS_VarianceCapSelecting__ is __EQ_VS_SH_AM_ || 
					__contributor__of__EQ_VS_VarianceCapSelecting__ is __EQ_VS_SH_JP_
			)
				ValueBoolean = true;
			else throw new NotImplementedException();
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			__EQ_VS_VarianceCapSelecting_._Selected_.Delete();
		}

		public override void SetTypedVariables()
		{
			// The new branch registers itself as _Selected_ in its constructor, so the result does
			// not need to be kept.
			new __EQ_VS_VarianceCapSelected_(this.__EQ_VS_VarianceCapSelecting_);
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_VS_VarianceCapSelecting_.__EQ_VS_.DealDescription.Compute();
		}
	}
}
