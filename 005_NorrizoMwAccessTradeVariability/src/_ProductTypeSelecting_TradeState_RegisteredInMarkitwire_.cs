/*
 * Models the Markitwire-registration level of a trade state. It sits between the MwAccess level
 * above and the leaf state layers below. The constructor links it to its MwAccess parent both
 * ways, takes the matching typed extension, and then creates three properties: a string trade id
 * and two booleans for acceptance by party A and party B. Each property keeps a back-reference to
 * this object. Build creates the trade state and its MwAccess level first. Delete removes the
 * properties, then cascades to the MwAccess level and the trade state.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ : TypedExtensionInstance
	{		
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _ProductTypeSelecting_TradeState_RegisteredInMwAccess_;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire TypedExtension;
		#region Property MarkitwireTradeId
		/// <summary>
		/// String property bound to the MarkitwireTradeId member of this level's typed extension.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__MarkitwireTradeId MarkitwireTradeId;
		#endregion
		#region Property AcceptedByPartyA
		/// <summary>
		/// Boolean property bound to the AcceptedByPartyA member of the typed extension.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyA AcceptedByPartyA;
		#endregion
		#region Property AcceptedByPartyB
		/// <summary>
		/// Boolean property bound to the AcceptedByPartyB member of the typed extension.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyB AcceptedByPartyB;
		#endregion
		/// <summary>
		/// These are child-state slots. The leaf constructors shown in the sibling files store
		/// themselves here, and their Delete methods clear their own slot; nothing in this class
		/// writes them. The has-error contributor lookup on the MwAccess level reads the has-error
		/// slot.
		/// </summary>
		public _ProductTypeSelecting_TradeStateSentToMarkitwire_ _SentToMarkitwire_;
		public _ProductTypeSelecting_TradeStateRejected_ _Rejected_;
		public _ProductTypeSelecting_TradeStateWithdrawn_ _Withdrawn_;
		public _ProductTypeSelecting_TradeStateCorrected_ _Corrected_;
		public _ProductTypeSelecting_TradeStateSaved_NotSentAgain_ _Saved_NotSentAgain_;
		public _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering_ _HasErrorAfterMarkitwireRegistering_;
		public _ProductTypeSelecting_TradeStatePartiallyAccepted_ _PartiallyAccepted_;
		public _ProductTypeSelecting_TradeStateAcceptedByBothParties_ _AcceptedByBothParties_;
		public _ProductTypeSelecting_TradeStateTerminated_ _Terminated_;
		public _ProductTypeSelecting_TradeStateCanceled_ _Canceled_;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_(_ProductTypeSelecting_TradeState_RegisteredInMwAccess_ _productTypeSelecting_tradeState_registeredInMwAccess_) : base(_productTypeSelecting_tradeState_registeredInMwAccess_, _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension.__RegisteredInMarkitwire)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = _productTypeSelecting_tradeState_registeredInMwAccess_;
			// The back-link is stored right away so that Build, and the leaf Build methods, can
			// later reach this object through the trade state's MwAccess level.
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_.__RegisteredInMarkitwire_ = this;
			TypedExtension = _productTypeSelecting_tradeState_registeredInMwAccess_.TypedExtension.__RegisteredInMarkitwire;
			// The three properties are created only after TypedExtension is assigned, because each
			// property constructor reads its own member from this object's TypedExtension.
			MarkitwireTradeId = new _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__MarkitwireTradeId(this);
			AcceptedByPartyA = new _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyA(this);
			AcceptedByPartyB = new _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyB(this);
		}

		public static void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Build(_productTypeSelecting_);
			// Build always starts from the trade state, so calling it creates a new trade state
			// and MwAccess level, each replacing the slot it stores itself in.
			new _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_(_productTypeSelecting_._TradeState_.__RegisteredInMwAccess_);
		}

		/// <summary>
		/// All three properties created in the constructor are deleted here.
		/// </summary>
		public override void Delete()
		{
			// Each property is deleted and its field cleared before TypedExtension is nulled and
			// the parent chain goes.
			MarkitwireTradeId.Delete(); MarkitwireTradeId = null;
			AcceptedByPartyA.Delete(); AcceptedByPartyA = null;
			AcceptedByPartyB.Delete(); AcceptedByPartyB = null;
			TypedExtension = null;
			// The cascade continues upward: the MwAccess level's Delete in turn deletes the trade
			// state; the parent field is dereferenced here, so a second Delete call would throw.
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_.Delete();
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_.__RegisteredInMarkitwire_ = null;
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess_ = null;
			base.Delete();
		}
	}

	/// <summary>
	/// String property for the Markitwire trade id, owned by the registration level; its Delete
	/// only drops the back-reference and then calls the base cleanup.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__MarkitwireTradeId : TypedPropertyInstance_String
	{
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__MarkitwireTradeId(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension.MarkitwireTradeId)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
		}
		public override void Delete()
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}

	/// <summary>
	/// Boolean acceptance flag for party A, with the same ownership and deletion pattern as the
	/// trade-id property.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyA : TypedPropertyInstance_Boolean
	{
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyA(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension.AcceptedByPartyA)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
		}
		public override void Delete()
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}

	/// <summary>
	/// Boolean acceptance flag for party B, mirroring the party A property.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyB : TypedPropertyInstance_Boolean
	{
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _ProductTypeSelecting_TradeState_RegisteredInMarkitwire_;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire__AcceptedByPartyB(_ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ _productTypeSelecting_tradeState_registeredInMarkitwire_) : base(_productTypeSelecting_tradeState_registeredInMarkitwire_, _productTypeSelecting_tradeState_registeredInMarkitwire_.TypedExtension.AcceptedByPartyB)
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = _productTypeSelecting_tradeState_registeredInMarkitwire_;
		}
		public override void Delete()
		{
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire_ = null;
			base.Delete();
		}
	}
}
