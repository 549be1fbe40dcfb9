/*
 * Defines an optional supplement of the trade-set and trade-state extension that holds one
 * editable broker trade id. The constructor links it to the rule set's parent extension in both
 * directions and builds the property, which is read from and written to both the Swbml header and
 * the Info document. When the value is edited in the GUI, each instance copies it into the party A
 * and party B broker trade ids.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly of optional element `` of `Yes`
	public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly : MonoInheritingModeSupplementExtensionOptional
	{
		public _ProductTypeSelecting_TradeSetAndTradeState _ProductTypeSelecting_TradeSetAndTradeState;
		
		//Extension properties
		public Property_TextEdit_String BrokerTradeId;
		
		//Extended_in Extension properties
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly(RuleSet ruleSet)
			:base(ruleSet, "ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly", ruleSet._ProductTypeSelecting_TradeSetAndTradeState,"NoBrokerTradeIdReadOnly")
		{
			this._ProductTypeSelecting_TradeSetAndTradeState = ruleSet._ProductTypeSelecting_TradeSetAndTradeState;
			// Registers itself on the parent so the parent can reach this supplement.
			this._ProductTypeSelecting_TradeSetAndTradeState._NoBrokerTradeIdReadOnly = this;
			// Reads the parent field set just above, so that assignment must come first.
			BrokerTradeId = new Property_TextEdit_String(this,"BrokerTradeId","Broker Trade Id", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst (TypeOfXmlDocument.Swbml,_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.swbHeader,"swbBrokerTradeId",new XmlValueExtractor_NodeValue()),new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,"XML/BrokerTradeId")),new PropertyControlLayout_TopOfThe2ndColumn(_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.TradeState),ruleSet.ColumnName_BrokerTradeId);
		}
		//NO INSTANTIATION METHOD GENERATED IF SUPPLEMENT
		
		//NO DISPOSABLE CLASS GENERATED IF SUPPLEMENT
	} 
}
