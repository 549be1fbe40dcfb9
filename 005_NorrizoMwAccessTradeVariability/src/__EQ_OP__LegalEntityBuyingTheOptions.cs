/*
 * Defines the typed property handlers of an equity option trade document: the buying and selling
 * legal entity BICs and names, option and exercise type, listed expiry flag, settlement type,
 * strike, option count, price per option and payment amount. Each handler gets a back-reference to
 * its owning __EQ_OP_ instance in the constructor and clears it in Delete before base.Delete runs.
 * GUI edits arrive through ValueChanged_OccuringInTheGui and XML loads through
 * ValueChanged_WhileLoadingFromXml. These hooks push values into sibling properties and call
 * Compute on derived ones such as DealDescription, PaymentAmountValue and TradeDirectionDiagram.
 * Choice properties build or delete their matching sub-branch through SetTypedVariables and
 * ResetTypedVariables.
 */
using System;

using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Holds the BIC of the legal entity buying the options. It ties that BIC to the party A and
    /// party B BIC properties of the product-type selector, so a change on either party re-adapts
    /// the buyer, the seller and the buyer name together.
    /// </summary>
    public class __EQ_OP__LegalEntityBuyingTheOptions : TypedPropertyInstance_String
    {
        /// <summary>
        /// Back-reference to the owning equity option, set in the constructor and nulled in Delete;
        /// every handler in this file reads its sibling properties through this field.
        /// </summary>
        public __EQ_OP_ __EQ_OP_;

        /// <summary>
        /// Cached party A and party B BIC properties, kept as fields so that Delete unsubscribes
        /// from the same objects the constructor subscribed to.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;

        public __EQ_OP__LegalEntityBuyingTheOptions(__EQ_OP_ __eq_op_)
            : base(__eq_op_, __eq_op_.TypedExtension.LegalEntityBuyingTheOptions)
        {
            __EQ_OP_ = __eq_op_;

            // The path to each party's BIC property is resolved once, through the product-type
            // selector, and reused for the subscription below and for the unsubscription in
            // Delete.
            partyAlegalEntityBIC = DocumentTypeInstance
                ._ProductTypeSelecting_
                ._PartyA_._Party_.LegalEntityBIC;
            
            partyBlegalEntityBIC = DocumentTypeInstance
                ._ProductTypeSelecting_
                ._PartyB_._Party_.LegalEntityBIC;

            // Subscribes only to the XML-loading change event of both party BICs, and both parties
            // share one handler. A party BIC read from XML therefore re-runs the adaptation in
            // party_legalEntityBIC_ValueChangedEvent.
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml+=this.party_legalEntityBIC_ValueChangedEvent;
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml+=this.party_legalEntityBIC_ValueChangedEvent;
        }

        public override void Delete()
        {
            // Unsubscribes before nulling the fields. In the other order the handler would stay
            // attached to the party properties, and they would keep calling into an instance whose
            // __EQ_OP_ is null.
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml-=this.party_legalEntityBIC_ValueChangedEvent;
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml-=this.party_legalEntityBIC_ValueChangedEvent;
            
            partyBlegalEntityBIC = null;
            partyAlegalEntityBIC = null;

            __EQ_OP_ = null;
            base.Delete();
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Recomputes the trade direction diagram first. It then asks the selector to put into
            // the selling property the BIC opposite the new buying value, so a GUI pick of the
            // buyer also sets the seller.
            __EQ_OP_.TradeDirectionDiagram.Compute();

            DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(Value,__EQ_OP_.LegalEntitySellingTheOptions.PropertyInstance);
        }

        /// <summary>
        /// Called when a party A or party B BIC changes during XML loading. It hands this buyer
        /// property, the seller property and the buyer name property to the selector, which adapts
        /// them as a group.
        /// </summary>
        private void party_legalEntityBIC_ValueChangedEvent()
        {
            DocumentTypeInstance
                ._ProductTypeSelecting_
                .AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(
                    this,
                    __EQ_OP_.LegalEntitySellingTheOptions,
                    __EQ_OP_.LegalEntityNameBuyingTheOptions
                );
        }

        /// <summary>
        /// Raw XML and GUI values both pass through the selector's legal-entity routines before
        /// they are stored. The string is passed by ref so the routine can rewrite it in place.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }

        /// <summary>
        /// While loading from XML, only the buyer name is refreshed from the BIC; the GUI path
        /// above does not call fillLegalEntityNameFromBIC.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            fillLegalEntityNameFromBIC();
        }

        /// <summary>
        /// Looks up the BIC in the LegalEntity table and copies the row's Name into the buyer name
        /// property. For a BIC with no matching row the name is left as it is, and for an empty BIC
        /// the name is cleared to null. It assigns only when the value differs, so an unchanged
        /// name gets no write.
        /// </summary>
        private void fillLegalEntityNameFromBIC()
        {
            string bic = Value;
            if(bic!="")
            {
                TraderActivity_EQ.LegalEntityRow legalEntityRow = TraderActivity_EQDataSet.LegalEntity.FindByBIC(bic);
                if(legalEntityRow!=null && __EQ_OP_.LegalEntityNameBuyingTheOptions.Value!=legalEntityRow.Name)
                {
                    __EQ_OP_.LegalEntityNameBuyingTheOptions.Value=legalEntityRow.Name;
                }
            }
            else
            {
                if(__EQ_OP_.LegalEntityNameBuyingTheOptions.Value!=null)
                {
                    __EQ_OP_.LegalEntityNameBuyingTheOptions.Value=null;
                }
            }
        }
        
        /// <summary>
        /// Blocks direct user edits once the trade is Submitted, Matched, Confirmed or Cancelled:
        /// it shows a message box and returns true without consulting the base. Changes not flagged
        /// as direct user actions, and trades in any other state, fall through to
        /// base.BeforeChanging.
        /// </summary>
        public override bool BeforeChanging(Object oldValue, Object newValue)
        {
            if (PropertyInstance.IsDirectUserAction)
            {
                if (DocumentTypeInstance.CurrentTradeState==TradeState.Submitted ||
                    DocumentTypeInstance.CurrentTradeState==TradeState.Matched ||
                    DocumentTypeInstance.CurrentTradeState==TradeState.Confirmed ||
                    DocumentTypeInstance.CurrentTradeState==TradeState.Cancelled
                    )
                {
                    MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                    return true;
                }
            }
			return base.BeforeChanging(oldValue, newValue);
		}

    }

    /// <summary>
    /// Holds the seller's BIC. Unlike the buyer property it subscribes to no party events, and it
    /// refreshes the seller name from the BIC both on XML load and on GUI change.
    /// </summary>
    public class __EQ_OP__LegalEntitySellingTheOptions: TypedPropertyInstance_String
    {
        public __EQ_OP_ __EQ_OP_;

        public __EQ_OP__LegalEntitySellingTheOptions(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.LegalEntitySellingTheOptions)
        {
            __EQ_OP_                 = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }

        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }

        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }

        public override void ValueChanged_WhileLoadingFromXml()
        {
            fillLegalEntityNameFromBIC();
        }

        /// <summary>
        /// Same lookup as the buyer's version but writing to LegalEntityNameSellingTheOptions. A
        /// found row sets its Name, a BIC with no row leaves the name untouched, and an empty BIC
        /// clears it to null.
        /// </summary>
        private void fillLegalEntityNameFromBIC()
        {
            string bic = Value;
            if(bic!="")
            {
                TraderActivity_EQ.LegalEntityRow legalEntityRow = TraderActivity_EQDataSet.LegalEntity.FindByBIC(bic);
                if(legalEntityRow!=null && __EQ_OP_.LegalEntityNameSellingTheOptions.Value!=legalEntityRow.Name)
                {
                    __EQ_OP_.LegalEntityNameSellingTheOptions.Value=legalEntityRow.Name;
                }
            }
            else
            {
                if(__EQ_OP_.LegalEntityNameSellingTheOptions.Value!=null)
                {
                    __EQ_OP_.LegalEntityNameSellingTheOptions.Value=null;
                }
            }
        }
        
        /// <summary>
        /// A GUI change of the seller BIC updates only the seller name; unlike the buyer BIC it
        /// recomputes no diagram and sets no opposite value.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            fillLegalEntityNameFromBIC();
        }
    }
    
    /// <summary>
    /// Buyer legal entity name, picked from a variable item list. A GUI pick resolves the name back
    /// to a BIC and sets the payer party reference.
    /// </summary>
    public class __EQ_OP__LegalEntityNameBuyingTheOptions : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_OP_ __EQ_OP_;

        /// <summary>
        /// Party A and party B name properties are resolved through the selector in the constructor
        /// and released in Delete.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityName partyAlegalEntityName;
        private _ProductTypeSelecting_Party__Party__LegalEntityName partyBlegalEntityName;

        public __EQ_OP__LegalEntityNameBuyingTheOptions(__EQ_OP_ __eq_op_)
            : base(__eq_op_, __eq_op_.TypedExtension.LegalEntityNameBuyingTheOptions)
        {
            __EQ_OP_                 = __eq_op_;

            partyAlegalEntityName = DocumentTypeInstance
                ._ProductTypeSelecting_
                ._PartyA_._Party_.LegalEntityName;
            
            partyBlegalEntityName = DocumentTypeInstance
                ._ProductTypeSelecting_
                ._PartyB_._Party_.LegalEntityName;
        }

        public override void Delete()
        {
            partyBlegalEntityName = null;
            partyAlegalEntityName = null;

            __EQ_OP_ = null;
            base.Delete();
        }
        
        public override void InitializeItemList()
        {
            // We want to display all the LegalEntities:
            // - that we have Loaded in BO
            // - including the ones that we will create during the session, at runtime
            //
            // The _ProductTypeSelecting_.AlreadyExistingLegalEntityNames() function implements complex logic
            string[] displayedItems=DocumentTypeInstance._ProductTypeSelecting_.AlreadyExistingLegalEntityNames();
            SetItemList(displayedItems);
        }

        /// <summary>
        /// Runs on a GUI pick of the buyer name. A non-null name sets PayerPartyReference to
        /// "party" followed by the Party found under that name in _Party__s. It then copies the BIC
        /// of the matching LegalEntity row into the buyer BIC property if it differs. A null name
        /// clears the buyer BIC instead.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_OP__LegalEntityBuyingTheOptions legalEntityBuyingTheOptionsProperty = __EQ_OP_.LegalEntityBuyingTheOptions;

            string legalEntityName=this.Value;
            string legalEntityBIC=legalEntityBuyingTheOptionsProperty.Value;

            if(legalEntityName!=null)
            {
                // The party lookup is indexed by the picked name itself, so the name must be a key
                // of _Party__s; this happens before the BIC search below.
                Party party=DocumentTypeInstance._ProductTypeSelecting_._Party__s[this.Value];
                __EQ_OP_.PayerPartyReference.Value="party"+party.ToString();

                // We need to uptade the EQ_.LegalEntityBuyingTheOptions according to the new legalEntityName 
                string correspondingBIC=null;
                // Linear scan in table order. With duplicate names the first matching row wins;
                // for example, two rows of equal Name with BICs X1 then X2 yield X1.
                foreach(TraderActivity_EQ.LegalEntityRow legalEntityRow in TraderActivity_EQDataSet.LegalEntity)
                {
                    if(legalEntityRow.Name==legalEntityName)
                    {
                        correspondingBIC=legalEntityRow.BIC;
                        break;
                    }
                }

                // NOTE: This means that we will NO update the __EQ_OP_.LegalEntityBuyingTheOptions, so a unit test will still pass.
                //       Since the use has selected a non-existing LegalEntity.Name, it means that all the zones displaying information about this LegalEntity are blank.
                //       Also, it is so not possible to use this trade to generate a FpML message.
                if(correspondingBIC!=null)
                {
                    if(legalEntityBIC!=correspondingBIC)
                    {
                        legalEntityBuyingTheOptionsProperty.Value=correspondingBIC;
                    }
                }
                else
                {
                    // No row matched, so the buyer BIC is left unchanged and the failure is
                    // reported through ErrorMessage, which quotes the picked name.
                    ErrorMessage="Unable to select the 'Legal Entity' having the 'Name': '"+legalEntityName+"'.";
                }
            }
            else
            {
                // Writes null only when a BIC is present, so an already empty buyer BIC gets no
                // redundant assignment.
                if(legalEntityBIC!=null)
                {
                    legalEntityBuyingTheOptionsProperty.Value=null;
                }
            }
        }
        
        /// <summary>
        /// Same lock as the buyer BIC property: direct user edits are refused with a message once
        /// the trade is submitted, matched, confirmed or cancelled.
        /// </summary>
        public override bool BeforeChanging(Object oldValue, Object newValue)
        {
            if (PropertyInstance.IsDirectUserAction)
            {
                if (DocumentTypeInstance.CurrentTradeState==TradeState.Submitted ||
                    DocumentTypeInstance.CurrentTradeState==TradeState.Matched ||
                    DocumentTypeInstance.CurrentTradeState==TradeState.Confirmed ||
                    DocumentTypeInstance.CurrentTradeState==TradeState.Cancelled
                    )
                {
                    MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                    return true;
                }
            }
			return base.BeforeChanging(oldValue, newValue);
		}
    }
    
    /// <summary>
    /// Seller legal entity name as a plain string; a GUI change only sets the receiver party
    /// reference.
    /// </summary>
    public class __EQ_OP__LegalEntityNameSellingTheOptions: TypedPropertyInstance_String
    {
        public __EQ_OP_ __EQ_OP_;

        public __EQ_OP__LegalEntityNameSellingTheOptions(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.LegalEntityNameSellingTheOptions)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        

        public override void ValueChanged_OccuringInTheGui()
        {
            // The empty string is skipped. Any other value is used as a key into _Party__s, and
            // ReceiverPartyReference becomes "party" plus that party's string form.
            if(Value!="")
            {
                Party party=DocumentTypeInstance._ProductTypeSelecting_._Party__s[this.Value];
                __EQ_OP_.ReceiverPartyReference.Value="party"+party.ToString();
            }
        }
    }
    
    /// <summary>
    /// Option type picked from a constant item list; a change only recomputes the deal description.
    /// </summary>
    public class __EQ_OP__OptionType: TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_OP_ __EQ_OP_;

        public __EQ_OP__OptionType(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.OptionType)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_OP_.DealDescription.Compute();
        }
    }

    /// <summary>
    /// Chooses American or European exercise and builds or deletes the matching exercise
    /// sub-branch. On a GUI change it also copies the GUI-only expiry fields into the XML-only date
    /// branch of the chosen style.
    /// </summary>
    public class __EQ_OP__ExerciceType : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_OP_ __EQ_OP_;

        /// <summary>
        /// Master-agreement Reuters code property. The constructor attaches
        /// setBusinessCenterIfIndexExchangeHasChanged to its ValueChangedEvent, and Delete detaches
        /// it before dropping the reference.
        /// </summary>
        private _MasterAgreementSelectingEQ__ReutersCode reutersCode;

        public __EQ_OP__ExerciceType(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.ExerciceType)
        {
            __EQ_OP_                 = __eq_op_;
            reutersCode                 = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
            reutersCode.ValueChangedEvent                +=setBusinessCenterIfIndexExchangeHasChanged;
        }

        public override void Delete()
        {
            reutersCode.ValueChangedEvent                -=setBusinessCenterIfIndexExchangeHasChanged;
            reutersCode                 = null;
            __EQ_OP_                 = null;
            base.Delete();
        }

        public override void InitializeItemList()
		{
            // With a JP branch present only European is offered; otherwise both styles are listed,
            // American first.
            if (__EQ_OP_._JP_ != null)
            {
                SetItemList(new string[] { "European" });
            }
            else
            {
                SetItemList(new string[] { "American", "European" });
            }
		}

        /// <summary>
        /// Defaults the style from the underlying: a share with an EU branch gets American, any
        /// other share gets European, and an index gets European. A document with neither a share
        /// nor an index branch throws.
        /// </summary>
        public override void InitializeValue()
        {
            if(__EQ_OP_._SH_ != null)
            {
                if(__EQ_OP_._SH_._EU_ != null)
                {
                    Value="American";
                }
                else
                {
                    Value="European";
                }
            }
            else if(__EQ_OP_._IN_ != null)
            {
                Value="European";
            }
            else
            {
                throw new System.Exception();
            }
        }
        
        public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
        {
            // Deletes the sub-branch of the style being left, named by the code passed in; an
            // unknown code throws NotSupportedException. Although case null sits after default, C#
            // matches cases by value, so a null code breaks out without throwing.
            switch (managedModePropertySelectedExtensionCode)
            {
                case "American":
                    __EQ_OP_._ExerciceType_._American_.Delete();
                    break;

                case "European":
                    __EQ_OP_._ExerciceType_._European_.Delete();
                    break;

                default:
                    throw new System.NotSupportedException("Exercice Type is '"+managedModePropertySelectedExtensionCode+"', which is not supported yet.");
                    

                case null:
                    // NOTE: we are relying on FrameworkToStudyTrade to handle this particular case for us.
                    break;
            }
        }
        
        /// <summary>
        /// Builds the sub-branch for the current Value with the American or European builder. It
        /// mirrors ResetTypedVariables, with the same handling of null and unknown values.
        /// </summary>
        public override void SetTypedVariables()
        {
            switch (Value)
            {
                case "American":
                    __EQ_OP_ExerciceTypeAmerican_.Build(__EQ_OP_);
                    break;

                case "European":
                    __EQ_OP_ExerciceTypeEuropean_.Build(__EQ_OP_);
                    break;

                default:
                    throw new System.NotSupportedException("Exercice Type is '"+Value+"', which is not supported yet.");
                    

                case null:
                    // NOTE: we are relying on FrameworkToStudyTrade to handle this particular case for us.
                    break;
            }
        }
        
        /// <summary>
        /// Pushes GUI-only values into the XML-only tree of the selected style; American first
        /// copies its commencement date. For both styles ExpiryDate_GuiOnly goes into whichever
        /// unadjusted-date branch exists, ComboAndLocation tried before NotApplicable, and the GUI
        /// expiration time type is copied after it. If neither branch exists a plain Exception is
        /// thrown, and any earlier copies stay applied.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            string value=Value;
            
            switch(value)
            {
                case "American":
                    if(__EQ_OP_._ExerciceType_._American_._CommencementDate_._UnadjustedDate_._ComboAndLocation_!=null)
                    {
                        // The American commencement copy reads its own UnadjustedDate, while both
                        // expiry copies read the shared ExpiryDate_GuiOnly of _ExerciceType_.
                        __EQ_OP_._ExerciceType_._American_._CommencementDate_._UnadjustedDate_._ComboAndLocation_._AdjustableDate_XmlOnly_ComboAndLocation_.UnadjustedDate.ValueDate=__EQ_OP_._ExerciceType_._American_._CommencementDate_.UnadjustedDate.ValueDate;
                    }
                    else if(__EQ_OP_._ExerciceType_._American_._CommencementDate_._UnadjustedDate_._NotApplicable_!=null)
                    {
                        __EQ_OP_._ExerciceType_._American_._CommencementDate_._UnadjustedDate_._NotApplicable_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate=__EQ_OP_._ExerciceType_._American_._CommencementDate_.UnadjustedDate.ValueDate;
                    }
                    else
                    {
                        throw new System.Exception();
                    }
                    
                    if(__EQ_OP_._ExerciceType_._American_._ExpiryDate_._UnadjustedDate_._ComboAndLocation_!=null)
                    {
                        __EQ_OP_._ExerciceType_._American_._ExpiryDate_._UnadjustedDate_._ComboAndLocation_._AdjustableDate_XmlOnly_ComboAndLocation_.UnadjustedDate.ValueDate=__EQ_OP_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate;
                    }
                    else if(__EQ_OP_._ExerciceType_._American_._ExpiryDate_._UnadjustedDate_._NotApplicable_!=null)
                    {
                        __EQ_OP_._ExerciceType_._American_._ExpiryDate_._UnadjustedDate_._NotApplicable_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate=__EQ_OP_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate;
                    }
                    else
                    {
                        throw new System.Exception();
                    }
                    __EQ_OP_._ExerciceType_._American_._ExpiryDate_.EquityExpirationTimeType_XmlOnlyAfter.Value=__EQ_OP_._ExerciceType_.EquityExpirationTimeType_GuiOnly.Value;
                    
                    break;
                    
                case "European":
                    if(__EQ_OP_._ExerciceType_._European_._ExpiryDate_._UnadjustedDate_._ComboAndLocation_!=null)
                    {
                        __EQ_OP_._ExerciceType_._European_._ExpiryDate_._UnadjustedDate_._ComboAndLocation_._AdjustableDate_XmlOnly_ComboAndLocation_.UnadjustedDate.ValueDate=__EQ_OP_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate;
                    }
                    else if(__EQ_OP_._ExerciceType_._European_._ExpiryDate_._UnadjustedDate_._NotApplicable_!=null)
                    {
                        __EQ_OP_._ExerciceType_._European_._ExpiryDate_._UnadjustedDate_._NotApplicable_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate=__EQ_OP_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate;
                    }
                    else
                    {
                        throw new System.Exception();
                    }
                    __EQ_OP_._ExerciceType_._European_._ExpiryDate_.EquityExpirationTimeType_XmlOnlyAfter.Value=__EQ_OP_._ExerciceType_.EquityExpirationTimeType_GuiOnly.Value;
                    
                    break;

                case null:
                    break;
                    
                default:
                    throw new System.NotSupportedException("Exercice Type is '"+value+"', which is not supported yet.");
            }

            // Runs after the switch for every style, a null Value included, so the deal
            // description and the business-center step follow any GUI change.
            __EQ_OP_.DealDescription.Compute();
            setBusinessCenterIfIndexExchangeHasChanged();
        }

        /// <summary>
        /// Invoked both by the Reuters code change event and at the end of each GUI change of the
        /// exercise type; it acts only when an index branch is present.
        /// </summary>
        private void setBusinessCenterIfIndexExchangeHasChanged()
        {
            if (__EQ_OP_._IN_ != null)
            {
                Equity.UnderlyingRow underlying = __EQ_OP_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying;
                var exchangeCode = underlying.ExchangeCode;
                string value=Value;
                if(value=="American")
                {
                    var adjustableDate = __EQ_OP_._ExerciceType_._American_._ExpiryDate_._UnadjustedDate_._ComboAndLocation_?._AdjustableDate_XmlOnly_ComboAndLocation_;
                }
                else if (value == "European")
                {
                    var adjustableDate = __EQ_OP_._ExerciceType_._European_._ExpiryDate_._UnadjustedDate_._ComboAndLocation_?._AdjustableDate_XmlOnly_ComboAndLocation_;
                }
            }
        }
    }
    
    /// <summary>
    /// Boolean flag for a listed expiry date entry. SetTypedVariables constructs the
    /// _ListedExpiryDateEntry_ branch and ResetTypedVariables deletes it, ignoring the code it is
    /// passed.
    /// </summary>
    public class __EQ_OP__HasListedExpiryDateEntry: TypedPropertyInstance_Boolean
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__HasListedExpiryDateEntry(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.HasListedExpiryDateEntry)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }

        public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
        {
            __EQ_OP_._ListedExpiryDateEntry_.Delete();
        }

        public override void SetTypedVariables()
        {
            // The new instance is not kept in a local; it receives the owner through its
            // constructor.
            new __EQ_OP_ListedExpiryDateEntry_(__EQ_OP_);
        }

        public override void InitializeValue()
        {
            // New trades start with the flag set to true.
            ValueBoolean=true;
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Mirrors the flag into ExchangeLookAlike of the share's EU branch when the owner's
            // _SH_ and _EU_ are set. Otherwise it mirrors into the EMEA branch when _SH_ and
            // _EMEA_ are set; with neither pair set nothing is mirrored.
            if(__EQ_OP_._SH_ != null && __EQ_OP_._EU_ != null)
            {
                __EQ_OP_._SH_._EU_.ExchangeLookAlike.ValueBoolean=ValueBoolean;
            }
            else if(__EQ_OP_._SH_ != null && __EQ_OP_._EMEA_ != null)
            {
                __EQ_OP_._SH_._EMEA_.ExchangeLookAlike.ValueBoolean=ValueBoolean;
            }
        }
    }
    
    /// <summary>
    /// Legacy lower-case settlement type string. On XML load it copies its value into the
    /// SettlementType item-list property.
    /// </summary>
    public class __EQ_OP__settlementType : TypedPropertyInstance_String
    {
        public __EQ_OP_ __EQ_OP_;
        
        // WARNING: for backward compatibility only
        //          this property is replaced by SettlementType __ItemList in GUI mode
        //          and it resets its value
        public __EQ_OP__settlementType(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.settlementType)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        public override void ValueChanged_WhileLoadingFromXml()
		{
			// backward compatibility
            __EQ_OP_.SettlementType.Value=Value;
		}
    }

    /// <summary>
    /// Settlement type picked from a list that depends on share versus index, the area code and the
    /// master agreement branch. The chosen value builds a Physical, Cash or Election sub-branch and
    /// drives IsCashSettlement.
    /// </summary>
    public class __EQ_OP__SettlementType : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__SettlementType(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.SettlementType)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// For shares, switches on the master agreement area code, and for JP, EU and AM also on
        /// whether the year branch (_2005_, _2004_, _2008_) exists. Example: area EU with _2004_
        /// present gives Cash and Physical; without it the list is Physical, Cash and Election.
        /// Unlisted areas get all three, and indexes get Cash only.
        /// </summary>
        public string[] GetSettlementTypeAllowedValues()
        {
            if (__EQ_OP_.TrueForShare__OR__FalseForIndex())
            {
                switch (DocumentTypeInstance._MasterAgreementSelecting_._EQ_.AreaCode.Value)
                {
                    case "JP":
                        // Assumes the share's JP branch exists whenever the area code is JP; the
                        // EU and AM cases below make the same assumption for their branches.
                        if (__EQ_OP_._SH_._JP_._2005_ != null)
                        {
                            return new String[] { "Physical" };
                        } else {
                            return new String[] { "Physical", "Cash" };
                        }
                    case "AEJ":
                        // For AEJ the exchange code decides: an exchange accepted by
                        // Tools.IsAejLikeHK allows Cash and Physical, and any other exchange
                        // allows only Cash.
                        if (Tools.IsAejLikeHK(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value))
                        {
                            return new String[] { "Cash", "Physical" };
                        } else {
                            return new String[] { "Cash" };
                        }
                    case "EMEA":
                        return new String[] { "Cash", "Physical" };
                    case "EU":
                        if (__EQ_OP_._SH_._EU_._2004_ != null)
                        {
                            return new String[] { "Cash", "Physical" };
                        } else {
                            return new String[] { "Physical", "Cash", "Election" };
                        }
                    case "AM":
                        if (__EQ_OP_._SH_._AM_._2008_ != null)
                        {
                            return new String[] { "Physical" };
                        } else {
                            return new String[] { "Physical", "Cash", "Election" };
                        }
                    default:
                        return new String[] { "Physical", "Cash", "Election" };
                }
            }
            else
            {
                return new String[] { "Cash" };
            }
        }

        public override void InitializeItemList()
        {
            SetItemList(GetSettlementTypeAllowedValues());
        }

        /// <summary>
        /// Defaults by branch rather than by area code. AEJ uses the same HK-like exchange test,
        /// giving Physical for such exchanges and Cash otherwise, and AM is Physical apart from the
        /// CAD case below. EU, JP and EMEA are Physical and an index is Cash. A share with none of
        /// these branches, or neither a share nor an index, throws.
        /// </summary>
        public override void InitializeValue()
        {
            if(__EQ_OP_._SH_ != null)
            {
                __EQ_OP_SH_ shareOrIndex = __EQ_OP_._SH_;
                if(shareOrIndex._AEJ_ != null)
                {
                    if (Tools.IsAejLikeHK(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value))
                    {
                        Value="Physical";
                    } else {
                        Value="Cash";
                    }
                }
                else if(shareOrIndex._AM_ != null)
                {
                    // The 2008 or 2009 Master Agreement version requires the physical settlement
                    // Except when settlementCurrency=CAD (cash settlement in CAD)
                    if ((DocumentTypeInstance?.__?._EQ_?._SH_?._AM_ != null) &&
                        ((DocumentTypeInstance?._MasterAgreementSelecting_._Tail_.MasterAgreement.Value == "ISDA2004EquityAmericasInterdealer") ||
                         (DocumentTypeInstance?._MasterAgreementSelecting_._Tail_.MasterAgreement.Value == "ISDA2009EquityAmericas")) &&
                        ("CAD" == DocumentTypeInstance?._MasterAgreementSelecting_?._EQ_?.CurrencyCode?.PropertyInstance?.Value))
                    {
                        Value = "Cash";
                    }
                    else
                    {
                        Value = "Physical";
                    }
                }
                else if(shareOrIndex._EU_ != null)
                {
                    Value="Physical";
                }
                else if(shareOrIndex._JP_ != null)
                {
                    Value="Physical";
                }
                else if(shareOrIndex._EMEA_ != null)
                {
                    Value="Physical";
                }
                else
                {
                    throw new System.Exception();
                }    
            }
            else if(__EQ_OP_._IN_ != null)
            {
                Value="Cash";
            }
            else
            {
                throw new System.Exception();
            }
        }
        
        /// <summary>
        /// Raised only from the GUI change handler, after IsCashSettlement has been recomputed.
        /// </summary>
        public event EventDelegate ValueChangedEvent;
        
        /// <summary>
        /// On XML load only IsCashSettlement is recomputed; the GUI handler reuses this method as
        /// its first step.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
		{
            __EQ_OP_.IsCashSettlement.Compute();
		}
		
        public override void ValueChanged_OccuringInTheGui()
        {
            ValueChanged_WhileLoadingFromXml();
            
            // intercept
            if (ValueChangedEvent!=null)
            {
                ValueChangedEvent();
            }
            
            // backward compatibility
            if(__EQ_OP_?._SettlementType_?._Settlement__?.settlementType!=null)
            {
                __EQ_OP_._SettlementType_._Settlement__.settlementType.Value=Value;
            }
            else // when IsCashSettlement=true
            {
                if(!String.IsNullOrEmpty(Value))
                {
                    throw new System.Exception("Can not set the SettlementType '"+Value+"'");
                }
            }            
        }
        
        /// <summary>
        /// Deletes the sub-branch of the settlement type being left; unknown codes throw. As in the
        /// exercise type handler, a null code breaks out because C# matches case null by value,
        /// despite its place after default.
        /// </summary>
        public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
        {
            switch (managedModePropertySelectedExtensionCode)
            {
                case "Physical":
                    __EQ_OP_._SettlementType_._Physical_.Delete();
                    break;

                case "Cash":
                    __EQ_OP_._SettlementType_._Cash_.Delete();
                    break;

                case "Election":
                    __EQ_OP_._SettlementType_._Election_.Delete();
                    break;

                default:
                    throw new System.Exception("Unexpected SettlementType ("+managedModePropertySelectedExtensionCode+").");

                case null:
                    // NOTE: we are relying on FrameworkToStudyTrade to handle this particular case for us.
                    break;
            }
        }
        
        /// <summary>
        /// Builds the Physical, Cash or Election sub-branch for the current Value through its
        /// static Build; unknown values throw and null builds nothing.
        /// </summary>
        public override void SetTypedVariables()
        {
            switch (Value)
            {
                case "Physical":
                    __EQ_OP_SettlementTypePhysical_.Build(__EQ_OP_);
                    break;

                case "Cash":
                    __EQ_OP_SettlementTypeCash_.Build(__EQ_OP_);
                    break;

                case "Election":
                    __EQ_OP_SettlementTypeElection_.Build(__EQ_OP_);
                    break;

                default:
                    throw new System.Exception("Unexpected SettlementType ("+Value+").");

                case null:
                    // NOTE: we are relying on FrameworkToStudyTrade to handle this particular case for us.
                    break;
            }
        }
    }
    
    /// <summary>
    /// Strike price; a GUI change recomputes the deal description first and then raises
    /// ValueChangedEvent.
    /// </summary>
    public class __EQ_OP__StrikePrice: TypedPropertyInstance_Decimal 
    {
        public __EQ_OP_ __EQ_OP_;

        public __EQ_OP__StrikePrice(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.StrikePrice)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        public event EventDelegate ValueChangedEvent;
        
        public override void ValueChanged_OccuringInTheGui()
        {
            __EQ_OP_.DealDescription.Compute();

            // intercept
            if (ValueChangedEvent!=null)
            {
                ValueChangedEvent();
            }
        }

    }
    
    /// <summary>
    /// Option count. A GUI change raises ValueChangedEvent first, then recomputes and re-triggers
    /// EconomicalQuantity, and last recomputes the deal description.
    /// </summary>
    public class __EQ_OP__NumberOfOptions: TypedPropertyInstance_Integer
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__NumberOfOptions(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.NumberOfOptions)
        {
            __EQ_OP_ = __eq_op_;
        }
        
        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        public event EventDelegate ValueChangedEvent;
        
        public override void ValueChanged_OccuringInTheGui()
        {
            // intercept
            if (ValueChangedEvent!=null)
            {
                ValueChangedEvent();
            }
            
            // KEEP, TO FORCE THE COERENCE
            // NOTE: it is the job of the compute() function to ensure the coherency of the EconomicalQuantity AND call ValueChanged_OccuringInTheGui, if the value had been changed.
            __EQ_OP_.EconomicalQuantity.Compute();
            // TriggerChanged is called unconditionally after Compute, whereas per the note above
            // Compute only signals when the value actually changed.
            __EQ_OP_.EconomicalQuantity.TriggerChanged();

            // CHANGING the Deal Description
            __EQ_OP_.DealDescription.Compute();
        }
    }
    
    /// <summary>
    /// Price per option. A GUI change raises ValueChangedEvent, then recomputes PaymentAmountValue
    /// and then the deal description, in that order.
    /// </summary>
    public class __EQ_OP__PricePerOptionValue : TypedPropertyInstance_Decimal
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__PricePerOptionValue(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.PricePerOptionValue)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        public event EventDelegate ValueChangedEvent;
        
        public override void ValueChanged_OccuringInTheGui()
        {
            // intercept
            if (ValueChangedEvent!=null)
            {
                ValueChangedEvent();
            }

            // The PaymentAmountValue
            __EQ_OP_.PaymentAmountValue.Compute();
            
            // CHANGING the Deal Description
            __EQ_OP_.DealDescription.Compute();
        }
    }

    /// <summary>
    /// Currency of the price per option; a change may re-run the GUI handler of
    /// PricePerOptionPercentage in the AEJ percent-input branch.
    /// </summary>
    public class __EQ_OP__PricePerOptionCurrency : TypedPropertyInstance_String
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__PricePerOptionCurrency(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.PricePerOptionCurrency)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        public override void ValueChanged_OccuringInTheGui()
        {
            // Runs only when a strike is set and the owner is an AEJ share with an FX feature. The
            // handler is called directly, not through a value assignment.
            if (__EQ_OP_.StrikePrice.ValueDecimal.HasValue && __EQ_OP_._SH_ != null && __EQ_OP_._SH_._AEJ_ != null && __EQ_OP_._SH_._AEJ_._FxFeature_ != null)
			{
                __EQ_OP_._SH_._AEJ_._EquityOptionPercentInput_.PricePerOptionPercentage.ValueChanged_OccuringInTheGui();
			}
        }
    }

    /// <summary>
    /// Payment amount, derived by Compute from EconomicalQuantity and PricePerOptionValue; the
    /// price-per-option GUI handler is one caller of Compute.
    /// </summary>
    public class __EQ_OP__PaymentAmountValue : TypedPropertyInstance_Decimal
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__PaymentAmountValue(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.PaymentAmountValue)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// If either operand is missing the amount is 0. Otherwise the integer quantity is
        /// converted to decimal, multiplied by the price and rounded to 2 places with midpoints
        /// away from zero. For example, 3 at 1.005 gives 3.015, stored as 3.02, while 150 at 2.345
        /// gives 351.75 unchanged.
        /// </summary>
        public void Compute()
        {
            var booking                 = __EQ_OP_;
            var numberOfOptions                 = booking.EconomicalQuantity.ValueInteger;
            var pricePerOption                 = booking.PricePerOptionValue.ValueDecimal;
            if(numberOfOptions.HasValue && !pricePerOption.HasValue)
            {
                ValueDecimal                 = 0;
            }
            else if(!numberOfOptions.HasValue && pricePerOption.HasValue)
            {
                ValueDecimal                 = 0;
            }
            else if(!numberOfOptions.HasValue && !pricePerOption.HasValue)
            {
                ValueDecimal                 = 0;
            }
            else
            {
                var numberOfOptionsV                 = Convert.ToDecimal( numberOfOptions.Value );
                var pricePerOptionV                 = pricePerOption.Value;
                // Decimal arithmetic holds 1.005 exactly, so a true midpoint such as 3.015 reaches
                // the away-from-zero rule instead of being shifted by binary rounding error.
                ValueDecimal                 = Math.Round( numberOfOptionsV * pricePerOptionV,2, MidpointRounding.AwayFromZero);
            }
        }
    }
    
    /// <summary>
    /// Payment amount currency as a plain string; it adds only the back-reference to its owner,
    /// which Delete clears.
    /// </summary>
    public class __EQ_OP__PaymentAmountCurrency : TypedPropertyInstance_String
    {
        public __EQ_OP_ __EQ_OP_;
        
        public __EQ_OP__PaymentAmountCurrency(__EQ_OP_ __eq_op_) : base(__eq_op_,__eq_op_.TypedExtension.PaymentAmountCurrency)
        {
            __EQ_OP_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_OP_ = null;
            base.Delete();
        }
    }
}
