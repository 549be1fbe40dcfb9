/*
 * Declares the "No" branch of the fixed-rate option, which holds the interest leg's floating-rate
 * fields. Each field maps to a node in the Swbml document, or for one field an XPath in the Info
 * document. The constructor builds a tree in which each adapter names an already-created property
 * as its parent node or preceding sibling. The properties must therefore be created in this order,
 * because a field read before it is assigned is still null. Three properties are GUI controls laid
 * out one under another; the rest have no control and only carry XML.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_FixedRateNo :
	             MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_SW_FixedRate __EQ_SW_FixedRate;

		public Property_WithoutControl_String Info_MonetaryDesignatedMaturity;
		public Property_WithoutControl_WithoutValue interestLeg_interestCalculation_floatingRateCalculation;
		public Property_ComboBox_WithoutDisplayedItems_Variable interestLeg_interestCalculation_FloatingRateIndex;
		public Property_WithoutControl_WithoutValue interestLeg_interestCalculation_indexTenor;
		public Property_ComboBox_WithoutDisplayedItems_Constant interestLeg_interestCalculation_indexTenor_Periodicity;
		public Property_WithoutControl_String interestLeg_interestCalculation_indexTenor_PeriodMultiplier;
		public Property_WithoutControl_String interestLeg_interestCalculation_indexTenor_Period;
		public Property_WithoutControl_WithoutValue interestLeg_interestCalculation_spreadSchedule;
		public Property_TextEdit_Decimal interestLeg_interestCalculation_spreadSchedule_InitialValue;

		public __EQ_SW_FixedRateNo(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_FixedRateNo", ruleSet.__EQ_SW_FixedRate, "No")
		{
			// ruleSet.__EQ_SW_FixedRate must already exist; this registers itself as its _No
			// branch.
			this.__EQ_SW_FixedRate = ruleSet.__EQ_SW_FixedRate;
			this.__EQ_SW_FixedRate._No = this;

			// Read through an XPath in the Info document rather than the Swbml document, and
			// registered with an empty name.
			Info_MonetaryDesignatedMaturity = new Property_WithoutControl_String(this, "", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/EQ_SW_MonetaryDesignatedMatutity")
			}), IsValuePropagatedToTradeSetLegs.False);
			// Inserted as the first child of the parent extension's
			// interestLeg_interestCalculation node, with a unique id attribute. Every other Swbml
			// node in this constructor hangs off this one, either directly or through indexTenor
			// and spreadSchedule.
			interestLeg_interestCalculation_floatingRateCalculation = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestCalculation_floatingRateCalculation", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.__EQ_SW_FixedRate.__EQ_SW.interestLeg_interestCalculation, "floatingRateCalculation", new XmlAttributeDefinition_Unique("id", "interestLegFloatingRateCalculation"), null)
			}));
			// First child of floatingRateCalculation; its control is placed relative to several
			// controls above it rather than to a single one.
			interestLeg_interestCalculation_FloatingRateIndex = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "interestLeg_interestCalculation_FloatingRateIndex", "Floating Rate Index", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, interestLeg_interestCalculation_floatingRateCalculation, "floatingRateIndex", new XmlValueExtractor_NodeValue())
			}), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
			// Placed right after the floatingRateIndex node, so inside floatingRateCalculation the
			// order becomes floatingRateIndex, indexTenor, spreadSchedule.
			interestLeg_interestCalculation_indexTenor = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestCalculation_indexTenor", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg_interestCalculation_floatingRateCalculation, "indexTenor", interestLeg_interestCalculation_FloatingRateIndex)
			}));
			// Has no XML adapter (null) and offers a fixed list with "1m" as the default; its
			// control sits under the Floating Rate Index control.
			interestLeg_interestCalculation_indexTenor_Periodicity = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "interestLeg_interestCalculation_indexTenor_Periodicity", "Designated Maturity", null, new PropertyControlLayout_RelativeToUp(interestLeg_interestCalculation_FloatingRateIndex), new string[]{"1d", "1w", "2w", "1m", "3m", "6m", "1y"}, "1m", IsValuePropagatedToTradeSetLegs.False);
			// Keeps the items in the given order, shortest tenor first, instead of letting the
			// list be sorted.
			interestLeg_interestCalculation_indexTenor_Periodicity.AreTheDisplayedItemsSorted = false;
			// periodMultiplier and period are the two child nodes of indexTenor, with period
			// placed after periodMultiplier; neither has a control.
			interestLeg_interestCalculation_indexTenor_PeriodMultiplier = new Property_WithoutControl_String(this, "interestLeg_interestCalculation_indexTenor_PeriodMultiplier", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, interestLeg_interestCalculation_indexTenor, "periodMultiplier", new XmlValueExtractor_NodeValue())
			}), IsValuePropagatedToTradeSetLegs.False);
			interestLeg_interestCalculation_indexTenor_Period = new Property_WithoutControl_String(this, "interestLeg_interestCalculation_indexTenor_Period", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg_interestCalculation_indexTenor,  "period", interestLeg_interestCalculation_indexTenor_PeriodMultiplier, new XmlValueExtractor_NodeValue())
			}), IsValuePropagatedToTradeSetLegs.False);
			
			// Placed after indexTenor inside floatingRateCalculation.
			interestLeg_interestCalculation_spreadSchedule = new Property_WithoutControl_WithoutValue(this, "interestLeg_interestCalculation_spreadSchedule", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, interestLeg_interestCalculation_floatingRateCalculation,  "spreadSchedule", interestLeg_interestCalculation_indexTenor)
			}));
			// Shown under the Designated Maturity control and written as the first child of
			// spreadSchedule.
			interestLeg_interestCalculation_spreadSchedule_InitialValue = new Property_TextEdit_Decimal(this, "interestLeg_interestCalculation_spreadSchedule_InitialValue", "Spread over floating (BP)", new PropertyXmlAdapter(new XmlAdaptingInfo[]
			{
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, interestLeg_interestCalculation_spreadSchedule, "initialValue", new XmlValueExtractor_NodeValue())
			}), new PropertyControlLayout_RelativeToUp(interestLeg_interestCalculation_indexTenor_Periodicity), IsValuePropagatedToTradeSetLegs.False);
			// Groups digits by thousands and shows at least one integer digit and two to three
			// decimals, so 1234.5 displays as 1,234.50.
			interestLeg_interestCalculation_spreadSchedule_InitialValue.DevExpressEditMask = "###,##0.00#";
		}
	}
}
