using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for Mode "Operation" appended to Document Type Extension "AM" or while "Supplement" is "OP" appended to Document Type Extension "AM"</summary>
	public class __EQ_AM_OP_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_AM_ __EQ_AM;
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_ __EQ_OP;
		/// <summary>The particular managed extension instance for Document Type Extension "OP"</summary>
		public __EQ_AM_OP TypedExtension;
		/// <summary>
		/// Sub-instance slots filled in by each sub-instance's constructor; null until then.
		/// </summary>
		public __EQ_OP_SH_AM_ _SH_;
		public __EQ_OP_IN_AM_ _IN_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_AM">Owner type extension instance</param>
		/// <param name="__eq_op">Owner type extension instance</param>
		public __EQ_AM_OP_(__EQ_AM_ __eq_AM, __EQ_OP_ __eq_op) :
			base(__eq_AM, __eq_AM.RuleSet.__EQ_AM_OP)
		{
			this.__EQ_AM = __eq_AM;
			this.__EQ_AM._OP_ = this;
			this.__EQ_OP = __eq_op;
			this.__EQ_OP._AM_ = this;
			TypedExtension = RuleSet.__EQ_AM_OP;
		}
		// Alternative constructor(s)
		/// <summary>Initializes extension instance</summary>
		/// <param name="_mas_">Any variable in the same mode.</param>
		public __EQ_AM_OP_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._AM_, _mas_.___._EQ_._OP_)
		{}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			// Back-links on both owners are cleared before the references to them are dropped,
			// since each clear needs its owner reference.
			TypedExtension = null;
			__EQ_OP._AM_ = null;
			__EQ_OP = null;
			__EQ_AM._OP_ = null;
			__EQ_AM = null;
			base.Delete();
		}
	}
}
