/*
 * Configuration object for a chained child element with no fields of its own. The six-argument
 * constructor forwards to the node-chaining base, and five overloads fill omitted values with null
 * or a new XmlAttributeDefinition_None. Clone recreates the object from the stored fields.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlAdaptingInfo_InsertAsFirst : XmlAdaptingInfo_NodeChaining
    {
        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, XmlValueExtractor xmlValueExtractor)
            : base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
        {
        }

        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, xmlValueExtractor)
        {
        }

        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), xmlValueExtractor)
        {
        }

        /// <summary>
        /// Without an extractor argument, XmlValueExtractor stays null.
        /// </summary>
        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, null)
        {
        }
        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, null)
        {
        }
        /// <summary>
        /// A constant value alone gets an XmlAttributeDefinition_None, so the base can read its
        /// Attributes without a null reference.
        /// </summary>
        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, new XmlAttributeDefinition_None(), null)
        {
        }
        public XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), null)
        {
        }

        /// <summary>
        /// The clone gets its own attribute definition, built by XmlAttributeDefinition.New over
        /// ChildXmlNodeAttributes, and a cloned extractor only when one is set; the parent
        /// identification goes back in as IPropertyIdentifying and is converted again.
        /// </summary>
        public override XmlAdaptingInfo Clone()
        {
            if (this.XmlValueExtractor != null)
                return new XmlAdaptingInfo_InsertAsFirst(this.TypeOfXmlDocument, PropertyIdentification_ParentXmlNode, ChildXmlNodeName, ChildXmlNodeConstantValue, XmlAttributeDefinition.New(ChildXmlNodeAttributes), XmlValueExtractor.Clone());
            else
                return new XmlAdaptingInfo_InsertAsFirst(this.TypeOfXmlDocument, PropertyIdentification_ParentXmlNode, ChildXmlNodeName, ChildXmlNodeConstantValue, XmlAttributeDefinition.New(ChildXmlNodeAttributes), null);
        }
    }
}
