/*
 * Joins the AEJ and OP extensions into one extension inheriting from both, registers itself as
 * __EQ_AEJ._OP and __EQ_OP._AEJ, and declares the OTC_or_XCH string read from the Info document.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_OP : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_AEJ __EQ_AEJ;
        public __EQ_OP __EQ_OP;
        public __EQ_OP_SH_AEJ _SH;
        public __EQ_OP_IN_AEJ _IN;

        public Property_WithoutControl_String OTC_or_XCH;
        /// <summary>
        /// __EQ_AEJ and __EQ_OP must already exist on the RuleSet, since both the base call and the
        /// back-link assignments dereference them.
        /// </summary>
        public __EQ_AEJ_OP(RuleSet dataStorage) :
            base(dataStorage, $"EQ_AEJ_OP", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AEJ, $"OP"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP, $"AEJ")
            })
        {
            __EQ_AEJ = dataStorage.__EQ_AEJ; __EQ_AEJ._OP = this;
            __EQ_OP = dataStorage.__EQ_OP; __EQ_OP._AEJ = this;

            OTC_or_XCH = new Property_WithoutControl_String(this, "OTC_or_XCH", new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info, "XML/EQ_AEJ_OP__OTC_or_XCH")), IsValuePropagatedToTradeSetLegs.False);
        }

    }
}
