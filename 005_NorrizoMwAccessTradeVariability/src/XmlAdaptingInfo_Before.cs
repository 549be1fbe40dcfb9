/*
 * Abstract configuration base that adds nothing to the node-chaining base; its one constructor
 * forwards all six arguments unchanged.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class XmlAdaptingInfo_Before : XmlAdaptingInfo_NodeChaining
    {
        public XmlAdaptingInfo_Before(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, XmlValueExtractor xmlValueExtractor)
            : base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
        {
        }
    }
}
