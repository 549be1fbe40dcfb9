/*
 * Builds, in one constructor, the property tree this document type extension uses to edit a trade:
 * four tab managers, user-facing controls and purely structural nodes. Most properties are bound
 * by a PropertyXmlAdapter to an element or XPath in either the Swbml or the Info document. Each
 * node names its parent property and, where order matters, a sibling property as its anchor, so
 * the Swbml element layout is encoded in these references and in the order the fields are
 * assigned. Control layouts are chained the same way, each control placed relative to one built
 * earlier. The instance also links itself into the shared __EQ object when constructed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{    
    /// <summary>
    /// The base class receives the rule set, the key strings "EQ_SW" and "SW", and
    /// dataStorage.__EQ. Every property object below is created in the constructor and stored in a
    /// public field. That is what lets later constructor arguments reference earlier properties as
    /// XML parents, sibling anchors or layout anchors.
    /// </summary>
    public class __EQ_SW : MonoInheritingModeDocumentTypeExtension
    {
        /// <summary>
        /// The four tab managers are created before any property, because
        /// LEReceivingEquityLegPerformance anchors its layout at _tab__Deal. The Dates, Dividends
        /// and Additional Details tabs are only created in this file; no property here names them.
        /// </summary>
        public TabPageControlManager _tab__Deal;
        public TabPageControlManager _tab__Dates;
        public TabPageControlManager _tab__Dividends;
        public TabPageControlManager _tab__AdditionalDetails;
        /// <summary>
        /// Container nodes for the two legs, with no value of their own. Every leg-level property
        /// below uses one of them as its XML parent, either directly or through intermediate
        /// WithoutValue nodes, so both must exist before any of their children are built.
        /// </summary>
        public Property_WithoutControl_WithoutValue interestLeg;
        public Property_WithoutControl_WithoutValue returnLeg;
        /// <summary>
        /// These are the stored values of SchedulingMethod. The combo box shows "Parameter Driven"
        /// and "List Date Entry" for them and defaults to ListDateEntry, so the swbSchedulingMethod
        /// node carries these strings rather than the display labels.
        /// </summary>
        public const string CONST_SchdulingMethod_ParameterDriven = "ParameterDriven";
        public const string CONST_SchdulingMethod_ListDateEntry = "ListDateEntry";
        /// <summary>
        /// Addresses the initial-price currency by an absolute Swbml XPath instead of through the
        /// parent chain. The tail of the path,
        /// equitySwapTransactionSupplement/returnLeg/rateOfReturn/initialPrice/netPrice/currency,
        /// mirrors the chain that returnLeg_rateOfReturn_initialPrice_netPrice_Currency is built
        /// from. The path only matches a document whose root path is
        /// SWBML/swbStructuredTradeDetails/FpML/trade.
        /// </summary>
        public Property_WithoutControl_String xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
        /// <summary>
        /// Structural parent at XML/Data in the Info document. BulletEquity and EquityPaymentOffset
        /// append their nodes beneath it, so it must be constructed before either of them.
        /// </summary>
        public Property_WithoutControl_WithoutValue info_data;
        /// <summary>
        /// Counterparty text fields shown on the Deal tab. Each value is the href attribute of a
        /// party reference element inside returnLeg, not the element's text, because both fields
        /// use XmlValueExtractor_AttributeValue.
        /// </summary>
        public Property_TextEdit_String LEReceivingEquityLegPerformance;
        public Property_TextEdit_String LEPayingEquityLegPerformance;
        public Property_Button SwitchParties;
        /// <summary>
        /// The interest-leg counterparties have no control and no label. They map to the href of
        /// payerPartyReference and receiverPartyReference inside interestLeg, and this constructor
        /// sets up no link between them and the equity-leg party fields.
        /// </summary>
        public Property_WithoutControl_String LEPayingInterestLegPerformance;
        public Property_WithoutControl_String LEReceivingInterestLegPerformance;
        public Property_ComboBox_WithDisplayedItems_Constant SchedulingMethod;
        /// <summary>
        /// BulletEquity is a No/Yes combo stored as swbBulletIndicator under XML/Data in the Info
        /// document. BulletEquity_in_Swbml is a control-less Boolean stored as swbBulletIndicator
        /// under swbEquitySwapDetails in the Swbml document. Nothing in this file copies a value
        /// between the two.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Constant BulletEquity;
        public Property_WithoutControl_Boolean BulletEquity_in_Swbml;
        public Property_ComboBox_WithoutDisplayedItems_Constant FixedRate;
        public Property_CheckBox IsListedExpiries;
        public Property_ComboBox_WithoutDisplayedItems_Constant Tenor;
        public Property_ComboBox_WithDisplayedItems_Variable MonetaryBusinessCenter;
        public Property_TextEdit_Integer EquityPaymentOffset;
        public Property_WithoutControl_String Info_EquityLegPeriodicity;
        /// <summary>
        /// Field names spell the Swbml element path joined by underscores. A final segment in upper
        /// camel case marks a property that carries a value; for example,
        /// ..._adjustableDate_UnadjustedDate holds the text of the unadjustedDate element.
        /// Lower-case segments are structural nodes with no value.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_effectiveDate;
        public Property_WithoutControl_WithoutValue returnLeg_effectiveDate_adjustableDate;
        public Property_DateEdit returnLeg_effectiveDate_adjustableDate_UnadjustedDate;
        public Property_WithoutControl_WithoutValue returnLeg_effectiveDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue returnLeg_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_terminationDate;
        public Property_WithoutControl_WithoutValue returnLeg_terminationDate_adjustableDate;
        public Property_DateEdit returnLeg_terminationDate_adjustableDate_UnadjustedDate;
        public Property_WithoutControl_WithoutValue returnLeg_terminationDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue returnLeg_terminationDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_underlyer;
        public Property_WithoutControl_WithoutValue returnLeg_underlyer_singleUnderlyer;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_initialPrice;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_initialPrice_netPrice;
        public Property_ComboBox_WithoutDisplayedItems_Variable returnLeg_rateOfReturn_initialPrice_netPrice_Currency;
        /// <summary>
        /// Created with a null adapter, so it is bound to no XML node, and nothing in this
        /// constructor assigns it a value.
        /// </summary>
        public Property_WithoutControl_Boolean returnLeg_rateOfReturn_initialPrice_netPrice_HasFX;
        public Property_TextEdit_Decimal returnLeg_rateOfReturn_initialPrice_netPrice_Amount;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_initialPrice_netPrice_priceExpression;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal;
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate;
        public Property_WithoutControl_String returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationTimeType;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDateFinal;
        public Property_WithoutControl_WithoutValue returnLeg_notional;
        public Property_WithoutControl_WithoutValue returnLeg_notional_notionalAmount;
        public Property_TextEdit_Decimal returnLeg_notional_notionalAmount_Amount;
        public Property_TextEdit_String returnLeg_notional_notionalAmount_Currency;
        public Property_WithoutControl_WithoutValue returnLeg_amount;
        public Property_WithoutControl_WithoutValue returnLeg_amount_paymentCurrency;
        public Property_WithoutControl_String returnLeg_amount_paymentCurrency_Currency;
        public Property_WithoutControl_WithoutValue returnLeg_amount_referenceAmount;
        public Property_WithoutControl_WithoutValue returnLeg_amount_cashSettlement;
        public Property_WithoutControl_WithoutValue returnLeg_return;
        public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_ReturnType;
        public Property_WithoutControl_WithoutValue returnLeg_notionalAdjustments;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_effectiveDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate;
        public Property_DateEdit interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters;
        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_terminationDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate;
        public Property_DateEdit interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessDayConvention;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters;
        public Property_WithoutControl_String interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_calculationPeriodDatesReference;
        public Property_WithoutControl_WithoutValue interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates;
        public Property_WithoutControl_WithoutValue interestLeg_notional;
        public Property_WithoutControl_WithoutValue interestLeg_notional_amountRelativeTo;
        public Property_WithoutControl_WithoutValue interestLeg_interestAmount;
        public Property_WithoutControl_WithoutValue interestLeg_interestAmount_paymentCurrency;
        public Property_WithoutControl_WithoutValue interestLeg_interestAmount_referenceAmount;
        public Property_WithoutControl_WithoutValue interestLeg_interestCalculation;
        public Property_ComboBox_WithoutDisplayedItems_Variable interestLeg_interestCalculation_DayCountFraction;
        public Property_WithoutControl_String DealDescription;
        public Property_WithoutControl_String TradeDirectionDiagram;
        /// <summary>
        /// Back-reference to the shared __EQ object. It is assigned from RuleSet.__EQ at the start
        /// of the constructor, and that object then receives this instance as its _SW member.
        /// </summary>
        public __EQ __EQ;
        public __EQ_SW_SH _SH;
        public __EQ_SW_IN _IN;
        public __EQ_AEJ_SW _AEJ;
        public __EQ_AM_SW _AM;
        public __EQ_EU_SW _EU;
        public __EQ_JP_SW _JP;
        public __EQ_SW_BulletEquity _BulletEquity;
        public __EQ_SW_FixedRate _FixedRate;
        public __EQ_SW_SchedulingMethod _SchedulingMethod;
        public __EQ_SW_Return _Return;
        public __EQ_SW_FX _FX;

        /// <summary>
        /// Construction order is load-bearing. Every parent, sibling anchor and layout anchor is
        /// passed as the current value of a field, so a property must be assigned before any later
        /// property refers to it; moving a block above its anchor would pass null instead.
        /// RuleSet._MasterAgreementSelectingEQ_SW must already hold equitySwapTransactionSupplement
        /// and swbEquitySwapDetails when this runs. Wherever IsValuePropagatedToTradeSetLegs is
        /// passed here, its value is False.
        /// </summary>
        public __EQ_SW(RuleSet dataStorage) : base(dataStorage, "EQ_SW", dataStorage.__EQ, "SW")
        {
            // Registers this instance as __EQ._SW, so code that reaches the extension through __EQ
            // sees it only after this line. A second construction would replace the link with the
            // newer instance.
            this.__EQ = RuleSet.__EQ;
            this.__EQ._SW = this;

            // Each tab gets an internal name, a caption and a trailing integer; the integers 5 to
            // 8 are passed unchanged to TabPageControlManager.
            _tab__Deal = new TabPageControlManager(this, "Equity_Swap__Deal", "Deal", 5);

            _tab__Dates = new TabPageControlManager(this, "Equity_Swap__Dates", "Dates", 6);

            _tab__Dividends = new TabPageControlManager(this, "Equity_Swap__Dividends", "Dividends", 7);

            _tab__AdditionalDetails = new TabPageControlManager(this, "Equity_Swap__AdditionalDetails", "Additional Details", 8);

            // This is the parent node of both legs. It is taken from the master-agreement selector
            // rather than created here, so this constructor defines only what lies beneath it.
            Property equitySwapTransactionSupplement = RuleSet._MasterAgreementSelectingEQ_SW.equitySwapTransactionSupplement;

            // The legIdentifier attribute is fixed to "interestLeg". Because returnLeg is anchored
            // after interestLeg, the configured order under the supplement is interestLeg first,
            // then returnLeg.
            interestLeg = new(this, "interestLeg",
                new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, equitySwapTransactionSupplement, "interestLeg", new XmlAttributeDefinition_Unique("legIdentifier", "interestLeg"), null),
                }));

            // returnLeg carries legIdentifier "returnLeg" and names interestLeg as its preceding
            // sibling, so interestLeg must already be assigned.
            returnLeg = new(this, "returnLeg",
                new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, equitySwapTransactionSupplement, "returnLeg", new XmlAttributeDefinition_Unique("legIdentifier", "returnLeg"), interestLeg, null),
                }));

            // The trailing true is passed to XmlAdaptingInfo_WithXPath alongside the absolute
            // path. The property has no control, so it serves only code that reads or writes it by
            // field.
            xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency =
                new(this, "xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_WithXPath(
                           TypeOfXmlDocument.Swbml,
                           "SWBML/swbStructuredTradeDetails/FpML/trade/equitySwapTransactionSupplement/returnLeg/rateOfReturn/initialPrice/netPrice/currency",
                           true),
                   }),
                    IsValuePropagatedToTradeSetLegs.False);

            // The path is relative to the Info document root, "XML/Data", and the node carries no
            // value of its own.
            info_data =
                new(this, "info_data",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_WithXPath(
                           TypeOfXmlDocument.Info,
                           "XML/Data"),
                   }));

            // This field starts the first-column control chain at the top left of the Deal tab.
            // Each later entry hangs below the previous one: receiving, paying, SwitchParties,
            // SchedulingMethod, BulletEquity and FixedRate, then IsListedExpiries, Tenor,
            // MonetaryBusinessCenter and EquityPaymentOffset. In Swbml it is the href of
            // receiverPartyReference, inserted first in returnLeg.
            LEReceivingEquityLegPerformance =
                new(this, "LEReceivingEquityLegPerformance", "LE receiving EQ perf. (BUY)",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg, "receiverPartyReference",
                            new XmlAttributeDefinition_Unique("href"),
                            new XmlValueExtractor_AttributeValue()),
                   }),
                   new PropertyControlLayout_TopLeft(_tab__Deal),
                   null, true,
                   IsValuePropagatedToTradeSetLegs.False);

            // The payer reference is also configured to insert first in returnLeg, and nothing
            // anchors it relative to the receiver reference. The interest leg is different: there
            // the receiver reference is placed after the payer reference.
            LEPayingEquityLegPerformance =
                new(this, "LEPayingEquityLegPerformance", "LE paying EQ perf. (SELL)",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg, "payerPartyReference",
                            new XmlAttributeDefinition_Unique("href"),
                            new XmlValueExtractor_AttributeValue()),
                   }),
                   new PropertyControlLayout_RelativeToUp(LEReceivingEquityLegPerformance), null, true,
                   IsValuePropagatedToTradeSetLegs.False);

            // This property has no label or layout argument, so it is a control-less string. Its
            // value is the href of payerPartyReference, inserted as the first child of
            // interestLeg.
            LEPayingInterestLegPerformance =
                new(this, "LEPayingInterestLegPerformance",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg, "payerPartyReference",
                            new XmlAttributeDefinition_Unique("href"),
                            new XmlValueExtractor_AttributeValue()),
                   }),
                    IsValuePropagatedToTradeSetLegs.False);

            // receiverPartyReference is anchored after the interest payer reference. It is in turn
            // the anchor for interestLegCalculationPeriodDates, giving the order payer reference,
            // receiver reference, calculation period dates.
            LEReceivingInterestLegPerformance =
                new(this, "LEReceivingInterestLegPerformance",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg, "receiverPartyReference",
                            new XmlAttributeDefinition_Unique("href"),
                                LEPayingInterestLegPerformance, new XmlValueExtractor_AttributeValue()),
                   }),
                    IsValuePropagatedToTradeSetLegs.False);

            // SwitchParties gets only a caption and a layout below LEPayingEquityLegPerformance.
            // It has no XML adapter, and no click handling is attached in this constructor.
            SwitchParties =
                new(this, "SwitchParties", "Switch Parties",
                   new PropertyControlLayout_RelativeToUp(LEPayingEquityLegPerformance));

            // Stored as the text of swbSchedulingMethod, inserted first under
            // swbEquitySwapDetails. The first array holds the stored values and the second the
            // labels shown for them, paired by position, for example ListDateEntry shown as "List
            // Date Entry". ListDateEntry is the default. FixedRate uses this property as its
            // sibling anchor.
            SchedulingMethod = new(this, "SchedulingMethod", "Scheduling Method",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails, "swbSchedulingMethod", new XmlValueExtractor_NodeValue()),
                   }), new PropertyControlLayout_RelativeToUp(SwitchParties),
                   new string[] { CONST_SchdulingMethod_ParameterDriven,
                    CONST_SchdulingMethod_ListDateEntry },
                   new string[] { "Parameter Driven", "List Date Entry" },
                                                   CONST_SchdulingMethod_ListDateEntry,
                                                   IsValuePropagatedToTradeSetLegs.False);

            // A No/Yes combo defaulting to "No". Its value is the text of swbBulletIndicator,
            // appended as the last child of info_data in the Info document, not in the Swbml
            // document.
            BulletEquity =
                new(this, "BulletEquity", "Bullet Equity",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, info_data, "swbBulletIndicator", new XmlValueExtractor_NodeValue())}),
                   new PropertyControlLayout_RelativeToUp(SchedulingMethod), new string[] { "No", "Yes" },
                   "No",
                   IsValuePropagatedToTradeSetLegs.False);

            // A control-less Boolean whose value is the text of swbBulletIndicator, inserted first
            // under swbEquitySwapDetails in the Swbml document.
            BulletEquity_in_Swbml =
                new(this, "BulletEquity_in_Swbml",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails, "swbBulletIndicator", new XmlValueExtractor_NodeValue())}),
                   IsValuePropagatedToTradeSetLegs.False);

            // In XML this node is anchored after SchedulingMethod inside swbEquitySwapDetails,
            // while on screen it sits below BulletEquity. XML order and layout order are
            // configured independently, so changing one does not move the other. It is a No/Yes
            // combo defaulting to "No".
            FixedRate = new(this, "FixedRate", "Fixed Rate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails, "swbFixedRateIndicator",SchedulingMethod, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(BulletEquity),
                   new string[] { "No", "Yes" },
                    "No",
                   IsValuePropagatedToTradeSetLegs.False);

            // A check box stored at XML/EQ_SW__IsListedExpiries in the Info document. Its layout
            // takes no explicit anchor, unlike the RelativeToUp entries around it, and Tenor is
            // laid out below it.
            IsListedExpiries = new(this, "IsListedExpiries", "Listed Expiries?",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/EQ_SW__IsListedExpiries"),
                   }),
                   new PropertyControlLayout_RelativeToSeveralUps(),
                   IsValuePropagatedToTradeSetLegs.False);

            // With a null adapter, Tenor is bound to no XML node by this declaration. Its 32 fixed
            // items run from "1w" to "50y", and it has no default value.
            Tenor =
                new(this, "Tenor", "Tenor",
                    (PropertyXmlAdapter)null,
                   new PropertyControlLayout_RelativeToUp(IsListedExpiries),
                   new string[] { "1w", "2w", "3w", "1m", "2m", "3m", "4m", "5m", "6m", "9m", "1y", "1y1m",
                   "1y6m", "2y", "3y", "4y", "5y", "6y", "7y", "8y", "9y", "10y", "11y", "12y", "13y",
                   "14y", "15y", "20y", "25y", "30y", "40y", "50y" },
                   null, IsValuePropagatedToTradeSetLegs.False);
            // Turned off so the combo keeps the listed order, which ascends by length from 1w
            // through 1y1m and 1y6m up to 50y, instead of a sorted order.
            Tenor.AreTheDisplayedItemsSorted = false;

            // Like Tenor, this property has a null adapter, so it maps to no XML node. No item
            // list is passed in this declaration.
            MonetaryBusinessCenter =
                new(this, "MonetaryBusinessCenter", "Monetary Business Center", (PropertyXmlAdapter)null,
                   new PropertyControlLayout_RelativeToUp(Tenor),
                   IsValuePropagatedToTradeSetLegs.False);

            // An integer text box stored as swbPaymentDateOffset, appended under info_data in the
            // Info document. It is the last control of the first column and is passed to
            // TopOfThe2ndColumn for the equity effective date.
            EquityPaymentOffset =
                new(this, "EquityPaymentOffset", "Equity Payment Offset",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Info, info_data, "swbPaymentDateOffset", new XmlValueExtractor_NodeValue())}),
                   new PropertyControlLayout_RelativeToUp(MonetaryBusinessCenter),
                   IsValuePropagatedToTradeSetLegs.False);

            // A control-less string read and written at XML/EQ_SW_EquityLegPeriodicity in the Info
            // document.
            Info_EquityLegPeriodicity =
                new(this, "Info_EquityLegPeriodicity",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,
                            "XML/EQ_SW_EquityLegPeriodicity"),
                   }),
                    IsValuePropagatedToTradeSetLegs.False);

            // effectiveDate carries id "equityEffectiveDate" and is anchored after the receiver
            // reference. The returnLeg children then form a chain, each anchored after the one
            // before: effectiveDate, terminationDate, underlyer, rateOfReturn, notional, amount,
            // return, notionalAdjustments.
            returnLeg_effectiveDate =
                new(this, "returnLeg_effectiveDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg, "effectiveDate",
                            new XmlAttributeDefinition_Unique("id", "equityEffectiveDate"),
                             LEReceivingEquityLegPerformance, null)
                   }));
            // adjustableDate is the only child of effectiveDate configured in this file.
            returnLeg_effectiveDate_adjustableDate =
                new(this, "returnLeg_effectiveDate_adjustableDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_effectiveDate, "adjustableDate"),
                   }));
            // The date picker labelled "Equity Effective Date" holds the text of unadjustedDate.
            // Its layout opens the second column, and EquityPaymentOffset is passed to that
            // layout.
            returnLeg_effectiveDate_adjustableDate_UnadjustedDate =
                new(this, "returnLeg_effectiveDate_adjustableDate_UnadjustedDate", "Equity Effective Date",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_effectiveDate_adjustableDate, "unadjustedDate",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_TopOfThe2ndColumn(new IPropertyIdentifying[] { EquityPaymentOffset }),
                   IsValuePropagatedToTradeSetLegs.False);
            // dateAdjustments is anchored after unadjustedDate, so inside adjustableDate the order
            // is unadjustedDate, then dateAdjustments.
            returnLeg_effectiveDate_adjustableDate_dateAdjustments =
                new(this, "returnLeg_effectiveDate_adjustableDate_dateAdjustments",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_effectiveDate_adjustableDate, "dateAdjustments",
                           returnLeg_effectiveDate_adjustableDate_UnadjustedDate)
                   }));

            // The business day convention is the literal "FOLLOWING", with no attribute, a null
            // extractor and no control. It is fixed text the user cannot edit, and the same
            // literal is configured for the return-leg termination date, the final valuation date
            // and both interest-leg dates.
            returnLeg_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention =
                new(this, "returnLeg_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_effectiveDate_adjustableDate_dateAdjustments, "businessDayConvention",
                           "FOLLOWING", new XmlAttributeDefinition_None(), null)
                   }));

            // terminationDate is anchored after effectiveDate inside returnLeg. Unlike
            // effectiveDate, it is given no id attribute.
            returnLeg_terminationDate =
                new(this, "returnLeg_terminationDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg, "terminationDate",
                            returnLeg_effectiveDate)
                   }));
            // The termination date repeats the effective-date structure: adjustableDate, then
            // unadjustedDate, then dateAdjustments with a fixed convention.
            returnLeg_terminationDate_adjustableDate =
                new(this, "returnLeg_terminationDate_adjustableDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_terminationDate, "adjustableDate"),
                   }));
            // The "Equity Termination Date" picker is laid out directly below the equity effective
            // date, in the second column.
            returnLeg_terminationDate_adjustableDate_UnadjustedDate =
                new(this, "returnLeg_terminationDate_adjustableDate_UnadjustedDate", "Equity Termination Date",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_terminationDate_adjustableDate, "unadjustedDate",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_RelativeToUp(returnLeg_effectiveDate_adjustableDate_UnadjustedDate),
                   IsValuePropagatedToTradeSetLegs.False);
            // dateAdjustments follows unadjustedDate inside the termination adjustableDate, and
            // its only configured child is the fixed business day convention.
            returnLeg_terminationDate_adjustableDate_dateAdjustments =
                new(this, "returnLeg_terminationDate_adjustableDate_dateAdjustments",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_terminationDate_adjustableDate, "dateAdjustments",
                           returnLeg_terminationDate_adjustableDate_UnadjustedDate)
                   }));

            // The termination date uses the same fixed "FOLLOWING" literal as the effective date,
            // and this node has no control either.
            returnLeg_terminationDate_adjustableDate_dateAdjustments_businessDayConvention =
                new(this, "returnLeg_terminationDate_adjustableDate_dateAdjustments_businessDayConvention",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_terminationDate_adjustableDate_dateAdjustments, "businessDayConvention",
                           "FOLLOWING", new XmlAttributeDefinition_None(), null)
                   }));

            // underlyer is anchored after terminationDate. Its only configured child,
            // singleUnderlyer, carries no value or children in this file.
            returnLeg_underlyer =
                new(this, "returnLeg_underlyer",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg, "underlyer",
                            returnLeg_terminationDate)
                   }));

            returnLeg_underlyer_singleUnderlyer =
                new(this, "returnLeg_underlyer_singleUnderlyer",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_underlyer, "singleUnderlyer"),
                   }));

            // This property is registered under the name "rateOfReturn", while most properties
            // here register under their full field name. A lookup by name must use "rateOfReturn".
            returnLeg_rateOfReturn =
                new(this, "rateOfReturn",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           returnLeg, "rateOfReturn", returnLeg_underlyer)
                   }));

            // initialPrice, then netPrice, are each inserted first under their parent. The
            // currency, amount and priceExpression leaves sit inside netPrice.
            returnLeg_rateOfReturn_initialPrice =
                new(this, "returnLeg_rateOfReturn_initialPrice",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn, "initialPrice"),
                   }));

            returnLeg_rateOfReturn_initialPrice_netPrice =
                new(this, "returnLeg_rateOfReturn_initialPrice_netPrice",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_initialPrice, "netPrice"),
                   }));

            // The currency combo is inserted first in netPrice and takes its items from a variable
            // list rather than from this declaration. Its layout takes no explicit anchor. The
            // xPath__ property addresses the same element by absolute path.
            returnLeg_rateOfReturn_initialPrice_netPrice_Currency =
                new(this, "returnLeg_rateOfReturn_initialPrice_netPrice_Currency", "Initial Price Currency",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_initialPrice_netPrice, "currency",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_RelativeToSeveralUps(),
                   IsValuePropagatedToTradeSetLegs.False);

            returnLeg_rateOfReturn_initialPrice_netPrice_HasFX =
                new(this, "returnLeg_rateOfReturn_initialPrice_netPrice_HasFX",
                    (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);

            // The text box labelled "Initial Price" holds the netPrice amount, anchored after
            // currency. The notional amount control is laid out below it.
            returnLeg_rateOfReturn_initialPrice_netPrice_Amount =
                new(this, "returnLeg_rateOfReturn_initialPrice_netPrice_Amount",
                   "Initial Price",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_initialPrice_netPrice, "amount",
                                       returnLeg_rateOfReturn_initialPrice_netPrice_Currency,
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_RelativeToSeveralUps(),
                   IsValuePropagatedToTradeSetLegs.False);

            // priceExpression is the literal "AbsoluteTerms", placed after amount. The configured
            // order inside netPrice is therefore currency, amount, priceExpression.
            returnLeg_rateOfReturn_initialPrice_netPrice_priceExpression =
                new(this, "returnLeg_rateOfReturn_initialPrice_netPrice_priceExpression",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            returnLeg_rateOfReturn_initialPrice_netPrice, "priceExpression",
                           "AbsoluteTerms",
                           new XmlAttributeDefinition_None(),
                            returnLeg_rateOfReturn_initialPrice_netPrice_Amount,
                            null)
                   }));

            // valuationPriceFinal is placed in rateOfReturn with a null anchor list. The cast on
            // null selects the IPropertyIdentifying[] overload of the
            // XmlAdaptingInfo_AfterSiblings constructor.
            returnLeg_rateOfReturn_valuationPriceFinal =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml,
                                returnLeg_rateOfReturn, "valuationPriceFinal",
                                (IPropertyIdentifying[])null)
                   }));

            // The layout is null at construction because its anchor, the notional currency, is
            // created later; it is set afterwards. Stored values and labels are paired by
            // position, for example AsSpecifiedInMasterConfirmation shown as "As Specified in
            // MCA". The default is HedgeExecution, and the value is inserted first in
            // valuationPriceFinal.
            returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod =
                   new(this, "returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod", "Price Final Determination",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                           new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_valuationPriceFinal, "determinationMethod",
                               new XmlValueExtractor_NodeValue())}), null,
                       new string[] { "HedgeExecution", "Close", "AsSpecifiedInMasterConfirmation" },
                       new string[] { "Hedge Execution", "Close", "As Specified in MCA" },
                       "HedgeExecution",
                       IsValuePropagatedToTradeSetLegs.False);

            // valuationRules is anchored after determinationMethod inside valuationPriceFinal.
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            returnLeg_rateOfReturn_valuationPriceFinal, "valuationRules",
                                returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod)
                   }));

            // valuationDate carries id "finalValuationDate" and is inserted first in
            // valuationRules.
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_valuationPriceFinal_valuationRules, "valuationDate",
                            new XmlAttributeDefinition_Unique("id", "finalValuationDate"), null),
                   }));

            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate, "adjustableDate"),
                   }));

            // The final valuation unadjustedDate is a control-less string, not a date picker like
            // the effective and termination dates, so it has no label or layout.
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate, "unadjustedDate",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   IsValuePropagatedToTradeSetLegs.False);

            // dateAdjustments follows unadjustedDate inside the valuation adjustableDate and holds
            // only the fixed convention.
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate, "dateAdjustments",
                           returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_UnadjustedDate)
                   }));

            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments_businessDayConvention =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments_businessDayConvention",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate_adjustableDate_dateAdjustments, "businessDayConvention",
                           "FOLLOWING", new XmlAttributeDefinition_None(), null)
                   }));

            // valuationTimeType is the literal "AsSpecifiedInMasterConfirmation", anchored after
            // valuationDate. The configured order inside valuationRules is valuationDate, then
            // valuationTimeType.
            returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationTimeType =
                new(this, "returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationTimeType",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_valuationPriceFinal_valuationRules, "valuationTimeType",
                            "AsSpecifiedInMasterConfirmation",
                            new XmlAttributeDefinition_None(),
                             returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationDate,
                            null)
                   }));

            // paymentDates is appended last in rateOfReturn, and paymentDateFinal is appended
            // inside it. Neither node carries a value.
            returnLeg_rateOfReturn_paymentDates =
                new(this, "returnLeg_rateOfReturn_paymentDates",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn, "paymentDates"),
                   }));

            returnLeg_rateOfReturn_paymentDates_paymentDateFinal =
                new(this, "returnLeg_rateOfReturn_paymentDates_paymentDateFinal",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
                           returnLeg_rateOfReturn_paymentDates, "paymentDateFinal"),
                   }));

            // The notional carries id "equityNotionalAmount", which
            // interestLeg_notional_amountRelativeTo references by href. Changing either string
            // breaks that cross-reference between the legs.
            returnLeg_notional =
                new(this, "returnLeg_notional",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg, "notional",
                            new XmlAttributeDefinition_Unique("id", "equityNotionalAmount"),
                             returnLeg_rateOfReturn,
                            null)
                   }));

            // notionalAmount is inserted first in notional and holds the amount and currency
            // leaves below.
            returnLeg_notional_notionalAmount =
                new(this, "returnLeg_notional_notionalAmount",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_notional, "notionalAmount"),
                   }));

            // The "Notional" text box holds the text of amount, inserted first in notionalAmount.
            // It is laid out below the initial price amount.
            returnLeg_notional_notionalAmount_Amount =
                new(this, "returnLeg_notional_notionalAmount_Amount", "Notional",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_notional_notionalAmount, "amount",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_RelativeToUp(returnLeg_rateOfReturn_initialPrice_netPrice_Amount),
                   null, true,
                   IsValuePropagatedToTradeSetLegs.False);

            // currency is configured before its sibling amount, so the order inside notionalAmount
            // is currency, then amount, even though amount is the one inserted first. Its layout
            // is tied to the notional amount control through
            // PropertyControlLayout_CashFlowCurrency.
            returnLeg_notional_notionalAmount_Currency =
                new(this, "returnLeg_notional_notionalAmount_Currency", "Amount Currency",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_BeforeSibling(TypeOfXmlDocument.Swbml,
                            returnLeg_notional_notionalAmount, "currency",
                            returnLeg_notional_notionalAmount_Amount,
                            new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_CashFlowCurrency(returnLeg_notional_notionalAmount_Amount), null, true,
                   IsValuePropagatedToTradeSetLegs.False);

            // The layout is assigned here because its anchor,
            // returnLeg_notional_notionalAmount_Currency, did not exist when the determination
            // method was constructed. Moving this line above the currency block would pass null as
            // the anchor. ReturnType is then laid out below the determination method.
            returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod.PropertyControlLayout =
            new PropertyControlLayout_RelativeToUp(returnLeg_notional_notionalAmount_Currency);
            // amount is anchored after notional inside returnLeg.
            returnLeg_amount =
                new(this, "returnLeg_amount",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg, "amount",
                            returnLeg_notional)
                   }));

            // paymentCurrency carries id "equityPaymentCurrency", which
            // interestLeg_interestAmount_paymentCurrency references by href. Both strings must
            // stay equal.
            returnLeg_amount_paymentCurrency =
                new(this, "returnLeg_amount_paymentCurrency",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_amount, "paymentCurrency",
                            new XmlAttributeDefinition_Unique("id", "equityPaymentCurrency"),
                            null),
                   }));

            // The payment currency is a control-less string, separate from the notional currency,
            // and this file does not link the two.
            returnLeg_amount_paymentCurrency_Currency =
                new(this, "returnLeg_amount_paymentCurrency_Currency",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_amount_paymentCurrency, "currency",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   IsValuePropagatedToTradeSetLegs.False);

            // referenceAmount is the literal "StandardISDA", placed after paymentCurrency.
            // cashSettlement, the literal "true", follows it, so the order inside amount is
            // paymentCurrency, referenceAmount, cashSettlement.
            returnLeg_amount_referenceAmount =
                new(this, "returnLeg_amount_referenceAmount",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            returnLeg_amount, "referenceAmount",
                            "StandardISDA",
                            new XmlAttributeDefinition_None(),
                            returnLeg_amount_paymentCurrency,
                            null),
                   }));

            returnLeg_amount_cashSettlement =
                new(this, "returnLeg_amount_cashSettlement",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            returnLeg_amount, "cashSettlement",
                            "true",
                            new XmlAttributeDefinition_None(),
                            returnLeg_amount_referenceAmount,
                            null),
                   }));

            // return is anchored after amount, and its only configured child is returnType.
            returnLeg_return =
                new(this, "returnLeg_return",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           returnLeg, "return", returnLeg_amount)
                   }));

            // Stored values "Price" and "Total" are shown as "Price Return" and "Total Return",
            // with "Total" as the default. The control is placed below the determination method,
            // whose own layout is set after the fact.
            returnLeg_return_ReturnType =
                new(this, "returnLeg_return_ReturnType", "Return Type",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           returnLeg_return, "returnType",
                           new XmlValueExtractor_NodeValue())}),
                   new PropertyControlLayout_RelativeToUp(returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod),
                   new string[] { "Price", "Total" },
                   new string[] { "Price Return", "Total Return" },
                   "Total", IsValuePropagatedToTradeSetLegs.False);

            // notionalAdjustments is the literal "Standard", anchored after return. It is the last
            // link in the returnLeg sibling chain.
            returnLeg_notionalAdjustments =
                new(this, "returnLeg_notionalAdjustments",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg, "notionalAdjustments",
                            "Standard",
                            new XmlAttributeDefinition_None(),
                            returnLeg_return,
                            null)
                   }));
            // interestLegCalculationPeriodDates carries id "interestCalcPeriodDates", which the
            // reset dates reference by href, and follows the interest receiver reference. Its
            // children are ordered effectiveDate, terminationDate, interestLegResetDates,
            // interestLegPaymentDates.
            interestLeg_interestLegCalculationPeriodDates =
                new(this, "interestLeg_interestLegCalculationPeriodDates",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg, "interestLegCalculationPeriodDates",
                            new XmlAttributeDefinition_Unique("id", "interestCalcPeriodDates"),
                                LEReceivingInterestLegPerformance,
                            null),
                   }));

            // effectiveDate carries id "interestEffectiveDate" and is inserted first in the
            // calculation period dates.
            interestLeg_interestLegCalculationPeriodDates_effectiveDate =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates, "effectiveDate",
                            new XmlAttributeDefinition_Unique("id", "interestEffectiveDate"), null),
                   }));

            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_effectiveDate, "adjustableDate"),
                   }));

            // The "Interest Effective Date" picker opens the third column, and the interest
            // termination date is laid out below it.
            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate", "Interest Effective Date",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate, "unadjustedDate",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_TopOfThe3rdColumn(),
                   IsValuePropagatedToTradeSetLegs.False);

            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate, "dateAdjustments",
                           interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate)
                   }));

            // Besides the fixed "FOLLOWING" convention, the interest-leg date adjustments also get
            // a businessCenters node. The return-leg dates are not given one in this file.
            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments, "businessDayConvention",
                           "FOLLOWING", new XmlAttributeDefinition_None(), null)
                   }));

            // businessCenters is anchored after businessDayConvention, so the order inside
            // dateAdjustments is businessDayConvention, then businessCenters.
            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments, "businessCenters",
                            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessDayConvention)
                   }));

            // businessCenter is a control-less string inserted first in businessCenters; nothing
            // in this file sets it.
            interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter =
                new(this, "interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_dateAdjustments_businessCenters, "businessCenter",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   IsValuePropagatedToTradeSetLegs.False);

            // terminationDate carries id "interestTerminationDate" and is anchored after the
            // interest effectiveDate.
            interestLeg_interestLegCalculationPeriodDates_terminationDate =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            interestLeg_interestLegCalculationPeriodDates, "terminationDate",
                            new XmlAttributeDefinition_Unique("id", "interestTerminationDate"),
                                interestLeg_interestLegCalculationPeriodDates_effectiveDate,
                            null),
                   }));

            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_terminationDate, "adjustableDate"),
                   }));

            // Labelled "InterestLeg Termination Date", this picker sits below the interest
            // effective date in the third column.
            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate",
                   "InterestLeg Termination Date",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate, "unadjustedDate",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_RelativeToUp(interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate),
                   IsValuePropagatedToTradeSetLegs.False);

            // The termination date repeats the effective-date pattern: dateAdjustments after
            // unadjustedDate, then a fixed convention followed by businessCenters.
            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate, "dateAdjustments",
                           interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate)
                   }));

            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessDayConvention =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessDayConvention",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments, "businessDayConvention",
                           "FOLLOWING", new XmlAttributeDefinition_None(), null)
                   }));

            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments, "businessCenters",
                            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessDayConvention)
                   }));

            // This business center is separate from the one under the effective date and from
            // MonetaryBusinessCenter; this file assigns no value to any of them.
            interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter =
                new(this, "interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters_BusinessCenter",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_dateAdjustments_businessCenters, "businessCenter",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   IsValuePropagatedToTradeSetLegs.False);

            // Registered under the name "interestLegResetDates" rather than its field name. It is
            // anchored after terminationDate inside the calculation period dates.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates =
                new(this, "interestLegResetDates",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates, "interestLegResetDates",
                            interestLeg_interestLegCalculationPeriodDates_terminationDate)
                   }));

            // The href "interestCalcPeriodDates" must match the id given to
            // interestLegCalculationPeriodDates.
            interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_calculationPeriodDatesReference =
                new(this, "interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_calculationPeriodDatesReference",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates_interestLegResetDates, "calculationPeriodDatesReference",
                            new XmlAttributeDefinition_Unique("href", "interestCalcPeriodDates"), null),
                   }));

            // interestLegPaymentDates carries id "interestLegPaymentDates" and comes after the
            // reset dates.
            interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates =
                new(this, "interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg_interestLegCalculationPeriodDates, "interestLegPaymentDates",
                            new XmlAttributeDefinition_Unique("id", "interestLegPaymentDates"),
                           interestLeg_interestLegCalculationPeriodDates_interestLegResetDates,
                            null)
                   }));

            // notional is anchored after the calculation period dates. The interestLeg children
            // are configured in the order payer reference, receiver reference, calculation period
            // dates, notional, interestAmount, interestCalculation.
            interestLeg_notional =
                new(this, "interestLeg_notional",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg, "notional",
                            interestLeg_interestLegCalculationPeriodDates)
                   }));

            // amountRelativeTo references the return-leg notional through href
            // "equityNotionalAmount" and holds no amount of its own.
            interestLeg_notional_amountRelativeTo =
                new(this, "interestLeg_notional_amountRelativeTo",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_notional, "amountRelativeTo",
                            new XmlAttributeDefinition_Unique("href", "equityNotionalAmount"),
                            null),
                   }));
            interestLeg_interestAmount =
                new(this, "interestLeg_interestAmount",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg, "interestAmount",
                            interestLeg_notional)
                   }));

            // paymentCurrency references the return-leg payment currency through href
            // "equityPaymentCurrency" and holds no currency of its own.
            interestLeg_interestAmount_paymentCurrency =
                new(this, "interestLeg_interestAmount_paymentCurrency",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                           interestLeg_interestAmount, "paymentCurrency",
                            new XmlAttributeDefinition_Unique("href", "equityPaymentCurrency"),
                            null),
                   }));

            // referenceAmount is the literal "StandardISDA", anchored after paymentCurrency,
            // matching the return leg's amount block.
            interestLeg_interestAmount_referenceAmount =
                new(this, "interestLeg_interestAmount_referenceAmount",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            interestLeg_interestAmount, "referenceAmount",
                            "StandardISDA",
                            new XmlAttributeDefinition_None(),
                            interestLeg_interestAmount_paymentCurrency,
                            null),
                   }));
            // interestCalculation is anchored after interestAmount. Its only configured child is
            // the day count fraction.
            interestLeg_interestCalculation =
                new(this, "interestLeg_interestCalculation",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                           interestLeg, "interestCalculation", interestLeg_interestAmount)
                   }));

            // The day count combo is appended last in interestCalculation and takes its items from
            // a variable list. Its layout takes no explicit anchor.
            interestLeg_interestCalculation_DayCountFraction =
                new(this, "interestLeg_interestCalculation_DayCountFraction", "Day Count Fraction",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml,
                           interestLeg_interestCalculation, "dayCountFraction",
                           new XmlValueExtractor_NodeValue()),
                   }),
                   new PropertyControlLayout_RelativeToSeveralUps(),
                   IsValuePropagatedToTradeSetLegs.False);

            // DealDescription is stored at XML/DealDescription in the Info document. It is also
            // handed dataStorage.ColumnName_DealDescription, so its column name comes from the
            // rule set rather than from this file.
            DealDescription =
                new(this, "DealDescription",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/DealDescription")}),
                   dataStorage.ColumnName_DealDescription, IsValuePropagatedToTradeSetLegs.False);

            // Like DealDescription, this is an Info-document string at XML/TradeDirectionDiagram,
            // passed the column name held in dataStorage.ColumnName_TradeDirectionDiagram.
            TradeDirectionDiagram =
                new(this, "TradeDirectionDiagram",
                   new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                       new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/TradeDirectionDiagram")}),
                   dataStorage.ColumnName_TradeDirectionDiagram, IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
