/*
 * Defines the abstract root of the configuration objects, which records the document type and
 * requires a Clone, and an XPath-based variant that stores an expression plus flags.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class XmlAdaptingInfo
    {
        public TypeOfXmlDocument TypeOfXmlDocument;

        public abstract XmlAdaptingInfo Clone();

        protected XmlAdaptingInfo(TypeOfXmlDocument typeOfXmlDocument)
        {
            this.TypeOfXmlDocument = typeOfXmlDocument;
        }
    }

    public class XmlAdaptingInfo_WithXPath : XmlAdaptingInfo
    {
        public string XPath;
        public bool DoNotTriggerExceptionOnMissingNodeDuring;

        /// <summary>
        /// When false, Clone returns this same instance, so callers share it.
        /// </summary>
        public bool Cloneable = true;
        public bool PartialMatchingForXmlPathWithDiscontinuousStepsSearchEngine;

        public XmlAdaptingInfo_WithXPath(TypeOfXmlDocument typeOfXmlDocument, string xPath, bool cloneable = true, bool partialMatchingForXmlPathWithDiscontinuousStepsSearchEngine = false)
            : base(typeOfXmlDocument)
        {
            this.Cloneable = cloneable;
            this.PartialMatchingForXmlPathWithDiscontinuousStepsSearchEngine = partialMatchingForXmlPathWithDiscontinuousStepsSearchEngine;
            this.XPath = xPath;
            this.DoNotTriggerExceptionOnMissingNodeDuring = false;
        }

        /// <summary>
        /// Leaves Cloneable at its initializer value true and the partial-matching flag at false.
        /// </summary>
        public XmlAdaptingInfo_WithXPath(TypeOfXmlDocument typeOfXmlDocument, string xPath, bool doNotTriggerExceptionOnMissingNodeDuring)
            : base(typeOfXmlDocument)
        {
            this.XPath = xPath;
            this.DoNotTriggerExceptionOnMissingNodeDuring = doNotTriggerExceptionOnMissingNodeDuring;
        }

        /// <summary>
        /// New copies come from the first constructor, so DoNotTriggerExceptionOnMissingNodeDuring
        /// is false in each of them.
        /// </summary>
        public override XmlAdaptingInfo Clone()
        {
            if (!Cloneable) return this;
            return new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument, XPath, Cloneable, PartialMatchingForXmlPathWithDiscontinuousStepsSearchEngine);
        }
    }
}
