/*
 * Shared base for chained-node configurations, holding the parent property reference, child
 * element name, optional constant value, attribute map and optional value extractor.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class XmlAdaptingInfo_NodeChaining : XmlAdaptingInfo
    {
        public PropertyIdentification PropertyIdentification_ParentXmlNode;
        public string ChildXmlNodeName;
        public string ChildXmlNodeConstantValue;
        public Dictionary<string, string> ChildXmlNodeAttributes = new Dictionary<string, string>();
        public XmlValueExtractor XmlValueExtractor;

        public XmlAdaptingInfo_NodeChaining(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, XmlValueExtractor xmlValueExtractor)
            : base(typeOfXmlDocument)
        {
            PropertyIdentification_ParentXmlNode = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_ParentXmlNode);

            ChildXmlNodeName = childXmlNodeName;
            ChildXmlNodeConstantValue = childXmlNodeConstantValue;
            // Replaces the field initializer's dictionary with the definition's own Attributes; a
            // null definition throws NullReferenceException here, and the shorter derived
            // constructors pass XmlAttributeDefinition_None rather than null.
            ChildXmlNodeAttributes = childXmlAttributeDefinition.Attributes;
            this.XmlValueExtractor = xmlValueExtractor;
        }
    }
}
