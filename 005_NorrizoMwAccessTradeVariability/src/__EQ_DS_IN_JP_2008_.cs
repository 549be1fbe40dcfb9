namespace Norrizo.MwAccess.TradeVariability
{
    using System.Windows.Forms;
	
	/// <summary>
	/// Typed instance of the 2008 variant attached to one deal.
	/// </summary>
	public class __EQ_DS_IN_JP_2008_ : TypedExtensionInstance
	{
		public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;
		public __EQ_DS_IN_JP_2008 TypedExtension;
		public __EQ_DS_IN_JP_2008__initialized initialized;
		
		public __EQ_DS_IN_JP_2008_(__EQ_DS_IN_JP_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_DS_IN_JP_2008)
		{
			__EQ_DS_IN_JP_ = __eq_op_sh_eu_;
			__EQ_DS_IN_JP_._2008_ = this;
			TypedExtension = RuleSet.__EQ_DS_IN_JP_2008;
			initialized = new __EQ_DS_IN_JP_2008__initialized(this);
		}

        /// <summary>
        /// The parent chain must exist before this instance is created, because the constructor
        /// links into it.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_DS_IN_JP_.Build(_mast_);
            new __EQ_DS_IN_JP_2008_(_mast_.___._EQ_._DS_._IN_._JP_);
        }

        public override void Delete()
		{
			// delete the field
			initialized.Delete();
			initialized=null;

			// delete the typed instance of the current extension
			TypedExtension=null;

			// save "TypedInstance" to a local variable, since it must not be deleted until the last statement of the current method
			_MasterAgreementSelectingTail_ _mast_=__EQ_DS_IN_JP_.__EQ_JP_DS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
			
			// break the link between "this" and "TypedInstance"
			__EQ_DS_IN_JP_._2008_=null;
			__EQ_DS_IN_JP_ =null;
			
			// call the "Delete" method of the immediately super class
			// this can be crucial since the "TypedInstance" may be deleted inside this method,
			// depending on the amount of links still existing with higher-level classes (like "TradeDataStorageExtension"] or "TradeVariability");
			// by the way, this must be executed before calling the "Delete" method of "TypedInstance",
			// otherwise this method crashes, since "TypedInstance" is not possible to access anymore
			base.Delete();
			
			// delete the yellow lining
			_mast_.___._EQ_._JP_._DS_._IN_.Delete();
		}
	}
}
