/*
 * Attaches a "rejected" layer beneath a registered-in-Markitwire trade state, carrying a string
 * property for the rejecting reason. The constructor links the layer to its parent both ways,
 * takes the matching typed extension and then creates the property. Build creates the full parent
 * chain first. Delete removes the property, then the parent chain, then this layer.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateRejected_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeStateRejected TypedExtension;
		#region Property RejectingReason
		/// <summary>
		/// Holds the string value bound to the RejectingReason member of this layer's typed
		/// extension.
		/// </summary>
		public _ProductTypeSelecting_TradeStateRejected__RejectingReason RejectingReason;
		#endregion
		public _ProductTypeSelecting_TradeStateRejected_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Rejected)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Rejected_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Rejected;
			// This must come after TypedExtension is set, because the property's constructor reads
			// TypedExtension.RejectingReason from this object.
			RejectingReason = new _ProductTypeSelecting_TradeStateRejected__RejectingReason(this);
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			new _ProductTypeSelecting_TradeStateRejected_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}

		public override void Delete()
		{
			// The property is deleted before the parent chain, and then the parent Delete cascades
			// up to the trade state.
			RejectingReason.Delete(); RejectingReason = null;
			TypedExtension = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Rejected_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}

	/// <summary>
	/// String property owned by a rejected layer; it keeps a back-reference to that layer, and
	/// Delete clears the reference before the base cleanup.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateRejected__RejectingReason : TypedPropertyInstance_String
	{
		public _ProductTypeSelecting_TradeStateRejected_ _ProductTypeSelecting_TradeStateRejected_;
		public _ProductTypeSelecting_TradeStateRejected__RejectingReason(_ProductTypeSelecting_TradeStateRejected_ _productTypeSelecting_tradeStateRejected_) : base(_productTypeSelecting_tradeStateRejected_, _productTypeSelecting_tradeStateRejected_.TypedExtension.RejectingReason)
		{
			this._ProductTypeSelecting_TradeStateRejected_ = _productTypeSelecting_tradeStateRejected_;
		}
		public override void Delete()
		{
			this._ProductTypeSelecting_TradeStateRejected_ = null;
			base.Delete();
		}
	}
}
