/*
 * Wraps each property of a _ProductTypeSelecting_ in a small typed-instance class that keeps a
 * back-reference to its owner and reacts when the value changes. It also holds a _SettlementCash
 * extension that declares its properties and their XML placement, plus a typed instance that wires
 * that extension into its parent. Changes pass between sibling properties through the owner: the
 * day part recomputes CreationDate, TradeState and BelongsToTradeSet both recompute
 * TradeSetAndTradeState, and ProductTypeName resolves a ProductType and sets
 * MasterAgreementSelectingModeCode. For the item-list properties, ResetTypedVariables deletes the
 * nested object that matches a given code and SetTypedVariables builds the one that matches the
 * current value, and an unknown code throws NotSupportedException. Each Delete clears the
 * instance's links before or around the base Delete, so the hooks can no longer reach the owner
 * afterwards.
 */
using System;
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
// --------- Property 'ProductTypeSelecting_.CreationDateYear''  ---------
	public class _ProductTypeSelecting__CreationDateYear : TypedPropertyInstance_String {
	  /// <summary>
	  /// Back-reference to the owning _ProductTypeSelecting_, set by the constructor and cleared by
	  /// Delete; every property class below uses the same pattern so its change hooks can reach the
	  /// owner's other properties.
	  /// </summary>
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__CreationDateYear(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.CreationDateYear) {
		// The base call has already read _productTypeSelecting_.TypedExtension.CreationDateYear,
		// so a null owner throws NullReferenceException before this assignment runs.
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  /// <summary>
	  /// Clears the back-reference first and then runs the base Delete; after this, any code on
	  /// this instance that goes through _ProductTypeSelecting_ would throw NullReferenceException.
	  /// </summary>
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.CreationDateMonth'  ---------
	public class _ProductTypeSelecting__CreationDateMonth : TypedPropertyInstance_String {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__CreationDateMonth(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.CreationDateMonth) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.CreationDateDay'  ---------
	public class _ProductTypeSelecting__CreationDateDay : TypedPropertyInstance_String {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__CreationDateDay(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.CreationDateDay) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Only the day part overrides this hook, so CreationDate is recomputed when the day changes
	  /// but not when the year or month changes alone; with year and month already set, setting the
	  /// day last yields the complete date.
	  /// </summary>
	  public override void ValueChanged_WhileLoadingFromXml() {
	    // Compute reads all three parts from the owner, so the year and month it sees are whatever
	    // the owner holds at this moment.
	    _ProductTypeSelecting_.CreationDate.Compute();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.CreationDate'  ---------
	public class _ProductTypeSelecting__CreationDate : TypedPropertyInstance_Date {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__CreationDate(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.CreationDate) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Builds the date text from the three string parts held by the owner's CreationDateYear,
	  /// CreationDateMonth and CreationDateDay properties.
	  /// </summary>
	  public void Compute() {
	    string strYear  = _ProductTypeSelecting_.CreationDateYear.Value;
	    string strMonth = _ProductTypeSelecting_.CreationDateMonth.Value;
	    string strDay   = _ProductTypeSelecting_.CreationDateDay.Value;
	    
	    // All three parts must be non-null; they are joined with hyphens as given, with no padding
	    // or range check, so parts "12", "3" and "7" give "12-3-7", and an empty part still
	    // produces text such as "12--7".
	    if (strYear!=null && strMonth!=null && strDay!=null) {
	      Value = strYear + "-" + strMonth + "-" + strDay;
	    }
	    else {
	      // When any part is missing, an existing empty string is kept as it is, and any other
	      // current value, null included, is set to null.
	      if (Value!="") Value = null;
	    };
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.BrokerSpecificIntradayTradeId'  ---------
	public class _ProductTypeSelecting__BrokerSpecificIntradayTradeId : TypedPropertyInstance_Integer {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__BrokerSpecificIntradayTradeId(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.BrokerSpecificIntradayTradeId) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.TradeDate'  ---------
	public class _ProductTypeSelecting__TradeDate : TypedPropertyInstance_Date {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__TradeDate(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.TradeDate) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Raised with no arguments; this class overrides only the GUI-change hook, so nothing here
	  /// raises the event on the loading path.
	  /// </summary>
	  public event EventDelegate ValueChangedEvent;
	  
	  public override void ValueChanged_OccuringInTheGui() {
	    // The null check skips the call when no handler is subscribed.
	    if (ValueChangedEvent!=null) {
		  ValueChangedEvent();
		}
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.BrokerTradeId_PartyA'  ---------
	public class _ProductTypeSelecting__BrokerTradeId_PartyA : TypedPropertyInstance_String {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__BrokerTradeId_PartyA(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.BrokerTradeId_PartyA) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.BrokerTradeId_PartyB'  ---------
	public class _ProductTypeSelecting__BrokerTradeId_PartyB : TypedPropertyInstance_String {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__BrokerTradeId_PartyB(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.BrokerTradeId_PartyB) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.BrokerTradeVersionId'  ---------
	public class _ProductTypeSelecting__BrokerTradeVersionId : TypedPropertyInstance_String {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__BrokerTradeVersionId(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.BrokerTradeVersionId) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.TradeState'  ---------
	public class _ProductTypeSelecting__TradeState : TypedPropertyInstance_ItemList_Constant {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__TradeState(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.TradeState) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Reports the new value through DocumentTypeInstance first, then recomputes
	  /// TradeSetAndTradeState, whose Compute reads this property's Value to choose between its
	  /// editable and read-only codes.
	  /// </summary>
	  public override void ValueChanged_WhileLoadingFromXml() {
	    DocumentTypeInstance.TriggerEventTradeStateChanged(this.Value);
	    _ProductTypeSelecting_.TradeSetAndTradeState.Compute();
	  }
	  
	  /// <summary>
	  /// The GUI path reuses the loading hook, so both paths run the same event trigger and
	  /// recompute.
	  /// </summary>
	  public override void ValueChanged_OccuringInTheGui() {
	    ValueChanged_WhileLoadingFromXml();
	  }
	  
	  /// <summary>
	  /// Deletes the nested _TradeState_ object matching the given code: Creating sits directly
	  /// under _TradeState_, the next three codes under __RegisteredInMwAccess_, and the remaining
	  /// ten one level deeper inside that branch.
	  /// </summary>
	  public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
	    // A null code means there is nothing to delete and returns early, before the switch could
	    // reach its default.
	    if (managedModePropertySelectedExtensionCode==null) return;
	    
	    switch(managedModePropertySelectedExtensionCode) {
	      case "Creating":                                 _ProductTypeSelecting_._TradeState_._Creating_.Delete();                                             break;
	      case "Saved_NeverSentYet":                       _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_._Saved_NeverSentYet_.Delete();           break;
	      case "Modified":                                 _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_._Modified_.Delete();                      break;
	      case "HasErrorBeforeMarkitwireRegistering":      _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_._HasErrorBeforeMarkitwireRegistering_.Delete();   break;
	      case "SentToMarkitwire":                         _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._SentToMarkitwire_.Delete();    break;
	      case "Rejected":                                 _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._Rejected_.Delete();            break;
	      case "Withdrawn":                                _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._Withdrawn_.Delete();           break;
	      case "Corrected":                                _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._Corrected_.Delete();           break;
	      case "Saved_NotSentAgain":                       _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._Saved_NotSentAgain_.Delete(); break;
	      case "HasErrorAfterMarkitwireRegistering":       _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._HasErrorAfterMarkitwireRegistering_.Delete(); break;
	      case "PartiallyAccepted":                        _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._PartiallyAccepted_.Delete();  break;
	      case "AcceptedByBothParties":                    _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._AcceptedByBothParties_.Delete(); break;
	      case "Terminated":                               _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._Terminated_.Delete();           break;
	      case "Canceled":                                 _ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_.__RegisteredInMarkitwire_._Canceled_.Delete();             break;
	      
	      // Any code other than the fourteen listed above, an empty string included, throws
	      // NotSupportedException.
	      default: throw new NotSupportedException("Unexpected value for managedModePropertySelectedExtensionCode ("
		                                               + managedModePropertySelectedExtensionCode + ") for TradeState.");
	    };
	  }

	  /// <summary>
	  /// Builds the object tree for the current value by calling the matching static Build with the
	  /// owner; the local variable holds this TradeState property's own value despite its name.
	  /// </summary>
	  public override void SetTypedVariables() {
	    string MasterAgreementSelectingModeCodeValue = this.Value;
	    
	    switch(MasterAgreementSelectingModeCodeValue) {
	      case "Creating":                                 _ProductTypeSelecting_TradeStateCreating_.Build(_ProductTypeSelecting_);                                             break;
	      case "Saved_NeverSentYet":                       _ProductTypeSelecting_TradeStateSaved_NeverSentYet_.Build(_ProductTypeSelecting_);                                   break;
	      case "Modified":                                 _ProductTypeSelecting_TradeStateModified_.Build(_ProductTypeSelecting_);                                             break;
	      case "HasErrorBeforeMarkitwireRegistering":      _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering_.Build(_ProductTypeSelecting_);                  break;
	      case "SentToMarkitwire":                         _ProductTypeSelecting_TradeStateSentToMarkitwire_.Build(_ProductTypeSelecting_);                                     break;
	      case "Rejected":                                 _ProductTypeSelecting_TradeStateRejected_.Build(_ProductTypeSelecting_);                                             break;
	      case "Withdrawn":                                _ProductTypeSelecting_TradeStateWithdrawn_.Build(_ProductTypeSelecting_);                                            break;
	      case "Corrected":                                _ProductTypeSelecting_TradeStateCorrected_.Build(_ProductTypeSelecting_);                                            break;
	      case "Saved_NotSentAgain":                       _ProductTypeSelecting_TradeStateSaved_NotSentAgain_.Build(_ProductTypeSelecting_);                                   break;
	      case "HasErrorAfterMarkitwireRegistering":       _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering_.Build(_ProductTypeSelecting_);                   break;
	      case "PartiallyAccepted":                        _ProductTypeSelecting_TradeStatePartiallyAccepted_.Build(_ProductTypeSelecting_);                                    break;
	      case "AcceptedByBothParties":                    _ProductTypeSelecting_TradeStateAcceptedByBothParties_.Build(_ProductTypeSelecting_);                                break;
	      case "Terminated":                               _ProductTypeSelecting_TradeStateTerminated_.Build(_ProductTypeSelecting_);                                           break;
	      case "Canceled":                                 _ProductTypeSelecting_TradeStateCanceled_.Build(_ProductTypeSelecting_);                                             break;

	      // There is no case null here, so a null Value falls to this default and throws, unlike
	      // MasterAgreementSelectingModeCode.SetTypedVariables, which ignores null.
	      default: throw new NotSupportedException("Unexpected value for MasterAgreementSelectingModeCodeValue (" + MasterAgreementSelectingModeCodeValue + ") for TradeState.");
	    }
	  }
	  
        /// <summary>
        /// Converts the stored string on every read with nothing cached, so it always follows the
        /// current Value.
        /// </summary>
        public TradeState   Enum {
          get { return TradeStates.ConvertStringToTradeState_Hidden(Value);
              }
        }
	  
	}
  
// --------- Property 'ProductTypeSelecting_.ProductTypeName'  ---------
	public class _ProductTypeSelecting__ProductTypeName : TypedPropertyInstance_ItemList_Constant {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__ProductTypeName(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.ProductTypeName) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Keeps the owner's ProductType and MasterAgreementSelectingModeCode in step with the
	  /// product type name and then raises ValueChangedEvent.
	  /// </summary>
	  public override void ValueChanged_WhileLoadingFromXml() {
	    string productTypeName = Value;
	    
	    //
	    // (1) Set the "short" variable ProductTypeSelecting_.ProductType:
	    //
	    if (productTypeName==null) {
              // A cleared name clears both the resolved ProductType and the selecting-mode code.
              _ProductTypeSelecting_.ProductType = null;
	      _ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value = null;
	    }
	    else {
	      // The name is looked up in LegalEntityAgreementDataSet.ProductType; because the result
	      // is stored before the check, a name missing from that data set leaves the owner's
	      // ProductType null, keeps the old selecting-mode code and throws before the event is
	      // raised.
	      _ProductTypeSelecting_.ProductType = LegalEntityAgreementDataSet.ProductType.FindByMarkitwireName(productTypeName);
	      if (_ProductTypeSelecting_.ProductType==null) {
	        throw new Exception("The '" + productTypeName + "' ProductType can not be found in the LegalEntityAgreementDataSet database.");
	      }
	    
	      //
	      // (2) Set the property value "MasterAgreementSelectingModeCode.Value":
	      //
	      _ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value = _ProductTypeSelecting_.ProductTypeMasterAgreementSelectingModeCode;
	    }
	    // Reached for both a null name and a found one, so subscribers hear about clears as well
	    // as new selections.
	    if (ValueChangedEvent!=null) {
	      ValueChangedEvent();
	    }
	  }
	  
	  public override void ValueChanged_OccuringInTheGui() {
	    ValueChanged_WhileLoadingFromXml();
	  }
	  
	  // The purpose of the function below is to prevent the user from accidentally choosing another
	  // Product Type once an Equity Underlying has been selected for this Trade.
	  public override bool BeforeChanging(object oldValue, object newValue) {
            // With no _MasterAgreementSelecting_ object yet, the change is not blocked and false
            // is returned.
            if (_ProductTypeSelecting_._MasterAgreementSelecting_ != null) {
                // When _MasterAgreementSelecting_ exists but its _EQ_ member is null, the else
                // branch below throws NotSupportedException instead of answering.
                if (_ProductTypeSelecting_._MasterAgreementSelecting_._EQ_ != null) {

                    // Only the empty string counts as nothing selected, so any other value, null
                    // included, leads to the message.
                    if (_ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value != "") {

                        MessageBox.Show("An 'Equity Underlying' has already been selected for this Trade, and so, "
                                        + "it is not possible to modify the already-selected value of the 'Product Type' field:"
                                        + "\nTo do so, you have to delete the current Trade and to create a new Trade with the"
                                        + " wished 'Product Type' value.",
                                        "Sorry",
                                        MessageBoxButtons.OK);
                        // Returns true only after the message has been shown; every path that
                        // neither throws nor shows it returns false.
                        return true;
                    }
                }
                else {
                    throw new NotSupportedException();
                }
            }
	    return false;
	  }
	  
	  public event EventDelegate ValueChangedEvent;
	}
  
// --------- Property 'ProductTypeSelecting_.MasterAgreementSelectingModeCode'  ---------
	public class _ProductTypeSelecting__MasterAgreementSelectingModeCode : TypedPropertyInstance_ItemList_Constant {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__MasterAgreementSelectingModeCode(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.MasterAgreementSelectingModeCode) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }

	  /// <summary>
	  /// Deletes the nested _MasterAgreementSelecting_._EQ_ branch matching the code; each of the
	  /// ten codes names a two-level path, so "EQ_VS_IN" deletes _EQ_._VS_._IN_, and a null code
	  /// returns early.
	  /// </summary>
	  public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
	    if (managedModePropertySelectedExtensionCode==null) return;
	    
	    switch(managedModePropertySelectedExtensionCode) {
	      case "EQ_OP_SH":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._OP_._SH_.Delete();    break;
	      case "EQ_OP_IN":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._OP_._IN_.Delete();    break;
	      case "EQ_VS_SH":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._VS_._SH_.Delete();    break;
	      case "EQ_VS_IN":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._VS_._IN_.Delete();    break;
	      case "EQ_DS_SH":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._DS_._SH_.Delete();    break;
	      case "EQ_DS_IN":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._DS_._IN_.Delete();    break;
              case "EQ_SW_SH":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._SW_._SH_.Delete();    break;
              case "EQ_SW_IN":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._SW_._IN_.Delete();    break;
              case "EQ_VO_SH":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._VO_._SH_.Delete();    break;
              case "EQ_VO_IN":	 _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_._VO_._IN_.Delete();    break;

	      // Any other code throws; unlike the TradeState message, this one does not name the
	      // property.
	      default: throw new NotSupportedException("Unexpected value for managedModePropertySelectedExtensionCode ("
		                                               + managedModePropertySelectedExtensionCode + ").");
	    };
	  }
	  
	  /// <summary>
	  /// Builds the branch for the current value through the matching
	  /// _MasterAgreementSelectingEQ_..._ class, using the same code suffix that
	  /// ResetTypedVariables uses to pick what to delete.
	  /// </summary>
	  public override void SetTypedVariables() {
	    string MasterAgreementSelectingModeCodeValue = this.Value;
	    
	    switch(MasterAgreementSelectingModeCodeValue) {
	      case "EQ_OP_SH":	 _MasterAgreementSelectingEQ_OP_SH_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_OP_IN":	 _MasterAgreementSelectingEQ_OP_IN_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_VS_SH":	 _MasterAgreementSelectingEQ_VS_SH_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_VS_IN":	 _MasterAgreementSelectingEQ_VS_IN_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_DS_SH":	 _MasterAgreementSelectingEQ_DS_SH_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_DS_IN":	 _MasterAgreementSelectingEQ_DS_IN_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_SW_SH":	 _MasterAgreementSelectingEQ_SW_SH_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_SW_IN":	 _MasterAgreementSelectingEQ_SW_IN_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_VO_SH":	 _MasterAgreementSelectingEQ_VO_SH_.Build(_ProductTypeSelecting_);    break;
	      case "EQ_VO_IN":	 _MasterAgreementSelectingEQ_VO_IN_.Build(_ProductTypeSelecting_);    break;
	      // A null value, as set when ProductTypeName is cleared, builds nothing instead of
	      // throwing.
	      case null:	 break;

	      default: throw new NotSupportedException("Unexpected value for MasterAgreementSelectingModeCodeValue ("
		                                               + MasterAgreementSelectingModeCodeValue + ").");
	    };
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.BelongsToTradeSet'  ---------
	public class _ProductTypeSelecting__BelongsToTradeSet : TypedPropertyInstance_ItemList_Constant {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__BelongsToTradeSet(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.BelongsToTradeSet) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Recomputes TradeSetAndTradeState from this value and TradeState, the same recompute the
	  /// TradeState hook performs, so a change on either side updates it.
	  /// </summary>
	  public override void ValueChanged_WhileLoadingFromXml() {
	    _ProductTypeSelecting_.TradeSetAndTradeState.Compute();
	  }
	  
	  public override void ValueChanged_OccuringInTheGui() {
	    ValueChanged_WhileLoadingFromXml();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.OptionSubType'  ---------
	public class _ProductTypeSelecting__OptionSubType : TypedPropertyInstance_String {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__OptionSubType(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.OptionSubType) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	}
  
// --------- Property 'ProductTypeSelecting_.TradeSetAndTradeState'  ---------
	public class _ProductTypeSelecting__TradeSetAndTradeState : TypedPropertyInstance_ItemList_Constant {
	  public _ProductTypeSelecting_ _ProductTypeSelecting_;

		// Constructor
	  public _ProductTypeSelecting__TradeSetAndTradeState(_ProductTypeSelecting_ _productTypeSelecting_) : base(_productTypeSelecting_, 
									_productTypeSelecting_.TypedExtension.TradeSetAndTradeState) {
		this._ProductTypeSelecting_ = _productTypeSelecting_;
	  }
	  
	  public override void Delete() {
	    _ProductTypeSelecting_ = null;
		base.Delete();
	  }
	  
	  /// <summary>
	  /// Derives "Yes", "NoBrokerTradeIdEditable", "NoBrokerTradeIdReadOnly" or null from
	  /// BelongsToTradeSet and TradeState; each call reads the current value of both, so once both
	  /// hooks have run the result does not depend on which one ran last.
	  /// </summary>
	  public void Compute() {
	    string BelongsToTradeSet_value = _ProductTypeSelecting_.BelongsToTradeSet.Value;
	    
	    // "Yes" ignores TradeState entirely.
	    if (BelongsToTradeSet_value=="Yes") {
	      Value = "Yes";
	    }
	    else {
	      // Any BelongsToTradeSet value other than "Yes" or "No", null included, gives null in the
	      // else branch below.
	      if (BelongsToTradeSet_value=="No") {
	        // With "No", an empty or null TradeState gives null because there is no state to check
	        // yet.
	        if (!string.IsNullOrEmpty(_ProductTypeSelecting_.TradeState.Value)) {
	          TradeState tradeState_ = TradeStates.ConvertStringToTradeState_Hidden(_ProductTypeSelecting_.TradeState.Value);
	          // Creating, Saved_NeverSentYet, Modified and the error-before-registering state give
	          // the editable code and every other state gives the read-only one; for example "No"
	          // with "Modified" gives NoBrokerTradeIdEditable, while "No" with "Rejected" gives
	          // NoBrokerTradeIdReadOnly.
	          if (tradeState_==TradeState.Creating 
	          ||  tradeState_==TradeState.Saved_NeverSentYet 
	          ||  tradeState_==TradeState.Modified 
	          ||  tradeState_==TradeState.HasErrorBeforeMarkitwireRegistering)  {
                      Value = "NoBrokerTradeIdEditable";
                  }
	          else                                                               {
                      Value = "NoBrokerTradeIdReadOnly";
                  }
	        }
	        else {
	          Value = null;
                }
	      }
	      else { Value = null; }
	    }
	    
	  }
	  
		/// <summary>
		/// Deletes the _TradeSetAndTradeState_ child matching the code; null is handled by its own
		/// case instead of an early return, and that case still matches even though it follows
		/// default, because the order of cases does not affect matching.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
		  switch(managedModePropertySelectedExtensionCode) {
			case "NoBrokerTradeIdEditable":  _ProductTypeSelecting_._TradeSetAndTradeState_._NoBrokerTradeIdEditable_.Delete();   break;
		        case "NoBrokerTradeIdReadOnly":  _ProductTypeSelecting_._TradeSetAndTradeState_._NoBrokerTradeIdReadOnly_.Delete();   break;
		        case "Yes":                      _ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.Delete();   break;
		    
		        default: throw new NotSupportedException("ProductTypeSelecting_TradeSet = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
		        // The case below corresponds to the case where this 'ResetTypedVariables' function is called the first time ever 
		        // on loading a document having its "first ever trade" - it must be a brand new document because otherwise, the "ValueChanged_WhileLoadingFromXml" function 
		        // would have been previously called and so, the value of "TradeSetAndTradeState" would not be null) 
		        case null:                       break;
		  };
		}

		/// <summary>
		/// Builds the child matching the current value; the three codes are exactly the non-null
		/// results Compute can produce, so a value set by Compute never reaches the default.
		/// </summary>
		public override void SetTypedVariables() {
		  String TradeSetAndTradeState_value = Value;
		  
		  switch(TradeSetAndTradeState_value) {
			case "NoBrokerTradeIdEditable":  _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable_.Build(_ProductTypeSelecting_);   break;
		        case "NoBrokerTradeIdReadOnly":  _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_.Build(_ProductTypeSelecting_);   break;
		        case "Yes":                      _ProductTypeSelecting_TradeSetAndTradeStateYes_.Build(_ProductTypeSelecting_);   break;
		    
		        default: throw new NotSupportedException("ProductTypeSelecting_TradeSet is '" + TradeSetAndTradeState_value + "', which is not supported yet.");
		        // The case below corresponds to the case where this 'SetTypedVariables' function is called the first time ever 
		        // on loading a document having its "first ever trade" - it must be a brand new document because otherwise, the "ValueChanged_WhileLoadingFromXml" function 
		        // would have been previously called and so, the value of "TradeSetAndTradeState" would not be null) 
		        case null:                       break;
		  };
		}
	}
  
}

namespace Norrizo.MwAccess.TradeVariability
{
// --------- Extension '_SettlementCash' ---------
	public class _SettlementCash : ChildBaseSharedInfoExtension {
	  
		// Constructor
	  public _SettlementCash(RuleSet dataStorage) : base(dataStorage, "SettlementCash", dataStorage.__EQ_OP_SettlementType, "_SettlementCash_") 
	  {
	  	  //------------ Declaration of the properties ------------
	  SettlementCurrency = new Property_ComboBox_WithoutDisplayedItems_Variable(
	  	this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	"SettlementCurrency", // Markitwire code of the parameter (property)
	  	"Settlement Currency", // Label of the parameter (property) in Markitwire
	  	new PropertyXmlAdapter(
	  		new XmlAdaptingInfo_AfterSiblings( 
	  			TypeOfXmlDocument.Swbml, 
	  			__EQ_OP_SettlementType.__EQ_OP.equityExercise,
	  			"settlementCurrency",
	  			null,
	  			new XmlValueExtractor_NodeValue()
	  			)	 
	  		),
	  	new PropertyControlLayout_RelativeToSeveralUps(),
	  	IsValuePropagatedToTradeSetLegs.False 
	  	);

 	  // Created before relativeDate because relativeDate's adapter receives this field, and a
 	  // later position would pass null; its own adapter refers to equityExercise and
 	  // EquityValuation on RuleSet.__EQ_OP.
 	  settlementDate = new Property_WithoutControl_WithoutValue( this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	                                                             "settlementDate", // Markitwire code of the parameter (property)
                                                                  new PropertyXmlAdapter(
	  	                                                                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_OP.equityExercise, "settlementDate", RuleSet.__EQ_OP.EquityValuation)
	  	                                                            )
                                                            );
 	  // relativeDate is given settlementDate for its insert and is in turn handed to the five
 	  // adapters below, so these assignments must keep their order.
 	  relativeDate = new Property_WithoutControl_WithoutValue( this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	                                                        "relativeDate", // Markitwire code of the parameter (property)
                                                             new PropertyXmlAdapter(
	  	                                                           new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, settlementDate, "relativeDate")
	  	                                                       )
                                                       );
	  // The only editable field in this chain, an integer text box whose node value is read and
	  // written through XmlValueExtractor_NodeValue.
	  PeriodMultiplier = new Property_TextEdit_Integer(
	  	this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	"PeriodMultiplier", // Markitwire code of the parameter (property)
	  	"N. of Days to Settl.", // Label of the parameter (property) in Markitwire
	  	new PropertyXmlAdapter(
	  		new XmlAdaptingInfo_InsertAsFirst(		  
				TypeOfXmlDocument.Swbml,
				relativeDate, 
				"periodMultiplier",
				new XmlValueExtractor_NodeValue() ) 
	  		),
	  	new PropertyControlLayout_RelativeToSeveralUps(),
	  	IsValuePropagatedToTradeSetLegs.False 
	  	);
 	  // Carries the fixed text "D" and receives PeriodMultiplier as its sibling argument; each
 	  // property after it likewise receives the one built just before it, in the order period,
 	  // dayType, businessDayConvention, dateRelativeTo.
 	  period = new Property_WithoutControl_WithoutValue( this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	                                                         "period", // Markitwire code of the parameter (property)
                                                             new PropertyXmlAdapter(
	  	                                                           new XmlAdaptingInfo_AfterSibling(		  
		                                                            TypeOfXmlDocument.Swbml,
		                                                            relativeDate, 
		                                                            "period", "D", new XmlAttributeDefinition_None(), PeriodMultiplier)
	  	                                                       )
                                                           );
 	  // Fixed text "CurrencyBusiness", with period as its sibling argument.
 	  dayType = new Property_WithoutControl_WithoutValue( this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	                                                   "dayType", // Markitwire code of the parameter (property)
                                                       new PropertyXmlAdapter(
	  	                                                           new XmlAdaptingInfo_AfterSibling(		  
		                                                            TypeOfXmlDocument.Swbml,
		                                                            relativeDate, 
		                                                            "dayType",
                                                                    "CurrencyBusiness",
                                                                    new XmlAttributeDefinition_None(), period)
	  	                                                       )
                                                     );
 	  // Fixed text "NotApplicable", with dayType as its sibling argument.
 	  businessDayConvention = new Property_WithoutControl_WithoutValue( this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	                                                                "businessDayConvention", // Markitwire code of the parameter (property)
                                                                    new PropertyXmlAdapter(
	  	                                                                  new XmlAdaptingInfo_AfterSibling(		  
		                                                                    TypeOfXmlDocument.Swbml,
		                                                                    relativeDate, 
		                                                                    "businessDayConvention",
                                                                            "NotApplicable",
                                                                            new XmlAttributeDefinition_None(), dayType)
	  	                                                              )
                                                                    );
 	  // Carries no text, only an href attribute definition with the value "valuationDate", with
 	  // businessDayConvention as its sibling argument.
 	  dateRelativeTo = new Property_WithoutControl_WithoutValue( this, // the XML extension/branch containing the property (may be a 'RuleSet' extension)
	  	                                                         "dateRelativeTo", // Markitwire code of the parameter (property)
                                                             new PropertyXmlAdapter(
	  	                                                           new XmlAdaptingInfo_AfterSibling(		  
		                                                            TypeOfXmlDocument.Swbml,
		                                                            relativeDate, 
		                                                            "dateRelativeTo",
                                                         new XmlAttributeDefinition_Unique("href","valuationDate"),
                                                         businessDayConvention)
	  	                                                       )
                                                       );
	  //--- Subscribing to the "eligible" edition-Decoration ---
	  __subscribing__Settlement_ = new SharedInfoExtensionSubscribing(this,
	  	RuleSet._Settlement_, // The edition-Decoration to which 'this' SharedInfoExtension is eligible, and thus can be subscribed.
	  	"Cash", // The value taken on the edition-Decoration one has to be subscribed to.
	  		new SharedInfoExtensionSubscribingComplement(
	        	  		  new string[0],
	        	  		null,
	        	  		null,
	        	  		__EQ_OP_SettlementType.__EQ_OP.equityExercise, 
	        	  		SettlementCurrency,
	        	  		null));

	  }
	  
	  // ------------ Declaration of the Extension properties --------------
	  public Property_ComboBox_WithoutDisplayedItems_Variable SettlementCurrency;
 	  /// <summary>
 	  /// These six are built from only the extension, a code and an adapter, with no label, layout
 	  /// or value extractor, unlike SettlementCurrency and PeriodMultiplier, and serve as the
 	  /// parents and anchors the adapters above refer to.
 	  /// </summary>
 	  public Property_WithoutControl_WithoutValue settlementDate;
 	  public Property_WithoutControl_WithoutValue relativeDate;
	  public Property_TextEdit_Integer PeriodMultiplier;
 	  public Property_WithoutControl_WithoutValue period;
 	  public Property_WithoutControl_WithoutValue dayType;
 	  public Property_WithoutControl_WithoutValue businessDayConvention;
 	  public Property_WithoutControl_WithoutValue dateRelativeTo;
	  
	  // ------------ Declaration of the Extension subscribing (to eligible edition-Decorations) --------------
	  public SharedInfoExtensionSubscribing __subscribing__Settlement_;
	  
	  
	  // ------------ Declaration of the Extension parents ---------------
	  public __EQ_OP_SettlementType __EQ_OP_SettlementType {
	   // The cast throws InvalidCastException if the common parent is any other extension type.
	   get {return (__EQ_OP_SettlementType)this.CommonParentExtension;}
	  }	    
	} // END of Extension
}


namespace Norrizo.MwAccess.TradeVariability
{
// --------- Extension '__EQ_OP_SettlementType...._SettlementCash_' ---------
	public class __EQ_OP_SettlementType_Cash_SettlementCash_ : TypedExtensionInstance, I__EQ_OP_SettlementType___ {
		// Constructor
	  public __EQ_OP_SettlementType_Cash_SettlementCash_(__EQ_OP_SettlementType_ __eq_op_settlementType_) : base(__eq_op_settlementType_, __eq_op_settlementType_.RuleSet._SettlementCash) {
	    // Links both ways: the instance keeps its parent and registers itself in the parent's
	    // _SettlementCash_ slot, which Delete clears again.
	    this.__EQ_OP_SettlementType_ = __eq_op_settlementType_;
	    this.__EQ_OP_SettlementType_._SettlementCash_ = this;
	    
		// Uses the rule set's _SettlementCash, the same extension passed to the base constructor,
		// so the typed field and the base refer to one object.
		TypedExtension = this.RuleSet._SettlementCash;
	    
	    this.SettlementCurrency = new __EQ_OP_SettlementType_Cash__SettlementCurrency(this);
	    this.PeriodMultiplier = new __EQ_OP_SettlementType_Cash__PeriodMultiplier(this);
	   // Creation of the child engines

	  this._Settlement__ = new __EQ_OP_SettlementType___Settlement__(this.__EQ_OP_SettlementType_);
	  }
	  
	  // ------------ Declaration of the TypedExtension Instance's properties --------------
	  public __EQ_OP_SettlementType_ __EQ_OP_SettlementType_;
	  public _SettlementCash TypedExtension;
	  public __EQ_OP_SettlementType_Cash__SettlementCurrency SettlementCurrency;
	  public __EQ_OP_SettlementType_Cash__PeriodMultiplier PeriodMultiplier;
	  
	  // ------------- Declaration of the child engines ----------------
	  public __EQ_OP_SettlementType___Settlement__ _Settlement__;
	  
	  
	  // ------------- Declaration of the parent instance engines ------
	  public I__EQ_OP_SettlementType_Cash_ __EQ_OP_SettlementType_Cash_ {
	    // Resolves through the parent on every read, so it throws NullReferenceException once
	    // Delete has cleared __EQ_OP_SettlementType_.
	    get {return this.__EQ_OP_SettlementType_.__EQ_OP_SettlementType_Cash_;}
	  }
	  
	  
	// ---------- TypedExtensionInstance Destructor ---------
	  public override void Delete() {
      // Tears down in reverse order of construction: the _Settlement__ child first, then the two
      // properties, then the links, with base.Delete last.
      this._Settlement__.Delete();
      this._Settlement__ = null;
	    PeriodMultiplier.Delete(); PeriodMultiplier = null;
	    SettlementCurrency.Delete(); SettlementCurrency = null;
          TypedExtension = null;
          // The parent's slot is cleared through __EQ_OP_SettlementType_ before that field is set
          // to null; swapping the two statements would throw NullReferenceException.
          this.__EQ_OP_SettlementType_._SettlementCash_ = null; this.__EQ_OP_SettlementType_ = null;
          
		base.Delete();
	  }
	  
	  
	  // ------------ Declaration of the parent instance engines --------------
          __EQ_OP_SettlementType_ I__EQ_OP_SettlementType___.__EQ_OP_SettlementType_ {
            // Explicit interface implementations expose the same fields through
            // I__EQ_OP_SettlementType___, so both return null after Delete.
            get { return this.__EQ_OP_SettlementType_;
                }
          }        
	  
          __EQ_OP_SettlementType___Settlement__ I__EQ_OP_SettlementType___._Settlement__ {
            get { return _Settlement__;
                }
          }        
	} // END OF TypedExtensionInstance
}
