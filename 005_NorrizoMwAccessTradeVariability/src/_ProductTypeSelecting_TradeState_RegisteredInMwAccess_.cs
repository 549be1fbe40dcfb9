/*
 * Models the MwAccess-registration level of a trade state and carries an integer modification id.
 * It is the parent of the Markitwire level and of several leaf layers, which register themselves
 * in its slots. It also picks which has-error contributor currently applies. Build creates the
 * trade state and then this level; every other Build in the chain starts from here. Delete removes
 * the property and then deletes the trade state.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_ _ProductTypeSelecting_TradeState_;
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess TypedExtension;
		#region Property MwAccessTradeModificationId
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess__MwAccessTradeModificationId MwAccessTradeModificationId;
		#endregion
		public _ProductTypeSelecting_TradeStateSaved_NeverSentYet_ _Saved_NeverSentYet_;
		public _ProductTypeSelecting_TradeStateModified_ _Modified_;
		public _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering_ _HasErrorBeforeMarkitwireRegistering_;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ __RegisteredInMarkitwire_;
		#region _HasError_ (IContributorOf_ProductTypeSelecting_TradeState_HasError)
		/// <summary>
		/// Looks at the MwAccess-level error layer first, then at the error layer under the
		/// Markitwire level. Example: if both are attached, the MwAccess-level one is returned. If
		/// neither is attached, or there is no Markitwire level, the result is null.
		/// </summary>
		public IContributorOf_ProductTypeSelecting_TradeState_HasError ContributorOf_ProductTypeSelecting_TradeState_HasError
		{
			get
			{
				if(_HasErrorBeforeMarkitwireRegistering_ != null) return _HasErrorBeforeMarkitwireRegistering_;
				if(__RegisteredInMarkitwire_ != null && __RegisteredInMarkitwire_._HasErrorAfterMarkitwireRegistering_ != null) return __RegisteredInMarkitwire_._HasErrorAfterMarkitwireRegistering_;
				return null;
			}
		}
		/// <summary>
		/// Public slot that no code in this class writes; the before-registering error layer's
		/// Delete sets it to null.
		/// </summary>
		public _ProductTypeSelecting_TradeState_HasError_ _HasError_;
		#endregion

		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_(_ProductTypeSelecting_TradeState_ _productTypeSelecting_tradeState_) : base(_productTypeSelecting_tradeState_, _productTypeSelecting_tradeState_.TypedExtension._RegisteredInMwAccess)
		{
			this._ProductTypeSelecting_TradeState_ = _productTypeSelecting_tradeState_;
			this._ProductTypeSelecting_TradeState_.__RegisteredInMwAccess_ = this;
			TypedExtension = _productTypeSelecting_tradeState_.TypedExtension._RegisteredInMwAccess;
			// The property is created after TypedExtension is set, because its constructor reads
			// MwAccessTradeModificationId from this object's TypedExtension.
			MwAccessTradeModificationId = new _ProductTypeSelecting_TradeState_RegisteredInMwAccess__MwAccessTradeModificationId(this);
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			// The new trade state is not kept in a local. The next line reads it back through
			// _productTypeSelecting_._TradeState_, so the trade state must be reachable there once
			// it is constructed.
			new _ProductTypeSelecting_TradeState_(_productTypeSelecting_);
			new _ProductTypeSelecting_TradeState_RegisteredInMwAccess_(_productTypeSelecting_._TradeState_);
		}

		public override void Delete()
		{
			MwAccessTradeModificationId.Delete(); MwAccessTradeModificationId = null;
			TypedExtension = null;
			// Deleting this level deletes the trade state above it; this is the top of every
			// Delete cascade in these layers.
			this._ProductTypeSelecting_TradeState_.Delete();
			this._ProductTypeSelecting_TradeState_.__RegisteredInMwAccess_ = null;
			this._ProductTypeSelecting_TradeState_ = null;
			base.Delete();
		}
	}

	/// <summary>
	/// Integer property holding the MwAccess trade modification id; its Delete drops the
	/// back-reference to the owning level and then calls the base cleanup.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_RegisteredInMwAccess__MwAccessTradeModificationId : TypedPropertyInstance_Integer
	{
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_;
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess__MwAccessTradeModificationId(_ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_) : base(_productTypeSelecting_tradeState_registeredInMwAccess_, _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension.MwAccessTradeModificationId)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = _productTypeSelecting_tradeState_registeredInMwAccess_;
		}
		public override void Delete()
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = null;
			base.Delete();
		}
	}
}
