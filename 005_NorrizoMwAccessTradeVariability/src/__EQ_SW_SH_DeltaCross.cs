/*
 * Defines the rule-set layout of the shared DeltaCross supplement under SH: six text-edit fields
 * and two value-less container nodes. Under the DeltaCross element they produce, in order,
 * buyerPartyReference, sellerPartyReference, equity holding instrumentId, swbPrice holding
 * currency and amount, and swbQuantity. Each XML position is given relative to a sibling or
 * container declared earlier, so those references fix the declaration order. Screen layout is a
 * separate chain that does not follow the XML order.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    using Norrizo.MwAccess;
    
    
    public class __EQ_SW_SH_DeltaCross : BaseSupplementExtensionOptional
    {
        
        public __EQ_SW_SH __EQ_SW_SH;
        
        public Property_TextEdit_String BuyerPartyReference;
        
        public Property_TextEdit_String SellerPartyReference;
        
        public Property_WithoutControl_WithoutValue equity;
        
        public Property_TextEdit_String InstrumentId;
        
        public Property_WithoutControl_WithoutValue swbPrice;
        
        public Property_TextEdit_String PriceCurrency;
        
        public Property_TextEdit_Decimal PriceAmount;
        
        public Property_TextEdit_Integer Quantity;
        
        public __EQ_SW_SH_DeltaCross(RuleSet dataStorage) : 
                base(dataStorage, "EQ_SW_SH_DeltaCross", dataStorage.__EQ_SW_SH, "DeltaCross", dataStorage.__EQ_SW_SH.DeltaCross)
        {
            this.__EQ_SW_SH = dataStorage.__EQ_SW_SH;
            this.__EQ_SW_SH._DeltaCross = this;
            // Inserted as the first child under DeltaCross and stored as the href attribute, not
            // as node text.
            BuyerPartyReference = new Property_TextEdit_String(this, "BuyerPartyReference", "BUYER of the Shares", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.__EQ_SW_SH.DeltaCross, "buyerPartyReference", new XmlAttributeDefinition_Unique(
                                "href"), new XmlValueExtractor_AttributeValue())}), new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH.DeltaCross), null, 
                    true, IsValuePropagatedToTradeSetLegs.False);
            // AfterSibling needs BuyerPartyReference to exist already, which is why the buyer is
            // declared first.
            SellerPartyReference = new Property_TextEdit_String(this, "SellerPartyReference", "SELLER of the Shares", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_SW_SH.DeltaCross, "sellerPartyReference", new XmlAttributeDefinition_Unique(
                                "href"), BuyerPartyReference, new XmlValueExtractor_AttributeValue())}), new PropertyControlLayout_RelativeToUp(BuyerPartyReference), null, 
                    true, IsValuePropagatedToTradeSetLegs.False);
            // Has no control and no value; equity only supplies the container element that
            // InstrumentId goes into, placed after the seller reference.
            equity = new Property_WithoutControl_WithoutValue(this, "equity", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_SW_SH.DeltaCross, "equity", SellerPartyReference)}));
            // Stored as node text, with an instrumentIdScheme attribute holding a fixed scheme
            // URI.
            InstrumentId = new Property_TextEdit_String(this, "InstrumentId", "Share RIC", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, equity, "instrumentId", new XmlAttributeDefinition_Unique(
                                "instrumentIdScheme", "http://www.fpml.org/spec/2003/instrument-id-Reuters-RIC-1-0"), new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(SellerPartyReference), null, 
                    true, IsValuePropagatedToTradeSetLegs.False);
            // Like equity, swbPrice is only a container, placed after equity, for currency and
            // amount.
            swbPrice = new Property_WithoutControl_WithoutValue(this, "swbPrice", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_SW_SH.DeltaCross, "swbPrice", equity)}));
            // Layout is null here because it is anchored on PriceAmount, which does not exist yet;
            // it is set at the end.
            PriceCurrency = new Property_TextEdit_String(this, "PriceCurrency", "Price Currency", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, swbPrice, "currency", new XmlValueExtractor_NodeValue())}), null, null, 
                    true, IsValuePropagatedToTradeSetLegs.False);
            PriceAmount = new Property_TextEdit_Decimal(this, "PriceAmount", "Share Price", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, swbPrice, "amount", PriceCurrency, new XmlValueExtractor_NodeValue())}), null, null, 
                    true, IsValuePropagatedToTradeSetLegs.False);
            // swbQuantity follows swbPrice directly under DeltaCross, not inside it.
            Quantity = new Property_TextEdit_Integer(this, "Quantity", "Quantity", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_SW_SH.DeltaCross, "swbQuantity", swbPrice, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(InstrumentId), null, 
                    true, IsValuePropagatedToTradeSetLegs.False);
            // Set after construction because Quantity is declared after PriceAmount, which must
            // follow PriceCurrency for its XML sibling. The screen order comes out buyer, seller,
            // RIC, quantity, share price.
            PriceAmount.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(Quantity);
            // The currency control is laid out through the cash-flow-currency layout anchored on
            // the amount field.
            PriceCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(PriceAmount);
        }
    }
}
