using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for "TradeState" is canceled in shared document</summary>
	public class _ProductTypeSelecting_TradeStateCanceled_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		/// <summary>The particular managed extension instance for Document Type Extension "TradeState"</summary>
		public _ProductTypeSelecting_TradeStateCanceled TypedExtension;
		/// <summary>Initializes extension instance</summary>
		/// <param name="_productTypeSelecting_tradeState_registeredInMarkitwire_">Owner type extension instance</param>
		public _ProductTypeSelecting_TradeStateCanceled_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) :
			base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Canceled)
		{
			// Keeping the owner lets Delete reach back to it and clear the owner's reference to
			// this instance.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			// Registers this instance on the owner under the canceled slot; Delete sets that slot
			// back to null.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Canceled_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Canceled;
		}
		/// <summary>Initializes all extension instance variables of classes inherited from this class</summary>
		/// <param name = "_productTypeSelecting_">Top mode extensions instance variables</param>
		public static void Build (_ProductTypeSelecting_ _productTypeSelecting_)
		{
			// The owner chain must exist first, since the constructor dereferences the owner's
			// TypedExtension.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			new _ProductTypeSelecting_TradeStateCanceled_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			TypedExtension = null;
			// Deleting the owner first means the owner still sees this instance registered during
			// its own Delete.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Canceled_ = null;
			// Cleared only after the slot above, which still needs this reference.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
