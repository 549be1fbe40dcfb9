using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for Supplement Extension "CrossExchange" in "EQ_OP_SH_AM_DeltaCross"</summary>
	public class __EQ_OP_SH_AM_DeltaCross_CrossExchange_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AM_DeltaCross_ __EQ_OP_SH_AM_DeltaCross_;
		/// <summary>The particular managed extension instance for Document Type Extension "CrossExchange"</summary>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange TypedExtension;
		/// <summary>
		/// <para>Corresponding XML element(s) : "swbCrossExchangeId/swbCrossExchangeId/swbCrossExchangeId" = String</para>
		/// <para>This is a normalized value (same as XML).</para>
		/// </summary>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange__ExchangeId ExchangeId;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_am_deltaCross_">Owner type extension instance</param>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange_(__EQ_OP_SH_AM_DeltaCross_ __eq_op_sh_am_deltaCross_) :
			base(__eq_op_sh_am_deltaCross_, __eq_op_sh_am_deltaCross_.RuleSet.__EQ_OP_SH_AM_DeltaCross_CrossExchange)
		{
			// Must be set before the property below is built, so the property's owner lookups
			// resolve.
			this.__EQ_OP_SH_AM_DeltaCross_ = __eq_op_sh_am_deltaCross_;
			// Registers on the owner; the owner's check box uses this slot to tell whether the
			// instance exists.
			this.__EQ_OP_SH_AM_DeltaCross_._CrossExchange_ = this;
			TypedExtension = RuleSet.__EQ_OP_SH_AM_DeltaCross_CrossExchange;
			// Built after TypedExtension is set, because the property's base constructor reads
			// TypedExtension.ExchangeId.
			ExchangeId = new __EQ_OP_SH_AM_DeltaCross_CrossExchange__ExchangeId(this);
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			// The child property is deleted before the reference is dropped so its own Delete can
			// still reach this owner.
			ExchangeId.Delete();
			ExchangeId = null;
			TypedExtension = null;
			base.Delete();
		}
	}
}
