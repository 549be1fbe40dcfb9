/*
 * Per-trade instance of the __EQ_SW_IN_JP_2009 "ReturnTotal" extension. Construction registers it
 * on its parent instance, takes its definition from the rule set and creates an
 * __EQ_SW_IN_ReturnTotal_PanAsia_2009_ instance on the parent's __EQ_SW_IN_JP_.__EQ_SW_IN_
 * ancestor. Delete undoes these steps in reverse, with the child first and base.Delete last.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_JP_2009_ReturnTotal_ : TypedExtensionInstance
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_IN_JP_2009_ __EQ_SW_IN_JP_2009_;
		public __EQ_SW_IN_JP_2009_ReturnTotal TypedExtension;
        public __EQ_SW_IN_ReturnTotal_PanAsia_2009_ __EQ_SW_IN_ReturnTotal_PanAsia_2009_; 

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_IN_JP_2009_ReturnTotal_(__EQ_SW_IN_JP_2009_ __eq_AM_SW_) : base(__eq_AM_SW_, __eq_AM_SW_.RuleSet.__EQ_SW_IN_JP_2009_ReturnTotal)
		{
			this.__EQ_SW_IN_JP_2009_ = __eq_AM_SW_;
			this.__EQ_SW_IN_JP_2009_._ReturnTotal_ = this;
			TypedExtension = this.RuleSet.__EQ_SW_IN_JP_2009_ReturnTotal;
			// This instance owns the shared-info child it creates here, and Delete deletes it
			// before clearing any other reference.
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_(this.__EQ_SW_IN_JP_2009_.__EQ_SW_IN_JP_.__EQ_SW_IN_);

		}

		public override void Delete()
		{
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_.Delete();
            this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_ = null;
            TypedExtension = null;
            // The parent's slot is cleared through the parent reference, so it has to happen
            // before that reference is set to null.
            this.__EQ_SW_IN_JP_2009_._ReturnTotal_ = null;
            this.__EQ_SW_IN_JP_2009_ = null;
            base.Delete();
		}
		#endregion Constructors.

		//============================================================
		#region Extension Events.
		//============================================================


		#endregion Extension Events.

	}
}
