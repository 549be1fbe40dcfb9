using System.Collections.Generic;
using System.Linq;
using System.Xml;
using log4net;
using System.Reflection;
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Finds its node as a child of the node of a parent property, and creates the node when it is
    /// missing and creation is allowed.
    /// </summary>
    public abstract class PropertyXmlAdapterTypeInstance_NodeChaining : PropertyXmlAdapterTypeInstance
    {
        /// <summary>
        /// The XML Adapter specialises in node chaining which belongs to the same type of XMl document
        /// </summary>
        public new XmlAdaptingInfo_NodeChaining XmlAdaptingInfo;

        /// <summary>
        /// All the node chaining are linked to the one owning the inverse reference
        /// </summary>
        public PropertyXmlAdapterTypeInstance ParentPropertyXmlAdapterTypeInstance;

        public XmlNode ParentXmlNode;

        /// <summary>
        /// the algorithm to read and write a value. It depends of the case to utilize.
        /// </summary>
        public XmlValueExtractorInstance XmlValueExtractorInstance;

        public PropertyXmlAdapterTypeInstance_NodeChaining(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_NodeChaining xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            // the topmost step is to identify the parent PropertyXmlAdapterTypeInstance

            // 1 - we try to get the PropertyIdentification as provided or if there is no such an argument
            // as the first available in the list of arguments of type EPropertyXml
            XmlAdaptingInfo = xmlAdaptingInfo;
            PropertyIdentification propertyIdentification_ParentXmlNode;

            if (XmlAdaptingInfo.PropertyIdentification_ParentXmlNode != null)
            {
                propertyIdentification_ParentXmlNode = XmlAdaptingInfo.PropertyIdentification_ParentXmlNode;
            }
            else
            {
                // Without an explicit parent, the first parent declared by the shared info
                // subscriptions is used. If there is none, construction fails.
                propertyIdentification_ParentXmlNode = SharedInfoExtensionSubscribingComplement.FirstAvailablePropertyIdentification_ParentXmlNode(PropertyXmlAdapterInstance.PropertyInstance.SharedInfoExtensionSubscribings);
                if (propertyIdentification_ParentXmlNode == null)
                {
                    throw new Exception("There is no way to get the PropertyIdentification for the 'ParentXmlNode' (" + propertyXmlAdapterInstance.PropertyInstance.ToString() + ")");
                }
            }

            //NB : if one of the SharedInfoExtensionSubscribing has not been registered, then the Property's instance is null
            // 2 - we pick up the Property which possess the concrete PropertyXmlAdapterTypeInstance we want : it does not 
            // belong to the branch but rather to the parent node.
            PropertyInstance parentProperty = PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfReferencing(propertyIdentification_ParentXmlNode, PropertyXmlAdapterInstance.PropertyInstance);
            // This throws NullReferenceException if the parent property instance was not found,
            // for example when a subscription was never registered.
            Dictionary<TypeOfXmlDocument, PropertyXmlAdapterTypeInstance> propertyXmlAdapterTypeInstancesOfTheRelevantProperty = parentProperty.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances;

            if (propertyXmlAdapterTypeInstancesOfTheRelevantProperty.ContainsKey(TypeOfXmlDocument))
            {
                ParentPropertyXmlAdapterTypeInstance = propertyXmlAdapterTypeInstancesOfTheRelevantProperty[TypeOfXmlDocument];
            }
            else
            {
                // The parent's type instance is created here when missing, so that child and
                // parent share one instance per document type. A later
                // BuildXmlAdapterTypeInstances on the parent keeps it, because the key is already
                // present.
                ParentPropertyXmlAdapterTypeInstance = PropertyXmlAdapterTypeInstance.New(parentProperty.PropertyXmlAdapterInstance, TypeOfXmlDocument);
                propertyXmlAdapterTypeInstancesOfTheRelevantProperty.Add(TypeOfXmlDocument, ParentPropertyXmlAdapterTypeInstance);
            }
        }

        public override void Delete()
        {
            // Delete can be reached twice, once through the parent's DeleteAnyChildFirst and once
            // through the owner's Delete; the second call returns here.
            if (PropertyXmlAdapterInstance == null)
            {
                return;
            }

            // We use the mask method. For any property, whenever it is deleted/cleared, it
            // removes informations which corresponds to it generally speaking. To carry out
            // this task, we use properties' xml adapters +- GUI value, in particular, the 
            // implementation of the method MaskXmlDocument in some extension instances
            bool xmlValueExtractorInstanceIsXmlValueExtractor_ThereNotThere = XmlValueExtractorInstance is XmlValueExtractorInstance_ThereNotThere;
            // The extractor type is captured above, before the extractor is cleared, because the
            // decision below still needs it.
            if (XmlValueExtractorInstance != null)
            {
                XmlValueExtractorInstance.Delete();
                XmlValueExtractorInstance = null;
            }

            // A "there / not there" property whose node is absent has nothing to detach. Every
            // other kind always goes through DeleteChildFromParent, which returns early if the parent
            // node is null.
            if (!xmlValueExtractorInstanceIsXmlValueExtractor_ThereNotThere || XmlNode != null)
            {
                DeleteChildFromParent();
            }

            ParentXmlNode = null;
            ParentPropertyXmlAdapterTypeInstance = null;
            XmlAdaptingInfo = null;

            base.Delete();
        }

        /// <summary>
        /// Sets the instances of <see cref="XmlNode"/> and
        /// <see cref="XmlValueExtractorInstance"/> (if and once all the
        /// preconditions are met.
        /// </summary>
        public override void SetXmlNode()
        {
            // a - analyse the XmlNode of the parent if it is not yet figured out
            if (ParentPropertyXmlAdapterTypeInstance.XmlNode == null)
            {
                // The parent may not have been resolved yet because the order of SetXmlNodes
                // across properties is not fixed, so it is resolved here on demand.
                ParentPropertyXmlAdapterTypeInstance.SetXmlNode();
            }
            ParentXmlNode = ParentPropertyXmlAdapterTypeInstance.XmlNode;

            if (ParentXmlNode == null)
            {
                // On an existing trade, a missing parent node means the field is absent from the
                // document. The field is left without a node and without an extractor, and
                // ReadValue then returns an empty string.
                if (!PropertyXmlAdapterInstance.PropertyInstance.ExtensionInstance.DocumentTypeInstance.IsNewTrade)
                {
                    XmlNode = null;
                    XmlValueExtractorInstance = null;
                    return;
                }

                // In such case the parent explicitly declares a lack of explicit XmlNode, it is thus fine
                if (!(XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_ThereNotThere) ||
                    !(ParentPropertyXmlAdapterTypeInstance is PropertyXmlAdapterTypeInstance_NodeChaining) ||
                    !(((PropertyXmlAdapterTypeInstance_NodeChaining) ParentPropertyXmlAdapterTypeInstance).XmlValueExtractorInstance.XmlValueExtractor is XmlValueExtractor_ThereNotThere))
                {
                    // For a new trade, a missing parent node is allowed only when both this
                    // property and its parent are "there / not there" kinds; any other setup is a
                    // configuration error.
                    throw new Exception("The [" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property has the [" +
                                        ParentPropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.ToString() +
                                        "] Property as parent for its Xml definition. Nevertheless the latter (parent) Property has a null XmlNode.");
                }
            }

            // These extractor kinds are not registered as children of the parent here, so deleting
            // the parent does not delete them.
            if (XmlAdaptingInfo.XmlValueExtractor == null || 
                (!(XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_ThereNotThere) && 
                 !(XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_ThereNotThere_WithFixedChildElement) && 
                 !(XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_OptionalNodeValue)))
            {
                Dictionary<PropertyIdentification, PropertyXmlAdapterTypeInstance> childPropertyXmlAdapterTypeInstances =
                    ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances;
                PropertyIdentification propertyIdentification = PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                // The ContainsKey check keeps a repeated SetXmlNode from throwing on a duplicate
                // key.
                if (!childPropertyXmlAdapterTypeInstances.ContainsKey(propertyIdentification))
                {
                    childPropertyXmlAdapterTypeInstances.Add(propertyIdentification, this);
                }
            }

            // b - define the appropriate XmlValueExtractorInstance
            if (XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_NodeName)
            {
                XmlValueExtractor_NodeName xmlValueExtractor_NodeName = (XmlValueExtractor_NodeName)XmlAdaptingInfo.XmlValueExtractor;

                XmlValueExtractorInstance_NodeName xmlValueExtractorInstance_NodeName = new XmlValueExtractorInstance_NodeName(this, xmlValueExtractor_NodeName);
                XmlValueExtractorInstance = xmlValueExtractorInstance_NodeName;

                xmlValueExtractorInstance_NodeName.InitializeXmlNode();
            }
            else if (XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_ThereNotThere)
            {
                XmlValueExtractor_ThereNotThere xmlValueExtractor_ThereNotThere = (XmlValueExtractor_ThereNotThere)XmlAdaptingInfo.XmlValueExtractor;

                XmlValueExtractorInstance_ThereNotThere xmlValueExtractorInstance_ThereNotThere = new XmlValueExtractorInstance_ThereNotThere(this, xmlValueExtractor_ThereNotThere);
                XmlValueExtractorInstance = xmlValueExtractorInstance_ThereNotThere;

                xmlValueExtractorInstance_ThereNotThere.InitializeXmlNode();
            }
            else if (XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_ThereNotThere_WithFixedChildElement)
            {
                XmlValueExtractor_ThereNotThere_WithFixedChildElement xmlValueExtractor_ThereNotThere_WithFixedChildElement = (XmlValueExtractor_ThereNotThere_WithFixedChildElement)XmlAdaptingInfo.XmlValueExtractor;

                XmlValueExtractorInstance_ThereNotThere_WithFixedChildElement xmlValueExtractorInstance_ThereNotThere_WithFixedChildElement = new XmlValueExtractorInstance_ThereNotThere_WithFixedChildElement(this, xmlValueExtractor_ThereNotThere_WithFixedChildElement);
                XmlValueExtractorInstance = xmlValueExtractorInstance_ThereNotThere_WithFixedChildElement;

                xmlValueExtractorInstance_ThereNotThere_WithFixedChildElement.InitializeXmlNode();
            }
            else if (XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_OptionalNodeValue)
            {
                XmlValueExtractor_OptionalNodeValue xmlValueExtractor_OptionalNodeValue = (XmlValueExtractor_OptionalNodeValue)XmlAdaptingInfo.XmlValueExtractor;

                XmlValueExtractorInstance_OptionalNodeValue xmlValueExtractorInstance_OptionalNodeValue = new XmlValueExtractorInstance_OptionalNodeValue(this, xmlValueExtractor_OptionalNodeValue);
                XmlValueExtractorInstance = xmlValueExtractorInstance_OptionalNodeValue;

                xmlValueExtractorInstance_OptionalNodeValue.InitializeXmlNode();
            }
            // c - the XmlValueExtractor has a higher priority and we treat it at first (when it is defined,
            // it is not utilized only to concentrate / store a value in the XML document but also to provide
            // a special way to read into it)
            else
            {
                // d - if there is no XmlValueExtractor of higher priority. We query the XmlNode quite as any
                // XmlValueExtractor : the name of the child XmlNode is expressed by :
                // PropertyXmlAdapterTypeInstance_NodeChaining.XmlAdaptingInfo.XmlValueExtractor.XmlNodeValue_NodeName
                // (NB : XmlAdaptingInfo and XmlValueExtractor are different instances)
                if (XmlNamespaceManager != null)
                {
                    // The prefix is applied to the element name only; attribute matching is done
                    // by hand in the loop below.
                    string childXmlNodeNameNamespaced = "n:" + XmlAdaptingInfo.ChildXmlNodeName;
                    if (XmlAdaptingInfo.ChildXmlNodeAttributes.Count == 0)
                    {
                        XmlNode = ParentXmlNode.SelectSingleNode(childXmlNodeNameNamespaced, XmlNamespaceManager);
                    }
                    else
                    {
                        // select the first node as it is the one with the appropriate attributes or forget the others
                        foreach (XmlNode childXmlNodeUnderSelection in ParentXmlNode.SelectNodes(childXmlNodeNameNamespaced, XmlNamespaceManager))
                        {
                            bool hasTheAppropriateAttributes = true;

                            // An attribute that is not in the wanted set is ignored, every wanted
                            // attribute must be present, and a wanted value that is null or empty
                            // matches any value. The first node that matches is used.
                            foreach (KeyValuePair<string, string> wantedAttribute in XmlAdaptingInfo.ChildXmlNodeAttributes)
                            {
                                XmlAttribute xmlAttribute = childXmlNodeUnderSelection.Attributes[wantedAttribute.Key];
                                string xmlAttributeValueFromIndex = wantedAttribute.Value;

                                if (xmlAttribute == null ||
                                    (!string.IsNullOrEmpty(xmlAttributeValueFromIndex) && xmlAttribute.Value != xmlAttributeValueFromIndex))
                                {
                                    hasTheAppropriateAttributes = false;
                                    break;
                                }
                            }

                            if (hasTheAppropriateAttributes)
                            {
                                XmlNode = childXmlNodeUnderSelection;
                                break;
                            }
                        }

                    }
                }
                else
                {
                    XmlNode = selectChildXmlNode(ParentXmlNode, XmlAdaptingInfo.ChildXmlNodeName, XmlAdaptingInfo.ChildXmlNodeAttributes, null);
                }

                if (XmlNode == null)
                {
                    // A missing child is created unless the document must stay unchanged. A new
                    // trade overrides that rule so that its document gets every field.
                    if (!XmlMustRemainUnchanged || PropertyXmlAdapterInstance.PropertyInstance.ExtensionInstance.DocumentTypeInstance.IsNewTrade)
                    {
                        string newInnerText = XmlAdaptingInfo.ChildXmlNodeConstantValue;

                        if (newInnerText == null && PropertyXmlAdapterInstance.PropertyInstance is IPropertyInstance_WithValue_Boolean)
                        {
                            // A boolean field with no constant value starts as "false", so that
                            // reading it never gives an empty value.
                            newInnerText = "false";
                        }

                        XmlNode = createChildXmlNode(ParentXmlNode, XmlAdaptingInfo.ChildXmlNodeName, newInnerText, XmlAdaptingInfo.ChildXmlNodeAttributes);
                    }
                }

                // The extractor is built even when XmlNode is still null, for example while
                // loading an existing trade. Reads and writes then depend on the extractor
                // handling a null node.
                XmlValueExtractorInstance = Norrizo.MwAccess.TradeVariability.XmlValueExtractorInstance.New(this);
            }
        }

        public override string ReadValue()
        {
            if (XmlValueExtractorInstance == null)
            {
                // A null extractor is expected only after the missing-parent exit for an existing
                // trade; in every other case it is an error.
                if (XmlNode == null && !PropertyXmlAdapterInstance.PropertyInstance.ExtensionInstance.DocumentTypeInstance.IsNewTrade)
                {
                    return string.Empty;
                }
                else
                {
                    throw new Exception("The [" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property has a null XmlValueExtractorInstance.");
                }
            }
            else
            {
                return XmlValueExtractorInstance.ReadXmlNode();
            }
        }

        public override void WriteValue(string value)
        {
            // Nothing is written when SetXmlNode ended early for an existing trade.
            if (XmlValueExtractorInstance == null && XmlNode == null && !PropertyXmlAdapterInstance.PropertyInstance.ExtensionInstance.DocumentTypeInstance.IsNewTrade)
            {
                return;
            }
            XmlValueExtractorInstance.WriteXmlNode(value);
        }

        /// <summary>
        /// Creates a new XML node with a unique child node which name depends on Murex Extension.
        /// </summary>
        /// <param name="parentXmlNode"></param>
        /// <param name="childXmlNodeName"></param>
        /// <param name="childXmlNodeValue"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public XmlNode createChildXmlNode(XmlNode parentXmlNode, string childXmlNodeName, string childXmlNodeValue, Dictionary<string, string> attributes)
        {
            // The child takes the parent's namespace URI, so that the prefixed XPath queries can
            // find it afterwards.
            XmlNode childXmlNode = parentXmlNode.OwnerDocument.CreateElement(childXmlNodeName, parentXmlNode.NamespaceURI);
            if (childXmlNodeValue != null)
            {
                childXmlNode.InnerText = childXmlNodeValue;
            }

            if (attributes != null)
            {
                foreach (KeyValuePair<string, string> pair in attributes)
                {
                    string xmlAttributeName = pair.Key;
                    string xmlAttributeValue = pair.Value;

                    // Attributes are created without a namespace, which matches the unprefixed
                    // attribute steps used in the XPath queries.
                    XmlAttribute xmlAttribute = parentXmlNode.OwnerDocument.CreateAttribute(xmlAttributeName);
                    childXmlNode.Attributes.Append(xmlAttribute);

                    if (xmlAttributeValue != null)
                    {
                        xmlAttribute.InnerText = xmlAttributeValue;
                    }
                }
            }

            // Where the node is placed depends on the subclass: first, last, or next to given
            // siblings.
            appendChildXmlNodeToParentXmlNode(parentXmlNode, childXmlNode);

            return childXmlNode;
        }

        /// <summary>
        /// Append the child node to its parent divergently of the type of case
        /// </summary>
        /// <param name="parentXmlNode"></param>
        /// <param name="childXmlNode"></param>
        protected abstract void appendChildXmlNodeToParentXmlNode(XmlNode parentXmlNode, XmlNode childXmlNode);

        /// <summary>
        /// Creates a new XML element with a fixed child element and appends it to its parent.
        /// </summary>
        /// <param name="parentXmlNode"></param>
        /// <param name="xmlElementName"></param>
        /// <param name="fixedChildElementName"></param>
        /// <param name="fixedChildElementValue"></param>
        /// <returns></returns>
        public XmlNode createXmlElementwithFixedChildElement(XmlNode parentXmlNode, string xmlElementName, string fixedChildElementName, string fixedChildElementValue)
        {
            XmlNode xmlElement = parentXmlNode.OwnerDocument.CreateElement(xmlElementName, parentXmlNode.NamespaceURI);
            XmlNode fixedChildElement = parentXmlNode.OwnerDocument.CreateElement(fixedChildElementName, parentXmlNode.NamespaceURI);
            fixedChildElement.InnerText = fixedChildElementValue;
            xmlElement.AppendChild(fixedChildElement);

            appendChildXmlNodeToParentXmlNode(parentXmlNode, xmlElement);

            return xmlElement;
        }

        /// <summary>
        /// Selects the XmlElement <paramref name="childXmlName"/> into its parent <paramref name="parentXmlNode"/> with
        /// the provided <paramref name="attributes"/>. The provided child XmlElement should not exceed "maxOccurs" = 1.
        /// The child element must have all its attributes equal to the value in <paramref name="attributes"/> argument.
        /// </summary>
        /// <param name="parentXmlNode"></param>
        /// <param name="childXmlName"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public static XmlNode selectChildXmlNode(XmlNode parentXmlNode, string childXmlName, Dictionary<string, string> attributes, XmlNamespaceManager xmlNamespaceManager)
        {
            string singleChildXmlNodeXPath;
            if (xmlNamespaceManager != null)
            {
                singleChildXmlNodeXPath = "n:" + childXmlName;
            }
            else
            {
                singleChildXmlNodeXPath = childXmlName;
            }

            // Builds for example n:x[@a='1' and @b='2']. The values are inserted as they are, so a
            // value that contains a quote breaks the XPath.
            if (attributes.Count > 0)
            {
                string attributeName;
                string attributeValue;

                KeyValuePair<string, string> pairAttributeName_AttributeValue = attributes.ElementAt(0);

                attributeName = pairAttributeName_AttributeValue.Key;
                attributeValue = pairAttributeName_AttributeValue.Value;

                singleChildXmlNodeXPath += "[";

                singleChildXmlNodeXPath = attributeXPath(singleChildXmlNodeXPath, attributeName, attributeValue);

                for (int i = 1; i < attributes.Count; i++)
                {
                    attributeName = attributes.ElementAt(i).Key;
                    attributeValue = attributes.ElementAt(i).Value;

                    singleChildXmlNodeXPath += " and ";

                    singleChildXmlNodeXPath = attributeXPath(singleChildXmlNodeXPath, attributeName, attributeValue);
                }

                singleChildXmlNodeXPath += "]";
            }

            return parentXmlNode.SelectSingleNode(singleChildXmlNodeXPath, xmlNamespaceManager);
        }

        /// <summary>
        /// Selects the XmlElement <paramref name="xmlElementName"/> into its parent <paramref name="parentXmlNode"/> with
        /// a child element <paramref name="fixedChildElementName"/> taking the following InnerText value : <paramref name="fixedChildElementValue"/>
        /// </summary>
        /// <param name="parentXmlNode"></param>
        /// <param name="xmlElementName"></param>
        /// <param name="fixedChildElementName"></param>
        /// <param name="fixedChildElementValue"></param>
        /// <param name="xmlNamespaceManager"></param>
        /// <returns></returns>
        public static XmlNode selectXmlElementWithFixedChild(XmlNode parentXmlNode, string xmlElementName, string fixedChildElementName, string fixedChildElementValue, XmlNamespaceManager xmlNamespaceManager)
        {
            string singleChildXmlNodeXPath;
            if (xmlNamespaceManager != null)
            {
                // The fixed value is put between single quotes without escaping.
                singleChildXmlNodeXPath = "n:" + xmlElementName + "[n:" + fixedChildElementName + "='" + fixedChildElementValue + "']";
            }
            else
            {
                singleChildXmlNodeXPath = xmlElementName + "[" + fixedChildElementName + "='" + fixedChildElementValue + "']";
            }

            return parentXmlNode.SelectSingleNode(singleChildXmlNodeXPath, xmlNamespaceManager);
        }

        public static string attributeXPath(string xPath, string attributeName, string attributeValue)
        {
            xPath = xPath + "@" + attributeName + "='" + attributeValue + "'";

            return xPath;
        }

        /// <summary>
        /// Deletes the current instance from the parent node and from XML. Sets the instance of <see cref="XmlNode"/>
        /// to null.
        /// </summary>
        public void DeleteChildFromParent()
        {
            XmlNode parentXmlNode = ParentPropertyXmlAdapterTypeInstance.XmlNode;
            XmlNode childXmlNode = XmlNode;

            // We check that parent node is not null. In fact, this can happen under several conditions :
            // we reload an incomplete XML documetn, a user defines a new XMl adapter which it has bugs or
            // it is implemented a property but without XML adasper or without XML adapter at all
            if (parentXmlNode == null)
            {
                // Logs and returns, so Delete still completes for a chained property whose parent
                // node is missing.
                log.Error("The parent XmlNode is null.");
                return;
            }

            // It seems to be an error or a sane result when we reload an incomplete confimation message. This condition 
            // removes only the node when it is under the intention to remove its children.
            if (childXmlNode == null)
            {
                log.Error("The child XmlNode is null.");
                return;
            }


            // A node that was created but never appended has no ParentNode; it is released without
            // touching the document.
            bool childXmlNodeWasNeverLinkedTotheDocument = false;
            if (childXmlNode.ParentNode == null)
            {
                childXmlNodeWasNeverLinkedTotheDocument = true;
            }

            // The parent of the child node might contain neither the child node nor null
            if (!childXmlNodeWasNeverLinkedTotheDocument && childXmlNode.ParentNode != parentXmlNode && childXmlNode != parentXmlNode)
            {
                // childXmlNode equal to parentXmlNode is also accepted; in that case RemoveChild
                // below would throw because the node is not a child of itself.
                throw new Exception("The parent XmlNode of the provided child XmlNode is not the provided parent XmlNode.");
            }

            PropertyIdentification propertyIdentification = PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
            if (!ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.ContainsKey(propertyIdentification))
            {
                throw new Exception("The parent PropertyXmlAdapterTypeInstance does not contain the child PropertyXmlAdapterTypeInstance " +
                    "in its child list.");
            }

            if (!childXmlNodeWasNeverLinkedTotheDocument && !XmlMustRemainUnchanged)
            {
                // The document is only changed when it is not being loaded or unloaded, but the
                // bookkeeping below is always updated.
                parentXmlNode.RemoveChild(childXmlNode);

                if (parentXmlNode.ChildNodes.Count == 0)
                {
                    // we set XmlElement.IsEmpty to true when the parent has no child left.
                    ((XmlElement)parentXmlNode).IsEmpty = true;
                }
            }

            // The instance is always removed from the parent's child list, even when the XML is
            // left unchanged.
            XmlNode = null;
            ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.Remove(propertyIdentification);
        }

        #region Log
        private readonly static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
