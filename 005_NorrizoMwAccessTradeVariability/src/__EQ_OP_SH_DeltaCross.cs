/*
 * Defines the delta-cross supplement of a share option trade and its runtime instance with seven
 * typed properties. __EQ_OP_SH_DeltaCross declares each field's label, its XML location under the
 * DeltaCross node of the Swbml document and its screen position; __EQ_OP_SH_DeltaCross_ builds one
 * typed property object per field and tears them down in Delete. Buyer and seller of the shares
 * are derived from the option's parties and from either the deal's delta sign or the put/call
 * type. Instrument id and price currency mirror the master agreement's equity data. Quantity and
 * Delta (%) recompute each other from the option's economical quantity, guarded by the shared
 * Boolean flag.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Globalization;


using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;

namespace Norrizo.MwAccess.TradeVariability
{
    #region == EQ_OP_SH_DeltaCross ==

    public class __EQ_OP_SH_DeltaCross:BaseSupplementExtensionOptional
    {
        #region _ Declaring data _

        public __EQ_OP_SH __EQ_OP_SH;

        public Property_ComboBox_WithoutDisplayedItems_Variable BuyerPartyReference;

        public Property_TextEdit_String SellerPartyReference;

        public Property_WithoutControl_WithoutValue equity;

        public Property_TextEdit_String InstrumentId;

        public Property_WithoutControl_WithoutValue swbPrice;

        public Property_WithoutControl_String PriceCurrency;

        public Property_TextEdit_Decimal PriceAmount;

        public Property_TextEdit_Integer Quantity;

        public Property_TextEdit_Decimal DeltaInPercent;


        #endregion

        #region == Constructor ==

        /// <summary>
        /// Registers as an optional supplement attached to the DeltaCross property of __EQ_OP_SH,
        /// and stores itself in __EQ_OP_SH._DeltaCross so later XML anchoring can reach it.
        /// </summary>
        public __EQ_OP_SH_DeltaCross(RuleSet dataStorage):base(dataStorage, "EQ_OP_SH_DeltaCross", dataStorage.__EQ_OP_SH, "DeltaCross", dataStorage.__EQ_OP_SH.DeltaCross)
        {
            this.__EQ_OP_SH = dataStorage.__EQ_OP_SH;

            // XML ANCHORS
            this.__EQ_OP_SH._DeltaCross = this;

            // XML order under DeltaCross follows the sibling chain: buyerPartyReference,
            // sellerPartyReference, equity (holding instrumentId), swbPrice (holding currency then
            // amount), swbQuantity, swbDelta. Both party references are read from and written to
            // the href attribute.
            BuyerPartyReference = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "BuyerPartyReference", "BUYER of the Shares", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.__EQ_OP_SH.DeltaCross, "buyerPartyReference", new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())), new PropertyControlLayout_RelativeToUp(this.__EQ_OP_SH.DeltaCross), IsValuePropagatedToTradeSetLegs.False);
            SellerPartyReference = new Property_TextEdit_String(this, "SellerPartyReference", "SELLER of the Shares", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP_SH.DeltaCross, "sellerPartyReference", new XmlAttributeDefinition_Unique("href"), BuyerPartyReference, new XmlValueExtractor_AttributeValue())), new PropertyControlLayout_RelativeToUp(BuyerPartyReference), null, true, IsValuePropagatedToTradeSetLegs.False);
            equity = new Property_WithoutControl_WithoutValue(this, "equity", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP_SH.DeltaCross, "equity", SellerPartyReference)));
            // The instrumentId element is tagged with a unique instrumentIdScheme attribute whose
            // value is fixed here.
            InstrumentId = new Property_TextEdit_String(this, "InstrumentId", "Share RIC", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, equity, "instrumentId", new XmlAttributeDefinition_Unique("instrumentIdScheme", "http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0"), new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(SellerPartyReference), IsValuePropagatedToTradeSetLegs.False);
            swbPrice = new Property_WithoutControl_WithoutValue(this, "swbPrice", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP_SH.DeltaCross, "swbPrice", equity)));
            PriceCurrency = new Property_WithoutControl_String(this, "PriceCurrency", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swbPrice, "currency", new XmlValueExtractor_NodeValue())), IsValuePropagatedToTradeSetLegs.False);
            // PriceAmount gets no layout yet because the Quantity property it is placed under does
            // not exist at this point; it is assigned two lines below.
            PriceAmount = new Property_TextEdit_Decimal(this, "PriceAmount", "Share Price", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swbPrice, "amount", PriceCurrency, new XmlValueExtractor_NodeValue())), null, IsValuePropagatedToTradeSetLegs.False);
            Quantity = new Property_TextEdit_Integer(this, "Quantity", "Quantity", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP_SH.DeltaCross, "swbQuantity", swbPrice, new XmlValueExtractor_NodeValue())), null, IsValuePropagatedToTradeSetLegs.False);
            // Screen order is built from these RelativeToUp links: Buyer, Seller, InstrumentId,
            // Delta, Quantity, Price. This differs from the XML order, where quantity comes before
            // delta.
            PriceAmount.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(Quantity);
            DeltaInPercent = new Property_TextEdit_Decimal(this, "DeltaInPercent", "Delta (%)", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP_SH.DeltaCross, "swbDelta", Quantity, new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(InstrumentId), IsValuePropagatedToTradeSetLegs.False);
            // Quantity is positioned only now because it sits under DeltaInPercent, which was
            // created after it.
            Quantity.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(DeltaInPercent);
      
        }


        #endregion
    }


    public class __EQ_OP_SH_DeltaCross_:TypedExtensionInstance
    {
        public __EQ_OP_SH_ __EQ_OP_SH_;

        public __EQ_OP_SH_DeltaCross TypedExtension;

        public __EQ_OP_SH_DeltaCross__BuyerPartyReference BuyerPartyReference;

        public __EQ_OP_SH_DeltaCross__SellerPartyReference SellerPartyReference;

        public __EQ_OP_SH_DeltaCross__InstrumentId InstrumentId;

        public __EQ_OP_SH_DeltaCross__PriceCurrency PriceCurrency;

        public __EQ_OP_SH_DeltaCross__PriceAmount PriceAmount;

        public __EQ_OP_SH_DeltaCross__Quantity Quantity;

        public __EQ_OP_SH_DeltaCross__DeltaInPercent DeltaInPercent;

        // INDICATORS
        public bool Boolean;

        #region _ Constructor _

        /// <summary>
        /// Registers itself as the _DeltaCross_ of the __EQ_OP_SH_ instance before building the
        /// properties, so each property constructor can already reach TypedExtension and the parent
        /// chain. SellerPartyReference and DeltaInPercent are created after the properties that
        /// refer to them; handlers in those properties only look them up when they run.
        /// </summary>
        public __EQ_OP_SH_DeltaCross_(__EQ_OP_SH_ __eq_op_sh):  base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_SH_DeltaCross)
        {
            this.__EQ_OP_SH_ = __eq_op_sh;
            this.__EQ_OP_SH_._DeltaCross_ = this;
            TypedExtension = RuleSet.__EQ_OP_SH_DeltaCross;

            BuyerPartyReference = new __EQ_OP_SH_DeltaCross__BuyerPartyReference(this);
            SellerPartyReference = new __EQ_OP_SH_DeltaCross__SellerPartyReference(this);
            InstrumentId = new __EQ_OP_SH_DeltaCross__InstrumentId(this);
            PriceCurrency = new __EQ_OP_SH_DeltaCross__PriceCurrency(this);
            PriceAmount = new __EQ_OP_SH_DeltaCross__PriceAmount(this);
            Quantity = new __EQ_OP_SH_DeltaCross__Quantity(this);
            DeltaInPercent = new __EQ_OP_SH_DeltaCross__DeltaInPercent(this);
        }
    
        #endregion

        public override void Delete()
        {
            BuyerPartyReference.Delete();
            BuyerPartyReference = null;

            SellerPartyReference.Delete();
            SellerPartyReference = null;

            InstrumentId.Delete();
            InstrumentId = null;

            PriceCurrency.Delete();
            PriceCurrency = null;

            PriceAmount.Delete();
            PriceAmount = null;

            Quantity.Delete();
            Quantity = null;

            DeltaInPercent.Delete();
            DeltaInPercent = null;

            TypedExtension = null;

            // Unlinks itself from the parent so the parent no longer sees a live delta-cross
            // instance.
            this.__EQ_OP_SH_._DeltaCross_ = null;
            this.__EQ_OP_SH_ = null;

            base.Delete();
        }
    }
    #endregion
    #region == __EQ_OP_SH_DeltaCross__BuyerPartyReference ==

    /// <summary>
    /// Buyer of the shares, chosen from the legal entity BICs already present in the document.
    /// </summary>
    public class __EQ_OP_SH_DeltaCross__BuyerPartyReference:TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;

        #endregion

        public __EQ_OP_SH_DeltaCross__BuyerPartyReference(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.BuyerPartyReference)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;

            partyAlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
            partyBlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;

            // Only value changes made while loading XML re-adapt this property and the seller;
            // both parties share one handler.
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
        }

        public override void Delete()
        {
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(party_legalEntityBIC_ValueChangedEvent);

            partyBlegalEntityBIC = null;
            partyAlegalEntityBIC = null;

            this.__EQ_OP_SH_DeltaCross_ = null;


            base.Delete();
        }

        private void party_legalEntityBIC_ValueChangedEvent()
        {
            DocumentTypeInstance._ProductTypeSelecting_.AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(this, __EQ_OP_SH_DeltaCross_.SellerPartyReference);
        }

        public override void InitializeItemList()
        {
            // The choice list is whatever BICs _ProductTypeSelecting_ reports at this moment.
            String[] alreadyExistingLegalEntityBICs = DocumentTypeInstance._ProductTypeSelecting_.AlreadyExistingLegalEntityBICs();
            SetItemList(alreadyExistingLegalEntityBICs);
        }

        public override void InitializeValue()
        {
            // Trade-set members get no derived parties.
            if (DocumentTypeInstance.BelongsToTradeSet() == true)
            {
                return;
            }

            __EQ_OP_ __eq_op__ = __EQ_OP_SH_DeltaCross_.__EQ_OP_SH_.__EQ_OP_;

            // Direction
            String legalEntityBuyingTheOptions = __eq_op__.LegalEntityBuyingTheOptions.Value;
            // The shares go opposite to the option's economic exposure. When the deal has a
            // nonzero delta and no synthetic hedge, its sign decides the direction; otherwise the
            // put/call type decides. A null party is skipped and keeps its previous value.
            String legalEntitySellingTheOptions = __eq_op__.LegalEntitySellingTheOptions.Value;
            String putOrCall = __eq_op__.OptionType.Value;

            UtsDeal utsDeal = this.DocumentTypeInstance.UtsDeal;
            // Example: DeltaPercent -25 with no synthetic hedge takes the else branch, so the
            // option buyer becomes the share buyer and the option seller the share seller. A null
            // DeltaPercent, a zero delta or a synthetic hedge falls through to the put/call rule.
            if (utsDeal != null
                    && utsDeal.DeltaPercent.HasValue
                    && (utsDeal.DeltaPercent.Value != 0m)
                    && (utsDeal.HasSyntheticHedge == false)
                    )
            {
                if (utsDeal.DeltaPercent.Value > 0)
                {
                    if (legalEntityBuyingTheOptions != null)
                    {
                        __EQ_OP_SH_DeltaCross_.SellerPartyReference.Value = legalEntityBuyingTheOptions;
                    }
                    if (legalEntitySellingTheOptions != null)
                    {
                        this.Value = legalEntitySellingTheOptions;
                    }
                }
                else
                {
                    if (legalEntityBuyingTheOptions != null)
                    {
                        this.Value = legalEntityBuyingTheOptions;
                    }
                    if (legalEntitySellingTheOptions != null)
                    {
                        __EQ_OP_SH_DeltaCross_.SellerPartyReference.Value = legalEntitySellingTheOptions;
                    }
                }
                // Returning here keeps the put/call rule from overwriting the delta-based choice.
                return;
            }

            // A missing option type leaves both parties unset.
            if (putOrCall == null)
            {
                return;
            }

            switch (putOrCall)
            {
                // A call has the option seller buying the shares, which matches a positive delta.
                case "Call":

                    if (legalEntityBuyingTheOptions != null)
                    {
                        __EQ_OP_SH_DeltaCross_.SellerPartyReference.Value = legalEntityBuyingTheOptions;
                    }
                    if (legalEntitySellingTheOptions != null)
                    {
                        this.Value = legalEntitySellingTheOptions;
                    }
                    break;

                // A put has the option buyer buying the shares, which matches a negative delta.
                case "Put":

                    if (legalEntityBuyingTheOptions != null)
                    {
                        this.Value = legalEntityBuyingTheOptions;
                    }
                    if (legalEntitySellingTheOptions != null)
                    {
                        __EQ_OP_SH_DeltaCross_.SellerPartyReference.Value = legalEntitySellingTheOptions;
                    }
                    break;

                default:

                    // Any option type other than "Call" or "Put" aborts initialization with
                    // NotSupportedException.
                    throw new System.NotSupportedException("Unexpected OptionType (" + putOrCall + ").");
            }

        }

        #region == PROCESSING ==

        /// <summary>
        /// Legal entity values are converted by _ProductTypeSelecting_ on the way in from XML and
        /// from the GUI; SellerPartyReference uses the same pair of conversions.
        /// </summary>
        public override void ProcessXmlValue(ref String valueReadFromTheXML)
        {
            __EQ_OP_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }


        public override void ProcessGuiValue(ref String valueReadFromTheGUI)
        {
            __EQ_OP_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }

        #endregion

        public override void ValueChanged_OccuringInTheGui()
        {
            // A user choice of buyer makes _ProductTypeSelecting_ set the seller to the other
            // legal entity.
            DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(Value, __EQ_OP_SH_DeltaCross_.SellerPartyReference.PropertyInstance);
        }
    }

    #endregion
    #region == __EQ_OP_SH_DeltaCross__SellerPartyReference ==

    public class __EQ_OP_SH_DeltaCross__SellerPartyReference : TypedPropertyInstance_String
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        #endregion

        public __EQ_OP_SH_DeltaCross__SellerPartyReference(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.SellerPartyReference)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
        }

        public override void Delete()
        {
            this.__EQ_OP_SH_DeltaCross_ = null;

            base.Delete();
        }

        #region == PROCESSING ==

        public override void ProcessXmlValue(ref String valueReadFromTheXML)
        {
            __EQ_OP_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }

        public override void ProcessGuiValue(ref String valueReadFromTheGUI)
        {
            __EQ_OP_SH_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }

        #endregion
    }

    #endregion
    #region == __EQ_OP_SH_DeltaCross__InstrumentId ==

    public class __EQ_OP_SH_DeltaCross__InstrumentId : TypedPropertyInstance_String
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        private _MasterAgreementSelectingEQ__ReutersCode reutersCode;

        #endregion

        public __EQ_OP_SH_DeltaCross__InstrumentId(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.InstrumentId)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;

            reutersCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
            reutersCode.ValueChangedEvent += new EventDelegate(InitializeValue);
        }

        public override void Delete()
        {
            reutersCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            reutersCode = null;

            this.__EQ_OP_SH_DeltaCross_ = null;

            base.Delete();
        }

        /// <summary>
        /// Mirrors the master agreement's Reuters code; the constructor subscription re-runs this
        /// on each change.
        /// </summary>
        public override void InitializeValue()
        {
            Value = reutersCode.Value;
        }
    }

    #endregion
    #region == __EQ_OP_SH_DeltaCross__PriceCurrency ==

    public class __EQ_OP_SH_DeltaCross__PriceCurrency : TypedPropertyInstance_String
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        private _MasterAgreementSelectingEQ__CurrencyCode equityCurrencyCode;

        #endregion

        public __EQ_OP_SH_DeltaCross__PriceCurrency(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.PriceCurrency)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;

            equityCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode;
            equityCurrencyCode.ValueChangedEvent += new EventDelegate(InitializeValue);
        }

        public override void Delete()
        {

            equityCurrencyCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            equityCurrencyCode = null;

            this.__EQ_OP_SH_DeltaCross_ = null;

            base.Delete();
        }

        /// <summary>
        /// Mirrors the master agreement's equity currency, re-run whenever that currency changes.
        /// </summary>
        public override void InitializeValue()
        {
            Value = equityCurrencyCode.Value;
        }
    }

    #endregion
    #region == __EQ_OP_SH_DeltaCross__PriceAmount ==

    public class __EQ_OP_SH_DeltaCross__PriceAmount : TypedPropertyInstance_Decimal
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        #endregion

        public __EQ_OP_SH_DeltaCross__PriceAmount(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.PriceAmount)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;

        }

        public override void Delete()
        {
            this.__EQ_OP_SH_DeltaCross_ = null;

            base.Delete();
        }

        /// <summary>
        /// Defaults the share price to a hedge level. The AEJ percent input is tried first and wins
        /// if its hedge level is set; otherwise the nested JP percent input is tried. If neither
        /// branch has a hedge level, the current value is left unchanged.
        /// </summary>
        public override void InitializeValue()
        {
            __EQ_OP_SH_ __eq_op_sh = __EQ_OP_SH_DeltaCross_.__EQ_OP_SH_;

            if (__eq_op_sh._AEJ_ != null)
            {
                if (__eq_op_sh._AEJ_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal != null)
                {
                    ValueDecimal = __eq_op_sh._AEJ_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
                    return;
                }
            }
            if (__eq_op_sh._JP_ != null)
            {
                if (__eq_op_sh._JP_._EquityOptionPercentInput_ != null)
                {
                    if (__eq_op_sh._JP_._EquityOptionPercentInput_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal != null)
                    {
                        ValueDecimal = __eq_op_sh._JP_._EquityOptionPercentInput_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
                    }
                }
            }
        }
   
    }

    #endregion
    #region == __EQ_OP_SH_DeltaCross__Quantity ==

    public class __EQ_OP_SH_DeltaCross__Quantity : TypedPropertyInstance_Integer
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        private __EQ_OP__EconomicalQuantity __eq_op__EconomicalQuantity;

        #endregion

        public __EQ_OP_SH_DeltaCross__Quantity(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.Quantity)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;

            __eq_op__EconomicalQuantity = __EQ_OP_SH_DeltaCross_.__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity;
            // Each change of the option's economical quantity recomputes the share quantity from
            // the current delta.
            __eq_op__EconomicalQuantity.Changed += new EventDelegate(Compute);
        }

        public override void Delete()
        {
            __eq_op__EconomicalQuantity.Changed -= new EventDelegate(Compute);
            __eq_op__EconomicalQuantity = null;

            this.__EQ_OP_SH_DeltaCross_ = null;

            base.Delete();
        }

        /// <summary>
        /// Returns true, after a message box, for an empty or negative entry, and false otherwise.
        /// The text is parsed as a decimal with the invariant culture, so a non-numeric entry makes
        /// Decimal.Parse throw a FormatException.
        /// </summary>
        public override bool BeforeChanging(Object oldValue, Object newValue)
        {
            if ((String)newValue == "")
            {
                MessageBox.Show("The value of 'Quantity' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
                return true;
            }
            if (Decimal.Parse((String)newValue, CultureInfo.InvariantCulture) < 0)
            {
                MessageBox.Show("The value of 'Quantity' must be positive.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
                return true;
            }
            return false;
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Skipped while DeltaInPercent.Compute is writing, so a computed value does not start
            // another recomputation.
            if (__EQ_OP_SH_DeltaCross_.Boolean)
            {
                return;
            }
            // A quantity typed by the user recomputes delta instead of being overwritten.
            __EQ_OP_SH_DeltaCross_.DeltaInPercent.Compute();
        }

        /// <summary>
        /// Quantity = economical quantity × delta / 100, rounded half away from zero. Example:
        /// 1,250 × 12.5 / 100 = 156.25 → 156; 1,000 × 0.05 / 100 = 0.5 → 1. A missing economical
        /// quantity or delta yields 0.
        /// </summary>
        public void Compute()
        {

            Nullable<Int64> economicalQuantity = __EQ_OP_SH_DeltaCross_.__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.ValueInteger;
            Nullable<Decimal> deltaInPercent = __EQ_OP_SH_DeltaCross_.DeltaInPercent.ValueDecimal;

            if(economicalQuantity == null)
            {
                ValueInteger = 0;
            }
            else if (deltaInPercent == null)
            {
                ValueInteger = 0;
            }
            else
            {
                Decimal alpha = Convert.ToDecimal(economicalQuantity.Value) * deltaInPercent.Value / 100m;
                Decimal beta = Math.Round(alpha, 0, MidpointRounding.AwayFromZero);
                ValueInteger = Convert.ToInt64(beta);
            }
        }
    }
    #endregion

    #region == __EQ_OP_SH_DeltaCross__DeltaInPercent ==

    public class __EQ_OP_SH_DeltaCross__DeltaInPercent : TypedPropertyInstance_Decimal
    {
        #region _ Links _

        public __EQ_OP_SH_DeltaCross_ __EQ_OP_SH_DeltaCross_;

        #endregion

        public __EQ_OP_SH_DeltaCross__DeltaInPercent(__EQ_OP_SH_DeltaCross_ __eq_op_sh_deltaCross_) : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.DeltaInPercent)
        {
            this.__EQ_OP_SH_DeltaCross_ = __eq_op_sh_deltaCross_;
        }

        public override void Delete()
        {
            this.__EQ_OP_SH_DeltaCross_ = null;

            base.Delete();
        }

        /// <summary>
        /// Initializes from the deal's DeltaPercent when a deal is attached; no deal or no delta
        /// leaves the value as is.
        /// </summary>
        public override void InitializeValue()
        {
            UtsDeal utsDeal = this.DocumentTypeInstance.UtsDeal;
            if (utsDeal == null)
            {
                return;
            }
            // Only the magnitude is kept; the sign is read separately by
            // BuyerPartyReference.InitializeValue to choose which party buys the shares.
            if (utsDeal.DeltaPercent.HasValue)
            {
                // REF EQ-20200324-1
                ValueDecimal = Math.Abs((decimal)utsDeal.DeltaPercent);
            }
        }


        /// <summary>
        /// Same checks as Quantity.BeforeChanging: returns true with a message for an empty or
        /// negative entry, otherwise false.
        /// </summary>
        public override bool BeforeChanging(Object oldValue, Object newValue)
        {
            if ((String)newValue == "")
            {
                MessageBox.Show("The value of 'Delta (%)' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
                return true;
            }
            if (Decimal.Parse((String)newValue, CultureInfo.InvariantCulture) < 0)
            {
                MessageBox.Show("The value of 'Delta (%)' must be positive.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");
                return true;
            }
            return false;
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            if (__EQ_OP_SH_DeltaCross_.Boolean)
            {
                return;
            }

            // A delta typed by the user recomputes the share quantity.
            __EQ_OP_SH_DeltaCross_.Quantity.Compute();
        }

        /// <summary>
        /// Delta = quantity / economical quantity × 100, rounded half away from zero to 5 decimals.
        /// Example: 156 / 1,250 × 100 = 12.48. A zero economical quantity gives 0 instead of a
        /// division by zero.
        /// </summary>
        public void Compute()
        {

            Nullable<Int64> economicalQuantity = __EQ_OP_SH_DeltaCross_.__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.ValueInteger;
            Nullable<Int64> quantity = __EQ_OP_SH_DeltaCross_.Quantity.ValueInteger;

            Decimal economicalQuantity_decimal;
            Decimal quantity_decimal;

            // If either input is missing, or the economical quantity is zero, Delta becomes 0.
            if (economicalQuantity == null || economicalQuantity.Value == 0)
            {
                ValueDecimal = 0;
                return;
            }
            else if (quantity == null)
            {
                ValueDecimal = 0;
                return;
            }
            else
            {
                economicalQuantity_decimal = Convert.ToDecimal(economicalQuantity.Value);
                quantity_decimal = Convert.ToDecimal(quantity.Value);
            }
            // The flag is raised only around this write, so the GUI-change handlers of Quantity
            // and DeltaInPercent return early until it is lowered again.
            __EQ_OP_SH_DeltaCross_.Boolean = true;
            ValueDecimal = Math.Round(quantity.Value / economicalQuantity_decimal * 100m, 5, MidpointRounding.AwayFromZero);
            __EQ_OP_SH_DeltaCross_.Boolean = false;
        }

        /// <summary>
        /// A percentage typed in the GUI becomes a fraction: "12.5" → 0.125 → "0.125", and "50" →
        /// 0.5 → "0.50". Empty text is passed through unchanged.
        /// </summary>
        public override void ProcessGuiValue(ref String valueReadFromTheGUI)
        {
            if (valueReadFromTheGUI != "")
            {
                Decimal valueInPercent = Decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                valueInPercent = valueInPercent / 100m;
                valueReadFromTheGUI = valueInPercent.ToString("0.00####", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reverses ProcessGuiValue for XML input: "0.125" → 12.5 → "12.50". Empty text is passed
        /// through unchanged.
        /// </summary>
        public override void ProcessXmlValue(ref String valueReadFromTheXML)
        {
            if (valueReadFromTheXML != "")
            {
                Decimal value = Decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                value = value * 100m;
                valueReadFromTheXML = value.ToString("##0.00####", CultureInfo.InvariantCulture);
            }
        }
    }

    #endregion
}
