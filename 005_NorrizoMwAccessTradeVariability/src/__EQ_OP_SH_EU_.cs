/*
 * Is the per-trade instance for equity share options in the European region, the point where the
 * option, share and Europe branches meet. Its constructor links it as the child of three parent
 * instances and creates its exchange look-alike and method-of-adjustment properties. Build creates
 * the whole chain from the root down, and Delete tears it back down.
 */
using System;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_SH_EU_ : TypedExtensionInstance
	{
		#region Navigational_Properties

		public __EQ_OP_SH_     __EQ_OP_SH_;
		public __EQ_SH_EU_     __EQ_SH_EU_;
		public __EQ_EU_OP_     __EQ_EU_OP_;

		#endregion

		#region Type_Extension

		public __EQ_OP_SH_EU                    TypedExtension;

		#endregion

		#region Properties

		public __EQ_OP_SH_EU__ExchangeLookAlike ExchangeLookAlike;
		public __EQ_OP_SH_EU__MethodOfAdjustment MethodOfAdjustment;

		#endregion

		#region Local_Properties

		public __EQ_OP_SH_EU_2004_    _2004_;
		public __EQ_OP_SH_EU_2007_    _2007_;

		#endregion

		#region Constructors

		public __EQ_OP_SH_EU_(__EQ_OP_SH_ __eq_op_sh,
		                      __EQ_SH_EU_ __eq_sh_eu,
		                      __EQ_EU_OP_ __eq_eu_op)
			: base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_SH_EU)
		{
			// Building the local chain
			__EQ_OP_SH_ = __eq_op_sh;
			__EQ_OP_SH_._EU_ = this;

			__EQ_SH_EU_ = __eq_sh_eu;
			__EQ_SH_EU_._OP_ = this;

			__EQ_EU_OP_ = __eq_eu_op;
			__EQ_EU_OP_._SH_ = this;

			// Type extension
			TypedExtension = RuleSet.__EQ_OP_SH_EU;

			// Properties
			ExchangeLookAlike = new __EQ_OP_SH_EU__ExchangeLookAlike(this);
			MethodOfAdjustment = new __EQ_OP_SH_EU__MethodOfAdjustment(this);
		}

		/// <summary>
		/// Creates the instances root first, each constructor reading the parents built just before
		/// it, so the order cannot change. The last constructor needs all three pairwise instances.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new __EQ_(_mast_.___);
			new __EQ_OP_(_mast_.___._EQ_);
			new __EQ_SH_(_mast_.___._EQ_);
			new __EQ_EU_(_mast_.___._EQ_);
			new __EQ_OP_SH_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._SH_);
			new __EQ_SH_EU_(
				_mast_.___._EQ_._SH_,
				_mast_.___._EQ_._EU_);
			new __EQ_EU_OP_(
				_mast_.___._EQ_._EU_,
				_mast_.___._EQ_._OP_);
			new __EQ_OP_SH_EU_(
				_mast_.___._EQ_._OP_._SH_,
				_mast_.___._EQ_._SH_._EU_,
				_mast_.___._EQ_._EU_._OP_);
		}

		#endregion

		#region Delete

		public override void Delete()
		{
			// The master-agreement tail is read first because the path to it goes through
			// __EQ_EU_OP_, which is cleared below.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_EU_OP_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;

			MethodOfAdjustment.Delete();
			MethodOfAdjustment = null;

			ExchangeLookAlike.Delete();
			ExchangeLookAlike = null;

			TypedExtension = null;

			__EQ_EU_OP_._SH_ = null;
			__EQ_EU_OP_ = null;

			__EQ_SH_EU_._OP_ = null;
			__EQ_SH_EU_ = null;

			__EQ_OP_SH_._EU_ = null;
			__EQ_OP_SH_ = null;

			// After this instance is unlinked, the intermediate instances are deleted from the
			// leaf side up to the root ___.
			base.Delete();

			// Destroying the entire hierarchy
			_mast_.___._EQ_._EU_._OP_.Delete();
			_mast_.___._EQ_._SH_._EU_.Delete();
			_mast_.___._EQ_._OP_._SH_.Delete();
			_mast_.___._EQ_._EU_.Delete();
			_mast_.___._EQ_._SH_.Delete();
			_mast_.___._EQ_._OP_.Delete();
			_mast_.___._EQ_.Delete();
			_mast_.___.Delete();
		}

		#endregion
	}
}
