/*
 * Instance of the 2007 extension under a three-way instance, owning one instance of each of its
 * two boolean properties. Build first builds the three-way chain, then this instance on top of it.
 * Delete removes the properties, unlinks from the parent and runs the base deletion. It then
 * deletes the three-way instance, which removes the rest of the chain.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2007_:TypedExtensionInstance
	{
		public __EQ_SW_SH_EU_ __EQ_SW_SH_EU_;
		public __EQ_SW_SH_EU_2007 TypedExtension;
		public __EQ_SW_SH_EU_2007__IsReturnTotal IsReturnTotal;
		public __EQ_SW_SH_EU_2007__initialized initialized;

		public __EQ_SW_SH_EU_2007_ReturnTotal_ _ReturnTotal_;

		public __EQ_SW_SH_EU_2007_(__EQ_SW_SH_EU_ __eq_op_sh_eu_):base(__eq_op_sh_eu_,__eq_op_sh_eu_.RuleSet.__EQ_SW_SH_EU_2007)
		{
			__EQ_SW_SH_EU_=__eq_op_sh_eu_;
			__EQ_SW_SH_EU_._2007_=this;

			TypedExtension=RuleSet.__EQ_SW_SH_EU_2007;

			IsReturnTotal=new __EQ_SW_SH_EU_2007__IsReturnTotal(this);
			initialized=new __EQ_SW_SH_EU_2007__initialized(this);

		}

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_SW_SH_EU_.Build(_mast_);
			new __EQ_SW_SH_EU_2007_(_mast_.___._EQ_._SW_._SH_._EU_);
		}
		
		public override void Delete()
		{
			initialized.Delete();
			initialized=null;
			IsReturnTotal.Delete();
			IsReturnTotal=null;
			TypedExtension=null;

			// Read before the parent field is cleared, since the path starts there.
			_MasterAgreementSelectingTail_ masterAgreementSelectingTail=__EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_SW_SH_EU_._2007_=null;
			__EQ_SW_SH_EU_=null;

			base.Delete();
			
			masterAgreementSelectingTail.___._EQ_._EU_._SW_._SH_.Delete();
		}
	}
}
