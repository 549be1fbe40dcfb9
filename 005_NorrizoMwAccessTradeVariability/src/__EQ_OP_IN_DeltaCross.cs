/*
 * Defines the optional DeltaCross supplement of __EQ_OP_IN and its per-document behaviour. The
 * definition class declares each property, where its XML node goes (first child, after a named
 * sibling, or last child, plus any attribute and how the value is read) and which control it sits
 * below in the GUI. Because properties name earlier ones as siblings or anchors, the construction
 * order matters. The instance class creates one typed property instance per property and deletes
 * them all in Delete. Buyer and seller are filled from the option's legal entities, swapped or not
 * depending on the deal's delta sign or the option type. Description, Maturity and PriceCurrency
 * follow the equity master agreement's ReutersCode or CurrencyCode by re-running InitializeValue
 * when those values change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using log4net.Layout;

using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;


namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Each property's XML position and GUI anchor are fixed in the constructor. The resulting XML
    /// order under DeltaCross is buyerPartyReference, sellerPartyReference, future (instrumentId,
    /// description, maturity), swbPrice (currency, amount), swbQuantity, swbDelta.
    /// </summary>
    public class __EQ_OP_IN_DeltaCross : BaseSupplementExtensionOptional
    {
        public __EQ_OP_IN __EQ_OP_IN;

        public Property_ComboBox_WithoutDisplayedItems_Variable BuyerPartyReference;

        public Property_TextEdit_String SellerPartyReference;

        /// <summary>
        /// No control and no value: it only stands for the future container node, which
        /// InstrumentId, Description and Maturity insert into.
        /// </summary>
        public Property_WithoutControl_WithoutValue future;

        public Property_TextEdit_String InstrumentId;

        public Property_TextEdit_String Description;

        public Property_ComboBox_WithoutDisplayedItems_Variable Maturity;

        /// <summary>
        /// Like future, it is only a container node, here for currency and amount.
        /// </summary>
        public Property_WithoutControl_WithoutValue swbPrice;

        public Property_WithoutControl_String PriceCurrency;

        public Property_TextEdit_Decimal PriceAmount;

        public Property_TextEdit_Integer Quantity;

        public Property_TextEdit_Decimal DeltaInPercent;

        public __EQ_OP_IN_DeltaCross(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_IN_DeltaCross", dataStorage.__EQ_OP_IN, "DeltaCross", dataStorage.__EQ_OP_IN.DeltaCross)
        {
            __EQ_OP_IN = dataStorage.__EQ_OP_IN; __EQ_OP_IN._DeltaCross = this;

            // Inserted as the first child of the DeltaCross node. Its value is the href attribute,
            // and that attribute is unique on the node.
            BuyerPartyReference = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "BuyerPartyReference", "BUYER of the Shares",
                    new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_OP_IN.DeltaCross, "buyerPartyReference", new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())
                    ),
                    new PropertyControlLayout_RelativeToUp(__EQ_OP_IN.DeltaCross),
                    IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            // The XML node is placed directly after the buyer's node, and the control sits below
            // the buyer's control.
            SellerPartyReference = new Property_TextEdit_String(this, "SellerPartyReference", "SELLER of the Shares",
                new PropertyXmlAdapter
                (
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_OP_IN.DeltaCross, "sellerPartyReference", new XmlAttributeDefinition_Unique("href"), BuyerPartyReference, new XmlValueExtractor_AttributeValue())
                ),
                new PropertyControlLayout_RelativeToUp(BuyerPartyReference),
                IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            future = new Property_WithoutControl_WithoutValue(this, "future",
                    new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_OP_IN.DeltaCross, "future", SellerPartyReference)
                    ));

            // The first child of future, with a unique instrumentIdScheme attribute, and its value
            // is the node text. Unlike the party fields, its value is propagated to trade-set
            // legs.
            InstrumentId = new Property_TextEdit_String(this, "InstrumentId", "RIC",
                    new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, future, "instrumentId", new XmlAttributeDefinition_Unique("instrumentIdScheme", "http://www.swapswire.com/spec/2005/future-id-1-0"), new XmlValueExtractor_NodeValue())
                    ),
                    new PropertyControlLayout_RelativeToUp(parentProperty: SellerPartyReference),
                    IsMandatory: false, IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.True);
            InstrumentId.IsMandatory = false;

            // The optional-node extractor lets a document without a description node still load.
            // The value is propagated to trade-set legs, as InstrumentId's is.
            Description = new Property_TextEdit_String(this, "Description", "Index",
                    new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, future, "description", new XmlAttributeDefinition_None(), InstrumentId, new XmlValueExtractor_OptionalNodeValue(""))
                    ),
                    new PropertyControlLayout_RelativeToUp(InstrumentId),
                    IsMandatory: false, IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.True);
            Description.IsMandatory = false;

            // Appended as the last child of future, so it follows instrumentId and description.
            Maturity = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "Maturity", "Future Maturity",
                    new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, future, "maturity", new XmlAttributeDefinition_None(), new XmlValueExtractor_NodeValue())
                    ),
                    new PropertyControlLayout_RelativeToUp(Description),
                    IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            swbPrice = new Property_WithoutControl_WithoutValue(this, "swbPrice",
                    new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_OP_IN.DeltaCross, "swbPrice", future)
                    ));

            // Has no GUI control. Its value comes only from XML or from
            // __EQ_OP_IN_DeltaCross__PriceCurrency.InitializeValue.
            PriceCurrency = new Property_WithoutControl_String(this, "PriceCurrency",
                new PropertyXmlAdapter
                (
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swbPrice, "currency", new XmlValueExtractor_NodeValue())
                ),
                IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            PriceAmount = new Property_TextEdit_Decimal(this, "PriceAmount", "Future Price",
                new PropertyXmlAdapter
                    (
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swbPrice, "amount", PriceCurrency, new XmlValueExtractor_NodeValue())
                    ),
                IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            Quantity = new Property_TextEdit_Integer(this, "Quantity", "Quantity",
                new PropertyXmlAdapter
                (
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_OP_IN.DeltaCross, "swbQuantity", swbPrice, new XmlValueExtractor_NodeValue())
                ),
                IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            // Set once Quantity exists. The final on-screen order is buyer, seller, InstrumentId,
            // Description, Maturity, DeltaInPercent, Quantity, PriceAmount.
            PriceAmount.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(Quantity);

            // In XML it comes after swbQuantity, but on screen it sits right below Maturity, ahead
            // of Quantity.
            DeltaInPercent = new Property_TextEdit_Decimal(this, "DeltaInPercent", "Delta (%)",
                new PropertyXmlAdapter
                (
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_OP_IN.DeltaCross, "swbDelta", Quantity, new XmlValueExtractor_NodeValue())
                ),
                new PropertyControlLayout_RelativeToUp(Maturity),
                IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False);

            // Quantity is re-anchored below DeltaInPercent, which could only be done after
            // DeltaInPercent was created.
            Quantity.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(DeltaInPercent);
        }
    }

    public class __EQ_OP_IN_DeltaCross_ : TypedExtensionInstance
    {
        public __EQ_OP_IN_ __EQ_OP_IN_;
        public __EQ_OP_IN_DeltaCross TypedExtension;

        public __EQ_OP_IN_DeltaCross__BuyerPartyReference BuyerPartyReference;

        public __EQ_OP_IN_DeltaCross__SellerPartyReference SellerPartyReference;

        public __EQ_OP_IN_DeltaCross__InstrumentId InstrumentId;

        public __EQ_OP_IN_DeltaCross__Description Description;

        public __EQ_OP_IN_DeltaCross__Maturity Maturity;

        public __EQ_OP_IN_DeltaCross__PriceCurrency PriceCurrency;

        public __EQ_OP_IN_DeltaCross__PriceAmount PriceAmount;

        public __EQ_OP_IN_DeltaCross__Quantity Quantity;

        public __EQ_OP_IN_DeltaCross__DeltaInPercent DeltaInPercent;

        public bool Boolean;

        /// <summary>
        /// The property instances are created in declaration order. Each one reads its definition
        /// from TypedExtension, so that field must be set before them.
        /// </summary>
        public __EQ_OP_IN_DeltaCross_(__EQ_OP_IN_ __eq_op_sh)
            : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_IN_DeltaCross)
        {
            __EQ_OP_IN_ = __eq_op_sh; __EQ_OP_IN_._DeltaCross_ = this; TypedExtension = RuleSet.__EQ_OP_IN_DeltaCross;

            BuyerPartyReference = new __EQ_OP_IN_DeltaCross__BuyerPartyReference(this);

            SellerPartyReference = new __EQ_OP_IN_DeltaCross__SellerPartyReference(this);

            InstrumentId = new __EQ_OP_IN_DeltaCross__InstrumentId(this);

            Description = new __EQ_OP_IN_DeltaCross__Description(this);

            Maturity = new __EQ_OP_IN_DeltaCross__Maturity(this);

            PriceCurrency = new __EQ_OP_IN_DeltaCross__PriceCurrency(this);

            PriceAmount = new __EQ_OP_IN_DeltaCross__PriceAmount(this);

            Quantity = new __EQ_OP_IN_DeltaCross__Quantity(this);

            DeltaInPercent = new __EQ_OP_IN_DeltaCross__DeltaInPercent(this);
        }

        #region Delete
        /// <summary>
        /// Every child's Delete is called before its field is nulled, which lets the children with
        /// event subscriptions detach their handlers. The parent's slot is cleared last, before the
        /// base cleanup.
        /// </summary>
        public override void Delete()
        {
            BuyerPartyReference.Delete(); BuyerPartyReference = null;
            SellerPartyReference.Delete(); SellerPartyReference = null;
            InstrumentId.Delete(); InstrumentId = null;
            Description.Delete(); Description = null;
            Maturity.Delete(); Maturity = null;
            PriceCurrency.Delete(); PriceCurrency = null;
            PriceAmount.Delete(); PriceAmount = null;
            Quantity.Delete(); Quantity = null;
            DeltaInPercent.Delete(); DeltaInPercent = null;
            TypedExtension = null;
            __EQ_OP_IN_._DeltaCross_ = null; __EQ_OP_IN_ = null;
            base.Delete();
        }
        #endregion
    }

    public class __EQ_OP_IN_DeltaCross__BuyerPartyReference : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

        /// <summary>
        /// Both BIC properties are kept so that Delete can unsubscribe from the same objects it
        /// subscribed to.
        /// </summary>
        _ProductTypeSelecting_Party__Party__LegalEntityBIC partyAlegalEntityBIC;
        _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBlegalEntityBIC;

        public __EQ_OP_IN_DeltaCross__BuyerPartyReference(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
            : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.BuyerPartyReference)
        {
            __EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_;

            partyAlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
            partyBlegalEntityBIC = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;

            // Listens only to changes raised while loading from XML, for both parties.
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml += new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
        }

        #region Delete
        public override void Delete()
        {
            // Removing a freshly built delegate works because delegates with the same target and
            // method compare equal.
            partyBlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
            partyAlegalEntityBIC.ValueChangedEvent_WhileLoadingFromXml -= new EventDelegate(party_legalEntityBIC_ValueChangedEvent);
            partyBlegalEntityBIC = null;
            partyAlegalEntityBIC = null;
            __EQ_OP_IN_DeltaCross_ = null;
            base.Delete();
        }
        #endregion

        /// <summary>
        /// Hands both the buyer and seller properties to the shared adapter, which can adjust them
        /// after a party BIC has changed.
        /// </summary>
        void party_legalEntityBIC_ValueChangedEvent() { DocumentTypeInstance._ProductTypeSelecting_.AdaptLegalEntityBICsAfterPartyAOrPartyBValueHasChanged(this, __EQ_OP_IN_DeltaCross_.SellerPartyReference); }

        #region Initialization
        public override void InitializeItemList()
        {
            // The choices are the legal-entity BICs already present in the document.
            string[] shortnames = DocumentTypeInstance._ProductTypeSelecting_.AlreadyExistingLegalEntityBICs();
            SetItemList(shortnames);
        }

        /// <summary>
        /// Skipped for trade-set members. A nonzero DeltaPercent with no synthetic hedge decides
        /// the sides. With +25, the option buyer becomes the DeltaCross seller and the option
        /// seller becomes the buyer. With -25, both keep their roles. Otherwise OptionType decides:
        /// Call swaps the sides as a positive delta does, Put keeps them as a negative delta does,
        /// null leaves both unset, and any other value throws NotSupportedException. A null legal
        /// entity leaves its side unchanged.
        /// </summary>
        public override void InitializeValue()
        {
            if (DocumentTypeInstance.BelongsToTradeSet()) { return; }
            __EQ_OP_ __eq_op_sh = __EQ_OP_IN_DeltaCross_.__EQ_OP_IN_.__EQ_OP_;
            String LegalEntityBuyingTheOptions = __eq_op_sh.LegalEntityBuyingTheOptions.Value;
            String LegalEntitySellingTheOptions = __eq_op_sh.LegalEntitySellingTheOptions.Value;
            String OptionType = __eq_op_sh.OptionType.Value;
            UtsDeal utsDeal = DocumentTypeInstance.UtsDeal;
            if (utsDeal != null && utsDeal.DeltaPercent != null && utsDeal.DeltaPercent != 0 && !utsDeal.HasSyntheticHedge)
            {
                if (utsDeal.DeltaPercent.Value > 0)
                {
                    if (LegalEntityBuyingTheOptions!=null) { __EQ_OP_IN_DeltaCross_.SellerPartyReference.Value = LegalEntityBuyingTheOptions; } //Inverted for Delta Cross transactions
                    if (LegalEntitySellingTheOptions!=null) { Value = LegalEntitySellingTheOptions; }
                }
                else
                {
                   if (LegalEntityBuyingTheOptions!=null) { Value = LegalEntityBuyingTheOptions; }
                   if (LegalEntitySellingTheOptions!=null) { __EQ_OP_IN_DeltaCross_.SellerPartyReference.Value = LegalEntitySellingTheOptions; }
                }
            }
            else
            {
               switch (OptionType)
               {
                   case null:
                       break;
                   case "Call":
                       if (LegalEntityBuyingTheOptions!=null) { __EQ_OP_IN_DeltaCross_.SellerPartyReference.Value = LegalEntityBuyingTheOptions; } //Inverted for Delta Cross transactions
                       if (LegalEntitySellingTheOptions!=null) { Value = LegalEntitySellingTheOptions; }
                       break;
                   case "Put":
                       if (LegalEntityBuyingTheOptions!=null) { Value = LegalEntityBuyingTheOptions; }
                       if (LegalEntitySellingTheOptions!=null) { __EQ_OP_IN_DeltaCross_.SellerPartyReference.Value = LegalEntitySellingTheOptions; }
                       break;
                   default: throw new NotSupportedException("Unexpected OptionType (" + OptionType + ").");
               }
            }
        }
        #endregion

        #region ProcessXmlAndGuiValues
        /// <summary>
        /// Values read from XML and typed in the GUI go through the same legal-entity processors as
        /// the seller's values.
        /// </summary>
        public override void ProcessXmlValue(ref String valueReadFromTheXML) { __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML); }
        public override void ProcessGuiValue(ref String valueReadFromTheGUI) { __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI); }
        #endregion

        /// <summary>
        /// A GUI edit of the buyer makes the shared helper put the opposite legal entity into the
        /// seller property.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui() { DocumentTypeInstance._ProductTypeSelecting_.UpdateTheOppositeLegalEntityBICPropertyWithTheOppositeValueOfTheProvidedValue(Value, __EQ_OP_IN_DeltaCross_.SellerPartyReference.PropertyInstance); }
    }

    public class __EQ_OP_IN_DeltaCross__SellerPartyReference : TypedPropertyInstance_String
    {
        public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

        public __EQ_OP_IN_DeltaCross__SellerPartyReference(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
            : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.SellerPartyReference)
        { __EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_; }

        #region Delete
        public override void Delete() { __EQ_OP_IN_DeltaCross_ = null; base.Delete(); }
        #endregion

        #region ProcessXmlAndGuiValues
        public override void ProcessXmlValue(ref String valueReadFromTheXML) { __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML); }

        public override void ProcessGuiValue(ref String valueReadFromTheGUI) { __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI); }
        #endregion
    }

    public class __EQ_OP_IN_DeltaCross__InstrumentId : TypedPropertyInstance_String
    {
        public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

        _MasterAgreementSelectingEQ__ReutersCode reutersCode;

        /// <summary>
        /// When ReutersCode changes, the inherited InitializeValue runs, because this class does
        /// not override it.
        /// </summary>
        public __EQ_OP_IN_DeltaCross__InstrumentId(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
            : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.InstrumentId)
        { __EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_; reutersCode = __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode; reutersCode.ValueChangedEvent += new EventDelegate(InitializeValue); }

        #region Delete
        public override void Delete()
        {
            reutersCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            reutersCode = null;
            __EQ_OP_IN_DeltaCross_ = null;
            base.Delete();
        }
        #endregion
    }

    public class __EQ_OP_IN_DeltaCross__Description : TypedPropertyInstance_String
    {
        public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

        _MasterAgreementSelectingEQ__ReutersCode reutersCode;

        public __EQ_OP_IN_DeltaCross__Description(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
            : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.Description)
        { __EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_; reutersCode = __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode; reutersCode.ValueChangedEvent += new EventDelegate(InitializeValue); }

        #region Delete
        public override void Delete()
        {
            reutersCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            reutersCode = null;
            __EQ_OP_IN_DeltaCross_ = null;
            base.Delete();
        }
        #endregion

        #region Initialization
        public override void InitializeValue()
        {
            // Looks up the underlying by the current ReutersCode and appends " FUTURE" to its
            // name. For example, an underlying named ABC gives "ABC FUTURE".
            Equity.UnderlyingRow underlyingRow = DocumentTypeInstance.Equity.Underlying.FindByReutersCode(reutersCode.Value);
            Value = underlyingRow.Name + " FUTURE";
        }
        #endregion
    }

    public class __EQ_OP_IN_DeltaCross__Maturity : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
    {
        public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

        _MasterAgreementSelectingEQ__ReutersCode reutersCode;

        public __EQ_OP_IN_DeltaCross__Maturity(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
            : base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.Maturity)
        { __EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_; reutersCode = __EQ_OP_IN_DeltaCross_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode; reutersCode.ValueChangedEvent += new EventDelegate(InitializeValue); }

        #region Delete
        public override void Delete()
        {
            reutersCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            reutersCode = null;
            __EQ_OP_IN_DeltaCross_ = null;
            base.Delete();
        }
        #endregion

        #region Initialization
        /// <summary>
        /// The index is found by the equity ReutersCode, and the creation date comes from
        /// ValueDate. The list is rebuilt from these each time the item list is initialized.
        /// </summary>
        public override void InitializeItemList()
        {
            var index = DocumentTypeInstance.Equity.Index.FindByReutersCode(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
            var creationDate = DocumentTypeInstance._ProductTypeSelecting_.CreationDate.ValueDate.Value;
            var maturities = GetMaturities(index, creationDate);
            SetItemList(maturities.ToArray());
        }

        /// <summary>
        /// A null index gives an empty list. ParseExact throws FormatException for any expiry not
        /// in yyyy-MM-dd. The comparison is strict, so a future that expires on the creation date
        /// itself is kept.
        /// </summary>
        public static List<string> GetMaturities(Equity.IndexRow index, DateTime creationDate)
        {
            var maturities = new List<string>();
            if (index == null) { return maturities; }
            foreach (Equity.IndexFutureRow indexFutureRow in index.GetIndexFutureRows())
            {
                if (DateTime.ParseExact(indexFutureRow.ExpiryDate, "yyyy-MM-dd",
                                         System.Globalization.CultureInfo.InvariantCulture) < creationDate) { continue; } //DOC125-4418
                maturities.Add(indexFutureRow.ExpiryDate);
            }
            // The strings are fixed-width yyyy-MM-dd digits, so sorting them as text puts them in
            // chronological order, earliest first.
            maturities.Sort();
            return maturities;
        }

        /// <summary>
        /// The deal's TradeHedgeFuture, formatted as yyyy-MM-dd, is chosen if it is one of the
        /// listed maturities. Otherwise the first item, which is the earliest, is chosen. An empty
        /// list leaves the value as it was.
        /// </summary>
        public override void InitializeValue()
        {
            String[] choices = GetItemList();
            UtsDeal utsDeal = DocumentTypeInstance.UtsDeal;
            if (utsDeal != null && utsDeal.TradeHedgeFuture!=null)
            {
                String tradeHedgeFuture = utsDeal.TradeHedgeFuture.Value.ToString("yyyy-MM-dd");
                if (choices.Contains(tradeHedgeFuture)) { Value = tradeHedgeFuture; return; }
            }
            if (choices.Length!=0) { Value = GetItemList()[0]; }
        }
        #endregion
    }

    public class __EQ_OP_IN_DeltaCross__PriceCurrency : TypedPropertyInstance_String
    {
        public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

        _MasterAgreementSelectingEQ__CurrencyCode equityCurrencyCode;

        public __EQ_OP_IN_DeltaCross__PriceCurrency(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
            : base(__eq_op_sh_deltaCross_,__eq_op_sh_deltaCross_.TypedExtension.PriceCurrency)
        { __EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_; equityCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode; equityCurrencyCode.ValueChangedEvent += new EventDelegate(InitializeValue); }

        #region Delete
        public override void Delete()
        {
            equityCurrencyCode.ValueChangedEvent -= new EventDelegate(InitializeValue);
            equityCurrencyCode = null;
            __EQ_OP_IN_DeltaCross_ = null;
            base.Delete();
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Copies the equity currency. Because of the subscription in the constructor, it is copied
        /// again on every change of that currency.
        /// </summary>
        public override void InitializeValue() { Value = equityCurrencyCode.Value; }
        #endregion
    }
}
