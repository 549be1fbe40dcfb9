/*
 * Marks a trade state registered in MwAccess as having an error, one level below that state rather
 * than below the Markitwire level. The constructor links this layer to its parent both ways, takes
 * the matching typed extension and creates a has-error object bound to that parent. Build creates
 * the trade state and its MwAccess level first. Delete removes the has-error object, then cascades
 * upward.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering_ : TypedExtensionInstance, IContributorOf_ProductTypeSelecting_TradeState_HasError
	{		
		/// <summary>
		/// Parent in the chain; unlike the parent field of most sibling layers, it is private
		/// behind a read-only property.
		/// </summary>
		private _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_;
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ { get { return _productTypeSelecting_tradeState_registeredInMwAccess_; } }
		public _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering TypedExtension;
		#region _HasError_
		private _ProductTypeSelecting_TradeState_HasError_ _hasError_;
		public _ProductTypeSelecting_TradeState_HasError_ _HasError_ { get { return _hasError_; } }
		#endregion
		public _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering_(_ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_) : base(_productTypeSelecting_tradeState_registeredInMwAccess_, _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._HasErrorBeforeMarkitwireRegistering)
		{
			this._productTypeSelecting_tradeState_registeredInMwAccess_ = _productTypeSelecting_tradeState_registeredInMwAccess_;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._HasErrorBeforeMarkitwireRegistering_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._HasErrorBeforeMarkitwireRegistering;
			// The has-error object is bound to the direct parent. The after-registering variant
			// binds to the same MwAccess level, but reaches it through one more hop.
			_hasError_ = new _ProductTypeSelecting_TradeState_HasError_(this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_);
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Build(_productTypeSelecting_);
			new _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_);
		}

		public override void Delete()
		{
			_hasError_.Delete(); _hasError_ = null;
			TypedExtension = null;
			// Deleting this layer also deletes the MwAccess parent and its trade state; the field
			// is dereferenced here, so Delete may run only once.
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._HasError_ = null;
			_productTypeSelecting_tradeState_registeredInMwAccess_ = null;
			base.Delete();
		}
	}
}
