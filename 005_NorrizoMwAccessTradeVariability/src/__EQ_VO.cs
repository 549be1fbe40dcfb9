/*
 * Defines the volatility-swap extension of the equity document type, whose constructor builds one
 * descriptor per field. Each descriptor binds a form placement, an XML location, or both.
 * XML-bound descriptors take earlier descriptors as their parent node or preceding sibling, so the
 * order of statements encodes the Swbml element tree and must run top-down. Two adapters get their
 * sibling only after the descriptor they follow exists. Party BICs and the reporting strings go to
 * Info XML paths, and form-only fields pass a null adapter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
   /// <summary>
   /// Holds the shared field definitions for this document type. Per-document values live in
   /// __EQ_VO_, whose constructor reaches this object through RuleSet.__EQ_VO.
   /// </summary>
   public class __EQ_VO : MonoInheritingModeDocumentTypeExtension
   {
      // 2) Heterogeneous extensions.

      public __EQ __EQ;

      public __EQ_VO_SH _SH;

      public __EQ_VO_IN _IN;

      public __EQ_AEJ_VO _AEJ;

      public __EQ_AM_VO _AM;

      public __EQ_EU_VO _EU;

      public __EQ_JP_VO _JP;

      public __EQ_EMEA_VO _EMEA;

      #region Properties (public)

      // 3.a) Tabs (public).

      public TabPageControlManager _tab__Deal;

      /// <summary>
      /// Hosts HolidayDates and the four day-count fields; the counts stack down from NumberOfDays
      /// at its top-left corner.
      /// </summary>
      public TabPageControlManager _tab__Holidays;

      #endregion Properties (public)

      #region Properties

      // 3.b) Well known fields (public).

      public Property_ComboBox_WithoutDisplayedItems_Variable LegalEntityNameBuyingTheVarSwaps;

      /// <summary>
      /// Unlike LegalEntityNameBuyingTheVarSwaps above it, this field is bound to XML, at
      /// XML/BuyerPartyReference in the Info document.
      /// </summary>
      public Property_TextEdit_String LegalEntityBuyingTheVarSwaps;

      public Property_TextEdit_String LegalEntityNameSellingTheVarSwaps;

      public Property_TextEdit_String LegalEntitySellingTheVarSwaps;

      // 3.c) Non-displayed fields (X). Only write a value.

      public Property_WithoutControl_WithoutValue swVolatilityLeg;

      public Property_WithoutControl_String PayerPartyReference;

      public Property_WithoutControl_String ReceiverPartyReference;

      /// <summary>
      /// When unchecked, __EQ_VO_.SetExpiryDate returns at once and leaves the valuation date
      /// alone.
      /// </summary>
      public Property_CheckBox HasListedExpiryDateEntry;

      // 3.c) Non-displayed fields (X). Only read a value (which is a XPath or other sort of reference needed by other properties XML adapters).

      public Property_WithoutControl_WithoutValue valuation;

      public Property_WithoutControl_WithoutValue valuationDate;

      public Property_WithoutControl_WithoutValue swAmount;

      public Property_WithoutControl_WithoutValue observationStartDate;

      public Property_WithoutControl_WithoutValue swVolatility;

      /// <summary>
      /// Read from the Swbml only; LevelType_GuiOnly offers the same two cases, ClosingLevel and
      /// InitialLevel, but has no adapter of its own.
      /// </summary>
      public Property_WithoutControl_Boolean IsClosingLevel_XmlReadingOnly;

      public Property_WithoutControl_Boolean IsInitialLevel_XmlReadingOnly;

      // 3.d) Displayed fields (B) (alphabetical order). Read/write at GUI level.

      public Property_ComboBox_WithDisplayedItems_Constant LevelType_GuiOnly;

      public Property_TextEdit_Decimal swVolatilityStrikePrice;

      public Property_WithoutControl_ItemList_Constant HasFxFeature;

      public Property_ComboBox_WithDisplayedItems_Constant HasSpecificVolatilityCap;

      public Property_WithoutControl_WithoutValue settlementType;

      public Property_TextEdit_Integer swExpectedN;

      public Property_CheckBox swbExpectedNOverride;

      public Property_WithoutControl_WithoutValue settlementDate;

      public Property_WithoutControl_WithoutValue relativeDate;

      public Property_TextEdit_Integer PeriodMultiplier;

      public Property_WithoutControl_WithoutValue period;

      public Property_WithoutControl_WithoutValue dayType;

      public Property_WithoutControl_WithoutValue businessDayConvention;

      public Property_WithoutControl_WithoutValue dateRelativeTo;

      public Property_ComboBox_WithoutDisplayedItems_Variable SettlementCurrency;

      public Property_TextEdit_Integer NumberOfDays;

      public Property_TextEdit_Integer NumberOfWeekEndDays;

      public Property_TextEdit_Integer NumberOfHolidays;

      public Property_TextEdit_Integer NumberOfWorkingDays;

      #region Grids

      public Property_Grid HolidayDates;

      #endregion Grids

      // 3.e) Properties for reporting (R).

      public Property_WithoutControl_String DealDescription;

      public Property_WithoutControl_String TradeDirectionDiagram;

      #endregion Properties

      #region Sub-extensions

      public __EQ_VO_ListedExpiryDateEntry _ListedExpiryDateEntry;

      public __EQ_VO_ValuationDate_GuiOnly _ValuationDate_GuiOnly;

      public __EQ_VO_ObservationStartDate_GuiOnly _ObservationStartDate_GuiOnly;

      public __EQ_VO_LevelType _LevelType;

      public __EQ_VO_SpecificVolatilityCap _SpecificVolatilityCap;

      public __EQ_VO_FxFeature _FxFeature;

      #endregion Sub-extensions

      #region Constructors and destructors

      /// <summary>
      /// Later adapters and layouts take earlier descriptors as arguments, and a field is still
      /// null until its statement has run. Moving a statement above the one that assigns its
      /// argument would pass null into that adapter or layout.
      /// </summary>
      public __EQ_VO(RuleSet ruleSet)
         : base(
            ruleSet, // Rule-set containing definitions of this type.
            "EQ_VO", // C# code generation keyword for this done-document type.
            ruleSet.__EQ, // Related done-document (equivalent document for "work type").
            "VO") // Code prefix.
      {
         // The back-link __EQ._VO lets the equity done-document reach this extension.
         __EQ = RuleSet.__EQ;
         __EQ._VO = this;

         // 3) All extensions of the document type, ordered by tabs order first, then properties layout.
         // 3.a) Tabs.
         _tab__Deal = new TabPageControlManager(this, "Equity_VolatilitySwap__Deal", "Deal", 5);
         // Both tabs must exist before any layout names them, starting with the TopLeft layout on
         // _tab__Deal just below.
         _tab__Holidays = new TabPageControlManager(this, "Equity_VolatilitySwap__Holidays", "Holidays", 6);

         _ = RuleSet._MasterAgreementSelectingEQ_VO.swVolatilitySwapTransactionSupplement;

         // 3.b) Well known fields.
         LegalEntityNameBuyingTheVarSwaps = new Property_ComboBox_WithoutDisplayedItems_Variable(
            this,
            "LegalEntityNameBuyingTheVarSwaps",
            "BUYER of the VarSwaps",
            null,
            new PropertyControlLayout_TopLeft(_tab__Deal),
            IsValuePropagatedToTradeSetLegs.False);
         // The buyer and seller fields form a vertical chain in which each RelativeToUp layout
         // names the field above it. Only the two BIC fields carry Info-XML adapters; the name
         // fields pass null and exist only on the form.
         LegalEntityBuyingTheVarSwaps =
            new Property_TextEdit_String(
               this,
               "LegalEntityBuyingTheVarSwaps",
               "BUYER BIC",
               new PropertyXmlAdapter(
                  new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/BuyerPartyReference")),
               new PropertyControlLayout_RelativeToUp(LegalEntityNameBuyingTheVarSwaps),
               null,
               true,
               IsValuePropagatedToTradeSetLegs.False);
         LegalEntityNameSellingTheVarSwaps = new Property_TextEdit_String(
            this,
            "LegalEntityNameSellingTheVarSwaps",
            "SELLER of the VarSwaps",
            null,
            new PropertyControlLayout_RelativeToUp(LegalEntityBuyingTheVarSwaps),
            null,
            true,
            IsValuePropagatedToTradeSetLegs.False);
         LegalEntitySellingTheVarSwaps = new Property_TextEdit_String(
            this,
            "LegalEntitySellingTheVarSwaps",
            "SELLER BIC",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/SellerPartyReference")),
            new PropertyControlLayout_RelativeToUp(LegalEntityNameSellingTheVarSwaps),
            null,
            true,
            IsValuePropagatedToTradeSetLegs.False);

         // 3.c) Non-displayed fields.
         // 3.c.1) Only write a value.
         swVolatilityLeg = new Property_WithoutControl_WithoutValue(
            this,
            "swVolatilityLeg",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(
                  TypeOfXmlDocument.Swbml,
                  RuleSet._MasterAgreementSelectingEQ_VO.swVolatilitySwapTransactionSupplement,
                  "swVolatilityLeg",
                  new XmlAttributeDefinition_Unique("id", "volatilityLeg"))));
         // swVolatilityLeg, built just above as the first child of the supplement node with id
         // "volatilityLeg", is the parent of both party references. Each reference keeps its value
         // in an href attribute through XmlValueExtractor_AttributeValue.
         PayerPartyReference = new Property_WithoutControl_String(
            this,
            "payerPartyReference",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(
                  TypeOfXmlDocument.Swbml,
                  swVolatilityLeg,
                  "payerPartyReference",
                  new XmlAttributeDefinition_Unique("href"),
                  new XmlValueExtractor_AttributeValue())),
            IsValuePropagatedToTradeSetLegs.False);
         // Passing PayerPartyReference as the sibling puts receiverPartyReference after
         // payerPartyReference inside swVolatilityLeg, so the payer descriptor must be built
         // first.
         ReceiverPartyReference = new Property_WithoutControl_String(
            this,
            "receiverPartyReference",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  swVolatilityLeg,
                  "receiverPartyReference",
                  new XmlAttributeDefinition_Unique("href"),
                  PayerPartyReference,
                  new XmlValueExtractor_AttributeValue())),
            IsValuePropagatedToTradeSetLegs.False);
         // This checkbox has no adapter, so it is form state only; its layout opens the second
         // column beside the seller BIC.
         HasListedExpiryDateEntry = new Property_CheckBox(
            this,
            "HasListedExpiryDateEntry",
            "Listed Expiry Date Entry",
            null,
            new PropertyControlLayout_TopOfThe2ndColumn(LegalEntitySellingTheVarSwaps),
            IsValuePropagatedToTradeSetLegs.False);

         // 3.c.2) Only read a value (which is a XPath or other sort of reference needed by other properties XML adapters).
         valuation = new Property_WithoutControl_WithoutValue(
            this,
            "valuation",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSiblings(
                  TypeOfXmlDocument.Swbml,
                  swVolatilityLeg,
                  "valuation",
                  new XmlAttributeDefinition_Unique("id", "valuationDate"))));
         // valuation is given the id "valuationDate", and dateRelativeTo further down writes href
         // "valuationDate", so the two strings must change together. valuationDate itself is
         // inserted as the first child of valuation.
         valuationDate = new Property_WithoutControl_WithoutValue(
            this,
            "valuationDate",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, valuation, "valuationDate")));
         // swAmount follows valuation inside swVolatilityLeg; observationStartDate is later
         // inserted as its first child.
         swAmount = new Property_WithoutControl_WithoutValue(
            this,
            "swAmount",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swVolatilityLeg, "swAmount", valuation)));
         // swVolatility is a child of swAmount and is created with no sibling.
         // observationStartDate, which it must follow, does not exist yet, so the sibling is
         // attached later through DefinePropertyIdentification_AfterSiblingXmlNode.
         swVolatility = new Property_WithoutControl_WithoutValue(
            this,
            "swVolatility",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swAmount, "swVolatility")));
         // Both level booleans take swVolatility as parent and use the ThereNotThere extractor
         // rather than NodeValue. The closing-level one also passes the node text "ClosingPrice"
         // and a determinationMethodScheme attribute.
         IsClosingLevel_XmlReadingOnly = new Property_WithoutControl_Boolean(
            this,
            "IsClosingLevel_XmlReadingOnly",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(
                  TypeOfXmlDocument.Swbml,
                  swVolatility,
                  "swInitialLevelSource",
                  "ClosingPrice",
                  new XmlAttributeDefinition_Unique(
                     "determinationMethodScheme",
                     "http://www.fpml.org/coding-scheme/determination-method"),
                  new XmlValueExtractor_ThereNotThere())),
            IsValuePropagatedToTradeSetLegs.False);
         IsInitialLevel_XmlReadingOnly = new Property_WithoutControl_Boolean(
            this,
            "IsInitialLevel_XmlReadingOnly",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(
                  TypeOfXmlDocument.Swbml,
                  swVolatility,
                  "swInitialLevel",
                  new XmlValueExtractor_ThereNotThere())),
            IsValuePropagatedToTradeSetLegs.False);

         // 3.d) Displayed fields.
         LevelType_GuiOnly = new Property_ComboBox_WithDisplayedItems_Constant(
            this,
            "LevelType_GuiOnly",
            "Level Type",
            null,
            new PropertyControlLayout_RelativeToSeveralUps(),
            new[] { "ClosingLevel", "InitialLevel" },
            new[] { "Closing Level", "Initial Level" },
            "ClosingLevel",
            IsValuePropagatedToTradeSetLegs.False);
         // The strike goes after the existing children of swVolatility, with no explicit sibling,
         // and is read as node text.
         swVolatilityStrikePrice = new Property_TextEdit_Decimal(
            this,
            "swVolatilityStrikePrice",
            "Volatility Strike",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSiblings(
                  TypeOfXmlDocument.Swbml,
                  swVolatility,
                  "swVolatilityStrikePrice",
                  null,
                  new XmlValueExtractor_NodeValue())),
            new PropertyControlLayout_RelativeToSeveralUps(),
            IsValuePropagatedToTradeSetLegs.False);
         // HasFxFeature has an empty name and a null adapter, so nothing ties it to XML. It holds
         // "False" or "True" and starts at "False".
         HasFxFeature = new Property_WithoutControl_ItemList_Constant(
            this,
            "",
            null,
            new[] { "False", "True" },
            "False",
            IsValuePropagatedToTradeSetLegs.False);
         // The stored items are lowercase "false" and "true", while the display texts are
         // capitalised; the default "false" is a stored item, not a display text. swVolatilityCap
         // is a child of swVolatility, and its sibling is set to swExpectedN once that descriptor
         // is built.
         HasSpecificVolatilityCap = new Property_ComboBox_WithDisplayedItems_Constant(
            this,
            "HasSpecificVolatilityCap",
            "Has specific Vol. Cap",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  swVolatility,
                  "swVolatilityCap",
                  null,
                  new XmlValueExtractor_NodeValue())),
            new PropertyControlLayout_RelativeToSeveralUps(),
            new string[] { "false", "true" },
            new string[] { "False", "True" },
            "false",
            IsValuePropagatedToTradeSetLegs.False);
         // settlementType carries the text "Cash" with no attributes and comes after the existing
         // children of swVolatilityLeg; settlementDate below names it as its preceding sibling.
         settlementType = new Property_WithoutControl_WithoutValue(
            this,
            "settlementType",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSiblings(
                  TypeOfXmlDocument.Swbml,
                  swVolatilityLeg,
                  "settlementType",
                  "Cash",
                  new XmlAttributeDefinition_None(),
                  null,
                  null)));
         observationStartDate = new Property_WithoutControl_WithoutValue(
            this,
            "observationStartDate",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swAmount, "observationStartDate")));
         // Completes swVolatility's placement now that observationStartDate exists: inside
         // swAmount, swVolatility follows observationStartDate.
         swVolatility.PropertyXmlAdapter.DefinePropertyIdentification_AfterSiblingXmlNode(
            TypeOfXmlDocument.Swbml,
            observationStartDate);
         swExpectedN = new Property_TextEdit_Integer(
            this,
            "swExpectedN",
            "Expected N",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSiblings(
                  TypeOfXmlDocument.Swbml,
                  swVolatility,
                  "swExpectedN",
                  null,
                  new XmlValueExtractor_NodeValue())),
            null,
            IsValuePropagatedToTradeSetLegs.False);
         // The same deferred step for swVolatilityCap, which is placed after swExpectedN inside
         // swVolatility.
         HasSpecificVolatilityCap.PropertyXmlAdapter.DefinePropertyIdentification_AfterSiblingXmlNode(
            TypeOfXmlDocument.Swbml,
            swExpectedN);
         // Unlike the other Swbml fields, this checkbox lives under the swbVolatilitySwapDetails
         // node of the master-agreement extension, not under swVolatilityLeg. It is placed on the
         // form directly below swExpectedN.
         swbExpectedNOverride = new Property_CheckBox(
            this,
            "swbExpectedNOverride",
            "Non-Standard N",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(
                  TypeOfXmlDocument.Swbml,
                  RuleSet._MasterAgreementSelectingEQ_VO.swbVolatilitySwapDetails,
                  "swbExpectedNOverride",
                  new XmlValueExtractor_NodeValue())),
            new PropertyControlLayout_RelativeToUp(swExpectedN),
            null,
            false,
            IsValuePropagatedToTradeSetLegs.False);
         // settlementDate follows settlementType in swVolatilityLeg, and relativeDate is its first
         // child.
         settlementDate = new Property_WithoutControl_WithoutValue(
            this,
            "settlementDate",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  swVolatilityLeg,
                  "settlementDate",
                  settlementType)));
         relativeDate = new Property_WithoutControl_WithoutValue(
            this,
            "relativeDate",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, settlementDate, "relativeDate")));
         // Child order inside relativeDate runs periodMultiplier first, then period ("D"), dayType
         // ("CurrencyBusiness"), businessDayConvention ("NotApplicable") and dateRelativeTo. Each
         // names the previous one as its sibling, and only periodMultiplier is editable.
         PeriodMultiplier = new Property_TextEdit_Integer(
            this,
            "PeriodMultiplier",
            "Work. Days to Settl.",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_InsertAsFirst(
                  TypeOfXmlDocument.Swbml,
                  relativeDate,
                  "periodMultiplier",
                  new XmlValueExtractor_NodeValue())),
            new PropertyControlLayout_RelativeToSeveralUps(),
            IsValuePropagatedToTradeSetLegs.False);
         period = new Property_WithoutControl_WithoutValue(
            this,
            "period",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  relativeDate,
                  "period",
                  "D",
                  new XmlAttributeDefinition_None(),
                  PeriodMultiplier)));
         dayType = new Property_WithoutControl_WithoutValue(
            this,
            "dayType",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  relativeDate,
                  "dayType",
                  "CurrencyBusiness",
                  new XmlAttributeDefinition_None(),
                  period)));
         businessDayConvention = new Property_WithoutControl_WithoutValue(
            this,
            "businessDayConvention",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  relativeDate,
                  "businessDayConvention",
                  "NotApplicable",
                  new XmlAttributeDefinition_None(),
                  dayType)));
         dateRelativeTo = new Property_WithoutControl_WithoutValue(
            this,
            "dateRelativeTo",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  relativeDate,
                  "dateRelativeTo",
                  new XmlAttributeDefinition_Unique("href", "valuationDate"),
                  businessDayConvention)));
         // SettlementCurrency follows settlementDate inside swVolatilityLeg and sits under
         // PeriodMultiplier on the form.
         SettlementCurrency = new Property_ComboBox_WithoutDisplayedItems_Variable(
            this,
            "SettlementCurrency",
            "Settlement Currency",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_AfterSibling(
                  TypeOfXmlDocument.Swbml,
                  swVolatilityLeg,
                  "settlementCurrency",
                  settlementDate,
                  new XmlValueExtractor_NodeValue())),
            new PropertyControlLayout_RelativeToUp(PeriodMultiplier),
            IsValuePropagatedToTradeSetLegs.False);

         // The grid has a single date column and no adapter, and its layout uses absolute
         // coordinates on the Holidays tab.
         HolidayDates = new Property_Grid(
            this,
            "HolidayDates",
            "Holiday Dates",
            new[] { new GridColumnDescription("swbVolatilitySwapHolidayDate", "Holiday", DataTableColumnDataType.Date, null, false, true) },
            null,
            new PropertyControlLayout_Absolute(_tab__Holidays, 155, 13, 328, 21, 150, 359, 328, 44, 4),
            false);
         // The four counts have no adapters; each one stacks under the previous one, starting at
         // the top-left of the Holidays tab.
         NumberOfDays = new Property_TextEdit_Integer(
            this,
            "NumberOfDays",
            "Number of days",
            null,
            new PropertyControlLayout_TopLeft(_tab__Holidays),
            null,
            true,
            IsValuePropagatedToTradeSetLegs.False);
         NumberOfWeekEndDays = new Property_TextEdit_Integer(
            this,
            "NumberOfWeekEndDays",
            "Number of week-end days",
            null,
            new PropertyControlLayout_RelativeToUp(NumberOfDays),
            null,
            true,
            IsValuePropagatedToTradeSetLegs.False);
         NumberOfHolidays = new Property_TextEdit_Integer(
            this,
            "NumberOfHolidays",
            "Number of holidays",
            null,
            new PropertyControlLayout_RelativeToUp(NumberOfWeekEndDays),
            null,
            true,
            IsValuePropagatedToTradeSetLegs.False);
         NumberOfWorkingDays = new Property_TextEdit_Integer(
            this,
            "NumberOfWorkingDays",
            "Number of working days",
            null,
            new PropertyControlLayout_RelativeToUp(NumberOfHolidays),
            null,
            true,
            IsValuePropagatedToTradeSetLegs.False);

         // 3.e) Properties for reporting.
         DealDescription = new Property_WithoutControl_String(
            this,
            "DealDescription",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_WithXPath(
                  TypeOfXmlDocument.Info,
                  "XML/DealDescription")),
            ruleSet.ColumnName_DealDescription,
            IsValuePropagatedToTradeSetLegs.False);

         // Like DealDescription above, this string maps to an Info XML path and to a rule-set
         // column name, and has no control.
         TradeDirectionDiagram = new Property_WithoutControl_String(
            this,
            "TradeDirectionDiagram",
            new PropertyXmlAdapter(
               new XmlAdaptingInfo_WithXPath(
                  TypeOfXmlDocument.Info,
                  "XML/TradeDirectionDiagram")),
            ruleSet.ColumnName_TradeDirectionDiagram,
            IsValuePropagatedToTradeSetLegs.False);
      }

      #endregion Constructors and destructors
   }
}
