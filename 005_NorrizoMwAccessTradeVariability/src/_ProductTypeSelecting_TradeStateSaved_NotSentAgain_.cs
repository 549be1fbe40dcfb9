/*
 * Attaches a "saved, not sent again" layer beneath a registered-in-Markitwire trade state. The
 * constructor links the layer to its parent both ways and takes the matching typed extension.
 * Build creates the full chain from the trade state down to the Markitwire level, then this layer.
 * Delete tears the chain down from here upward.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateSaved_NotSentAgain_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeStateSaved_NotSentAgain TypedExtension;
		public _ProductTypeSelecting_TradeStateSaved_NotSentAgain_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Saved_NotSentAgain)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Saved_NotSentAgain_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Saved_NotSentAgain;
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			// The Markitwire level is reachable here because each constructor in the chain, run
			// inside the Build call above, stores itself in its parent's slot.
			new _ProductTypeSelecting_TradeStateSaved_NotSentAgain_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			// Deleting this layer also deletes the Markitwire parent and, through it, the MwAccess
			// level and the trade state; Delete may run only once.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Saved_NotSentAgain_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
