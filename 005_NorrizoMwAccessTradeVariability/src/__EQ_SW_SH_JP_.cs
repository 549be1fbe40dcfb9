/*
 * Builds and tears down the instance chain for the JP three-way extension. Build creates the top
 * levels, the three single instances and the three pairwise instances in order, then this
 * instance. This instance links itself into all three pairwise parents. Delete unlinks from those
 * parents, runs the base deletion, and then deletes the chain from the pairwise instances upward
 * to ___.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_JP_:TypedExtensionInstance
	{
		public __EQ_SW_SH_ __EQ_SW_SH_;
		public __EQ_SH_JP_ __EQ_SH_JP_;
		public __EQ_JP_SW_ __EQ_JP_SW_;
		public __EQ_SW_SH_JP TypedExtension;

		public __EQ_SW_SH_JP_2009_ _2009_;

		public __EQ_SW_SH_JP_(__EQ_SW_SH_ __eq_op_sh,__EQ_SH_JP_ __eq_sh_JP,__EQ_JP_SW_ __eq_JP_op):base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_SW_SH_JP)
		{
			__EQ_SW_SH_=__eq_op_sh;
			__EQ_SW_SH_._JP_=this;
			__EQ_SH_JP_=__eq_sh_JP;
			__EQ_SH_JP_._SW_=this;
			__EQ_JP_SW_=__eq_JP_op;
			__EQ_JP_SW_._SH_=this;

			TypedExtension=RuleSet.__EQ_SW_SH_JP;
		}

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new __EQ_(_mast_.___);
			new __EQ_SW_(_mast_.___._EQ_);
			new __EQ_SH_(_mast_.___._EQ_);
			new __EQ_JP_(_mast_.___._EQ_);
			new __EQ_SW_SH_(_mast_.___._EQ_._SW_,_mast_.___._EQ_._SH_);
			new __EQ_SH_JP_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._JP_);
			new __EQ_JP_SW_(_mast_.___._EQ_._JP_,_mast_.___._EQ_._SW_);
			// Must follow the three pairwise steps, whose instances it reads through _mast_.
			new __EQ_SW_SH_JP_(_mast_.___._EQ_._SW_._SH_,_mast_.___._EQ_._SH_._JP_,_mast_.___._EQ_._JP_._SW_);
		}
		
		public override void Delete()
		{
			// Taken before __EQ_JP_SW_ is cleared, since the path runs through it.
			_MasterAgreementSelectingTail_ masterAgreementSelectingTail=__EQ_JP_SW_.__EQ_JP_.__EQ.__._MasterAgreementSelectingTail_;
			
			__EQ_JP_SW_._SH_=null;
			__EQ_JP_SW_=null;
			__EQ_SH_JP_._SW_=null;
			__EQ_SH_JP_=null;
			__EQ_SW_SH_._JP_=null;
			__EQ_SW_SH_=null;
			TypedExtension=null;
			base.Delete();
			
			// Pairwise first, then single, then ___._EQ_ and ___, so children go before what they
			// hang on.
			masterAgreementSelectingTail.___._EQ_._JP_._SW_.Delete();
			masterAgreementSelectingTail.___._EQ_._SH_._JP_.Delete();
			masterAgreementSelectingTail.___._EQ_._SW_._SH_.Delete();
			masterAgreementSelectingTail.___._EQ_._JP_.Delete();
			masterAgreementSelectingTail.___._EQ_._SH_.Delete();
			masterAgreementSelectingTail.___._EQ_._SW_.Delete();
			masterAgreementSelectingTail.___._EQ_.Delete();
			masterAgreementSelectingTail.___.Delete();			
		}
	}
}
