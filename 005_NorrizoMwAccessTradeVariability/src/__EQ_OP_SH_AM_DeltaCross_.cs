using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for Supplement Extension "DeltaCross" in "EQ_OP_SH_AM"</summary>
	public class __EQ_OP_SH_AM_DeltaCross_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public __EQ_OP_SH_AM_ __EQ_OP_SH_AM_;
		/// <summary>The particular managed extension instance for Document Type Extension "DeltaCross"</summary>
		public __EQ_OP_SH_AM_DeltaCross TypedExtension;
		/// <summary>
		/// <para>Method invoked after SHML is computed: true</para>
		/// <para>This is a normalized value (same as XML).</para>
		/// </summary>
		public __EQ_OP_SH_AM_DeltaCross__CrossExchange CrossExchange;
		/// <summary>
		/// Non-null only while the cross exchange child instance exists; the check box creates and
		/// deletes it.
		/// </summary>
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange_ _CrossExchange_;
		/// <summary>Initializes extension instance</summary>
		/// <param name="__eq_op_sh_am_">Owner type extension instance</param>
		public __EQ_OP_SH_AM_DeltaCross_(__EQ_OP_SH_AM_ __eq_op_sh_am_) :
			base(__eq_op_sh_am_, __eq_op_sh_am_.RuleSet.__EQ_OP_SH_AM_DeltaCross)
		{
			this.__EQ_OP_SH_AM_ = __eq_op_sh_am_;
			// Registers on the owner before the check box is built, because the check box's set
			// and reset steps go through this owner.
			this.__EQ_OP_SH_AM_._DeltaCross_ = this;
			TypedExtension = RuleSet.__EQ_OP_SH_AM_DeltaCross;
			// The check box must be built after TypedExtension is set, since its base constructor
			// reads TypedExtension.CrossExchange.
			CrossExchange = new __EQ_OP_SH_AM_DeltaCross__CrossExchange(this);
			// When the stored value is already true, the child instance is created now; the null
			// test stops a second child from being built.
			if(CrossExchange.ValueBoolean && _CrossExchange_ == null)
			{
				CrossExchange.SetTypedVariables();
			}
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			// The child is removed only when the box is true and the child exists, so no Delete
			// runs on a null child.
			if(CrossExchange.ValueBoolean && _CrossExchange_ != null)
			{
				CrossExchange.ResetTypedVariables(null);
			}
			// The check box is deleted after the reset above, which needs its owner link still in
			// place.
			CrossExchange.Delete();
			CrossExchange = null;
			TypedExtension = null;
			__EQ_OP_SH_AM_._DeltaCross_ = null;
			base.Delete();
		}
	}
}
