/*
 * Per-trade instance of the AEJ 2007 variant, which also contributes to the shared all-dividends
 * information. Build creates the parent chain first and then this instance. Delete removes the
 * dividends and initialized children and unhooks from the parent. Last, it deletes a node reached
 * from the master-agreement tail.
 */
using Norrizo.MwAccess.DataSetFactory;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_SH_AEJ_2007_ : TypedExtensionInstance, I__Contributor__of__EQ_VS_SH_AllDividends_
	{	
		public __EQ_VS_SH_AEJ_ __EQ_VS_SH_AEJ_;
		public new __EQ_VS_SH_AEJ_2007 TypedExtension;
		
		public __EQ_VS_SH_AEJ_2007__initialized initialized;

		public __EQ_VS_SH_ __EQ_VS_SH_
		{
			get
			{
				return __EQ_VS_SH_AEJ_.__EQ_VS_SH_;
			}
		}

		public __EQ_VS_SH_AllDividends_ _AllDividends_ { get; set; }


		public __EQ_VS_SH_AEJ_2007_
		(
			__EQ_VS_SH_AEJ_ __eq_op_sh_eu_
		)
		: base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_SH_AEJ_2007) 
		{
			__EQ_VS_SH_AEJ_ = __eq_op_sh_eu_;
			__EQ_VS_SH_AEJ_._2007_ = this;
			TypedExtension = this.RuleSet.__EQ_VS_SH_AEJ_2007;


			// This needs the parent link set above, because __EQ_VS_SH_ is read through
			// __EQ_VS_SH_AEJ_.
			_AllDividends_ = new __EQ_VS_SH_AllDividends_(__EQ_VS_SH_);
			initialized = new __EQ_VS_SH_AEJ_2007__initialized(this);
		}

		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_VS_SH_AEJ_.Build(_mast_);
			new __EQ_VS_SH_AEJ_2007_(_mast_.___._EQ_._VS_._SH_._AEJ_);
		}

		public override void Delete()
		{
			_AllDividends_.Delete(); _AllDividends_ = null;
			initialized.Delete(); initialized = null;

			TypedExtension = null;
			// Captured before __EQ_VS_SH_AEJ_ is cleared, because the path to it runs through that
			// field.
			_MasterAgreementSelectingTail_ _mast_ = this.__EQ_VS_SH_AEJ_.__EQ_AEJ_VS_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_VS_SH_AEJ_._2007_ = null;
			__EQ_VS_SH_AEJ_ = null;

			base.Delete();

			_mast_.___._EQ_._AEJ_._VS_._SH_.Delete();
		}

	}
}
