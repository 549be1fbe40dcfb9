/*
 * Configuration object like the single-sibling variant, but holding an array of sibling property
 * identifications. The main constructor converts each given IPropertyIdentifying, in order, into a
 * new array and turns a null array into an empty one. The other constructors chain to it with null
 * or XmlAttributeDefinition_None defaults, and Clone rebuilds an equivalent object through that
 * same constructor.
 */
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlAdaptingInfo_AfterSiblings : XmlAdaptingInfo_After
    {
        /// <summary>
        /// Not null after construction: empty when no siblings were given, otherwise one converted
        /// entry per input in input order.
        /// </summary>
        public PropertyIdentification[] PropertyIdentifications_AfterSiblingXmlNodes;

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying[] propertyIdentifyings_AfterSiblingXmlNodes, XmlValueExtractor xmlValueExtractor)
            : base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
        {
            // Null becomes an empty array, as in the overloads without a sibling argument; an
            // empty input array also ends up empty through the loop.
            if (propertyIdentifyings_AfterSiblingXmlNodes != null)
            {
                List<PropertyIdentification> propertyIdentifications = new List<PropertyIdentification>();
                foreach (IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode in propertyIdentifyings_AfterSiblingXmlNodes)
                {
                    PropertyIdentification propertyIdentification = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_AfterSiblingXmlNode);
                    propertyIdentifications.Add(propertyIdentification);
                }
                // ToArray yields a fresh array, so later changes to the caller's array do not
                // reach this field.
                PropertyIdentifications_AfterSiblingXmlNodes = propertyIdentifications.ToArray();
            }
            else
                PropertyIdentifications_AfterSiblingXmlNodes = new PropertyIdentification[] { };
        }

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying[] propertyIdentifyings_AfterSiblingXmlNodes, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, propertyIdentifyings_AfterSiblingXmlNodes, xmlValueExtractor)
        {
        }

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying[] propertyIdentifyings_AfterSiblingXmlNodes, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifyings_AfterSiblingXmlNodes, xmlValueExtractor)
        {
        }

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying[] propertyIdentifyings_AfterSiblingXmlNodes)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifyings_AfterSiblingXmlNodes, null)
        {
        }

        /// <summary>
        /// Omitting the siblings passes null, which the main constructor turns into an empty array.
        /// </summary>
        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, null, null)
        {
        }

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, null, null)
        {
        }

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlValueExtractor xmlValueExtractor)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), null, xmlValueExtractor)
        {
        }

        public XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName)
            : this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), null, null)
        {
        }

        /// <summary>
        /// The stored array goes back in as IPropertyIdentifying[] through array covariance and is
        /// reconverted into a new array, so clone and original do not share the array object; the
        /// extractor is cloned only when present.
        /// </summary>
        public override XmlAdaptingInfo Clone()
        {
            var xmlValueExtractor = (XmlValueExtractor)null;
            if (this.XmlValueExtractor != null)
                xmlValueExtractor = this.XmlValueExtractor.Clone();
            return new XmlAdaptingInfo_AfterSiblings(
                TypeOfXmlDocument,
                PropertyIdentification_ParentXmlNode,
                ChildXmlNodeName,
                ChildXmlNodeConstantValue,
                XmlAttributeDefinition.New(ChildXmlNodeAttributes),
                PropertyIdentifications_AfterSiblingXmlNodes,
                xmlValueExtractor);
        }
    }
}
