/*
 * Per-trade instance of the initialized flag of the AEJ 2007 variant. It keeps a back-link to its
 * owner and clears that link on Delete. InitializeValue does nothing, so no default is assigned
 * here.
 */
using Norrizo.MwAccess.DataSetFactory;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_SH_AEJ_2007__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_VS_SH_AEJ_2007_ __EQ_VS_SH_AEJ_2007_;

		public __EQ_VS_SH_AEJ_2007__initialized
		(
			__EQ_VS_SH_AEJ_2007_ __eq_op_sh_eu_2007_
		)
		: base(__eq_op_sh_eu_2007_, __eq_op_sh_eu_2007_.TypedExtension.initialized)
		{ 
			__EQ_VS_SH_AEJ_2007_ = __eq_op_sh_eu_2007_;
		}

		public override void Delete() 
		{
			__EQ_VS_SH_AEJ_2007_ = null;

			base.Delete();
		}


		public override void InitializeValue()
		{
		}
	}
}
