/*
 * Builds the rule-set-level definitions for the trade-state tree under ProductTypeSelecting: a
 * root, the Creating state and the abstract RegisteredInMwAccess directly below it, a shared error
 * info, and further states nested under RegisteredInMwAccess and under the abstract
 * RegisteredInMarkitwire. Each constructor takes the RuleSet, reads its parent definition from a
 * ruleSet field, passes that parent to its base as the enclosing extension, keeps it in a field
 * and then writes itself into a named field of the parent, so once all are built the tree is
 * linked both ways. None of these constructors sets the ruleSet fields it reads. Whatever fills
 * those fields must therefore create each parent, and the shared HasError info, before any class
 * that reads them. Properties bind values to paths in the Info XML document and place their
 * controls relative to properties created earlier, so TradeDate, MwAccessTradeModificationId and
 * the two party subscriptions must also exist first.
 */
#region "Preamble"



#endregion

namespace Norrizo.MwAccess.TradeVariability
{
	#region "_ProductTypeSelecting_TradeState"

	/// <summary>
	/// Root of the trade-state tree for the product-type-selecting extension; every state class
	/// below hangs off it through ruleSet fields, so it must be built before any of them.
	/// </summary>
	public class _ProductTypeSelecting_TradeState : BaseSupplementExtensionOptional
	{
		#region "_TradeState"

		// constructor:

		public _ProductTypeSelecting_TradeState( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeState", ruleSet._ProductTypeSelecting, "TradeState", ruleSet._ProductTypeSelecting.TradeState )
		{
			// The ruleSet field must already be set when this runs, because the base call above
			// already dereferenced it for TradeState.
			_ProductTypeSelecting = ruleSet._ProductTypeSelecting;

			// Back-link so child states and instance classes can reach this definition through
			// _ProductTypeSelecting._TradeState.
			_ProductTypeSelecting._TradeState = this;

		}

		/// <summary>
		/// Parent definition, the same object given to the base constructor as the enclosing
		/// extension; its _TradeState field points back here.
		/// </summary>
		public _ProductTypeSelecting _ProductTypeSelecting;
		/// <summary>
		/// Stays null until the Creating constructor assigns itself to it.
		/// </summary>
		public _ProductTypeSelecting_TradeStateCreating _Creating;

		/// <summary>
		/// Stays null until the RegisteredInMwAccess constructor assigns itself to it; the shared
		/// HasError info and every later state sit below that definition.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _RegisteredInMwAccess;

		#endregion
	}
	#endregion

	#region "_ProductTypeSelecting_TradeState_HasError"

	/// <summary>
	/// Shared error info for states that carry an error; the HasErrorBeforeMarkitwireRegistering,
	/// HasErrorAfterMarkitwireRegistering and Terminated states subscribe to it rather than each
	/// defining their own error message.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_HasError : ChildBaseSharedInfoExtension
	{
		#region "_HasError"

		// constructor:

		public _ProductTypeSelecting_TradeState_HasError( RuleSet ruleset ) : base( ruleset, "_ProductTypeSelecting_TradeState_HasError", ruleset._ProductTypeSelecting_TradeState_RegisteredInMwAccess, "HasError" )
		{
			// Reads the RegisteredInMwAccess definition from the ruleSet, so that class has to be
			// constructed before this one.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess = ruleset._ProductTypeSelecting_TradeState_RegisteredInMwAccess;

			// The object registered on here is also the enclosing extension passed to the base
			// above, so the error info sits under the registered branch of the tree and not under
			// the root.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess._HasError = this;

			// The error message is shown on its own tab, placed at index 0.
			_tab__ErrorDescription = new TabPageControlManager( this, "ErrorDescription", "Error Description", 0 );

			// The value is stored in the Info XML document under XML/ErrorMessage.
			ErrorMessage = new Property_ErrorMessage( this, "ErrorMessage", "Error Message",
						new PropertyXmlAdapter(
							new XmlAdaptingInfo_WithXPath( TypeOfXmlDocument.Info, "XML/ErrorMessage" ) ), _tab__ErrorDescription );

		}

		/// <summary>
		/// Placed on _tab__ErrorDescription, which is why the tab is created before it in the
		/// constructor.
		/// </summary>
		public  Property_ErrorMessage ErrorMessage;

		/// <summary>
		/// Parent definition read from the ruleSet; if that ruleSet field were null, the back-link
		/// assignment in the constructor would already have thrown.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _ProductTypeSelecting_TradeState_RegisteredInMwAccess;
		/// <summary>
		/// Tab page that holds ErrorMessage; it is given index 0, the same index the Rejected state
		/// passes for its own tab.
		/// </summary>
		public TabPageControlManager _tab__ErrorDescription;
		
		#endregion
	}
	#endregion


	#region "_ProductTypeSelecting_TradeStateCreating"

	/// <summary>
	/// The state a trade is in before it is registered; its parent is the TradeState root.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateCreating : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Creating"

		// constructor:

		public _ProductTypeSelecting_TradeStateCreating( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateCreating", ruleSet._ProductTypeSelecting_TradeState, "Creating" )
		{
			// Same wiring as every state below: keep the parent read from the ruleSet, then
			// register on it.
			_ProductTypeSelecting_TradeState = ruleSet._ProductTypeSelecting_TradeState;
			// Apart from RegisteredInMwAccess, Creating is the only definition in this tree whose
			// parent is the root itself.
			_ProductTypeSelecting_TradeState._Creating = this;
		}

		/// <summary>
		/// Parent definition, the same object that was passed to the base constructor as the
		/// enclosing extension.
		/// </summary>
		public _ProductTypeSelecting_TradeState _ProductTypeSelecting_TradeState;

		#endregion
	}
	#endregion

	#region "_ProductTypeSelecting_TradeState_RegisteredInMwAccess"

	/// <summary>
	/// Abstract parent of every state reached after the trade is stored locally; the base name
	/// carries the "Abstract_" prefix, unlike the concrete states.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_RegisteredInMwAccess : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_RegisteredInMwAccess"

		// constructor:

		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeState_RegisteredInMwAccess", ruleSet._ProductTypeSelecting_TradeState, "Abstract_RegisteredInMwAccess" )
		{
			// The TradeState root must exist in the ruleSet before this constructor runs.
			_ProductTypeSelecting_TradeState = ruleSet._ProductTypeSelecting_TradeState;

			// Fills the root's _RegisteredInMwAccess field, the counterpart of the _Creating link
			// set by the Creating state.
			_ProductTypeSelecting_TradeState._RegisteredInMwAccess = this;

			// Modification id kept in Info XML; it is laid out below TradeDate, so TradeDate must
			// already be created. It is not propagated to trade-set legs.
			MwAccessTradeModificationId = new Property_TextEdit_Integer( this, "MwAccessTradeModificationId", "MwAccess Trade Modif. Id",
										new PropertyXmlAdapter(
											new XmlAdaptingInfo_WithXPath( TypeOfXmlDocument.Info, "XML/MwAccessTradeModificationId" ) ),
										new PropertyControlLayout_RelativeToUp( ruleSet._ProductTypeSelecting.TradeDate ),
										null, true, IsValuePropagatedToTradeSetLegs.False );
		}

		/// <summary>
		/// Parent definition, the TradeState root.
		/// </summary>
		public _ProductTypeSelecting_TradeState _ProductTypeSelecting_TradeState;
		
		/// <summary>
		/// Null is passed in the position where MarkitwireTradeId passes a ruleSet column name.
		/// MarkitwireTradeId also uses this property as its layout anchor, so this definition has
		/// to be built before that one.
		/// </summary>
		public Property_TextEdit_Integer MwAccessTradeModificationId;

		/// <summary>
		/// Each state field below stays null until the matching child constructor assigns itself.
		/// Those constructors reach this object through
		/// ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess, so that ruleSet field has
		/// to point here before they run.
		/// </summary>
		public _ProductTypeSelecting_TradeStateSaved_NeverSentYet _Saved_NeverSentYet;
		public _ProductTypeSelecting_TradeStateModified _Modified;
		public _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering _HasErrorBeforeMarkitwireRegistering;
		/// <summary>
		/// Two leading underscores here, unlike the sibling fields; the RegisteredInMarkitwire
		/// constructor assigns exactly this name.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire __RegisteredInMarkitwire;
		/// <summary>
		/// Filled by the HasError shared info constructor rather than by a state; the three
		/// error-carrying states reach that object through
		/// ruleSet._ProductTypeSelecting_TradeState_HasError, not through this field.
		/// </summary>
		public _ProductTypeSelecting_TradeState_HasError _HasError;

		#endregion
	}

	#region "_ProductTypeSelecting_TradeStateSaved_NeverSentYet"

	/// <summary>
	/// State for a trade saved locally but never sent.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateSaved_NeverSentYet : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Saved_NeverSentYet"

		// constructor:
		public _ProductTypeSelecting_TradeStateSaved_NeverSentYet( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateSaved_NeverSentYet", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess, "Saved_NeverSentYet" )
		{
			// The parent is the abstract RegisteredInMwAccess, as for Modified and
			// HasErrorBeforeMarkitwireRegistering.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess;

			// Fills the parent's _Saved_NeverSentYet field; building a second definition of this
			// state on the same ruleSet would overwrite the link.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess._Saved_NeverSentYet = this;

		}

		/// <summary>
		/// Parent definition; it matches the enclosing extension passed to the base constructor.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _ProductTypeSelecting_TradeState_RegisteredInMwAccess;

			#endregion
	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateModified"

	/// <summary>
	/// State nested under RegisteredInMwAccess; it declares no properties and only links itself to
	/// its parent.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateModified : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Modified"

		// constructor:

		public _ProductTypeSelecting_TradeStateModified( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateModified", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess, "Modified" )
		{
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess;
			
			// Fills the parent's _Modified field, the only link from the tree to this state.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess._Modified = this;

		}

		/// <summary>
		/// Parent definition, kept so code working from this state can reach the registered branch
		/// and its MwAccessTradeModificationId.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _ProductTypeSelecting_TradeState_RegisteredInMwAccess;

		#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering"

	/// <summary>
	/// Error state before registration; it subscribes to the shared HasError info under the key
	/// "BeforeMarkitwireRegistering".
	/// </summary>
	public class _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_HasErrorBeforeMarkitwireRegistering"

		// constructor:
		public _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess, "HasErrorBeforeMarkitwireRegistering" )
		{
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess;

			// The back-link is set before the subscription, so the parent holds this state even
			// before the shared info is attached.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess._HasErrorBeforeMarkitwireRegistering = this;

			// Needs ruleSet._ProductTypeSelecting_TradeState_HasError to be built already.
			__subscribing__HasError = new SharedInfoExtensionSubscribing( this, ruleSet._ProductTypeSelecting_TradeState_HasError, "BeforeMarkitwireRegistering", null );

		}

		/// <summary>
		/// Parent definition; the shared error info is reached separately, through the ruleSet.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _ProductTypeSelecting_TradeState_RegisteredInMwAccess;

		/// <summary>
		/// Private to this state. Each of the three subscriptions to the shared HasError info
		/// passes a different key string, here "BeforeMarkitwireRegistering".
		/// </summary>
		private SharedInfoExtensionSubscribing __subscribing__HasError;

		#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeState_RegisteredInMarkitwire"

	/// <summary>
	/// Abstract parent of every state after registration with the confirmation service; it holds
	/// the external trade id and the per-party acceptance flags.
	/// </summary>
	public class _ProductTypeSelecting_TradeState_RegisteredInMarkitwire : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_RegisteredInMarkitwire"

		// constructor:

		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeState_RegisteredInMarkitwire", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess, "Abstract_RegisteredInMarkitwire" )
		{
			// The parent is RegisteredInMwAccess, so this abstract state is a sibling of
			// Saved_NeverSentYet, Modified and HasErrorBeforeMarkitwireRegistering.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess;

			// Each of the ten states below registers on a field of this object in the same way, so
			// this definition has to be built and reachable through
			// ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire first.
			_ProductTypeSelecting_TradeState_RegisteredInMwAccess.__RegisteredInMarkitwire = this;

			// Laid out below MwAccessTradeModificationId, and also bound to the ruleSet column
			// named by ColumnName_MarkitwireTradeId.
			MarkitwireTradeId = new Property_TextEdit_String( this, "MarkitwireTradeId", "Markitwire Trade Id",
										new PropertyXmlAdapter(
											new XmlAdaptingInfo_WithXPath( TypeOfXmlDocument.Info, "XML/MarkitwireTradeId" ) ),
										new PropertyControlLayout_RelativeToUp( ruleSet._ProductTypeSelecting_TradeState_RegisteredInMwAccess.MwAccessTradeModificationId ),
										ruleSet.ColumnName_MarkitwireTradeId, true, IsValuePropagatedToTradeSetLegs.False );
			// Each acceptance check box is placed below the BrokerName field of that party's
			// subscribed Party info, so the PartyA and PartyB subscriptions must exist first.
			AcceptedByPartyA = new Property_CheckBox( this, "AcceptedByPartyA", "Accepted by Party 'A'",
										new PropertyXmlAdapter(
											new XmlAdaptingInfo_WithXPath( TypeOfXmlDocument.Info, "XML/AcceptedByPartyA" ) ),
										new PropertyControlLayout_RelativeToUp( new PropertyIdentification( new ExtensionIdentificationSharedInfo( RuleSet._ProductTypeSelecting_PartyA.__subscribing__Party ), RuleSet._Party.BrokerName ) ),
										null, true, IsValuePropagatedToTradeSetLegs.False );
			// Mirrors AcceptedByPartyA with the PartyB subscription and the XML/AcceptedByPartyB
			// path, so the two flags are stored and laid out independently.
			AcceptedByPartyB = new Property_CheckBox( this, "AcceptedByPartyB", "Accepted by Party 'B'",
										new PropertyXmlAdapter(
											new XmlAdaptingInfo_WithXPath( TypeOfXmlDocument.Info, "XML/AcceptedByPartyB" ) ),
										new PropertyControlLayout_RelativeToUp( new PropertyIdentification( new ExtensionIdentificationSharedInfo( RuleSet._ProductTypeSelecting_PartyB.__subscribing__Party ), RuleSet._Party.BrokerName ) ),
										null, true, IsValuePropagatedToTradeSetLegs.False );
		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMwAccess state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _ProductTypeSelecting_TradeState_RegisteredInMwAccess;
		
		public Property_TextEdit_String MarkitwireTradeId;
		/// <summary>
		/// Each flag is its own Info XML node. The flags and the PartiallyAccepted and
		/// AcceptedByBothParties states are separate definitions, with no link between them here.
		/// </summary>
		public Property_CheckBox AcceptedByPartyA;
		public Property_CheckBox AcceptedByPartyB;

		/// <summary>
		/// Ten child state fields follow, each filled by the matching constructor below; any state
		/// that is never built leaves its field null.
		/// </summary>
		public _ProductTypeSelecting_TradeStateSentToMarkitwire _SentToMarkitwire;
		public _ProductTypeSelecting_TradeStateRejected _Rejected;
		public _ProductTypeSelecting_TradeStateWithdrawn _Withdrawn;
		public _ProductTypeSelecting_TradeStateCorrected _Corrected;
		public _ProductTypeSelecting_TradeStateSaved_NotSentAgain _Saved_NotSentAgain;
		public _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering _HasErrorAfterMarkitwireRegistering;
		public _ProductTypeSelecting_TradeStatePartiallyAccepted _PartiallyAccepted;
		public _ProductTypeSelecting_TradeStateAcceptedByBothParties _AcceptedByBothParties;
		/// <summary>
		/// Terminated is the one child of this definition that also subscribes to the shared
		/// HasError info.
		/// </summary>
		public _ProductTypeSelecting_TradeStateTerminated _Terminated;
		public _ProductTypeSelecting_TradeStateCanceled _Canceled;

		#endregion
	}

	#region "_ProductTypeSelecting_TradeStateSentToMarkitwire"

	/// <summary>
	/// State nested under RegisteredInMarkitwire with no properties of its own; like the other
	/// plain states, it only keeps its parent and registers on it.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateSentToMarkitwire : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_SentToMarkitwire"		

		// constructor:

		public _ProductTypeSelecting_TradeStateSentToMarkitwire( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateSentToMarkitwire", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "SentToMarkitwire" )
		{
			// Reads the parent from the ruleSet, so RegisteredInMarkitwire must already be stored
			// there.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _SentToMarkitwire field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._SentToMarkitwire = this;

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

		#endregion
	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateRejected"

	/// <summary>
	/// Rejected state; it keeps the rejection reason on its own tab.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateRejected : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Rejected"

		// constructor:
		public _ProductTypeSelecting_TradeStateRejected( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateRejected", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "Rejected" )
		{
			// Reads the same ruleSet field as the other states under RegisteredInMarkitwire.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._Rejected = this;

			// Created before RejectingReason because that property is placed on this tab.
			_tab__Rejected = new TabPageControlManager( this, "Rejected", "Rejected", 0 );

			// The reason is stored in Info XML under XML/RejectingReason.
			RejectingReason = new Property_ErrorMessage( this, "RejectingReason", "Rejecting Reason",
						new PropertyXmlAdapter(
							new XmlAdaptingInfo_WithXPath( TypeOfXmlDocument.Info, "XML/RejectingReason" ) ), _tab__Rejected );
		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;
		/// <summary>
		/// Tab page that holds RejectingReason.
		/// </summary>
		public TabPageControlManager _tab__Rejected;
		/// <summary>
		/// Uses the same property type as the shared ErrorMessage but its own Info path, so the
		/// rejection reason and the error message are stored separately.
		/// </summary>
		public Property_ErrorMessage RejectingReason;

		#endregion
	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateWithdrawn"

	/// <summary>
	/// Plain state under RegisteredInMarkitwire, wired like SentToMarkitwire.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateWithdrawn : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Withdrawn"

		public _ProductTypeSelecting_TradeStateWithdrawn( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateWithdrawn", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "Withdrawn" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _Withdrawn field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._Withdrawn = this;

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateCorrected"

	/// <summary>
	/// Plain state under RegisteredInMarkitwire, wired like SentToMarkitwire.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateCorrected : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Corrected"
		
		public _ProductTypeSelecting_TradeStateCorrected( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateCorrected", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "Corrected" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _Corrected field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._Corrected = this;

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;
		
			#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateSaved_NotSentAgain"

	/// <summary>
	/// Counterpart of Saved_NeverSentYet, but nested under RegisteredInMarkitwire instead of
	/// RegisteredInMwAccess.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateSaved_NotSentAgain : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Saved_NotSentAgain"

		// constructor:

		public _ProductTypeSelecting_TradeStateSaved_NotSentAgain( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateSaved_NotSentAgain", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "Saved_NotSentAgain" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _Saved_NotSentAgain field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._Saved_NotSentAgain = this;

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

		#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering"

	/// <summary>
	/// Error state after registration; it subscribes to the shared HasError info under the key
	/// "AfterMarkitwireRegistering".
	/// </summary>
	public class _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_HasErrorAfterMarkitwireRegistering"

		// constructor:
		public _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "HasErrorAfterMarkitwireRegistering" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _HasErrorAfterMarkitwireRegistering field before the subscription
			// is made.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._HasErrorAfterMarkitwireRegistering = this;

			// Needs the shared HasError info to be built already; the key
			// "AfterMarkitwireRegistering" differs from the keys used by the Before state and by
			// Terminated.
			__subscribing__HasError = new SharedInfoExtensionSubscribing( this, ruleSet._ProductTypeSelecting_TradeState_HasError, "AfterMarkitwireRegistering", null );

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

		/// <summary>
		/// Private to this state and set once in the constructor.
		/// </summary>
		private SharedInfoExtensionSubscribing __subscribing__HasError;

		#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStatePartiallyAccepted"

	/// <summary>
	/// Plain state under RegisteredInMarkitwire, wired like SentToMarkitwire.
	/// </summary>
	public class _ProductTypeSelecting_TradeStatePartiallyAccepted : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_PartiallyAccepted"

		public _ProductTypeSelecting_TradeStatePartiallyAccepted( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStatePartiallyAccepted", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "PartiallyAccepted" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _PartiallyAccepted field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._PartiallyAccepted = this;

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateAcceptedByBothParties"

	/// <summary>
	/// Plain state under RegisteredInMarkitwire, wired like SentToMarkitwire.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateAcceptedByBothParties : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_AcceptedByBothParties"

		// constructor:
		public _ProductTypeSelecting_TradeStateAcceptedByBothParties( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateAcceptedByBothParties", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "AcceptedByBothParties" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _AcceptedByBothParties field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._AcceptedByBothParties = this;

		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateTerminated"

	/// <summary>
	/// Terminated also subscribes to the shared HasError info, under the key "Terminated", so a
	/// terminated trade can carry an error message.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateTerminated : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Terminated"

		// constructor:
		public _ProductTypeSelecting_TradeStateTerminated( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateTerminated", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "Terminated" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _Terminated field before the subscription is made.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._Terminated = this;

			// Like the two error states, this subscription needs the HasError shared info to exist
			// in the ruleSet already.
			__subscribing__HasError = new SharedInfoExtensionSubscribing( this, ruleSet._ProductTypeSelecting_TradeState_HasError, "Terminated", null );
		}

		/// <summary>
		/// Parent definition, the abstract RegisteredInMarkitwire state.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

		/// <summary>
		/// Private to this state and set once in the constructor.
		/// </summary>
		private SharedInfoExtensionSubscribing __subscribing__HasError;

		#endregion

	}
	#endregion

	#region "_ProductTypeSelecting_TradeStateCanceled"

	/// <summary>
	/// Plain state under RegisteredInMarkitwire, wired like SentToMarkitwire.
	/// </summary>
	public class _ProductTypeSelecting_TradeStateCanceled : MonoInheritingModeSupplementExtensionOptional
	{
		#region "_Canceled"

		public _ProductTypeSelecting_TradeStateCanceled( RuleSet ruleSet ) : base( ruleSet, "ProductTypeSelecting_TradeStateCanceled", ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire, "Canceled" )
		{
			// Parent read from the ruleSet; it has to be set before this constructor runs.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire = ruleSet._ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			// Fills the parent's _Canceled field.
			_ProductTypeSelecting_TradeState_RegisteredInMarkitwire._Canceled = this;

		}

		/// <summary>
		/// Parent definition, matching the enclosing extension given to the base constructor.
		/// </summary>
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;

			#endregion

	}
	#endregion
	#endregion

	#endregion

}
