/*
 * Instance of the JP 2009 extension, created on a JP three-way instance and owning its
 * IsReturnTotal and initialized properties. Build prepares the whole three-way chain first and
 * then adds this instance. On Delete it removes both properties, unlinks from its parent and runs
 * the base deletion. It finally deletes the three-way instance, which removes the remaining chain.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_JP_2009_:TypedExtensionInstance
	{
		public __EQ_SW_SH_JP_ __EQ_SW_SH_JP_;
		public __EQ_SW_SH_JP_2009 TypedExtension;
		public __EQ_SW_SH_JP_2009__IsReturnTotal IsReturnTotal;
		public __EQ_SW_SH_JP_2009__initialized initialized;

		public __EQ_SW_SH_JP_2009_ReturnTotal_ _ReturnTotal_;

		public __EQ_SW_SH_JP_2009_(__EQ_SW_SH_JP_ __eq_op_sh_eu_):base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet.__EQ_SW_SH_JP_2009)
		{
			__EQ_SW_SH_JP_=__eq_op_sh_eu_;
			__EQ_SW_SH_JP_._2009_=this;

			TypedExtension=RuleSet.__EQ_SW_SH_JP_2009;

			IsReturnTotal=new __EQ_SW_SH_JP_2009__IsReturnTotal(this);
			initialized=new __EQ_SW_SH_JP_2009__initialized(this);

		}

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_SW_SH_JP_.Build(_mast_);
			new __EQ_SW_SH_JP_2009_(_mast_.___._EQ_._SW_._SH_._JP_);
		}
		
		public override void Delete()
		{
			initialized.Delete();
			initialized=null;
			IsReturnTotal.Delete();
			IsReturnTotal=null;
			TypedExtension=null;

			_MasterAgreementSelectingTail_ masterAgreementSelectingTail=__EQ_SW_SH_JP_.__EQ_JP_SW_.__EQ_JP_.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_SH_JP_._2009_=null;
			__EQ_SW_SH_JP_=null;

			base.Delete();
			
			// Reached via JP, SW and SH, this is the same three-way instance just unlinked.
			masterAgreementSelectingTail.___._EQ_._JP_._SW_._SH_.Delete();
		}
	}
}
