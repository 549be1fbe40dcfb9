using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed data for Property "OffshoreCrossLocation" under extension "OffshoreCross" in Supplement Extension "DeltaCross" for Supplement "AEJ"</summary>
	public class __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation : TypedPropertyInstance_ItemList_Constant
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_ __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_aej_deltaCross_offshoreCross_">Owner type extension instance</param>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation(__EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_ __eq_op_sh_aej_deltaCross_offshoreCross_) : base(__eq_op_sh_aej_deltaCross_offshoreCross_, __eq_op_sh_aej_deltaCross_offshoreCross_.TypedExtension.OffshoreCrossLocation)
		{
			// Kept so sub-types can reach the owning offshore cross instance; Delete sets it back
			// to null.
			this.__EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_ = __eq_op_sh_aej_deltaCross_offshoreCross_;
		}
		/// <summary>Clears all extension instance variables</summary>
		/// <remarks>Used in sub-types.</remarks>
		public override  void Delete ()
		{
			__EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_ = null;
			base.Delete();
		}
	}
}
