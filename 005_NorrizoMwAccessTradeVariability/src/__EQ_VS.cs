/*
 * Defines the equity variance-swap deal type as a set of properties, each pairing an optional form
 * control with an optional mapping into an Swbml or Info XML document. All the work happens in the
 * constructor. It first links this object to the equity market object held by the rule set, then
 * creates the Deal and Holidays tab managers and builds every property in a fixed order. Each XML
 * mapping names a parent property and often a preceding sibling property, and each relative layout
 * names an earlier control. Any property used that way must therefore already be built, or null
 * would be passed in its place.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using Norrizo.MwAccess.TradeVariability;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System;
using DevExpress.XtraGrid.Columns;
using Norrizo.MwAccess;
using System.Xml.Serialization;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data.OleDb;
using System.Collections.Concurrent;
using System.Runtime.Remoting.Lifetime;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraGrid;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;

namespace Norrizo.MwAccess.TradeVariability
{
    //------------------------------
    #region __EQ_VS
    /// <summary>
    /// Market: EQ, DealType: VarianceSwap
    /// </summary>
    public class __EQ_VS : MonoInheritingModeDocumentTypeExtension
    {
        /// <summary>
        /// Holds the rule set's equity market object, and that object's _VS is pointed back here,
        /// giving a two-way link.
        /// </summary>
        public __EQ __EQ;
        public __EQ_VS_SH _SH;
        public __EQ_VS_IN _IN;
        public __EQ_AEJ_VS _AEJ;
        public __EQ_AM_VS _AM;
        public __EQ_EU_VS _EU;
        public __EQ_JP_VS _JP;
        public TabPageControlManager _tab__Deal;
        public TabPageControlManager _tab__Holidays;
        public Property_ComboBox_WithoutDisplayedItems_Variable LegalEntityNameBuyingTheVarSwaps;
        public Property_TextEdit_String LegalEntityBuyingTheVarSwaps;
        public Property_TextEdit_String LegalEntityNameSellingTheVarSwaps;
        public Property_TextEdit_String LegalEntitySellingTheVarSwaps;
        public Property_WithoutControl_WithoutValue varianceLeg;
        public Property_WithoutControl_String PayerPartyReference;
        public Property_WithoutControl_String ReceiverPartyReference;
        public Property_CheckBox HasListedExpiryDateEntry;
        public Property_WithoutControl_WithoutValue equityValuation;
        public Property_WithoutControl_WithoutValue valuationDate;
        public Property_WithoutControl_WithoutValue equityAmount;
        public Property_WithoutControl_WithoutValue observationStartDate;
        public Property_WithoutControl_WithoutValue variance;
        public Property_WithoutControl_Boolean IsClosingLevel_XmlReadingOnly;
        public Property_WithoutControl_Boolean IsInitialLevel_XmlReadingOnly;
        public Property_WithoutControl_WithoutValue varianceAmount;
        public Property_TextEdit_Decimal VolatilityStrike;
        public Property_TextEdit_Decimal VarianceStrikePrice;
        public Property_TextEdit_Decimal VegaNotionalAmount;
        public Property_TextEdit_String VarianceAmountCurrency;
        public Property_TextEdit_Decimal VarianceAmountValue;
        public Property_WithoutControl_WithoutValue cashSettlement;
        public Property_TextEdit_Integer ExpectedN;
        public Property_CheckBox NonStandardN;
        public Property_WithoutControl_WithoutValue cashSettlementPaymentDate;
        public Property_WithoutControl_WithoutValue relativeDate;
        public Property_TextEdit_Integer PeriodMultiplier;
        public Property_WithoutControl_WithoutValue period;
        public Property_WithoutControl_WithoutValue dayType;
        public Property_WithoutControl_WithoutValue businessDayConvention;
        public Property_WithoutControl_WithoutValue dateRelativeTo;
        public Property_TextEdit_Integer NumberOfDays;
        public Property_TextEdit_Integer NumberOfWeekEndDays;
        public Property_TextEdit_Integer NumberOfHolidays;
        public Property_TextEdit_Integer NumberOfWorkingDays;
        public Property_Grid HolidayDates;
        public Property_WithoutControl_String DealDescription;
        public Property_WithoutControl_String TradeDirectionDiagram;
        public __EQ_VS_ListedExpiryDateEntry _ListedExpiryDateEntry;
        public __EQ_VS_ValuationDate_GuiOnly _ValuationDate_GuiOnly;
        public __EQ_VS_ObservationStartDate_GuiOnly _ObservationStartDate_GuiOnly;

        /// <summary>
        /// ruleSet.__EQ is read while the base-constructor arguments are evaluated, so a null
        /// ruleSet fails before any base code runs. "EQ_VS" and "VS" are the key and short
        /// deal-type name passed up.
        /// </summary>
        public __EQ_VS(RuleSet ruleSet)
        : base(ruleSet, "EQ_VS", ruleSet.__EQ, "VS")
        {
            // Read through the inherited RuleSet rather than the ruleSet argument. The next line
            // then registers this instance as the market's VS extension.
            __EQ = this.RuleSet.__EQ;
            __EQ._VS = this;

            // Each manager is kept both in a field and in a local alias, and the layouts below use
            // either one. The Deal and Holidays tabs are created with the numbers 5 and 6.
            TabPageControlManager __tab__Deal = _tab__Deal = new TabPageControlManager(this, "Equity_VarianceSwap__Deal", "Deal", 5);
            TabPageControlManager __tab__Holidays = _tab__Holidays = new TabPageControlManager(this, "Equity_VarianceSwap__Holidays", "Holidays", 6);

            //------
            //--Deal

            Property __masterAgreementEquitySwapTransactionSupplement = RuleSet._MasterAgreementSelectingEQ_VS.equitySwapTransactionSupplement;

            // Built with no XML adapter (null), so it has a control but no mapping. Its top-left
            // layout on the Deal tab anchors the chain of RelativeToUp controls that follow.
            LegalEntityNameBuyingTheVarSwaps = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "LegalEntityNameBuyingTheVarSwaps", "BUYER of the VarSwaps",
                null, new PropertyControlLayout_TopLeft(__tab__Deal));
            // The buyer BIC maps to the href attribute of buyerPartyReference, the first child of
            // the master agreement's equitySwapTransactionSupplement node, and is read by the
            // attribute-value extractor.
            LegalEntityBuyingTheVarSwaps = new Property_TextEdit_String(this, "LegalEntityBuyingTheVarSwaps", "BUYER BIC",
                xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __masterAgreementEquitySwapTransactionSupplement, "buyerPartyReference",
                    new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())),
                layout: new PropertyControlLayout_RelativeToUp(LegalEntityNameBuyingTheVarSwaps));
            // The seller name has a control and layout only, with no XML adapter.
            LegalEntityNameSellingTheVarSwaps = new Property_TextEdit_String(this, "LegalEntityNameSellingTheVarSwaps", "SELLER of the VarSwaps",
                layout: new PropertyControlLayout_RelativeToUp(LegalEntityBuyingTheVarSwaps));
            // The seller BIC maps to sellerPartyReference's href and names
            // LegalEntityBuyingTheVarSwaps as its preceding sibling, so the buyer BIC must be
            // built first.
            LegalEntitySellingTheVarSwaps = new Property_TextEdit_String(this, "LegalEntitySellingTheVarSwaps", "SELLER BIC",
                xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __masterAgreementEquitySwapTransactionSupplement, "sellerPartyReference",
                    new XmlAttributeDefinition_Unique("href"), LegalEntityBuyingTheVarSwaps, new XmlValueExtractor_AttributeValue())),
                layout: new PropertyControlLayout_RelativeToUp(LegalEntityNameSellingTheVarSwaps));
            // Has no control and no value. It only serves as the parent node for the payer and
            // receiver references, the equity valuation and the equity amount. Its sibling anchor
            // is the seller BIC.
            varianceLeg = new Property_WithoutControl_WithoutValue(this, "varianceLeg",
                xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_VS.equitySwapTransactionSupplement,
                           "varianceLeg", LegalEntitySellingTheVarSwaps)));
            // Maps payer and receiver to href attributes inside varianceLeg. Receiver names payer
            // as its preceding sibling.
            PayerPartyReference = new Property_WithoutControl_String(this, "payerPartyReference", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, varianceLeg,
                "payerPartyReference", new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())));
            ReceiverPartyReference = new Property_WithoutControl_String(this, "receiverPartyReference", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, varianceLeg,
                "receiverPartyReference", new XmlAttributeDefinition_Unique("href"), PayerPartyReference, new XmlValueExtractor_AttributeValue())));
            // Has no XML adapter. It is placed at the top of the second column, positioned from
            // the seller BIC control.
            HasListedExpiryDateEntry = new Property_CheckBox(this, "HasListedExpiryDateEntry", "Listed Expiry Date Entry",
                null, new PropertyControlLayout_TopOfThe2ndColumn(LegalEntitySellingTheVarSwaps));
            // The id attribute is given the literal "valuationDate", the same literal that
            // dateRelativeTo later puts in its href, so the two must be changed together.
            equityValuation = new Property_WithoutControl_WithoutValue(this, "equityValuation", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, varianceLeg,
                "equityValuation", new XmlAttributeDefinition_Unique("id", "valuationDate"))));
            // valuationDate is created as the first child of equityValuation and carries no value.
            valuationDate = new Property_WithoutControl_WithoutValue(this, "valuationDate", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, equityValuation,
                  "valuationDate")));
            // equityAmount follows equityValuation inside varianceLeg. It is the parent of
            // variance, cashSettlement, observationStartDate and cashSettlementPaymentDate.
            equityAmount = new Property_WithoutControl_WithoutValue(this, "equityAmount", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, varianceLeg,
                "equityAmount", equityValuation)));
            variance = new Property_WithoutControl_WithoutValue(this, "variance", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, equityAmount, "variance")));
            // The Boolean comes from a ThereNotThere extractor on the closingLevel child of
            // variance rather than from node text. initialLevel on the next property is handled
            // the same way.
            IsClosingLevel_XmlReadingOnly = new Property_WithoutControl_Boolean(this, "IsClosingLevel_XmlReadingOnly", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(
                TypeOfXmlDocument.Swbml, variance, "closingLevel", new XmlValueExtractor_ThereNotThere())));
            IsInitialLevel_XmlReadingOnly = new Property_WithoutControl_Boolean(this, "IsInitialLevel_XmlReadingOnly", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(
                TypeOfXmlDocument.Swbml, variance, "initialLevel", new XmlValueExtractor_ThereNotThere())));
            // varianceAmount is a value-less container inside variance. Currency and amount are
            // mapped beneath it.
            varianceAmount = new Property_WithoutControl_WithoutValue(this, "varianceAmount", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, variance,
                "varianceAmount")));
            // Unlike the other strikes, this maps under swbVarianceSwapDetails rather than
            // variance. Its layout is built with no anchor argument.
            VolatilityStrike = new Property_TextEdit_Decimal(this, "VolatilityStrike", "Volatility Strike", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                RuleSet._MasterAgreementSelectingEQ_VS.swbVarianceSwapDetails, "volatilityStrikePrice", new XmlValueExtractor_NodeValue())),
                layout: new PropertyControlLayout_RelativeToSeveralUps());
            // varianceStrikePrice is placed inside variance after varianceAmount, and its control
            // sits under the volatility strike.
            VarianceStrikePrice = new Property_TextEdit_Decimal(this, "VarianceStrikePrice", "Variance Strike", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                variance, "varianceStrikePrice", varianceAmount, new XmlValueExtractor_NodeValue())), layout: new PropertyControlLayout_RelativeToUp(VolatilityStrike));
            // vegaNotionalAmount names VarianceStrikePrice as its preceding sibling inside
            // variance, as expectedN does below.
            VegaNotionalAmount = new Property_TextEdit_Decimal(this, "VegaNotionalAmount", "Vega Notional", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                variance, "vegaNotionalAmount", VarianceStrikePrice, new XmlValueExtractor_NodeValue())), layout: new PropertyControlLayout_RelativeToSeveralUps());
            // Created without a layout, because the cash-flow currency layout needs
            // VarianceAmountValue, which does not exist yet at this point.
            VarianceAmountCurrency = new Property_TextEdit_String(this, "VarianceAmountCurrency", "Variance Amount Currency", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                varianceAmount, "currency", new XmlValueExtractor_NodeValue())));
            // amount follows currency inside varianceAmount, and its control sits under Vega
            // Notional.
            VarianceAmountValue = new Property_TextEdit_Decimal(this, "VarianceAmountValue", "Variance Amount Value", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                varianceAmount, "amount", VarianceAmountCurrency, new XmlValueExtractor_NodeValue())), layout: new PropertyControlLayout_RelativeToUp(VegaNotionalAmount));
            // The currency layout is attached only after VarianceAmountValue exists, because the
            // layout is anchored to that control. Moving this line above the amount's construction
            // would pass null.
            VarianceAmountCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(VarianceAmountValue);
            // cashSettlement gets the fixed text "true" and no attribute. Inside equityAmount it
            // is placed after variance.
            cashSettlement = new Property_WithoutControl_WithoutValue(this, "cashSettlement", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, equityAmount,
                "cashSettlement", "true", new XmlAttributeDefinition_None(), variance)));
            // Both observationStartDate and cashSettlementPaymentDate name cashSettlement as their
            // preceding sibling inside equityAmount.
            observationStartDate = new Property_WithoutControl_WithoutValue(this, "observationStartDate", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                equityAmount, "observationStartDate", cashSettlement)));
            // expectedN is an integer inside variance and names VarianceStrikePrice as its
            // preceding sibling.
            ExpectedN = new Property_TextEdit_Integer(this, "ExpectedN", "Expected N", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, variance,
                "expectedN", VarianceStrikePrice, new XmlValueExtractor_NodeValue())));
            // The arguments are positional here: the adapter maps swbExpectedNOverride under
            // swbVarianceSwapDetails with a node-value extractor, the layout sits under Expected
            // N, and null and false fill the remaining parameters.
            NonStandardN = new Property_CheckBox(this, "NonStandardN", "Non-Standard N", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml,
                RuleSet._MasterAgreementSelectingEQ_VS.swbVarianceSwapDetails, "swbExpectedNOverride", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(ExpectedN), null, false);
            cashSettlementPaymentDate = new Property_WithoutControl_WithoutValue(this, "cashSettlementPaymentDate", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(
                TypeOfXmlDocument.Swbml,  equityAmount, "cashSettlementPaymentDate", cashSettlement)));
            // relativeDate is the parent of the settlement-offset chain that follows. Each entry
            // in that chain names the previous one as its sibling.
            relativeDate = new Property_WithoutControl_WithoutValue(this, "relativeDate", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, cashSettlementPaymentDate,
                "relativeDate")));
            // Labelled as working days to settlement. It maps to periodMultiplier, the first child
            // of relativeDate.
            PeriodMultiplier = new Property_TextEdit_Integer(this, "PeriodMultiplier", "Work. Days to Settl.", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                relativeDate, "periodMultiplier", new XmlValueExtractor_NodeValue())), layout: new PropertyControlLayout_RelativeToSeveralUps());
            // period, dayType and businessDayConvention are written with the fixed values "D",
            // "CurrencyBusiness" and "NotApplicable" and have no controls, so only the multiplier
            // can be edited.
            period = new Property_WithoutControl_WithoutValue(this, "period", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, relativeDate, "period",
                "D", new XmlAttributeDefinition_None(), PeriodMultiplier)));
            dayType = new Property_WithoutControl_WithoutValue(this, "dayType", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, relativeDate, "dayType",
                "CurrencyBusiness", new XmlAttributeDefinition_None(), period)));
            businessDayConvention = new Property_WithoutControl_WithoutValue(this, "businessDayConvention", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                relativeDate, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), dayType)));
            // The href literal "valuationDate" must match the id given to equityValuation above.
            dateRelativeTo = new Property_WithoutControl_WithoutValue(this, "dateRelativeTo", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                relativeDate, "dateRelativeTo", new XmlAttributeDefinition_Unique("href", "valuationDate"), businessDayConvention)));
            // A single-column string grid with no XML adapter (null), laid out at fixed numeric
            // positions on the Holidays tab.
            HolidayDates = new Property_Grid(this, "HolidayDates", "Holiday Dates", new GridColumnDescription[]
            {
                new GridColumnDescription("swbVarianceSwapHolidayDate", "Holiday", DataTableColumnDataType.String)
            }
            , null,
            new PropertyControlLayout_Absolute
            (_tab__Holidays, 155, 13, 328, 21, 150, 359, 328, 44, 4)
            );
            // These four counters have controls only and no XML adapter. The first sits at the
            // top-left of the Holidays tab and each of the next three sits under the previous one.
            NumberOfDays = new Property_TextEdit_Integer(this, "NumberOfDays", "Number of days", layout: new PropertyControlLayout_TopLeft(__tab__Holidays));
            NumberOfWeekEndDays = new Property_TextEdit_Integer(this, "NumberOfWeekEndDays", "Number of week-end days", layout: new PropertyControlLayout_RelativeToUp(NumberOfDays));
            NumberOfHolidays = new Property_TextEdit_Integer(this, "NumberOfHolidays", "Number of holidays", layout: new PropertyControlLayout_RelativeToUp(NumberOfWeekEndDays));
            NumberOfWorkingDays = new Property_TextEdit_Integer(this, "NumberOfWorkingDays", "Number of working days", layout: new PropertyControlLayout_RelativeToUp(NumberOfHolidays));
            // DealDescription is reached by the XPath "XML/DealDescription" in the Info document
            // rather than in Swbml. It is also given the rule set's deal-description column name
            // as its statistiqueName.
            DealDescription = new Property_WithoutControl_String(this, "DealDescription", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/DealDescription")),
                statistiqueName: ruleSet.ColumnName_DealDescription);
            // Mirrors DealDescription for TradeDirectionDiagram, using its own XPath and the rule
            // set's trade-direction-diagram column name.
            TradeDirectionDiagram = new Property_WithoutControl_String(this, "TradeDirectionDiagram", xml: new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,
                "XML/TradeDirectionDiagram")),
                statistiqueName: ruleSet.ColumnName_TradeDirectionDiagram);
        }
    }
    #endregion __EQ_VS
    //------------------------------
}
