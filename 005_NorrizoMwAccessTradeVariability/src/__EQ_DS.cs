/*
 * Defines the rule-set extension named EQ_DS. A single constructor builds every property that maps
 * trade fields onto XML documents and lays out the Deal tab. Properties without controls create
 * the dividendLeg and fixedLeg elements inside the Swbml dividendSwapTransactionSupplement node,
 * and the party properties then hang their payerPartyReference and receiverPartyReference elements
 * off those legs. XML positions are given relative to sibling properties, and control positions
 * relative to the property above, so each anchor must be built before the properties that name it.
 * __EQ_DS_ builds one property instance per definition here and reads them through its
 * TypedExtension field.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Is registered under __EQ with the identifier "DS" through the base constructor, and exposes
	/// its inheriting extensions in _SH, _IN, _EU and _JP.
	/// </summary>
	public class __EQ_DS: MonoInheritingModeDocumentTypeExtension
	{
		// ====================================================================
		// Inherited extensions
		public __EQ __EQ;

		// ====================================================================
		// Inheriting extensions
		public __EQ_DS_SH _SH;
		public __EQ_DS_IN _IN;
		public __EQ_EU_DS _EU;
		/// <summary>
		/// _JP is assigned by the __EQ_JP_DS constructor, which also links itself to __EQ_JP.
		/// </summary>
		public __EQ_JP_DS _JP;

		// ====================================================================
		public TabPageControlManager _tab__Deal;

		/// <summary>
		/// These have no control and no value; they exist only to create the two leg elements that
		/// the party references are placed inside.
		/// </summary>
		public Property_WithoutControl_WithoutValue dividendLeg;
		public Property_WithoutControl_WithoutValue fixedLeg;
		/// <summary>
		/// The upcoming-dividend payer is the one party field with a combo box; its instance's GUI
		/// change handler rewrites the fixed-leg receiver and the upcoming-dividend receiver.
		/// </summary>
		public Property_ComboBox_WithoutDisplayedItems_Variable LEPayingVariableUpcomingDividends;
		/// <summary>
		/// Written as receiverPartyReference with an href attribute right after the payer element
		/// of dividendLeg, and shown below the payer field.
		/// </summary>
		public Property_TextEdit_String LEReceivingVariableUpcomingDividends;
		/// <summary>
		/// The first child of fixedLeg, with its value kept in the href attribute;
		/// __EQ_DS__LEReceivingVariableUpcomingDividends copies the upcoming-dividend receiver into
		/// it.
		/// </summary>
		public Property_TextEdit_String LEPayingFixedNegociatedDividends;
		/// <summary>
		/// Placed after the fixed-leg payer and set from the upcoming-dividend payer by that
		/// property's GUI handler, so choosing X as upcoming payer makes X the fixed receiver.
		/// </summary>
		public Property_TextEdit_String LEReceivingFixedNegociatedDividends;
		public Property_TextEdit_Integer NumberOfYears;
		public Property_DateEdit StartOn;
		public Property_DateEdit EndOn;
		public Property_WithoutControl_Integer OpenUnits_XmlOnly_ReadOnly;
		/// <summary>
		/// Creates a settlementType element after dividendLeg with the fixed text Cash and no
		/// attribute; SettlementCurrency is anchored after it.
		/// </summary>
		public Property_WithoutControl_WithoutValue settlementType;
		public Property_ComboBox_WithoutDisplayedItems_Variable SettlementCurrency;
		public Property_WithoutControl_String DealDescription;
		public Property_WithoutControl_String TradeDirectionDiagram;


		// ====================================================================
		public __EQ_DS(RuleSet ruleSet) : base(ruleSet, "EQ_DS", ruleSet.__EQ, "DS")
		{
			// RuleSet is read back from the base class, and this extension is registered on __EQ
			// so the parent can reach it through _DS.
			__EQ = RuleSet.__EQ;
			__EQ._DS = this;

			// The Deal tab; the first party field is placed at its top left and the next three
			// stack below it.
			_tab__Deal = new TabPageControlManager(this, "Equity_VarianceSwap__Deal", "Deal", 5);

			// ================================================================
			var fpml_null = RuleSet._MasterAgreementSelectingEQ_DS.dividendSwapTransactionSupplement;
			// ================================================================
			// Property necessary to adapt the xslt transf phase that produces the info file
			// These items are not visible into the Deal tab
			// ================================================================
			dividendLeg = new Property_WithoutControl_WithoutValue(this, "dividendLeg",
				new PropertyXmlAdapter(new XmlAdaptingInfo[]
				{
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
													  RuleSet._MasterAgreementSelectingEQ_DS.dividendSwapTransactionSupplement, "dividendLeg")
				}));

			// Placed as a sibling after dividendLeg, so dividendLeg must already be constructed; a
			// field not yet assigned would pass null as the anchor.
			fixedLeg = new Property_WithoutControl_WithoutValue(this, "fixedLeg",
				 new PropertyXmlAdapter(new XmlAdaptingInfo[]
				{
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
													 RuleSet._MasterAgreementSelectingEQ_DS.dividendSwapTransactionSupplement,
													 "fixedLeg",dividendLeg)
				}));

			// ================================================================
			LEPayingVariableUpcomingDividends = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "LEPayingVariableUpcomingDividends", "Upcoming Divs Payer",
			new PropertyXmlAdapter(new XmlAdaptingInfo[]{
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, dividendLeg, "payerPartyReference",new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())
			}),
			new PropertyControlLayout_TopLeft(_tab__Deal));
			
			// ================================================================
			LEReceivingVariableUpcomingDividends = new Property_TextEdit_String(this, "LEReceivingVariableUpcomingDividends", "Upcoming Divs Receiver",
			new PropertyXmlAdapter(new XmlAdaptingInfo[]{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, dividendLeg, "receiverPartyReference",new XmlAttributeDefinition_Unique("href"),LEPayingVariableUpcomingDividends, new XmlValueExtractor_AttributeValue())}),
			new PropertyControlLayout_RelativeToUp(LEPayingVariableUpcomingDividends)
			);
		
			// ================================================================
			LEPayingFixedNegociatedDividends = new Property_TextEdit_String(this, "LEPayingFixedNegociatedDividends", "Fixed Divs Payer",
			new PropertyXmlAdapter(new XmlAdaptingInfo[]{
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, fixedLeg,"payerPartyReference",new XmlAttributeDefinition_Unique("href"), new XmlValueExtractor_AttributeValue())}),
			new PropertyControlLayout_RelativeToUp(LEReceivingVariableUpcomingDividends)
			);

			// ================================================================
			LEReceivingFixedNegociatedDividends = new Property_TextEdit_String(this, "LEReceivingFixedNegociatedDividends", " Fixed Divs Receiver",
			new PropertyXmlAdapter(new XmlAdaptingInfo[]{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, fixedLeg, "receiverPartyReference",new XmlAttributeDefinition_Unique("href"),LEPayingFixedNegociatedDividends, new XmlValueExtractor_AttributeValue())}),
			new PropertyControlLayout_RelativeToUp(LEPayingFixedNegociatedDividends)
			);

			// ================================================================
			NumberOfYears = new Property_TextEdit_Integer(this, "NumberOfYears", "Number of years",
			null,
			new PropertyControlLayout_TopOfThe2ndColumn());
			// Sets the DevExpress edit mask for this integer editor; the value itself comes from a
			// table row count in __EQ_DS_.Set_NumberOfYears_StartOn_and_EndOn.
			NumberOfYears.DevExpressEditMask = "##;";

			// StartOn and EndOn, like NumberOfYears, are given null instead of a
			// PropertyXmlAdapter and are stacked under NumberOfYears in the second column.
			StartOn = new Property_DateEdit(this, "StartOn", "Start on",
				null,
				new PropertyControlLayout_RelativeToUp(NumberOfYears));

			EndOn = new Property_DateEdit(this, "EndOn", "End on",
			null,
				new PropertyControlLayout_RelativeToUp(StartOn));

			// openUnits is addressed by a full path from the SWBML root through dividendLeg's
			// underlyer, so it does not depend on the dividendLeg property.
			OpenUnits_XmlOnly_ReadOnly = new Property_WithoutControl_Integer(this, "OpenUnits_XmlOnly_ReadOnly",
				new PropertyXmlAdapter(new XmlAdaptingInfo[]{
				new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/dividendSwapTransactionSupplement/dividendLeg/underlyer/singleUnderlyer/openUnits", true)})
			);


			// ================================================================
			settlementType = new Property_WithoutControl_WithoutValue(this, "settlementType",
			new PropertyXmlAdapter(new XmlAdaptingInfo[]{
						new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, dividendLeg, "settlementType", "Cash", new XmlAttributeDefinition_None())}));

			// Written after settlementType as a settlementCurrency element whose node text holds
			// the value; __EQ_EU_DS__FixedPayments copies this value into each fixed payment row.
			SettlementCurrency = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "SettlementCurrency", "Settlement Currency",
			new PropertyXmlAdapter(new XmlAdaptingInfo[]{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, dividendLeg, "settlementCurrency", settlementType, new XmlValueExtractor_NodeValue())}));

			// DealDescription and TradeDirectionDiagram target the Info document instead of Swbml
			// and are also bound to the rule set's column names.
			DealDescription = new Property_WithoutControl_String(this, "DealDescription", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/DealDescription") }),
			ruleSet.ColumnName_DealDescription
			);


			// ================================================================
			TradeDirectionDiagram = new Property_WithoutControl_String(this, "TradeDirectionDiagram", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/TradeDirectionDiagram") }),
			ruleSet.ColumnName_TradeDirectionDiagram
			);

		}


		


	}
}
