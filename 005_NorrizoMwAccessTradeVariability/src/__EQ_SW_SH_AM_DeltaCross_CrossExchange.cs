/*
 * Defines the rule-set side of the optional CrossExchange supplement nested under the AM
 * DeltaCross checkbox, offering one ExchangeId combo box.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    using Norrizo.MwAccess;
    
    
    public class __EQ_SW_SH_AM_DeltaCross_CrossExchange : BaseSupplementExtensionOptional
    {
        
        public __EQ_SW_SH_AM_DeltaCross __EQ_SW_SH_AM_DeltaCross;
        
        public Property_ComboBox_WithoutDisplayedItems_Constant ExchangeId;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange(RuleSet ruleSet) : 
                base(ruleSet, "EQ_SW_SH_AM_DeltaCross_CrossExchange", ruleSet.__EQ_SW_SH_AM_DeltaCross, "CrossExchange", ruleSet.__EQ_SW_SH_AM_DeltaCross.CrossExchange)
        {
            this.__EQ_SW_SH_AM_DeltaCross = ruleSet.__EQ_SW_SH_AM_DeltaCross;
            // Back-pointer so the AM DeltaCross definition can reach this nested supplement.
            this.__EQ_SW_SH_AM_DeltaCross._CrossExchange = this;
            // ExchangeId writes the text of an swbCrossExchangeId node appended last under the
            // shared DeltaCross element, the same element name the checkbox uses. It accepts one
            // of the twelve fixed codes below, passes null for displayed items, and is laid out
            // directly under the checkbox.
            ExchangeId = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "ExchangeId", "Exchange Id", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH.DeltaCross, "swbCrossExchangeId", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_SW_SH_AM_DeltaCross.CrossExchange), new string[] {
                        "ASE",
                        "BOS",
                        "CIN",
                        "MID",
                        "NYS",
                        "NYQ",
                        "OUS",
                        "PSE",
                        "XPH",
                        "THM",
                        "NAQ",
                        "NMQ"}, null, 
                    IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
