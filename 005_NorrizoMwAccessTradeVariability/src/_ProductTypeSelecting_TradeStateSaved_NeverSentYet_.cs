/*
 * Attaches a "saved, never sent yet" layer directly beneath a registered-in-MwAccess trade state.
 * The constructor links the layer to its parent both ways and takes the parent's matching typed
 * extension. Build creates the trade state and its MwAccess level first. Delete cascades upward.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateSaved_NeverSentYet_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_;
		public _ProductTypeSelecting_TradeStateSaved_NeverSentYet TypedExtension;
		public _ProductTypeSelecting_TradeStateSaved_NeverSentYet_(_ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_) : base(_productTypeSelecting_tradeState_registeredInMwAccess_, _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._Saved_NeverSentYet)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = _productTypeSelecting_tradeState_registeredInMwAccess_;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._Saved_NeverSentYet_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._Saved_NeverSentYet;
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Build(_productTypeSelecting_);
			// The MwAccess level can be read here because its constructor, run inside the Build
			// call above, stores it on the trade state.
			new _ProductTypeSelecting_TradeStateSaved_NeverSentYet_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			// Deleting this layer also deletes the MwAccess parent and its trade state; the parent
			// field is dereferenced, so Delete may run only once.
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._Saved_NeverSentYet_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = null;
			base.Delete();
		}
	}
}
