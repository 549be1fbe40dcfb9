using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for "TradeState" both parties have partially accepted in shared document</summary>
	public class _ProductTypeSelecting_TradeStatePartiallyAccepted_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		/// <summary>The particular managed extension instance for Document Type Extension "TradeState"</summary>
		public _ProductTypeSelecting_TradeStatePartiallyAccepted TypedExtension;
		/// <summary>Initializes extension instance</summary>
		/// <param name="_productTypeSelecting_tradeState_registeredInMarkitwire_">Owner type extension instance</param>
		public _ProductTypeSelecting_TradeStatePartiallyAccepted_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) :
			base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._PartiallyAccepted)
		{
			// Keeping the owner lets Delete reach back to it and clear the owner's reference to
			// this instance.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			// Registers this instance on the owner so the owner and sibling code can reach the
			// partially accepted state; Delete sets this slot back to null.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._PartiallyAccepted_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._PartiallyAccepted;
		}
		/// <summary>Initializes all extension instance variables of classes inherited from this class</summary>
		/// <param name = "_productTypeSelecting_">Top mode extensions instance variables</param>
		public static void Build (_ProductTypeSelecting_ _productTypeSelecting_)
		{
			// The owner chain is built first because the constructor below reads the owner's
			// TypedExtension and would fail on a null owner.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			// The new instance is not kept here; it stays reachable only through the owner slot
			// its constructor fills in.
			new _ProductTypeSelecting_TradeStatePartiallyAccepted_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			TypedExtension = null;
			// The owner is deleted before its slot is cleared, so the owner's own Delete still
			// sees this instance registered while it runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._PartiallyAccepted_ = null;
			// The owner field is dropped last among the links, because the line above still needs
			// it to reach the owner's slot.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
