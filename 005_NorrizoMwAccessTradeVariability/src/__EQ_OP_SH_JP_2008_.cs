


/*
 * Runtime instance of the EQ_OP_SH_JP_2008 extension under a __EQ_OP_SH_JP_ instance, owning one
 * boolean initialized property. Build makes sure the parent chain exists, then attaches the new
 * node; Delete removes the property, unlinks from the parent and then deletes a further instance
 * reached from the master agreement selecting tail.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_SH_JP_2008_ : TypedExtensionInstance
	{
		public __EQ_OP_SH_JP_2008_( __EQ_OP_SH_JP_ __eq_op_sh_eu_ ) : base( __eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_JP_2008 )
		{
			#region "Construct_"

			this.__EQ_OP_SH_JP_ = __eq_op_sh_eu_;
			this.__EQ_OP_SH_JP_._2008_ = this;

			#endregion

			TypedExtension = RuleSet.__EQ_OP_SH_JP_2008;

			#region "Properties"

			initialized = new __EQ_OP_SH_JP_2008__initialized( this );

			#endregion
		}

		public static void Build( _MasterAgreementSelectingTail_ _mast_ )
		{
			__EQ_OP_SH_JP_.Build( _mast_ );

			new __EQ_OP_SH_JP_2008_( _mast_.___._EQ_._OP_._SH_._JP_ );
		}


		public __EQ_OP_SH_JP_ __EQ_OP_SH_JP_;
		public __EQ_OP_SH_JP_2008 TypedExtension;

		public __EQ_OP_SH_JP_2008__initialized initialized;


		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			TypedExtension = null;
			
			// The tail is captured first because the path to it runs through __EQ_OP_SH_JP_, which
			// is nulled two lines later.
			_MasterAgreementSelectingTail_ _eqOpSh_ = this.__EQ_OP_SH_JP_.__EQ_JP_OP_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
			this.__EQ_OP_SH_JP_._2008_ = null;
			this.__EQ_OP_SH_JP_ = null;

			base.Delete();

			_eqOpSh_.___._EQ_._JP_._OP_._SH_.Delete();
		}
	}

	#region "__EQ_OP_SH_JP_2008__"

	public class __EQ_OP_SH_JP_2008__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_SH_JP_2008__initialized( __EQ_OP_SH_JP_2008_ __eq_op_sh_eu_2008_ ) : base( __eq_op_sh_eu_2008_, __eq_op_sh_eu_2008_.TypedExtension.initialized )
		{
			#region "Construct_"

			this.__EQ_OP_SH_JP_2008_ = __eq_op_sh_eu_2008_;

			#endregion

		}

		public __EQ_OP_SH_JP_2008_	__EQ_OP_SH_JP_2008_;

		public override void Delete()
		{
			#region "Destruct_"

			this.__EQ_OP_SH_JP_2008_ = null;
			#endregion

			base.Delete();
		}

		/// <summary>
		/// Empty override: no value is set when the property is initialized.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
	#endregion
}
