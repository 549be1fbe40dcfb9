using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for Supplement Extension "AM" in "EQ_SH_AM"</summary>
	public class __EQ_SH_AM_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_SH_ __EQ_SH;
		/// <summary>Owner type extension instance</summary>
		public __EQ_AM_ __EQ_AM;
		/// <summary>The particular managed extension instance for Document Type Extension "AM"</summary>
		public __EQ_SH_AM TypedExtension;
		/// <summary>
		/// Sub-instance slots filled in by each sub-instance's constructor; null until then.
		/// </summary>
		public __EQ_OP_SH_AM_ _OP_;
		public __EQ_VS_SH_AM_ _VS_;
		public __EQ_SW_SH_AM_ _SW_;
		public __EQ_VO_SH_AM_ _VO_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_sh">Owner type extension instance</param>
		/// <param name="__eq_AM">Owner type extension instance</param>
		public __EQ_SH_AM_(__EQ_SH_ __eq_sh, __EQ_AM_ __eq_AM) :
			base(__eq_sh, __eq_sh.RuleSet.__EQ_SH_AM)
		{
			this.__EQ_SH = __eq_sh;
			this.__EQ_SH._AM_ = this;
			this.__EQ_AM = __eq_AM;
			// Note that the AM owner's slot is named _SH, not _SH_; Delete clears that same slot.
			this.__EQ_AM._SH = this;
			TypedExtension = RuleSet.__EQ_SH_AM;
		}
		// Alternative constructor(s)
		/// <summary>Initializes extension instance</summary>
		/// <param name="_mas_">Any variable in the same mode.</param>
		public __EQ_SH_AM_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._SH_, _mas_.___._EQ_._AM_)
		{}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			// Back-links on both owners are cleared before the references to them are dropped,
			// since each clear needs its owner reference.
			TypedExtension = null;
			__EQ_AM._SH = null;
			__EQ_AM = null;
			__EQ_SH._AM_ = null;
			__EQ_SH = null;
			base.Delete();
		}
	}
}
