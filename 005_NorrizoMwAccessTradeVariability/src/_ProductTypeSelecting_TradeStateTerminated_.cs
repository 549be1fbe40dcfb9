using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Norrizo.MwAccess.MwAccessCommon;
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>Typed extension instance class for "TradeState" is terminated in shared document</summary>
	public class _ProductTypeSelecting_TradeStateTerminated_ : TypedExtensionInstance
	{
		/// <summary>Owner type extension instance</summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		/// <summary>The particular managed extension instance for Document Type Extension "TradeState"</summary>
		public _ProductTypeSelecting_TradeStateTerminated TypedExtension;
		/// <summary>
		/// Created once in the constructor and exposed read-only, so only the terminated state
		/// carries an error part.
		/// </summary>
		private _ProductTypeSelecting_TradeState_HasError_ _hasError_;
		public _ProductTypeSelecting_TradeState_HasError_ _HasError_
		{
			get
			{
				return _hasError_;
			}
		}
		/// <summary>Initializes extension instance</summary>
		/// <param name="_productTypeSelecting_tradeState_registeredInMarkitwire_">Owner type extension instance</param>
		public _ProductTypeSelecting_TradeStateTerminated_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) :
			base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Terminated)
		{
			// Must be set before the error part is built below, which reaches the registration
			// owner through this field.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			// Registers this instance on the owner under the terminated slot; Delete sets that
			// slot back to null.
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Terminated_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._Terminated;
			// The error part is tied to the registered-in-platform owner one level above, not to
			// this instance, so its lifetime follows that owner.
			_hasError_ = new _ProductTypeSelecting_TradeState_HasError_(this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._ProductTypeSelecting_TradeState_RegisteredInMwAccess_);
		}
		/// <summary>Initializes all extension instance variables of classes inherited from this class</summary>
		/// <param name = "_productTypeSelecting_">Top mode extensions instance variables</param>
		public static void Build (_ProductTypeSelecting_ _productTypeSelecting_)
		{
			// The owner chain must exist first, since the constructor dereferences the owner's
			// TypedExtension.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			new _ProductTypeSelecting_TradeStateTerminated_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}
		/// <summary>Clears all extension instance variables</summary>
		public override  void Delete ()
		{
			TypedExtension = null;
			// The owner is deleted before its terminated slot is cleared; the error part is not
			// deleted here.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._Terminated_ = null;
			// Cleared only after the slot above, which still needs this reference.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
