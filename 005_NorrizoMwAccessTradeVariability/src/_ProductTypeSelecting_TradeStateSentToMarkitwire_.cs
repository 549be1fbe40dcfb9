/*
 * Attaches a "sent to Markitwire" layer beneath a registered-in-Markitwire trade state. The
 * constructor links the layer to its parent both ways and takes the matching typed extension.
 * Build creates the full chain from the trade state down to the Markitwire level, then this layer.
 * Delete cascades from here upward.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateSentToMarkitwire_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeStateSentToMarkitwire TypedExtension;
		public _ProductTypeSelecting_TradeStateSentToMarkitwire_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._SentToMarkitwire)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._SentToMarkitwire_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._SentToMarkitwire;
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			// The path resolves because the constructors run inside the Build call above store
			// themselves in their parents' slots.
			new _ProductTypeSelecting_TradeStateSentToMarkitwire_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			// Deleting this layer deletes the Markitwire parent and, through it, the MwAccess
			// level and the trade state; this dereferences the parent field, so Delete runs once
			// only.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._SentToMarkitwire_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
