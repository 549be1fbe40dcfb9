/*
 * Defines the rule-set side of an optional OffshoreCross supplement under the AEJ DeltaCross
 * extension. It links itself into that parent and declares one constant combo-box property, whose
 * value is stored as an swbOffshoreCrossLocation node in the Swbml document.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    using Norrizo.MwAccess;
    
    
    public class __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross : BaseSupplementExtensionOptional
    {
        
        public __EQ_SW_SH_AEJ_DeltaCross __EQ_SW_SH_AEJ_DeltaCross;
        
        public Property_ComboBox_WithDisplayedItems_Constant OffshoreCrossLocation;
        
        public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross(RuleSet ruleSet) : 
                base(ruleSet, "EQ_SW_SH_AEJ_DeltaCross_OffshoreCross", ruleSet.__EQ_SW_SH_AEJ_DeltaCross, "OffshoreCross", ruleSet.__EQ_SW_SH_AEJ_DeltaCross.OffshoreCross)
        {
            this.__EQ_SW_SH_AEJ_DeltaCross = ruleSet.__EQ_SW_SH_AEJ_DeltaCross;
            // Back-pointer set during construction, so the parent definition can reach this
            // supplement as soon as the rule set builds it.
            this.__EQ_SW_SH_AEJ_DeltaCross._OffshoreCross = this;
            // The node is inserted as the first child under the parent's OffshoreCross element,
            // and the control is laid out below it. The item lists hold one entry, code GBLO
            // displayed as London, and the same code is passed once more after them.
            OffshoreCrossLocation = new Property_ComboBox_WithDisplayedItems_Constant(this, "OffshoreCrossLocation", "Location", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_SH_AEJ_DeltaCross.OffshoreCross, "swbOffshoreCrossLocation", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_SW_SH_AEJ_DeltaCross.OffshoreCross), new string[] {
                        "GBLO"}, new string[] {
                        "London"}, "GBLO", 
                    IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
