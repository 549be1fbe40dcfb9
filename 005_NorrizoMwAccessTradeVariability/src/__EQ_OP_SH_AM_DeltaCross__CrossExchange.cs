using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed data for Property "CrossExchange" under Supplement Extension "DeltaCross" for Supplement "AM"</summary>
	public class __EQ_OP_SH_AM_DeltaCross__CrossExchange : TypedPropertyInstance_Boolean
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AM_DeltaCross_ __EQ_OP_SH_AM_DeltaCross_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_am_deltaCross_">Owner type extension instance</param>
		public __EQ_OP_SH_AM_DeltaCross__CrossExchange(__EQ_OP_SH_AM_DeltaCross_ __eq_op_sh_am_deltaCross_) : base(__eq_op_sh_am_deltaCross_, __eq_op_sh_am_deltaCross_.TypedExtension.CrossExchange)
		{
			// Kept so the set and reset steps below can reach the owning delta-cross instance;
			// Delete sets it to null.
			this.__EQ_OP_SH_AM_DeltaCross_ = __eq_op_sh_am_deltaCross_;
		}
		/// <summary>Clears all extension instance variables</summary>
		/// <remarks>Used in sub-types.</remarks>
		public override  void Delete ()
		{
			__EQ_OP_SH_AM_DeltaCross_ = null;
			base.Delete();
		}
		/// <summary>
		/// The selected extension code is ignored; reset always deletes the owner's cross exchange
		/// child, which must be non-null when this runs.
		/// </summary>
		public override  void ResetTypedVariables (string managedModePropertySelectedExtensionCode)
		{
			__EQ_OP_SH_AM_DeltaCross_._CrossExchange_.Delete();
			__EQ_OP_SH_AM_DeltaCross_._CrossExchange_ = null;
		}
		/// <summary>
		/// Creating the child is enough; its constructor registers itself in the owner's
		/// _CrossExchange_ slot.
		/// </summary>
		public override void  SetTypedVariables ()
		{
			new __EQ_OP_SH_AM_DeltaCross_CrossExchange_(__EQ_OP_SH_AM_DeltaCross_);
		}
	}
}
