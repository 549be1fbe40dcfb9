using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed data for Property "ExchangeId" under extension "CrossExchange" in Supplement Extension "DeltaCross" for Supplement "AM"</summary>
	public class __EQ_OP_SH_AM_DeltaCross_CrossExchange__ExchangeId : TypedPropertyInstance_ItemList_Constant
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange_ __EQ_OP_SH_AM_DeltaCross_CrossExchange_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_am_deltaCross_crossExchange_">Owner type extension instance</param>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange__ExchangeId(__EQ_OP_SH_AM_DeltaCross_CrossExchange_ __eq_op_sh_am_deltaCross_crossExchange_) : base(__eq_op_sh_am_deltaCross_crossExchange_, __eq_op_sh_am_deltaCross_crossExchange_.TypedExtension.ExchangeId)
		{
			// Kept so sub-types can reach the owning cross exchange instance; Delete sets it back
			// to null.
			this.__EQ_OP_SH_AM_DeltaCross_CrossExchange_ = __eq_op_sh_am_deltaCross_crossExchange_;
		}
		/// <summary>Clears all extension instance variables</summary>
		/// <remarks>Used in sub-types.</remarks>
		public override  void Delete ()
		{
			__EQ_OP_SH_AM_DeltaCross_CrossExchange_ = null;
			base.Delete();
		}
	}
}
