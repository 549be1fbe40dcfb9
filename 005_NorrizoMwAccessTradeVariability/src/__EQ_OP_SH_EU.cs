/*
 * Declares the EU specialization of the equity option/SH combination. Its definition is registered
 * under three parents, the option/SH combination, SH_EU and EU_OP, and sets each parent's
 * back-link to itself. It adds two properties to the equity option transaction supplement: an
 * exchange-look-alike checkbox and a method-of-adjustment combo box, each placed in XML and on
 * screen in a fixed order.
 */
using System.Windows.Forms;

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{

	public class __EQ_OP_SH_EU : MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_SH __EQ_OP_SH;
		public __EQ_SH_EU __EQ_SH_EU;
		public __EQ_EU_OP __EQ_EU_OP;

		public Property_CheckBox ExchangeLookAlike;
		public Property_ComboBox_WithDisplayedItems_Variable MethodOfAdjustment;

		public SharedInfoExtensionSubscribing __subscribing___EQ_OP_SH___OptionEntitlement;

		public __EQ_OP_SH_EU_2004 _2004;
		public __EQ_OP_SH_EU_2007 _2007;

		/// <summary>
		/// Each parent is paired with the code of the part it lacks: "EU", "OP" and "SH".
		/// </summary>
		public __EQ_OP_SH_EU(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_SH_EU",
				new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP_SH, "EU"),
				new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_EU, "OP"),
				new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_OP, "SH")
			)
		{
			this.__EQ_OP_SH = dataStorage.__EQ_OP_SH;
			this.__EQ_OP_SH._EU = this;
			this.__EQ_SH_EU = dataStorage.__EQ_SH_EU;
			this.__EQ_SH_EU._OP = this;
			this.__EQ_EU_OP = dataStorage.__EQ_EU_OP;
			this.__EQ_EU_OP._SH = this;

			// Stored after equityPremium in the supplement and shown below the strike currency.
			ExchangeLookAlike = new Property_CheckBox(
				this,
				"ExchangeLookAlike",
				"Exchange-look-alike",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSibling(
						TypeOfXmlDocument.Swbml,
						RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement,
						"exchangeLookAlike",
						RuleSet.__EQ_OP.equityPremium,
						new XmlValueExtractor_NodeValue()
					)
				),
				new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_OP_SH.StrikeCurrency),
				IsValuePropagatedToTradeSetLegs.False
			);

			// Placed after ExchangeLookAlike in both XML and layout, so that order is fixed.
			MethodOfAdjustment = new Property_ComboBox_WithDisplayedItems_Variable(
				this,
				"MethodOfAdjustment",
				"Method of Adjustment",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSibling(
						TypeOfXmlDocument.Swbml,
						RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement,
						"methodOfAdjustment",
						ExchangeLookAlike,
						new XmlValueExtractor_NodeValue()
					)
				),
				new PropertyControlLayout_RelativeToUp(ExchangeLookAlike),
				IsValuePropagatedToTradeSetLegs.False
			);
		}
	}
}
