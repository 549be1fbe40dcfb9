/*
 * Attaches a "modified" layer directly beneath a registered-in-MwAccess trade state. The
 * constructor links both objects and takes the parent's matching typed extension. Build first
 * creates the trade state and its MwAccess level. Delete cascades upward from this layer.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateModified_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_;
		public _ProductTypeSelecting_TradeStateModified TypedExtension;
		public _ProductTypeSelecting_TradeStateModified_(_ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_) : base(_productTypeSelecting_tradeState_registeredInMwAccess_, _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._Modified)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = _productTypeSelecting_tradeState_registeredInMwAccess_;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._Modified_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._Modified;
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Build(_productTypeSelecting_);
			// The parent can be found here because its constructor, run inside the Build call
			// above, stores it in the trade state's slot.
			new _ProductTypeSelecting_TradeStateModified_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			// Deleting this layer deletes the MwAccess parent and its trade state too, so a second
			// Delete call finds a null parent.
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._Modified_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = null;
			base.Delete();
		}
	}
}
