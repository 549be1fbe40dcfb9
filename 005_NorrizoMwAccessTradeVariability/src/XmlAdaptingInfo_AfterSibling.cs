/*
 * Configuration objects that record one more property identification, for a sibling element, on
 * top of the fields the node-chaining base holds. Those base fields are the parent property, child
 * element name, constant value, attributes and value extractor. XmlAdaptingInfo_After adds nothing
 * and only forwards its arguments, while XmlAdaptingInfo_AfterSibling converts the sibling
 * reference in its main constructor. The shorter constructors all chain to that main one, filling
 * omitted arguments with null or a new XmlAttributeDefinition_None, and Clone rebuilds an
 * equivalent instance through it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class XmlAdaptingInfo_After : XmlAdaptingInfo_NodeChaining
    {
        public XmlAdaptingInfo_After(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, XmlValueExtractor xmlValueExtractor)
            : base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
        {
        }
    }

    public class XmlAdaptingInfo_AfterSibling : XmlAdaptingInfo_After
    {
        /// <summary>
        /// Set through PropertyIdentifying.ConvertToPropertyIdentification from the reference given
        /// to the main constructor; the overload without a sibling argument hands null to that
        /// conversion.
        /// </summary>
        public PropertyIdentification PropertyIdentification_AfterSiblingXmlNode;

        /// <summary>
        /// Main constructor: every other overload ends here, and the base stores the shared fields
        /// before the sibling identification is converted.
        /// </summary>
        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode, XmlValueExtractor xmlValueExtractor)
            : base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
        {
            PropertyIdentification_AfterSiblingXmlNode = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_AfterSiblingXmlNode);
        }

        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, propertyIdentifying_AfterSiblingXmlNode, xmlValueExtractor)
        {
        }

        /// <summary>
        /// Omitting the attribute definition supplies an XmlAttributeDefinition_None, whose
        /// Attributes the base then stores as ChildXmlNodeAttributes.
        /// </summary>
        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifying_AfterSiblingXmlNode, xmlValueExtractor)
        {
        }

        /// <summary>
        /// Without an extractor argument, XmlValueExtractor is stored as null.
        /// </summary>
        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, propertyIdentifying_AfterSiblingXmlNode, null)
        {
        }

        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, propertyIdentifying_AfterSiblingXmlNode, null)
        {
        }

        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, new XmlAttributeDefinition_None(), propertyIdentifying_AfterSiblingXmlNode, null)
        {
        }

        /// <summary>
        /// Neither sibling nor extractor is given, so both reach the main constructor as null,
        /// along with a null constant value.
        /// </summary>
        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), null, null)
        {
        }

        public XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifying_AfterSiblingXmlNode, null)
        {
        }

        /// <summary>
        /// Stored PropertyIdentification values go back in as IPropertyIdentifying, so the clone
        /// runs them through the same conversion. The attribute definition is rebuilt from the
        /// ChildXmlNodeAttributes dictionary by XmlAttributeDefinition.New. The extractor is cloned
        /// only when present, since calling Clone on null would throw.
        /// </summary>
        public override XmlAdaptingInfo Clone()
        {
            if (this.XmlValueExtractor != null)
                return new XmlAdaptingInfo_AfterSibling(
                    this.TypeOfXmlDocument,
                    PropertyIdentification_ParentXmlNode,
                    ChildXmlNodeName,
                    ChildXmlNodeConstantValue,
                    XmlAttributeDefinition.New(ChildXmlNodeAttributes),
                    PropertyIdentification_AfterSiblingXmlNode,
                    XmlValueExtractor.Clone());
            else
                return new XmlAdaptingInfo_AfterSibling(
                    this.TypeOfXmlDocument,
                    PropertyIdentification_ParentXmlNode,
                    ChildXmlNodeName,
                    ChildXmlNodeConstantValue,
                    XmlAttributeDefinition.New(ChildXmlNodeAttributes),
                    PropertyIdentification_AfterSiblingXmlNode,
                    null);
        }
    }
}
