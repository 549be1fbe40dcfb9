/*
 * Marks a trade state registered in Markitwire as having an error, and exposes a has-error object
 * for that case. The constructor links this layer to its Markitwire parent both ways, takes the
 * matching typed extension and creates the has-error object. Build first builds the full parent
 * chain, then this layer. Delete removes the has-error object first, then the parent chain, then
 * this layer.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering_ : TypedExtensionInstance, IContributorOf_ProductTypeSelecting_TradeState_HasError
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering TypedExtension;
		/// <summary>
		/// Reaches the MwAccess level through the Markitwire parent, so it works only while that
		/// parent field is set; after Delete clears it, reading this throws.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ { get { return this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._ProductTypeSelecting_TradeState_RegisteredInMwAccess_; } }
		#region _HasError_
		private _ProductTypeSelecting_TradeState_HasError_ _hasError_;
		public _ProductTypeSelecting_TradeState_HasError_ _HasError_ { get { return _hasError_; } }
		#endregion
		public _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering_(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._HasErrorAfterMarkitwireRegistering)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._HasErrorAfterMarkitwireRegistering_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension._HasErrorAfterMarkitwireRegistering;
			// This must follow the parent assignment above, because the argument is read through
			// the property that goes via the parent field; the has-error object is bound to the
			// MwAccess ancestor, not the direct parent.
			_hasError_ = new _ProductTypeSelecting_TradeState_HasError_(this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_);
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Build(_productTypeSelecting_);
			new _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_);
		}

		public override void Delete()
		{
			// The has-error object is deleted before the parent chain below removes the ancestor
			// it was created with.
			_hasError_.Delete(); _hasError_ = null;
			TypedExtension = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_._HasErrorAfterMarkitwireRegistering_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
