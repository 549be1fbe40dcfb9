using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for Supplement Extension "DeltaCross" in "EQ_OP_SH_AEJ"</summary>
	public class __EQ_OP_SH_AEJ_DeltaCross_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;
		/// <summary>The particular managed extension instance for Document Type Extension "DeltaCross"</summary>
		public __EQ_OP_SH_AEJ_DeltaCross TypedExtension;
		/// <summary>
		/// <para>Method invoked after SHML is computed</para>
		/// <para>This is a normalized value (same as XML).</para>
		/// </summary>
		public __EQ_OP_SH_AEJ_DeltaCross__OffshoreCross OffshoreCross;
		/// <summary>
		/// Non-null only while the offshore cross child instance exists; the check box creates and
		/// deletes it.
		/// </summary>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_ _OffshoreCross_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_aej_">Owner type extension instance</param>
		public __EQ_OP_SH_AEJ_DeltaCross_(__EQ_OP_SH_AEJ_ __eq_op_sh_aej_) :
			base(__eq_op_sh_aej_, __eq_op_sh_aej_.RuleSet.__EQ_OP_SH_AEJ_DeltaCross)
		{
			this.__EQ_OP_SH_AEJ_ = __eq_op_sh_aej_;
			// Registers on the owner before the check box is built, because the check box's set
			// and reset steps go through this owner.
			this.__EQ_OP_SH_AEJ_._DeltaCross_ = this;
			TypedExtension = RuleSet.__EQ_OP_SH_AEJ_DeltaCross;
			// The check box must be built after TypedExtension is set, since its base constructor
			// reads TypedExtension.OffshoreCross.
			OffshoreCross = new __EQ_OP_SH_AEJ_DeltaCross__OffshoreCross(this);
			// When the stored value is already true, the child instance is created now; the null
			// test stops a second child from being built if the slot is already filled.
			if(OffshoreCross.ValueBoolean && _OffshoreCross_ == null)
			{
				OffshoreCross.SetTypedVariables();
			}
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			// The child is removed only when the box is true and the child exists, so a false box
			// or a missing child skips the reset and no Delete runs on null.
			if(OffshoreCross.ValueBoolean && _OffshoreCross_ != null)
			{
				OffshoreCross.ResetTypedVariables(null);
			}
			// The check box is deleted after the reset above, which needs the check box's owner
			// link still in place.
			OffshoreCross.Delete();
			OffshoreCross = null;
			TypedExtension = null;
			__EQ_OP_SH_AEJ_._DeltaCross_ = null;
			base.Delete();
		}
	}
}
