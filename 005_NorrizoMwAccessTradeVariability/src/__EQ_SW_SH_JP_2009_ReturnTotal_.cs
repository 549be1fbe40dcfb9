/*
 * Per-trade instance of the __EQ_SW_SH_JP_2009 "ReturnTotal" extension. It registers itself on the
 * parent instance, takes its definition from the rule set and creates an
 * __EQ_SW_SH_ReturnTotal_PanAsia_2009_ instance on the parent's __EQ_SW_SH_JP_.__EQ_SW_SH_
 * ancestor. Delete deletes that instance first, then clears TypedExtension and both parent links,
 * and calls base.Delete last.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_JP_2009_ReturnTotal_ : TypedExtensionInstance
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_SH_JP_2009_ __EQ_SW_SH_JP_2009_;
		public __EQ_SW_SH_JP_2009_ReturnTotal TypedExtension;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_JP_2009_ReturnTotal_(__EQ_SW_SH_JP_2009_ __eq_sw_sh_eu_2010_) : base(__eq_sw_sh_eu_2010_, __eq_sw_sh_eu_2010_.RuleSet.__EQ_SW_SH_JP_2009_ReturnTotal)
		{
			this.__EQ_SW_SH_JP_2009_ = __eq_sw_sh_eu_2010_;
			this.__EQ_SW_SH_JP_2009_._ReturnTotal_ = this;
			TypedExtension = this.RuleSet.__EQ_SW_SH_JP_2009_ReturnTotal;
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_ = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_(this.__EQ_SW_SH_JP_2009_.__EQ_SW_SH_JP_.__EQ_SW_SH_);
		}


        public override void Delete()
		{
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_.Delete();
            this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_ = null;
			this.TypedExtension = null;
            // The parent's slot is cleared through the parent reference, so it has to happen
            // before that reference is set to null.
            this.__EQ_SW_SH_JP_2009_._ReturnTotal_ = null;
            this.__EQ_SW_SH_JP_2009_ = null;
            base.Delete();
		}
		#endregion Constructors.
	}
}
