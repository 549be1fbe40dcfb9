


/*
 * Instance counterpart of EQ_SH_JP that joins an __EQ_SH_ and an __EQ_JP_ instance, storing each
 * and writing itself into their _JP_ and _SH slots; the second constructor takes both from
 * _mas_.___._EQ_. Delete clears both back-links and its own references before base.Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SH_JP_ : TypedExtensionInstance
	{
		public __EQ_SH_JP_( __EQ_SH_ __eq_sh, __EQ_JP_ __eq_JP ) : base( __eq_sh, __eq_sh.RuleSet.__EQ_SH_JP )
		{
			#region "Construct_"

			this.__EQ_SH = __eq_sh;
			this.__EQ_SH._JP_ = this;

			this.__EQ_JP = __eq_JP;
			this.__EQ_JP._SH = this;

			#endregion

			TypedExtension = RuleSet.__EQ_SH_JP;
		}

		public __EQ_SH_JP_( _MasterAgreementSelecting_ _mas_ ) : this( _mas_.___._EQ_._SH_, _mas_.___._EQ_._JP_ )
		{
		}

		public __EQ_SH_ __EQ_SH;
		public __EQ_JP_ __EQ_JP;
		public __EQ_SH_JP TypedExtension;

		public __EQ_OP_SH_JP_ _OP_;
		public __EQ_VS_SH_JP_ _VS_;
		public __EQ_DS_SH_JP_ _DS_;
		public __EQ_SW_SH_JP_ _SW_;
		public __EQ_VO_SH_JP_ _VO_;



		public override void Delete()
		{
			TypedExtension = null;

			#region "Destruct_"

			this.__EQ_JP._SH = null;
			this.__EQ_JP = null;

			this.__EQ_SH._JP_ = null;
			this.__EQ_SH = null;
			#endregion

			base.Delete();
		}
	}
}
