/*
 * Rule-set definition of the optional percent-input supplement under EQ_OP_SH_JP, tied to that
 * extension's checkbox. It owns a hidden OTC_or_XCH string and subscribes to the shared EQ_OP_SH
 * percent-input extension.
 */
namespace Norrizo.MwAccess.TradeVariability
{ 
	public class __EQ_OP_SH_JP_EquityOptionPercentInput : BaseSupplementExtensionOptional
	{ public __EQ_OP_SH_JP __EQ_OP_SH_JP;
		public Property_WithoutControl_String OTC_or_XCH;
		public SharedInfoExtensionSubscribing __subscribing__EQ_OP_SH_EquityOptionPercentInput;
		public __EQ_OP_SH_JP_EquityOptionPercentInput(RuleSet dataStorage) : base(dataStorage
						, "EQ_OP_SH_JP_EquityOptionPercentInput"
						, dataStorage.__EQ_OP_SH_JP
						, "EquityOptionPercentInput"
						, dataStorage.__EQ_OP_SH_JP.EquityOptionPercentInput)
		{ this.__EQ_OP_SH_JP = dataStorage.__EQ_OP_SH_JP;
			// The value is read from the Info XML at the given XPath and is never shown as a
			// control.
			OTC_or_XCH = new Property_WithoutControl_String((Extension) this, "OTC_or_XCH", new PropertyXmlAdapter(
							new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/EQ_AEJ_OP__OTC_or_XCH")), IsValuePropagatedToTradeSetLegs.False);
			// Joins the shared percent-input extension under the code "SH_JP". The shared fields
			// are laid out below the checkbox.
			__subscribing__EQ_OP_SH_EquityOptionPercentInput = new SharedInfoExtensionSubscribing(this
							, this.RuleSet.__EQ_OP_SH_EquityOptionPercentInput, "SH_JP", new SharedInfoExtensionSubscribingComplement(null
							, new PropertyControlLayout_RelativeToUp(
							this.__EQ_OP_SH_JP.EquityOptionPercentInput)
							, null, this.__EQ_OP_SH_JP.EquityOptionPercentInput, null, null));
		}
	}
}
