/*
 * Boolean property instance for "OffshoreCross" that controls the lifetime of the child instance
 * __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_. SetTypedVariables creates that child, which registers
 * itself on the owner, and ResetTypedVariables deletes and unlinks it. The owner calls these from
 * its constructor and its Delete, depending on ValueBoolean.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed data for Property "OffshoreCross" under Supplement Extension "DeltaCross" for Supplement "AEJ"</summary>
	public class __EQ_OP_SH_AEJ_DeltaCross__OffshoreCross : TypedPropertyInstance_Boolean
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AEJ_DeltaCross_ __EQ_OP_SH_AEJ_DeltaCross_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_aej_deltaCross_">Owner type extension instance</param>
		public __EQ_OP_SH_AEJ_DeltaCross__OffshoreCross(__EQ_OP_SH_AEJ_DeltaCross_ __eq_op_sh_aej_deltaCross_) : base(__eq_op_sh_aej_deltaCross_, __eq_op_sh_aej_deltaCross_.TypedExtension.OffshoreCross)
		{
			this.__EQ_OP_SH_AEJ_DeltaCross_ = __eq_op_sh_aej_deltaCross_;
		}
		/// <summary>Clears all extension instance variables</summary>
		/// <remarks>Used in sub-types.</remarks>
		public override  void Delete ()
		{
			__EQ_OP_SH_AEJ_DeltaCross_ = null;
			base.Delete();
		}
		/// <summary>
		/// This override can only raise the value to true, using the UTS deal's OffShoreCross flag;
		/// when no deal is attached or the flag is false, the base initialization stands.
		/// </summary>
		public override void  InitializeValue ()
		{
			base.InitializeValue();
			UtsDeal utsDeal = DocumentTypeInstance.UtsDeal;
			if(utsDeal != null)
			{
				if(utsDeal.OffShoreCross)
				{
					ValueBoolean = true;
				}
			}
		}
		public override  void ResetTypedVariables (string managedModePropertySelectedExtensionCode)
		{
			// Assumes the child exists, which the owner checks for before calling; the parameter
			// is ignored.
			__EQ_OP_SH_AEJ_DeltaCross_._OffshoreCross_.Delete();
			__EQ_OP_SH_AEJ_DeltaCross_._OffshoreCross_ = null;
		}
		public override void  SetTypedVariables ()
		{
			new __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_(__EQ_OP_SH_AEJ_DeltaCross_);
		}
	}
}
