/*
 * Builds and tears down the instance chain for the three-way extension. Build creates each level
 * in order, parents before children, and ends with this instance. This instance's constructor
 * stores its three pairwise parents and registers itself on each. Delete reverses this: it unlinks
 * from the parents and runs the base deletion, then deletes the pairwise instances, the single
 * ones and the upper levels.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_:TypedExtensionInstance
	{
		public __EQ_SW_SH_ __EQ_SW_SH_;
		public __EQ_SH_EU_ __EQ_SH_EU_;
		public __EQ_EU_SW_ __EQ_EU_SW_;
		public __EQ_SW_SH_EU TypedExtension;
		public __EQ_SW_SH_EU_2007_ _2007_;
		public __EQ_SW_SH_EU_2009_ _2009_;
		public __EQ_SW_SH_EU_2010_ _2010_;

		public __EQ_SW_SH_EU_(__EQ_SW_SH_ __eq_op_sh,__EQ_SH_EU_ __eq_sh_eu,__EQ_EU_SW_ __eq_eu_op):base(__eq_op_sh,__eq_op_sh.RuleSet.__EQ_SW_SH_EU)
		{
			__EQ_SW_SH_=__eq_op_sh;
			__EQ_SW_SH_._EU_=this;
			__EQ_SH_EU_=__eq_sh_eu;
			__EQ_SH_EU_._SW_=this;
			__EQ_EU_SW_=__eq_eu_op;
			__EQ_EU_SW_._SH_=this;

			TypedExtension=RuleSet.__EQ_SW_SH_EU;
		}

		/// <summary>
		/// Later steps read their arguments from _mast_ fields, so they rely on the instances made
		/// by earlier steps already being reachable there; the order can't change.
		/// </summary>
		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new __EQ_(_mast_.___);
			new __EQ_SW_(_mast_.___._EQ_);
			new __EQ_SH_(_mast_.___._EQ_);
			new __EQ_EU_(_mast_.___._EQ_);
			new __EQ_SW_SH_(_mast_.___._EQ_._SW_,_mast_.___._EQ_._SH_);
			new __EQ_SH_EU_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._EU_);
			new __EQ_EU_SW_(_mast_.___._EQ_._EU_,_mast_.___._EQ_._SW_);
			new __EQ_SW_SH_EU_(_mast_.___._EQ_._SW_._SH_,_mast_.___._EQ_._SH_._EU_,_mast_.___._EQ_._EU_._SW_);
		}
		
		public override void Delete()
		{
			// Read first, because the path runs through __EQ_EU_SW_, which is cleared below.
			_MasterAgreementSelectingTail_ masterAgreementSelectingTail=__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;
			
			TypedExtension=null;
			
			__EQ_EU_SW_._SH_=null;
			__EQ_EU_SW_=null;
			__EQ_SH_EU_._SW_=null;
			__EQ_SH_EU_=null;
			__EQ_SW_SH_._EU_=null;
			__EQ_SW_SH_=null;
			base.Delete();
			
			masterAgreementSelectingTail.___._EQ_._EU_._SW_.Delete();
			masterAgreementSelectingTail.___._EQ_._SH_._EU_.Delete();
			masterAgreementSelectingTail.___._EQ_._SW_._SH_.Delete();
			masterAgreementSelectingTail.___._EQ_._EU_.Delete();
			masterAgreementSelectingTail.___._EQ_._SH_.Delete();
			masterAgreementSelectingTail.___._EQ_._SW_.Delete();
			masterAgreementSelectingTail.___._EQ_.Delete();
			masterAgreementSelectingTail.___.Delete();			
		}
	}
}
