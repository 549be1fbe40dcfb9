/*
 * Attaches a "corrected" layer beneath a registered-in-Markitwire trade state. The constructor
 * links the two objects both ways and takes the matching typed extension from the parent. Build
 * creates the whole parent chain first and then this layer. Delete tears the chain down from this
 * layer upward.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateCorrected_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeStateCorrected TypedExtension;
		public _ProductTypeSelecting_TradeStateCorrected_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Corrected)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Corrected_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Corrected;
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			// The parent can be found at this path because each constructor in the chain stores
			// itself in its parent's slot during the Build call above.
			new _ProductTypeSelecting_TradeStateCorrected_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			// Deleting this layer also deletes the parent and, through it, the levels above up to
			// the trade state; this dereferences the parent field, so Delete may run only once.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Corrected_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
