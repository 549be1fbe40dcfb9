/*
 * Attaches a "withdrawn" layer beneath a registered-in-Markitwire trade state. The constructor
 * links the layer to its parent both ways and takes the matching typed extension. Build creates
 * the full parent chain first, then this layer. Delete tears the chain down from this layer
 * upward.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateWithdrawn_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeStateWithdrawn TypedExtension;
		public _ProductTypeSelecting_TradeStateWithdrawn_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Withdrawn)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Withdrawn_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Withdrawn;
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			// The Markitwire level can be reached at this path because its constructor stores it
			// on the MwAccess level during the Build call above.
			new _ProductTypeSelecting_TradeStateWithdrawn_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			// Deleting this layer also deletes the Markitwire parent and the levels above it; the
			// parent field is dereferenced here, so Delete may run only once.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Withdrawn_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
