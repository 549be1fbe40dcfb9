/*
 * Typed properties of an __EQ_VO_ trade object, each bound to one field of its TypedExtension,
 * that react when a value is read from XML or edited in the GUI. The legal entity BIC, name and
 * party reference properties keep each other in step: a BIC fills in its entity name from the
 * TraderActivity_EQ dataset, and a buyer or seller name sets the payer or receiver reference.
 * Choice properties (level type, FX feature, volatility cap) build or delete child variables keyed
 * on their string token, so Value must hold a recognised token before SetTypedVariables runs.
 * ExpectedN counts weekdays between the observation start and valuation dates, minus exchange
 * holidays, and writes the day counts into sibling integer properties; NonStandardN flags when the
 * stored N differs from that count. Each class keeps a back-reference to its owning __EQ_VO_,
 * which Delete clears before calling base.Delete.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// BIC of the buying legal entity; it keeps the buyer name and the opposite (selling) BIC in
	/// line with its own value, and follows party A or party B BIC changes made while XML loads.
	/// </summary>
	public class __EQ_VO__LegalEntityBuyingTheVarSwaps : TypedPropertyInstance_String
        {
            /// <summary>
            /// Back-reference through which sibling properties such as the buyer name and the
            /// selling BIC are reached; Delete sets it to null.
            /// </summary>
            public __EQ_VO_  __EQ_VO_;

            /// <summary>
            /// Party A and party B BIC properties, cached so that Delete can detach from the same
            /// objects the constructor subscribed to.
            /// </summary>
            private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;
            private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;

            public __EQ_VO__LegalEntityBuyingTheVarSwaps(__EQ_VO_  __eq_op_)
                : base(__eq_op_, __eq_op_.TypedExtension.LegalEntityBuyingTheVarSwaps)
            {
                    this.__EQ_VO_ = __eq_op_;
                    this.partyAlegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
                    this.partyBlegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;
                    // Both party BICs share one handler, so a change to either one during XML
                    // loading re-runs the adaptation of the buyer BIC, the seller BIC and the
                    // buyer name.
                    this.partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(this.party_legalEntityBIC_ValueChangedEvent);
                    this.partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(this.party_legalEntityBIC_ValueChangedEvent);
               }

            public override void Delete()
            {
                // Handlers are removed before the fields are nulled, since the reverse order would
                // dereference null. A newly built delegate removes the earlier one because
                // delegates with the same target and method compare equal.
                this.partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(this.party_legalEntityBIC_ValueChangedEvent);
                this.partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(this.party_legalEntityBIC_ValueChangedEvent);
                this.partyBlegalEntityBIC = null;
                this.partyAlegalEntityBIC = null;
                this.__EQ_VO_ = null;
            base.Delete();
        }

            public override void ValueChanged_OccuringInTheGui()
            {
                // Order of a GUI edit: recompute the trade direction diagram, refresh the buyer
                // name from the new BIC, then push the opposite BIC into the selling property.
                this.__EQ_VO_.TradeDirectionDiagram.Compute();
                fillLegalEntityNameFromBIC();
                // Passes the new buyer Value together with the seller's PropertyInstance, so the
                // selling BIC is updated to the counterpart of this value.
                this.DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(Value, this.__EQ_VO_.LegalEntitySellingTheVarSwaps.PropertyInstance);
            }

            private void party_legalEntityBIC_ValueChangedEvent()
            {
              
                // Hands this property, the selling BIC and the buyer name to the adaptation
                // routine, so all three are realigned after a party BIC changes.
                DocumentTypeInstance._ProductTypeSelecting_.AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(this, __EQ_VO_.LegalEntitySellingTheVarSwaps, __EQ_VO_.LegalEntityNameBuyingTheVarSwaps);
            }

            // This function will receive a reference to the value, as to be able to change the value if needed (ex: remove an 'xsi:type')
            public override void ProcessXmlValue(ref string valueReadFromTheXML)
            {
                // The selling BIC calls the same routine, so both sides normalise XML values
                // alike.
                this.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
            }

            // This function will receive a reference to the value, as to be able to change the value if needed (ex: add an 'xsi:type')        
            public override void ProcessGuiValue(ref string valueReadFromTheGUI)
            {
                // The selling BIC also delegates here, so GUI values of both sides are prepared
                // the same way.
                this.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
            }

            public override void ValueChanged_WhileLoadingFromXml()
            {
                // While XML loads only the buyer name is refreshed; the diagram and the opposite
                // BIC are left alone, unlike the GUI path.
                fillLegalEntityNameFromBIC();
            }

            /// <summary>
            /// Derives the buyer name from the current BIC: an empty BIC clears the name, a BIC
            /// found in the LegalEntity table copies that row's Name, and a BIC with no matching
            /// row leaves the name as it was.
            /// </summary>
            private void fillLegalEntityNameFromBIC()
            {
                string legalEntityBIC = Value;

                if (legalEntityBIC != "")
                {
                    // FindByBIC looks up the LegalEntity row whose BIC equals the current value;
                    // it returns null when no row matches.
                    TraderActivity_EQ.LegalEntityRow buyUnderlyingLegalEntity = TraderActivity_EQDataSet.LegalEntity.FindByBIC(legalEntityBIC);

                    if (buyUnderlyingLegalEntity != null)
                    {
                        // The name is written only when it differs, so no change is pushed when
                        // the name already matches the row.
                        if (__EQ_VO_.LegalEntityNameBuyingTheVarSwaps.Value != buyUnderlyingLegalEntity.Name)
                        {
                            __EQ_VO_.LegalEntityNameBuyingTheVarSwaps.Value = buyUnderlyingLegalEntity.Name;
                        }

                    }

                }

                else
                {

                    // An empty BIC means no entity is chosen, so the name is reset to null unless
                    // it is already null.
                    if (__EQ_VO_.LegalEntityNameBuyingTheVarSwaps.Value != null)
                    {
                        __EQ_VO_.LegalEntityNameBuyingTheVarSwaps.Value = null;
                    }

                }

            }
    }








	/// <summary>
	/// BIC of the selling legal entity; it only keeps the seller name in line with its own value
	/// and, unlike the buyer side, subscribes to no party events.
	/// </summary>
	public class __EQ_VO__LegalEntitySellingTheVarSwaps : TypedPropertyInstance_String
        {
            public __EQ_VO_  __EQ_VO_;

          
            public __EQ_VO__LegalEntitySellingTheVarSwaps(__EQ_VO_ __eq_op_)
                : base(__eq_op_, __eq_op_.TypedExtension.LegalEntitySellingTheVarSwaps)
            {
                this.__EQ_VO_ = __eq_op_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            // This function will receive a reference to the value, as to be able to change the value if needed (ex: remove an 'xsi:type')
            public override void ProcessXmlValue(ref string valueReadFromTheXML)
            {
                this.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
            }

            // This function will receive a reference to the value, as to be able to change the value if needed (ex: add an 'xsi:type')        
            public override void ProcessGuiValue(ref string valueReadFromTheGUI)
            {
                this.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
            }

            public override void ValueChanged_WhileLoadingFromXml()
            {
                fillLegalEntityNameFromBIC();
            }

            /// <summary>
            /// Same derivation as on the buying side, writing into
            /// LegalEntityNameSellingTheVarSwaps: an empty BIC clears the name, a found row sets
            /// it, and an unknown BIC leaves it unchanged.
            /// </summary>
            private void fillLegalEntityNameFromBIC()
            {
                string legalEntityBIC = Value;

                if (legalEntityBIC != "")
                {
                    TraderActivity_EQ.LegalEntityRow sellUnderlyingLegalEntity = TraderActivity_EQDataSet.LegalEntity.FindByBIC(legalEntityBIC);

                    if (sellUnderlyingLegalEntity != null)
                    {
                        if (__EQ_VO_.LegalEntityNameSellingTheVarSwaps.Value != sellUnderlyingLegalEntity.Name)
                        {
                            // The guard above keeps the property from being rewritten with an
                            // identical name.
                            __EQ_VO_.LegalEntityNameSellingTheVarSwaps.Value = sellUnderlyingLegalEntity.Name;
                        }
                    }

                }

                else
                {
                    if (__EQ_VO_.LegalEntityNameSellingTheVarSwaps.Value != null)
                    {
                        // Null is written only if the name is not already null.
                        __EQ_VO_.LegalEntityNameSellingTheVarSwaps.Value = null;
                    }
                }

            }

            public override void ValueChanged_OccuringInTheGui()
            {
                // A GUI edit on the selling side only refreshes the seller name; the diagram and
                // the opposite BIC are not touched here.
                fillLegalEntityNameFromBIC();
            }
    }









	/// <summary>
	/// Buyer name chosen from a list of known entity names; picking a name sets the payer party
	/// reference and the buyer BIC, and edits are refused once the trade has been submitted or
	/// terminated.
	/// </summary>
	public class __EQ_VO__LegalEntityNameBuyingTheVarSwaps : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
        {
            public __EQ_VO_ __EQ_VO_;
            /// <summary>
            /// Party A and party B name properties, captured in the constructor and released in
            /// Delete.
            /// </summary>
            private _ProductTypeSelecting_Party__Party__LegalEntityName partyAlegalEntityName;
            private _ProductTypeSelecting_Party__Party__LegalEntityName partyBlegalEntityName;


            public __EQ_VO__LegalEntityNameBuyingTheVarSwaps(__EQ_VO_ __EQ_VO_)
                : base(__EQ_VO_, __EQ_VO_.TypedExtension.LegalEntityNameBuyingTheVarSwaps)
            {
                this.__EQ_VO_ = __EQ_VO_;

                this.partyAlegalEntityName = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityName;
                this.partyBlegalEntityName = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityName;
            }

            public override void Delete()
            {
                this.partyBlegalEntityName = null;
                this.partyAlegalEntityName = null;
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void InitializeItemList()
            {
                // The choices come from AlreadyExistingLegalEntityNames on the product type
                // selector, not from the LegalEntity table scanned in
                // ValueChanged_OccuringInTheGui.
                string[] partyNames = DocumentTypeInstance._ProductTypeSelecting_.AlreadyExistingLegalEntityNames();
                SetItemList(partyNames);
            }

            /// <summary>
            /// Turns a chosen name into the payer reference and the buyer BIC; a null name clears
            /// the buyer BIC and leaves the payer reference unchanged.
            /// </summary>
            public override void ValueChanged_OccuringInTheGui()
            {
                __EQ_VO__LegalEntityBuyingTheVarSwaps legalEntityBIC_instance = __EQ_VO_.LegalEntityBuyingTheVarSwaps;
                string value = this.Value;
                string BICValueOfTheBuyUnderlyingDestinationParty = legalEntityBIC_instance.Value;

                if (value != null)
                {
                    // The party collection is indexed by the chosen name; if the party's ToString
                    // gives A, the payer reference becomes partyA.
                    Party selectedParty = this.DocumentTypeInstance._ProductTypeSelecting_._Party__s[this.Value];
                    this.__EQ_VO_.PayerPartyReference.Value = "party" + selectedParty.ToString();

                    string legalEntityBIC = null;
                    // Linear scan of the LegalEntity table by Name, stopping at the first row that
                    // matches, so if two rows share a name the earlier one wins.
                    foreach (TraderActivity_EQ.LegalEntityRow legalEntityRow in TraderActivity_EQDataSet.LegalEntity)
                    {
                        if (legalEntityRow.Name == value)
                        {
                            legalEntityBIC = legalEntityRow.BIC;
                            break;
                        }
                    }

                    if (legalEntityBIC != null)
                    {
                        // The BIC is written only when it differs, which avoids a redundant change
                        // on the BIC property.
                        if (BICValueOfTheBuyUnderlyingDestinationParty != legalEntityBIC)
                        {
                            legalEntityBIC_instance.Value = legalEntityBIC;
                        }
                    }
                    else
                    {
						// The payer reference set above stays in place when no row matches; only
						// ErrorMessage reports the failure, and the BIC is left as it was.
						ErrorMessage = "Unable to select the 'Legal Entity' having the 'Name': '" + value + "'.";
                        return;
                    }
                }
                else
                {
                    if (BICValueOfTheBuyUnderlyingDestinationParty != null)
                    {
                        // Clearing the name also clears the buyer BIC, unless it is already null.
                        legalEntityBIC_instance.Value = null;
                    }
                }
            }

            /// <summary>
            /// Returning true cancels the change. The lock only applies to direct user actions, so
            /// changes made by code still pass through to the base check.
            /// </summary>
            public override bool BeforeChanging(object oldValue, object newValue)
            {
                if (this.PropertyInstance.IsDirectUserAction)
                {
                    // The four states that block an edit; every other trade state falls through to
                    // the base check.
                    if (DocumentTypeInstance.CurrentTradeState == TradeState.SentOrPerformed ||
                          DocumentTypeInstance.CurrentTradeState == TradeState.CreatedAndSentOrPerformed ||
                          DocumentTypeInstance.CurrentTradeState == TradeState.TerminatedOrClosedOut ||
                          DocumentTypeInstance.CurrentTradeState == TradeState.CreatedAndTerminatedOrClosedOut
                        )
                    {
                        MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                        return true; // cancel the change
                    }
                }

                return base.BeforeChanging(oldValue, newValue);
            }
        }







	/// <summary>
	/// Seller name as plain text; a GUI edit turns it into the receiver party reference.
	/// </summary>
	public class __EQ_VO__LegalEntityNameSellingTheVarSwaps : TypedPropertyInstance_String
        {
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__LegalEntityNameSellingTheVarSwaps(__EQ_VO_ __EQ_VO_)
                : base(__EQ_VO_, __EQ_VO_.TypedExtension.LegalEntityNameSellingTheVarSwaps)
            {
                this.__EQ_VO_ = __EQ_VO_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void ValueChanged_OccuringInTheGui()
            {
                // A non-empty name is looked up in the party collection and made into the receiver
                // reference the same way the buyer name builds the payer reference. An empty
                // string leaves the receiver reference unchanged.
                if (Value != "")
                {
                    Party selectedParty = this.DocumentTypeInstance._ProductTypeSelecting_._Party__s[this.Value];
                    this.__EQ_VO_.ReceiverPartyReference.Value = "party" + selectedParty.ToString();
                }
            }

        }

     

	/// <summary>
	/// Payer reference string, written by the buyer name property as "party" followed by the
	/// party's ToString.
	/// </summary>
	public class __EQ_VO__PayerPartyReference : TypedPropertyInstance_String
        {
            public __EQ_VO_  __EQ_VO_;

          
            public __EQ_VO__PayerPartyReference(__EQ_VO_  __eq_op_)
                : base(__eq_op_, __eq_op_.TypedExtension.PayerPartyReference)
            {
                this.__EQ_VO_ = __eq_op_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }
    }









	/// <summary>
	/// Receiver reference string, written by the seller name property in the same "party" plus
	/// ToString form.
	/// </summary>
	public class __EQ_VO__ReceiverPartyReference : TypedPropertyInstance_String
        {
            public __EQ_VO_  __EQ_VO_;

           
            public __EQ_VO__ReceiverPartyReference(__EQ_VO_  __eq_op_)
                : base(__eq_op_, __eq_op_.TypedExtension.ReceiverPartyReference)
            {
                this.__EQ_VO_ = __eq_op_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

        }




        /**
         * HasListedExpiryDateEntry
         * 
         */
        public class __EQ_VO__HasListedExpiryDateEntry : TypedPropertyInstance_Boolean
        {
            /// <summary>
            /// Owner of the listed expiry date entry child, which is built and deleted by the two
            /// overrides below.
            /// </summary>
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__HasListedExpiryDateEntry(__EQ_VO_ __EQ_VO_)
                : base(__EQ_VO_, __EQ_VO_.TypedExtension.HasListedExpiryDateEntry)
            {
                this.__EQ_VO_ = __EQ_VO_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
            {
                // The child is deleted whatever token is passed in, since this boolean has only
                // the one child variable.
                this.__EQ_VO_._ListedExpiryDateEntry_.Delete();
            }

            public override void SetTypedVariables()
            {
                // The constructor is called only for its effect; the new object is not stored in
                // this class.
                new __EQ_VO_ListedExpiryDateEntry_(this.__EQ_VO_);
            }

            public override void InitializeValue()
            {
                // A new trade starts with the listed expiry date entry enabled.
                this.ValueBoolean = true;
            }
        }






        /**
		 * IsClosingLevel_XmlReadingOnly
		 * 
		 */
        public class __EQ_VO__IsClosingLevel_XmlReadingOnly : TypedPropertyInstance_Boolean
        {
            /// <summary>
            /// Read only from XML: a true value selects the closing level in LevelType_GuiOnly.
            /// </summary>
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__IsClosingLevel_XmlReadingOnly(__EQ_VO_ __eq_vo)
                : base(__eq_vo, __eq_vo.TypedExtension.IsClosingLevel_XmlReadingOnly)
            {
                this.__EQ_VO_ = __eq_vo;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void ValueChanged_WhileLoadingFromXml()
            {
                // Only true acts; a false value leaves LevelType_GuiOnly as it was, so the
                // initial-level flag can still set it.
                if (ValueBoolean == true)
                {
                    __EQ_VO_.LevelType_GuiOnly.Value = "ClosingLevel";
                }
            }
        }



        /**
		 * IsInitialLevel_XmlReadingOnly
		 * 
		 */
        public class __EQ_VO__IsInitialLevel_XmlReadingOnly : TypedPropertyInstance_Boolean
        {
            /// <summary>
            /// Read only from XML: a true value selects the initial level in LevelType_GuiOnly.
            /// </summary>
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__IsInitialLevel_XmlReadingOnly(__EQ_VO_ __eq_vo)
                : base(__eq_vo, __eq_vo.TypedExtension.IsInitialLevel_XmlReadingOnly)
            {
                this.__EQ_VO_ = __eq_vo;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void ValueChanged_WhileLoadingFromXml()
            {
                // If both flags are true, the outcome of this handler depends on which flag is
                // read last, while InitializeValueWhileLoading always prefers ClosingLevel.
                if (ValueBoolean == true)
                {
                    __EQ_VO_.LevelType_GuiOnly.Value = "InitialLevel";
                }
            }
        }


    /**
         * LevelType_GuiOnly
         * 
         */
    public class __EQ_VO__LevelType_GuiOnly : TypedPropertyInstance_ItemList_Constant
        {
            /// <summary>
            /// Owner whose XML-only level flags feed the token, and under whose _LevelType_ the
            /// level children are built or deleted.
            /// </summary>
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__LevelType_GuiOnly(__EQ_VO_ __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.LevelType_GuiOnly)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

        // When called during the 'InitializeWhileLoading' phase this member function
        // acquires the right value for the variable from other metadata or typed properties.
        public override void InitializeValueWhileLoading()
        {
            // ClosingLevel is tested first, so when both XML flags are true the value becomes
            // ClosingLevel.
            if (__EQ_VO_.IsClosingLevel_XmlReadingOnly.ValueBoolean == true)
            {
                Value = "ClosingLevel";
            }
            else if (__EQ_VO_.IsInitialLevel_XmlReadingOnly.ValueBoolean == true)
            {
                Value = "InitialLevel";
            }
            else
            {
                Value = null; // By default the choice is not made.
            }
        }

        // Creates the typed variables depending on the chosen inheritance.
        public override void SetTypedVariables()
        {
          string inheritanceToken = Value; // Determines what end-point property was chosen by the user.
          // The token must be ClosingLevel or InitialLevel; null throws, and its message shows
          // empty parentheses because null concatenates as an empty string.
          switch (inheritanceToken)
          {
            case "ClosingLevel":
                __EQ_VO_LevelTypeClosingLevel_.Build(__EQ_VO_);
                break;
            case "InitialLevel":
                __EQ_VO_LevelTypeInitialLevel_.Build(__EQ_VO_);
                break;
            default:
                throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VO_LevelType ("+ inheritanceToken +").");
          }
        }

        // Deletes the typed variables depending on the inheritance reçue.
        public override void ResetTypedVariables(string inheritanceToken)
        {
            // A null token returns without deleting anything, so a reset before any level was
            // chosen does not throw.
            if (inheritanceToken == null) { return; }
            switch (inheritanceToken)
            {
                case "ClosingLevel":
                    // Deletes the child built by __EQ_VO_LevelTypeClosingLevel_.Build, reached
                    // through the owner's _LevelType_.
                    this.__EQ_VO_._LevelType_._ClosingLevel_.Delete();
                    break;
                case "InitialLevel":
                    this.__EQ_VO_._LevelType_._InitialLevel_.Delete();
                    break;
                default:
                    throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VO_IN_LevelType ("+ inheritanceToken + ").");
            }
        }
    }




        /**
		 * VolatilityStrike
		 * 
		 */
        public class __EQ_VO__VolatilityStrike : TypedPropertyInstance_Decimal
        {
            /// <summary>
            /// Owner whose DealDescription is recomputed after a GUI edit of the strike.
            /// </summary>
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__VolatilityStrike(__EQ_VO_ __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.swVolatilityStrikePrice)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            /// <summary>
            /// Raised after every value change, whether it comes from XML or from the GUI, so
            /// listeners need not tell the two apart.
            /// </summary>
            public event EventDelegate ValueChangedEvent;

            public override void ValueChanged_WhileLoadingFromXml()
            {
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
            }

            public override void ValueChanged_OccuringInTheGui()
            {
                // The GUI path first raises the same event as the XML path and then also
                // recomputes the deal description.
                ValueChanged_WhileLoadingFromXml();

                // Compute
                __EQ_VO_.DealDescription.Compute();
            }


            /// <summary>
            /// Returning true cancels the edit. A zero strike is refused with a message; any other
            /// value, including null and empty, is accepted.
            /// </summary>
            public override bool BeforeChanging(object oldValue, object newValue)
            {
                // Null or empty becomes null; otherwise the string is parsed with
                // InvariantCulture, so the dot is the decimal separator whatever the user's
                // locale. For example "0.00" parses to 0 and is refused, "12.5" passes, and a
                // non-numeric string makes decimal.Parse throw a FormatException.
                decimal? newValueDecimal = (newValue != null && (string)newValue != "" ? decimal.Parse((string)newValue, CultureInfo.InvariantCulture) : (decimal?)null);

                if(newValueDecimal.HasValue && newValueDecimal.Value == 0.0M)
                {
                    MessageBox.Show("The value of the 'Volatility Strike' can not be equal to 0. Your editing attempt will be cancelled.");
                    return true;
                }

                return false;
            }






        }




        /**
		 * HasFxFeature
		 * 
		 */
        public class __EQ_VO__HasFxFeature : TypedPropertyInstance_ItemList_Constant
        {
            /// <summary>
            /// Owner under whose _FxFeature_ the False or True child variables are built and
            /// deleted.
            /// </summary>
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__HasFxFeature(__EQ_VO_ __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.HasFxFeature)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            // Creates the typed variables depending on the inheritance received.
            public override void SetTypedVariables()
            {
                // Tokens here are capitalised "False" and "True", unlike the lowercase tokens of
                // HasSpecificVolatilityCap; the switch matches case-sensitively, so any other
                // spelling throws.
                string inheritanceToken = Value; // Determines what end-point property was chosen by the user.
                switch (inheritanceToken)
                {
                    case "False":
                        __EQ_VO_FxFeatureFalse_.Build(__EQ_VO_);
                        break;
                    case "True":
                        __EQ_VO_FxFeatureTrue_.Build(__EQ_VO_);
                        break;
                    default:
                        throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VO_FxFeature (" + inheritanceToken + ").");
                }
            }

            // Deletes the typed variables depending on the inheritance reçue.
            public override void ResetTypedVariables(string inheritanceToken)
            {
                // A null token means nothing was built yet, so there is nothing to delete.
                if (inheritanceToken == null) { return; }
                switch (inheritanceToken)
                {
                    case "False":
                        this.__EQ_VO_._FxFeature_._False_.Delete();
						break;
                    case "True":
                        this.__EQ_VO_._FxFeature_._True_.Delete();
						break;
                    default:
                        throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VO_FxFeature_ (" + inheritanceToken + ").");
                }
            }

            public override void InitializeValueWhileLoading()
            {
                // When the owner's _AEJ_ is set, the value read from XML is kept as is; otherwise
                // it defaults to False.
                if (__EQ_VO_._AEJ_ != null)
                {
                    // No initialization possible.
                    return; 
                }

                Value = "False"; // By default the choice is 'False'.
            }
        }




        /**
        * HasSpecificVolatilityCap
        * 
        */
        public class __EQ_VO__HasSpecificVolatilityCap : TypedPropertyInstance_ItemList_Constant
        {
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__HasSpecificVolatilityCap(__EQ_VO_ __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.HasSpecificVolatilityCap)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            /// <summary>
            /// _IN_ is tested before _SH_, and the tokens are lowercase to match SetTypedVariables.
            /// With neither set, the value is left untouched.
            /// </summary>
            public override void InitializeValue()
            {
                if (__EQ_VO_._IN_ != null)
                {
                    Value = "false"; // By default the choice is 'False'.
                }
                else if (__EQ_VO_._SH_ != null)
                {
                    Value = "true";
                }

            }

            public override bool BeforeChanging(object oldValue, object newValue)
            {
                // The check applies only when _SH_ and its _EU_ are both present and the new value
                // is exactly the string False; in that case the message is shown and true is
                // returned, which cancels the edit.
                if (this.__EQ_VO_._SH_ != null && this.__EQ_VO_._SH_._EU_ != null)
                {

                    // La valeur peut etre modifiée à chaque fois en Europ.
                    if ((string)newValue == "False")
                    {
                        MessageBox.Show("The 'Volatility Cap Factor' can always be modified from the default value (2.50) in Europ.", "Cannot be unchecked", MessageBoxButtons.OK);
                        return true;
                    }
                }

                return base.BeforeChanging(oldValue, newValue);
            }

            // Creates the typed variables depending on the inheritance received.
            public override void SetTypedVariables()
            {
                string inheritanceToken = Value; // Determines what end-point property was chosen by the user.
                // Expects lowercase "false" or "true"; any other token, including null, throws
                // NotSupportedException.
                switch (inheritanceToken)
                {
                    case "false":
                        __EQ_VO_SpecificVolatilityCapfalse_.Build(__EQ_VO_);
                        break;
                    case "true":
                        __EQ_VO_SpecificVolatilityCaptrue_.Build(__EQ_VO_);
                        break;
                    default:
                        throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VO_SpecificVolatilityCap (" + inheritanceToken + ").");
                }
            }

            // Deletes the typed variables depending on the inheritance reçue.
            public override void ResetTypedVariables(string inheritanceToken)
            {
                // A null token returns without deleting, so a reset before the first choice is
                // harmless.
                if (inheritanceToken == null) { return; }
                switch (inheritanceToken)
                {
                    case "false":
                        this.__EQ_VO_._SpecificVolatilityCap_._false_.Delete();
                        break;
                    case "true":
                        this.__EQ_VO_._SpecificVolatilityCap_._true_.Delete();
                        break;

                    default:
                        throw new NotSupportedException("Unexpected value for the inheritanceToken of __EQ_VO_SpecificVolatilityCap_ (" + inheritanceToken + ").");
                }
            }

            public override void ValueChanged_OccuringInTheGui()
            {
                // Changing the cap choice affects the deal description, so it is rebuilt after
                // every GUI edit.
                __EQ_VO_.DealDescription.Compute();
            }
        }






    /**
	 * ExpectedN
	 * 
	 */	
	public class __EQ_VO__ExpectedN : TypedPropertyInstance_Integer
        {
            /// <summary>
            /// Owner from which the observation dates, the exchange holidays, the count properties
            /// and NonStandardN are reached.
            /// </summary>
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__ExpectedN(__EQ_VO_  __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.swExpectedN)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            /// <summary>
            /// True only while Compute assigns ValueInteger; if that assignment leads into
            /// ValueChanged_OccuringInTheGui, the handler returns early instead of recomputing
            /// NonStandardN.
            /// </summary>
            bool computed = false;
            /// <summary>
            /// Recomputes N from the exchange holidays and also refreshes the day counts and
            /// HolidayDates. It then clears NonStandardN directly, because a freshly computed N is
            /// standard by definition.
            /// </summary>
            public void Compute()
            {
                this.computed = true;
                this.ValueInteger = this.ComputeExpectedN_WithCurrentExchangeHolidays(true);
                this.computed = false;
                this.__EQ_VO_.NonStandardN.ValueBoolean = false;
            }

            public override void ValueChanged_OccuringInTheGui()
            {
                // Skips the NonStandardN recomputation during Compute; a user edit of N reaches
                // NonStandardN.Compute, which compares the new value with the computed one.
                if(computed)
                {
                    return;
                }
                this.__EQ_VO_.NonStandardN.Compute();
            }

            /// <summary>
            /// Returns the weekday count between the two dates minus the exchange holidays inside
            /// the period, or null if either date is missing. When modifiesTheHolidaysInfo is true
            /// it also writes the four count properties and replaces the HolidayDates rows;
            /// NonStandardN passes false to compare without side effects.
            /// </summary>
            public long? ComputeExpectedN_WithCurrentExchangeHolidays(bool modifiesTheHolidaysInfo)
            {
                DateTime? observationStartDate = this.__EQ_VO_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate;
                DateTime? valueObservationEndDate = this.__EQ_VO_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate;
                if(!observationStartDate.HasValue || !valueObservationEndDate.HasValue)
                {
                    return null;
                }

                DateTime observationStartDateNotNullable = observationStartDate.Value;
                DateTime valueObservationEndDateNotNullable = valueObservationEndDate.Value;

                // Holidays come from the exchange row of the underlying on the master agreement's
                // _EQ_, so N changes if that underlying changes.
                ExchangeRow exchangeRow = this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;
                List<string> holidayDates = new List<string>();
                long numberOfHolidaysFound = 0L;
                foreach (HolidayRow holidayRow in exchangeRow.GetHolidayRows())
                {
                    // Holiday dates are stored as text and parsed in yyyy-MM-dd form; any other
                    // format makes ParseExact throw FormatException.
                    DateTime holidayDate = DateTime.ParseExact(holidayRow.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    // Weekend holidays are skipped because the weekday formula below has already
                    // excluded those days.
                    if (holidayDate.DayOfWeek == DayOfWeek.Saturday || holidayDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        continue; // Weekend days are not taken into account.
                    }

                    // Both bounds are inclusive: holidays falling on the start date or on the
                    // valuation date are counted.
                    if (!(observationStartDateNotNullable <= holidayDate && holidayDate <= valueObservationEndDateNotNullable))
                    {
                        continue; // Only the days within the observation period are considered.
                    }

                    numberOfHolidaysFound++;
                    holidayDates.Add(holidayRow.Date);
                }

                // Compute weekend days.
                long numberOfDays = valueObservationEndDateNotNullable.Subtract(observationStartDateNotNullable).Days;

                // Whole weeks contribute 5 weekdays each, and the remainder is the difference
                // between the DayOfWeek values (Sunday 0 to Saturday 6). For example, a Monday
                // start with a Friday end eleven days later gives 11/7 = 1 week, so 5, plus 5 - 1
                // = 4, giving 9 weekdays and 2 weekend days.
                long numberOfWorkingDays = (numberOfDays / 7L) * 5;
                if (observationStartDateNotNullable.DayOfWeek <= valueObservationEndDateNotNullable.DayOfWeek)
                { // (Represent 5 days per week)
                    numberOfWorkingDays += (valueObservationEndDateNotNullable.DayOfWeek - observationStartDateNotNullable.DayOfWeek);
                }
                else
                {
                    // When the end weekday comes before the start weekday the span wraps over a
                    // weekend, so 5 is added. For example, a Friday start with a Monday end three
                    // days later gives 0 + (1 - 5) + 5 = 1 weekday and 2 weekend days.
                    numberOfWorkingDays += (valueObservationEndDateNotNullable.DayOfWeek - observationStartDateNotNullable.DayOfWeek) + 5;
                }
               
                // Weekend days are whatever is left of the day difference after the weekdays are
                // taken out, counted before holidays are subtracted.
                long numberOfWeekendDays = numberOfDays - numberOfWorkingDays;

                // Decrease for the number of holidays
                numberOfWorkingDays -= numberOfHolidaysFound;

                // Only this branch touches other properties; with false the method is a pure
                // calculation.
                if (modifiesTheHolidaysInfo)
                {
                    this.__EQ_VO_.NumberOfDays.ValueInteger = numberOfDays;
                    this.__EQ_VO_.NumberOfWeekEndDays.ValueInteger = numberOfWeekendDays;
                    this.__EQ_VO_.NumberOfHolidays.ValueInteger = numberOfHolidaysFound;
                    this.__EQ_VO_.NumberOfWorkingDays.ValueInteger = numberOfWorkingDays;

                    // Deletes the existing 'HolidayDates' rows
                    this.__EQ_VO_.HolidayDates.DeleteAllRows();
                    // HolidayDates is emptied above and then refilled with the in-period weekday
                    // holidays, each kept in its original text form.
                    foreach (string holidayDate in holidayDates)
                    {
                        this.__EQ_VO_.HolidayDates.ValueDataTable.Rows.Add(new object[] { holidayDate });
                    }
                    // AcceptChanges marks the rebuilt rows as unchanged, so the table does not
                    // report them as pending additions.
                    this.__EQ_VO_.HolidayDates.ValueDataTable.AcceptChanges();
                }

                // NumberOfWorkingDays receives the same value when the info is written, so
                // ExpectedN and that property agree right after a Compute.
                return numberOfWorkingDays;
            }

            // If this function is called, the number of
            // 'numberOfDays', 'numberOfWeekendDays', 'numberOfHolidaysFound' and 'numberOfWorkingDays'
            // will be computed without taking the "exhange holidays" into account (they are taken from the properties).
            public void ComputeExpectedN_WithOnTradeRegisteredHolidays()
            {
                DateTime? observationStartDate = this.__EQ_VO_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate;
                DateTime? valueObservationEndDate = this.__EQ_VO_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate;
                if (!observationStartDate.HasValue || !valueObservationEndDate.HasValue)
                {
                    return; 
                }

                // Every row of HolidayDates counts, with no weekend or period check here, unlike
                // the exchange-holiday path which filters the rows before storing them.
                long numberOfHolidaysFound = this.__EQ_VO_.HolidayDates.ValueDataTable.Rows.Count;
                DateTime observationStartDateNotNullable = observationStartDate.Value;
                DateTime valueObservationEndDateNotNullable = valueObservationEndDate.Value;

                // Compute weekend days.
                long numberOfDays = valueObservationEndDateNotNullable.Subtract(observationStartDateNotNullable).Days;
                // Same weekday formula as ComputeExpectedN_WithCurrentExchangeHolidays; both
                // copies must be kept in step if it changes.
                long numberOfWorkingDays = (numberOfDays / 7L) * 5;
                if (observationStartDateNotNullable.DayOfWeek <= valueObservationEndDateNotNullable.DayOfWeek)
                { // (Represent 5 days per week)
                    numberOfWorkingDays += (valueObservationEndDateNotNullable.DayOfWeek - observationStartDateNotNullable.DayOfWeek);
                }
                else
                {
                    numberOfWorkingDays += (valueObservationEndDateNotNullable.DayOfWeek - observationStartDateNotNullable.DayOfWeek) + 5;
                }

                long numberOfWeekendDays = numberOfDays - numberOfWorkingDays;


                // Decrease for the number of holidays
                numberOfWorkingDays -= numberOfHolidaysFound;

                // Only the four count properties are written here; ExpectedN itself and
                // HolidayDates are left unchanged.
                this.__EQ_VO_.NumberOfDays.ValueInteger = numberOfDays;
                this.__EQ_VO_.NumberOfWeekEndDays.ValueInteger = numberOfWeekendDays;
                this.__EQ_VO_.NumberOfHolidays.ValueInteger = numberOfHolidaysFound;
                this.__EQ_VO_.NumberOfWorkingDays.ValueInteger = numberOfWorkingDays;

            }
        }




    /**
	 * swbExpectedNOverride
	 * 
	 */	
	public class __EQ_VO__NonStandardN : TypedPropertyInstance_Boolean
        {
            /// <summary>
            /// Set true when the stored ExpectedN differs from the value computed from the current
            /// exchange holidays.
            /// </summary>
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__NonStandardN(__EQ_VO_  __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.swbExpectedNOverride)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }


            /// <summary>
            /// Missing dates give false; a null ExpectedN with dates present gives true; otherwise
            /// it is true only on a mismatch. For example, a computed 20 against a stored 21 sets
            /// true, while 20 against 20 sets false.
            /// </summary>
            public void Compute()
            {
                // Passing false keeps the count properties and HolidayDates unchanged while
                // comparing.
                long? computeExpectedN_WithCurrentExchangeHolidays = this.__EQ_VO_.ExpectedN.ComputeExpectedN_WithCurrentExchangeHolidays(false);
                if(computeExpectedN_WithCurrentExchangeHolidays == null)
                {
                    this.ValueBoolean = false;
                    return;
                }

                if (this.__EQ_VO_.ExpectedN.ValueInteger == null)
                {
                    this.ValueBoolean = true;
                    return;
                }
                
                if(this.__EQ_VO_.ExpectedN.ValueInteger.Value == computeExpectedN_WithCurrentExchangeHolidays.Value)
                {
                    this.ValueBoolean = false;
                    return;
                }

                this.ValueBoolean = true;
            }
    }










    /**
	 * PeriodMultiplier
	 * 
	 */	
	public class __EQ_VO__PeriodMultiplier : TypedPropertyInstance_Integer
        {
            /// <summary>
            /// Owner whose markers and FX choice pick the default multiplier.
            /// </summary>
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__PeriodMultiplier(__EQ_VO_  __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.PeriodMultiplier)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void InitializeValue()
            {
                // The checks run in order and the first match wins: _AM_ gives 1, _JP_ gives 3 or
                // 5, an exchange for which IsAejLikeHK holds gives 5 or 2, and anything else gives
                // 2.
                if (this.__EQ_VO_._AM_ != null)
                {
                    ValueInteger = 1L;
                }
                else if (this.__EQ_VO_._JP_ != null)
                {
                // Under _JP_, only _SH_ (3) or _IN_ (5) set a value; with neither, the multiplier
                // keeps its current value.
                if (this.__EQ_VO_._SH_ != null)
                {
                    this.ValueInteger = 3L;
                }
                else if (this.__EQ_VO_._IN_ != null)
                {
                    this.ValueInteger = 5L;
                }
                }
                else if (Tools.IsAejLikeHK(this.__EQ_VO_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeCode))
                {
                    // The comparison is against the capitalised "False" token of HasFxFeature;
                    // "True" or a null value both give 2.
                    if(this.__EQ_VO_.HasFxFeature.Value == "False")
                    {
                        ValueInteger = 5L;
                    }
                    else
                    {
                        ValueInteger = 2L;
                    }
                }
                else
                {
                    ValueInteger = 2;
                }
            }
        }




        /// <summary>
        /// Settlement currency, whose default and list of choices depend on the owner's __EQ
        /// markers and on the FX feature choice.
        /// </summary>
        public class __EQ_VO__SettlementCurrency : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
        {
            public __EQ_VO_ __EQ_VO_;

            public __EQ_VO__SettlementCurrency(__EQ_VO_ __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.SettlementCurrency)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }

            public override void InitializeValue()
            {
                // USD is used only when _AEJ_ is present and the FX feature is "True"; every other
                // case falls back to the underlying's currency code.
                if (__EQ_VO_.__EQ._AEJ_ != null && __EQ_VO_.HasFxFeature.Value == "True")
                {
                    Value = "USD";
                }
                else
                {
                    Value = this.__EQ_VO_.UnderlyingCurrencyCode;
                }
            }


            /// <summary>
            /// Collects the Code of each row in Equity.Currency, in table order.
            /// </summary>
            private string[] buildTheListOfAllTheCurrencyCodes()
            {
                List<string> currencyCodes = new List<string>();

                foreach (CurrencyRow currencyRow in Equity.Currency)
                {
                    currencyCodes.Add(currencyRow.Code);
                }

                return currencyCodes.ToArray();
            }

            /// <summary>
            /// The markers are tested in order and the first present one decides the list. _EU_,
            /// _EMEA_ and the fallback all offer every currency code, _JP_ offers three fixed
            /// codes, and _AM_ offers only the underlying's code.
            /// </summary>
            public override void InitializeItemList()
            {
                if (this.__EQ_VO_.__EQ._EU_ != null)
                {
                    this.SetItemList(this.buildTheListOfAllTheCurrencyCodes());
                    return;
                }
                else if (this.__EQ_VO_.__EQ._JP_ != null)
                {
                    this.SetItemList(new string[] { "JPY", "USD", "EUR" });
                    return;
                }
                // In Am, the settlement currency is the currency of the traded equity market.
                else if (this.__EQ_VO_.__EQ._AM_ != null)
                {
                    this.SetItemList(new string[] { this.__EQ_VO_.UnderlyingCurrencyCode });
                    return;
                }
                else if (this.__EQ_VO_.__EQ._AEJ_ != null)
                {
                    // With the FX feature on, the only choice is USD, matching the default set in
                    // InitializeValue; otherwise it is the underlying's currency code.
                    if (this.__EQ_VO_.HasFxFeature.Value == "True")
                    {

                        this.SetItemList(new string[] { "USD" });
                    }
                    else
                    {
                        this.SetItemList(new string[] { this.__EQ_VO_.UnderlyingCurrencyCode });
                    }
                    return;
                }
                else if (this.__EQ_VO_.__EQ._EMEA_ != null)
                {
                    this.SetItemList(this.buildTheListOfAllTheCurrencyCodes());
                    return;
                }
				// Any other case, we display a full list of the currencies.
                else
                {
                    this.SetItemList(this.buildTheListOfAllTheCurrencyCodes());
                    return;
                }
            }

        }








	/// <summary>
	/// Calendar days between the observation start and the valuation date, written by the ExpectedN
	/// computations.
	/// </summary>
	public class __EQ_VO__NumberOfDays : TypedPropertyInstance_Integer
        {
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__NumberOfDays(__EQ_VO_  __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.NumberOfDays)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }
    }






	/// <summary>
	/// Weekend days of the observation period, written by the ExpectedN computations as days minus
	/// weekdays.
	/// </summary>
	public class __EQ_VO__NumberOfWeekEndDays : TypedPropertyInstance_Integer
        {
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__NumberOfWeekEndDays(__EQ_VO_  __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.NumberOfWeekEndDays)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }
    }







	/// <summary>
	/// Holidays counted in the period: the in-range weekday exchange holidays, or the HolidayDates
	/// row count when the on-trade holidays are used.
	/// </summary>
	public class __EQ_VO__NumberOfHolidays : TypedPropertyInstance_Integer
        {
            public __EQ_VO_  __EQ_VO_;

            public __EQ_VO__NumberOfHolidays(__EQ_VO_  __eq_vo_)
                : base(__eq_vo_, __eq_vo_.TypedExtension.NumberOfHolidays)
            {
                this.__EQ_VO_ = __eq_vo_;
            }

            public override void Delete()
            {
                this.__EQ_VO_ = null;
                base.Delete();
            }
    }
}
