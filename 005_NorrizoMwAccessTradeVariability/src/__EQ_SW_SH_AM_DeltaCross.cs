/*
 * Declares the rule-set definition of the optional AM DeltaCross supplement, which registers
 * itself with its SH parent and adds a single checkbox, CrossExchange.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    using Norrizo.MwAccess;
    
    
    public class __EQ_SW_SH_AM_DeltaCross : BaseSupplementExtensionOptional
    {
        
        public __EQ_SW_SH_AM __EQ_SW_SH_AM;
        
        public Property_CheckBox CrossExchange;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange _CrossExchange;
        
        public __EQ_SW_SH_AM_DeltaCross(RuleSet dataStorage) : 
                base(dataStorage, "EQ_SW_SH_AM_DeltaCross", dataStorage.__EQ_SW_SH_AM, "DeltaCross", dataStorage.__EQ_SW_SH_AM.DeltaCross)
        {
            this.__EQ_SW_SH_AM = dataStorage.__EQ_SW_SH_AM;
            this.__EQ_SW_SH_AM._DeltaCross = this;
            // The checkbox uses the ThereNotThere extractor on an swbCrossExchangeId node appended
            // last under the shared DeltaCross element. This is the same element name that the
            // nested ExchangeId property fills with text. The control sits below the share-price
            // field.
            CrossExchange = new Property_CheckBox(this, "CrossExchange", "Cross Exchange", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH.DeltaCross, "swbCrossExchangeId", new XmlValueExtractor_ThereNotThere())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_SW_SH_DeltaCross.PriceAmount), 
                    IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
