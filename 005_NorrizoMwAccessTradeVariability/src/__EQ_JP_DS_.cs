/*
 * The per-document instance of EQ_JP_DS links one __EQ_JP_ instance and one __EQ_DS_ instance and
 * sets each parent's _DS_ or _JP_ back-reference to itself. Delete clears both back-references
 * before the base cleanup runs.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_JP_DS_: TypedExtensionInstance
	{
		// ====================================================================
		// Inherited extension instances
		public __EQ_JP_ __EQ_JP;
		public __EQ_DS_ __EQ_DS;

		// ====================================================================
		// Reference to the actual typed extension
		public __EQ_JP_DS TypedExtension;

		// ====================================================================
		// Inheriting extension instances
		public __EQ_DS_SH_JP_ _SH_;
		public __EQ_DS_IN_JP_ _IN_;

		// ====================================================================
		public __EQ_JP_DS_(__EQ_JP_ __eq_JP, __EQ_DS_ __eq_op) : base(__eq_JP, __eq_JP.RuleSet.__EQ_JP_DS)
		{
			__EQ_JP = __eq_JP;
			__EQ_JP._DS_ = this;
			__EQ_DS = __eq_op;
			__EQ_DS._JP_ = this;
			TypedExtension = RuleSet.__EQ_JP_DS;
		}

		/// <summary>
		/// This constructor takes both parent instances from _mas_.___._EQ_, so _JP_ and _DS_ there
		/// must already exist.
		/// </summary>
		public __EQ_JP_DS_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._JP_, _mas_.___._EQ_._DS_)
		{
		}


		public override void Delete()
		{
			TypedExtension = null;
			__EQ_DS._JP_ = null;
			__EQ_DS = null;
			__EQ_JP._DS_ = null;
			__EQ_JP = null;
			base.Delete();
		}
	}
}
