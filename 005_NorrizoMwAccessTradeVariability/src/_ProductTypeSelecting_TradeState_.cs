/*
 * Builds and tears down the extension objects that hang under a product type selection: a trade
 * state, its creating stage, and an error marker with a string message under a
 * registered-in-MwAccess instance. Each constructor stores its parent, writes itself into the
 * parent's matching slot and keeps the typed definition it was built from, so parent and child
 * point at each other. Build is the entry point and makes the trade state first, because the
 * creating stage reads the trade state's TypedExtension in its base call. Delete runs the other
 * way, unlinking child from parent before base.Delete.
 */
#region "Preamble"




#endregion

namespace Norrizo.MwAccess.TradeVariability
{
	#region "_ProductTypeSelecting_TradeState_"

	/// <summary>
	/// Trade state node under a _ProductTypeSelecting_; the base receives the same _TradeState
	/// definition that the constructor then keeps in the typed TypedExtension field.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_ : TypedExtensionInstance
	{
		public _ProductTypeSelecting_TradeState_( _ProductTypeSelecting_ _productTypeSelecting ) : base( _productTypeSelecting, _productTypeSelecting.TypedExtension._TradeState )
		{
			#region "Construct_"

			this._ProductTypeSelecting_ = _productTypeSelecting;
			// Registers this as the parent's trade state; an earlier object in that slot is
			// overwritten here without being deleted.
			this._ProductTypeSelecting_._TradeState_ = this;
			#endregion

			TypedExtension = _productTypeSelecting.TypedExtension._TradeState;
		}

		public _ProductTypeSelecting_				_ProductTypeSelecting_;
		public _ProductTypeSelecting_TradeState			TypedExtension;

		public _ProductTypeSelecting_TradeStateCreating_ _Creating_;

		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ __RegisteredInMwAccess_;

		public override void Delete()
		{
			TypedExtension = null;
			// Clears the parent slot only if it still holds this object, so deleting a stale
			// instance does not detach a newer trade state that replaced it.
			if ( _ProductTypeSelecting_ != null && _ProductTypeSelecting_._TradeState_ == this )
				_ProductTypeSelecting_._TradeState_ = null;
			_ProductTypeSelecting_ = null;
			base.Delete();
		}
	}

	#region "_RegisteredInMwAccess_HasError_"

	public class _ProductTypeSelecting_TradeState_HasError_ : TypedExtensionInstance
	{
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_;
		
		/// <summary>
		/// Reads through the parent link, so it throws NullReferenceException once Delete has
		/// cleared that link.
		/// </summary>
		public IContributorOf_ProductTypeSelecting_TradeState_HasError Contributor
		{
			get
			{
				return _ProductTypeSelecting_TradeState_RegisteredInMwAccess_.ContributorOf_ProductTypeSelecting_TradeState_HasError;
			}
		}

		public _ProductTypeSelecting_TradeState_HasError_( _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_ ) : base( _productTypeSelecting_tradeState_registeredInMwAccess_, _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._HasError )
		{
			#region "Construct_"

			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = _productTypeSelecting_tradeState_registeredInMwAccess_;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._HasError_ = this;
			#endregion

			TypedExtension = _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension._HasError;

			#region "Properties"

			ErrorMessage = new _ProductTypeSelecting_TradeState_HasError__ErrorMessage( this );

			#endregion

		}

		public _ProductTypeSelecting_TradeState_HasError			TypedExtension;

		public _ProductTypeSelecting_TradeState_HasError__ErrorMessage	ErrorMessage;

		public override void Delete()
		{
			// The owned ErrorMessage property is deleted before the parent link is cleared.
			ErrorMessage.Delete();
			ErrorMessage = null;
			TypedExtension = null;
			#region "Destruct_"

			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_._HasError_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = null;
			#endregion

			base.Delete();
		}
	}

	#region "_ProductTypeSelecting_TradeState_HasError__"

	public class _ProductTypeSelecting_TradeState_HasError__ErrorMessage : TypedPropertyInstance_String
	{
		public _ProductTypeSelecting_TradeState_HasError__ErrorMessage( _ProductTypeSelecting_TradeState_HasError_ _productTypeSelecting_tradeState_HasError_ ) : base( _productTypeSelecting_tradeState_HasError_, _productTypeSelecting_tradeState_HasError_.TypedExtension.ErrorMessage )
		{
			#region "Construct_"

			this._ProductTypeSelecting_TradeState_HasError_ = _productTypeSelecting_tradeState_HasError_;

			#endregion

		}

		public _ProductTypeSelecting_TradeState_HasError_	_ProductTypeSelecting_TradeState_HasError_;

		public override void Delete()
		{
			#region "Destruct_"

			this._ProductTypeSelecting_TradeState_HasError_ = null;

			#endregion

			base.Delete();
		}

	}
	#endregion

	#endregion
	
	#region "_ProductTypeSelecting_TradeStateCreating_"

	public class _ProductTypeSelecting_TradeStateCreating_ : TypedExtensionInstance
	{
		public _ProductTypeSelecting_TradeStateCreating_( _ProductTypeSelecting_TradeState_ _productTypeSelecting_tradeState_ ) : base( _productTypeSelecting_tradeState_, _productTypeSelecting_tradeState_.TypedExtension._Creating )
		{
			#region "Construct_"

			this._ProductTypeSelecting_TradeState_ = _productTypeSelecting_tradeState_;

			this._ProductTypeSelecting_TradeState_._Creating_ = this;

			#endregion

			TypedExtension = _productTypeSelecting_tradeState_.TypedExtension._Creating;
		}

		public _ProductTypeSelecting_TradeState_				_ProductTypeSelecting_TradeState_;
		public _ProductTypeSelecting_TradeStateCreating			TypedExtension;

		#region "_TradeStateCreating"

		/// <summary>
		/// Creates a trade state under the given selection and then its creating stage; the order
		/// is required because the creating stage's base call reads the trade state's
		/// TypedExtension._Creating.
		/// </summary>
		public static void Build( _ProductTypeSelecting_ _productTypeSelecting_ )
		{
			_ProductTypeSelecting_TradeState_ _tradeState_ = new _ProductTypeSelecting_TradeState_( _productTypeSelecting_ );
			new _ProductTypeSelecting_TradeStateCreating_( _tradeState_ );

		}
		#endregion

		public override void Delete()
		{
			TypedExtension = null;
			#region "Destruct_"

			// Deletes the whole trade state, which clears that state's link to the product type
			// selection; the field still holds the reference, so the next line can clear the
			// _Creating_ slot before the field is nulled.
			this._ProductTypeSelecting_TradeState_.Delete();

			this._ProductTypeSelecting_TradeState_._Creating_ = null;
			this._ProductTypeSelecting_TradeState_ = null;

			#endregion

			base.Delete();
		}
	}
	#endregion
}
#endregion
