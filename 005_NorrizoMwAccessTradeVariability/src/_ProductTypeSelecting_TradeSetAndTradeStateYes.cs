/*
 * Defines the mandatory supplement of the trade-set and trade-state extension that describes a
 * trade as one leg of a broker trade set. It builds six properties in a fixed order, because later
 * ones anchor their XML position and screen layout on earlier ones. Two of them have no control,
 * and their instance values are recomputed when the trade id or the leg id is edited in the GUI.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`

	public class _ProductTypeSelecting_TradeSetAndTradeStateYes : MonoInheritingModeSupplementExtensionOptional
	{
		public _ProductTypeSelecting_TradeSetAndTradeState _ProductTypeSelecting_TradeSetAndTradeState;
		
		//Extension properties
		public Property_TextEdit_String BrokerTradeId;
		public Property_TextEdit_String BrokerSpecificIntradayTradeSetId;
		public Property_TextEdit_Integer TotalLegs;
		public Property_TextEdit_Integer BrokerLegId;
		/// <summary>
		/// Instance value is true only when BrokerLegId is 1, so leg 1 of 3 gives true and leg 2
		/// gives false.
		/// </summary>
		public Property_WithoutControl_Boolean IsStrategyFirstLeg;
		/// <summary>
		/// Instance value joins the trade id, leg id and total as "id leg/total", so ABC, 2 and 3
		/// give "ABC 2/3".
		/// </summary>
		public Property_WithoutControl_String BrokerTradeIdAndLegId;
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg _StrategyFirstLeg;
		
		//Extended_in Extension properties
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateYes(RuleSet ruleSet)
			:base(ruleSet, "ProductTypeSelecting_TradeSetAndTradeStateYes", ruleSet._ProductTypeSelecting_TradeSetAndTradeState,"Yes")
		{
			this._ProductTypeSelecting_TradeSetAndTradeState = ruleSet._ProductTypeSelecting_TradeSetAndTradeState;
			// Registers itself on the parent so the parent can reach this supplement.
			this._ProductTypeSelecting_TradeSetAndTradeState._Yes = this;
			BrokerTradeId = new Property_TextEdit_String(this,"BrokerTradeId","Broker Trade Id", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst (TypeOfXmlDocument.Swbml,_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.swbHeader,"swbBrokerTradeId",new XmlValueExtractor_NodeValue()),new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,"XML/BrokerTradeId")),new PropertyControlLayout_TopOfThe2ndColumn(_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.TradeState));
			// Mapped only in the Info document, with no Swbml node.
			BrokerSpecificIntradayTradeSetId = new Property_TextEdit_String(this,"BrokerSpecificIntradayTradeSetId","Brok.-spec. intrad. TradeSet Id", new PropertyXmlAdapter(
			new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,"XML/BrokerSpecificIntradayTradeSetId")),new PropertyControlLayout_RelativeToUp(_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.BelongsToTradeSet),RuleSet.ColumnName_BrokerSpecificIntradayTradeSetId);
			// Placed in the Swbml header right after the BrokerTradeId node, so BrokerTradeId must
			// be built first; it has no Info mapping.
			TotalLegs = new Property_TextEdit_Integer(this, "TotalLegs","Total Number of Legs", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.swbHeader,"swbTotalLegs",BrokerTradeId,new XmlValueExtractor_NodeValue())),new PropertyControlLayout_RelativeToUp(BrokerSpecificIntradayTradeSetId));
			// Follows the TotalLegs node, and is read from the TradeSetLegId element of the Info
			// document.
			BrokerLegId = new Property_TextEdit_Integer(this,"BrokerLegId","Leg Id", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,_ProductTypeSelecting_TradeSetAndTradeState._ProductTypeSelecting.swbHeader,"swbBrokerLegId",TotalLegs,new XmlValueExtractor_NodeValue()),new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,"XML/TradeSetLegId")),new PropertyControlLayout_RelativeToUp(TotalLegs),ruleSet.ColumnName_BrokerTradeLegId);
			IsStrategyFirstLeg = new Property_WithoutControl_Boolean(this,"IsStrategyFirstLeg",null);
			// Takes the broker trade id column name, which BrokerTradeId here does not.
			BrokerTradeIdAndLegId = new Property_WithoutControl_String(this,"BrokerTradeIdAndLegId",null,ruleSet.ColumnName_BrokerTradeId);
		}
		//NO INSTANTIATION METHOD GENERATED IF SUPPLEMENT
		
		//NO DISPOSABLE CLASS GENERATED IF SUPPLEMENT
	} 
}
