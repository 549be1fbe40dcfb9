/*
 * Defines the JP extension at the point where the DS_IN, IN_JP and JP_DS extensions meet. It names
 * each parent together with the one segment it adds, and it registers itself in each parent's
 * back-reference slot. The constructor describes the properties: two integer payment delays placed
 * one after the other, a grid of dividend periods and a table of fixed payments, both bound to
 * Swbml XML, an exchangeId with no control written next to the underlyer, and a HasAppendAtLast
 * flag. Per-document values are held by the instance classes built in __EQ_DS_IN_JP_.
 */
using System;
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_JP
    : MultiInheritingModeDocumentTypeExtension
  {
    public __EQ_DS_IN __EQ_DS_IN;
    public __EQ_IN_JP __EQ_IN_JP;
    public __EQ_JP_DS __EQ_JP_DS;

    /// <summary>
    /// Each identification pairs a parent with the segment this extension adds to it: DS_IN gains
    /// JP, IN_JP gains DS and JP_DS gains IN. All three pairs describe the same set of JP, DS and
    /// IN.
    /// </summary>
    public __EQ_DS_IN_JP(RuleSet ruleSet)
      : base(
        ruleSet
      , "EQ_DS_IN_JP"
      , new MultiInheritedDocumentTypeExtensionIdentification ( ruleSet.__EQ_DS_IN, "JP" )
      , new MultiInheritedDocumentTypeExtensionIdentification ( ruleSet.__EQ_IN_JP, "DS" )
      , new MultiInheritedDocumentTypeExtensionIdentification ( ruleSet.__EQ_JP_DS, "IN" )
      )
    {
      // Each parent gets a reference back to this extension in the slot named after the segment
      // that parent lacks, which matches the identifications passed to base.
      __EQ_DS_IN = ruleSet.__EQ_DS_IN;
      __EQ_DS_IN._JP = this;

      __EQ_IN_JP = ruleSet.__EQ_IN_JP;
      __EQ_IN_JP._DS = this;

      __EQ_JP_DS = ruleSet.__EQ_JP_DS;
      __EQ_JP_DS._IN = this;

      // Positioned relative to the SettlementCurrency control of __EQ_DS.
      PaymentDelayInWorkingDays_Dividends = new Property_TextEdit_Integer(
        this,
        "PaymentDelayInWorkingDays_Dividends",
        "Payment delay (Dividends)",
        null,
        new PropertyControlLayout_RelativeToUp( __EQ_DS_IN.__EQ_DS.SettlementCurrency ),
        IsValuePropagatedToTradeSetLegs.False
        );

      // Built after the Dividends delay because its layout refers to that field, which would still
      // be null if the two were created in the other order.
      PaymentDelayInWorkingDays_FixedLegs = new Property_TextEdit_Integer(
        this,
        "PaymentDelayInWorkingDays_FixedLegs",
        "Payment delay (Fixed legs)",
        null,
        new PropertyControlLayout_RelativeToUp( PaymentDelayInWorkingDays_Dividends ),
        IsValuePropagatedToTradeSetLegs.False
        );

      // Each grid row maps to a dividendPeriod element under dividendLeg. Of the thirteen columns,
      // eight have captions; the five without one hold ids, the two period multipliers and the
      // dateRelativeTo href. In the XML list, an entry may carry a number, and a later entry names
      // its parent by that number: businessDayConvention with parent 3 nests in dateAdjustments,
      // and businessCenter sits under 17, 15, 13 and 12 in turn. An entry with a column name is
      // bound to that column, while the others carry fixed text such as "PRECEDING" or "D".
      // Because periodMultiplier_Dividends is bound under paymentDate, the dividend delay reaches
      // the XML through this grid.
      DividendPeriods = new Property_Grid(
        this,
        "DividendPeriods",
        "Dividend Periods",
        new GridColumnDescription[] {
            new GridColumnDescription("PeriodId", "Id", DataTableColumnDataType.Long, "d#0", false, false),
            new GridColumnDescription("StartDate", "Start Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false),
            new GridColumnDescription("EndDate", "End Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false),
            new GridColumnDescription("ValuationDate", "Valuation Date", DataTableColumnDataType.Date, "yyyy-MM-dd", false, false),
            new GridColumnDescription("FixedStrike", "Fixed Strike", DataTableColumnDataType.Decimal, "###,###,###,###,###,###,###,###,##0.00####", true, false),
            new GridColumnDescription("FixedAmount", "Fixed Amount", DataTableColumnDataType.Decimal, "###,###,###,###,###,###,###,###,##0.00", true, true),
            new GridColumnDescription("PaymentDate_Dividends","Dividend Payment Date", DataTableColumnDataType.Date, "yyyy-MM-dd", true, true),
            new GridColumnDescription("PaymentDate_FixedLegs","Fixed Payment Date", DataTableColumnDataType.Date, "yyyy-MM-dd", true, true),
            new GridColumnDescription("paymentDateId", null, DataTableColumnDataType.Long, "p#0", true, false),
            new GridColumnDescription("periodMultiplier_Dividends", null, DataTableColumnDataType.Long, null, true, false),
            new GridColumnDescription("periodMultiplier_FixedLegs", null, DataTableColumnDataType.Long, null, true, false),
            new GridColumnDescription("dateRelativeTo", null, DataTableColumnDataType.Long, "v#0", true, false),
            new GridColumnDescription("valuationDateId", null, DataTableColumnDataType.Long, "v#0", true, false),
        },
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_DataTable(
            TypeOfXmlDocument.Swbml,
            this.__EQ_DS_IN.__EQ_DS.dividendLeg ,
            this.RuleSet.__EQ_DS.SettlementCurrency,
            null,
            "dividendPeriod",
            new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( null, "id", "", null, "PeriodId" ),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 1, "unadjustedStartDate", "", null, "StartDate" ),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 2, "unadjustedEndDate", "", null, "EndDate" ),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 3, "dateAdjustments", null ),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 4, "businessDayConvention", "NotApplicable", 3 ),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 5, "fixedStrike", "", null, "FixedStrike" ),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 6, "paymentDate", null ),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( null, "id", "", 6, "paymentDateId" ),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 7, "relativeDate", null, 6 ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 8, "periodMultiplier", "", 7, "periodMultiplier_Dividends" ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 9, "period", "D", 7 ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 10, "businessDayConvention", "FOLLOWING", 7 ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 11, "dateRelativeTo", null, 7 ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( null, "href", "", 11, "dateRelativeTo" ),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 12, "valuationDate", null ),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( null, "id", "", 12, "valuationDateId" ),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 13, "adjustableDate", null, 12 ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 14, "unadjustedDate", "", 13, "ValuationDate" ),
                  new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 15, "dateAdjustments", null, 13 ),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 16, "businessDayConvention", "PRECEDING", 15 ),
                    new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 17, "businessCenters", null, 15 ),
                      new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 18, "businessCenter", "TYO", 17 )
          )
        ),
        new PropertyControlLayout_Absolute(
          this.__EQ_DS_IN.__EQ_DS._tab__Deal,155,13,10,140,950,308,10,164,33
        ),
        false
      );

      // One row per fixedPayment element under fixedLeg, using the same numbered-parent scheme as
      // the grid. A row holds the currency and amount of paymentAmount together with the
      // periodMultiplier and dateRelativeTo href of paymentDate; periodMultiplier carries "0" as
      // its default text, and period and businessDayConvention are fixed text. No layout is given.
      // Href uses the "v#0" format that the grid also gives valuationDateId.
      FixedPayments = new Property_DataTable(
        this,
        "FixedPayments",
        new DataTableColumnDescription[]
        {
            new DataTableColumnDescription("Href", DataTableColumnDataType.Long, "v#0"),
            new DataTableColumnDescription("Currency", DataTableColumnDataType.String, null),
            new DataTableColumnDescription("Amount", DataTableColumnDataType.Decimal, null),
            new DataTableColumnDescription("PeriodMultiplier", DataTableColumnDataType.Long, null),
        },
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_DataTable(
            TypeOfXmlDocument.Swbml,
            this.__EQ_DS_IN.__EQ_DS.fixedLeg ,
            this.RuleSet.__EQ_DS.LEReceivingFixedNegociatedDividends,
            null,
            "fixedPayment",
            new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 1, "paymentAmount", null),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 2, "currency", "", 1 , "Currency"),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement( 3, "amount", "", 1 , "Amount"),
              new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(4, "paymentDate", null),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(5, "periodMultiplier", "0", 4, "PeriodMultiplier"),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(6, "period", "D", 4),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(7, "businessDayConvention", "FOLLOWING", 4),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(8, "dateRelativeTo", null, 4),
                new DateTableDescriptionOfChildXmlNodeOfRowXmLElement(null, "href", "", 8, "Href")
          )
        )
        );

      // A string with no control, written as an exchangeId element with default text "TYO" and a
      // unique exchangeIdScheme attribute. It is placed by an after-sibling rule that refers to
      // the underlyerType and InstrumentId properties of the subscribing underlyer, and its value
      // is read back as the node's text. It is the only property in this constructor marked
      // IsValuePropagatedToTradeSetLegs.True.
      ExchangeId = new Property_WithoutControl_String(
        this,
        "ExchangeId",
        new PropertyXmlAdapter(
          new XmlAdaptingInfo_AfterSibling(
            TypeOfXmlDocument.Swbml,
            new PropertyIdentification(
              new ExtensionIdentificationSharedInfo( this.RuleSet.__EQ_DS_IN.__subscribing__Underlyer ),
              ruleSet._Underlyer.underlyerType
              ),
            "exchangeId", "TYO", new XmlAttributeDefinition_Unique("exchangeIdScheme", "http://www.fpml.org/spec/2002/exchange-id-REC-1-0"),
            new PropertyIdentification(
              new ExtensionIdentificationSharedInfo( this.RuleSet.__EQ_DS_IN.__subscribing__Underlyer ),
              ruleSet._Underlyer.InstrumentId
              ),
            new XmlValueExtractor_NodeValue()
          )
        ),
        IsValuePropagatedToTradeSetLegs.True
      );

      // A flag with no control and no XML adapter, not passed on to trade set legs.
      HasAppendAtLast = new Property_WithoutControl_Boolean(
        this,
        "HasAppendAtLast",
        null,
        IsValuePropagatedToTradeSetLegs.False
        );

    }

    public Property_WithoutControl_Boolean HasAppendAtLast;

    /// <summary>
    /// Like _2008, this field is not assigned in this class and stays null until other code sets
    /// it.
    /// </summary>
    public __EQ_DS_IN_JP_AppendAtLast _AppendAtLast;

    /// <summary>
    /// The delay instance classes in __EQ_DS_IN_JP_ receive their definitions from these fields
    /// through TypedExtension.
    /// </summary>
    public Property_DataTable FixedPayments;
    public Property_Grid DividendPeriods;
    public Property_WithoutControl_String ExchangeId;
    public Property_TextEdit_Integer PaymentDelayInWorkingDays_FixedLegs;
    public Property_TextEdit_Integer PaymentDelayInWorkingDays_Dividends;
    public __EQ_DS_IN_JP_2008 _2008;
  }
}
