/*
 * Keeps a property's value in an optional child element of the parent node. The value is either
 * that element's text or, when ValueChildElementName is set, the text of a named child of it. A
 * null or empty value means the element is absent: writing such a value deletes the element, and
 * reading an absent element returns null. InitializeXmlNode binds an existing element and
 * registers the adapter under its parent adapter. WriteXmlNode takes the parent from the parent
 * adapter on each call and then creates, updates or deletes the element.
 */
using System;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Instance of an XmlValueExtractor_OptionalNodeValue.
    /// Defines how to extract and keep synced value just like an XmlValueExtractor_NodeValue does but, if the value to be synced is the null string, then the corresponding XML element or attibute can be omitted.
    /// </summary>
    public class XmlValueExtractorInstance_OptionalNodeValue : XmlValueExtractorInstance_NodeChaining
    {

        // object of reference
        public new XmlValueExtractor_OptionalNodeValue XmlValueExtractor;


        public XmlValueExtractorInstance_OptionalNodeValue(PropertyXmlAdapterTypeInstance_NodeChaining propertyXmlAdapterTypeInstance, XmlValueExtractor_OptionalNodeValue xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
        {
            this.XmlValueExtractor = xmlValueExtractor;
        }

        public override void Delete()
        {

            this.XmlValueExtractor = null;
            base.Delete();
        }


        /// <summary>
        /// When no matching child exists, this does not set the adapter's XmlNode. readXmlNode then
        /// returns null, and ReadXmlNode falls back to the property value.
        /// </summary>
        public void InitializeXmlNode()
        {

            if (this.parentXmlNode == null)
            {
                throw new Exception("The Parent Xml Node is not defined. (XmlValueExtractorInstance_ThereNotThere_WithXPAthCheckFromParent)");
            }

            XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectChildXmlNode(this.parentXmlNode, this.childXmlNodeName, this.childXmlNodeAttributes, this.xmlNamespaceManager);

            if (xmlNode != null)
            {
                this.PropertyXmlAdapterTypeInstance.XmlNode = xmlNode;
                PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                // Repeated initialization is tolerated: an existing entry for this property is
                // replaced rather than added a second time.
                if (this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.ContainsKey(propertyIdentification) == false)
                {
                    this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.Add(propertyIdentification, (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance);
                }
                else
                {
                    this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances[propertyIdentification] = (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance;
                }

            }

        }

        public override string readXmlNode()
        {

            // No bound element means no value. Returning null lets ReadXmlNode substitute the
            // property value and write it.
            if (this.PropertyXmlAdapterTypeInstance.XmlNode == null)
            {

                return null;



            }
            else
            {

                if (string.IsNullOrEmpty(this.XmlValueExtractor.ValueChildElementName) == true)
                {
                    return this.PropertyXmlAdapterTypeInstance.XmlNode.InnerText;
                }
                else
                {
                    // With a namespace manager the name is qualified with the prefix 'n', so that
                    // manager must define 'n' or SelectSingleNode throws; without a manager the
                    // bare name is used. Example: 'Amount' becomes the XPath 'n:Amount'.
                    string valueChildNodeXPath = xmlNamespaceManager != null ? "n:" + this.XmlValueExtractor.ValueChildElementName : this.XmlValueExtractor.ValueChildElementName;
                    XmlNode valueChildNode = this.PropertyXmlAdapterTypeInstance.XmlNode.SelectSingleNode(valueChildNodeXPath, xmlNamespaceManager);
                    // A present element without the value child reads as null, just like an absent
                    // element.
                    return valueChildNode == null ? null : valueChildNode.InnerText;
                }
            }
        }

        public override void WriteXmlNode(string value)
        {

            // When the document must stay unchanged the write is skipped quietly, as the other
            // extractors do.
            if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged)
            {
                return;
            }

            // Refreshing the parent here makes the lookup and any new element use the parent
            // adapter's current node rather than the one captured at initialization.
            this.PropertyXmlAdapterTypeInstance.ParentXmlNode = this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.XmlNode;

            XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectChildXmlNode(this.parentXmlNode, this.childXmlNodeName, this.childXmlNodeAttributes, this.xmlNamespaceManager);

            // when the value to be written is null, the XmlNode is considered as missing for the Partition Instance
            if (string.IsNullOrEmpty(value) == false)
            {

                // With no value child configured, the value is the element's own text.
                if (string.IsNullOrEmpty(this.XmlValueExtractor.ValueChildElementName) == true)
                {

                    // if does not exist, create it
                    if (xmlNode == null)
                    {

                        // The element is created with the value as its content. Only the two
                        // creation paths register the adapter under its parent, and they use Add
                        // rather than the replace-or-add pattern of InitializeXmlNode.
                        this.PropertyXmlAdapterTypeInstance.XmlNode = this.PropertyXmlAdapterTypeInstance.createChildXmlNode(this.parentXmlNode, this.childXmlNodeName, value, this.childXmlNodeAttributes);

                        PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                        this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.Add(propertyIdentification, (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance);


                    }
                    else // if already exists, update it
                    {

                        // Updating in place keeps the element and its attributes; rebinding
                        // XmlNode covers an adapter that had not been bound yet.
                        xmlNode.InnerText = value;
                        this.PropertyXmlAdapterTypeInstance.XmlNode = xmlNode;
                    }
                }
                else
                {

                    if (xmlNode == null)
                    {

                        // The new element is built with the fixed value child already holding the
                        // value.
                        this.PropertyXmlAdapterTypeInstance.XmlNode = this.PropertyXmlAdapterTypeInstance.createXmlElementwithFixedChildElement(this.parentXmlNode, this.childXmlNodeName, this.XmlValueExtractor.ValueChildElementName, value);

                        PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                        this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.Add(propertyIdentification, (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance);


                    }
                    else // if already exists, update it
                    {
                        // If an existing element lacks the value child, nothing is written, but
                        // the element is still bound to the adapter.
                        string valueChildNodeXPath = xmlNamespaceManager != null ? "n:" + this.XmlValueExtractor.ValueChildElementName : this.XmlValueExtractor.ValueChildElementName;
                        XmlNode valueChildNode = xmlNode.SelectSingleNode(valueChildNodeXPath, xmlNamespaceManager);
                        if (valueChildNode != null)
                        {
                            valueChildNode.InnerText = value;

                        }

                        this.PropertyXmlAdapterTypeInstance.XmlNode = xmlNode;
                    }

                }
                // if does exist, delete it
            }
            else
            {
                // An existing element is removed together with its descendants; when it is already
                // absent, a null or empty value needs no change.
                if (xmlNode != null)
                {

                    // Deletion acts on the adapter's own XmlNode and its descendants, not on the
                    // local lookup result.
                    this.PropertyXmlAdapterTypeInstance.DeleteAnyChildFirst();
                    this.PropertyXmlAdapterTypeInstance.DeleteChildFromParent();

                }
            }
        }


    }

}
