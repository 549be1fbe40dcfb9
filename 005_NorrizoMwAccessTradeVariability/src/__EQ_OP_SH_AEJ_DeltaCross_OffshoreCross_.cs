using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for Supplement Extension "OffshoreCross" in "EQ_OP_SH_AEJ_DeltaCross"</summary>
	public class __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AEJ_DeltaCross_ __EQ_OP_SH_AEJ_DeltaCross_;
		/// <summary>The particular managed extension instance for Document Type Extension "OffshoreCross"</summary>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross TypedExtension;
		/// <summary>
		/// <para>Corresponding XML element(s) : "swbOffshoreCross/swbOffshoreCrossLocation/str" = String</para>
		/// <para>This is a normalized value (same as XML).</para>
		/// </summary>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation OffshoreCrossLocation;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_aej_deltaCross_">Owner type extension instance</param>
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross_(__EQ_OP_SH_AEJ_DeltaCross_ __eq_op_sh_aej_deltaCross_) :
			base(__eq_op_sh_aej_deltaCross_, __eq_op_sh_aej_deltaCross_.RuleSet.__EQ_OP_SH_AEJ_DeltaCross_OffshoreCross)
		{
			// Must be set before the property below is built, because the property's Delete path
			// and its owner lookups go through this instance.
			this.__EQ_OP_SH_AEJ_DeltaCross_ = __eq_op_sh_aej_deltaCross_;
			// Registers on the owner; the owner's check box uses this slot to decide whether the
			// instance exists, so it must be filled here.
			this.__EQ_OP_SH_AEJ_DeltaCross_._OffshoreCross_ = this;
			TypedExtension = RuleSet.__EQ_OP_SH_AEJ_DeltaCross_OffshoreCross;
			// The location property is built last because its base constructor reads
			// TypedExtension, assigned just above.
			OffshoreCrossLocation = new __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation(this);
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			// The child property is deleted before the reference is dropped so its own Delete can
			// still reach this owner.
			OffshoreCrossLocation.Delete();
			OffshoreCrossLocation = null;
			TypedExtension = null;
			base.Delete();
		}
	}
}
