/*
 * Represents a boolean property by the presence of a child element under the parent node: "true"
 * when the element exists and "false" when it does not. InitializeXmlNode binds and registers an
 * existing child. readXmlNode answers only from whether the adapter has a bound node. WriteXmlNode
 * takes the parent again from the parent adapter and creates or deletes the child to match the
 * requested value.
 */
using System;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlValueExtractorInstance_ThereNotThere : XmlValueExtractorInstance_NodeChaining
    {

        // *************
        // Declaration
        // *************

        public new XmlValueExtractor_ThereNotThere XmlValueExtractor;



        // ************
        // Definition
        // ************

        public XmlValueExtractorInstance_ThereNotThere(PropertyXmlAdapterTypeInstance_NodeChaining propertyXmlAdapterTypeInstance, XmlValueExtractor_ThereNotThere xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
        {
            this.XmlValueExtractor = xmlValueExtractor;
        }

        public override void Delete()
        {

            this.XmlValueExtractor = null;
            base.Delete();
        }

        public void InitializeXmlNode()
        {

            if (this.parentXmlNode == null)
            {
                // A missing parent is accepted only when the adapting info's extractor is a
                // ThereNotThere one. The adapter then stays unbound, which readXmlNode reports as
                // "false" if no node was bound earlier.
                if ((this.PropertyXmlAdapterTypeInstance.XmlAdaptingInfo.XmlValueExtractor is XmlValueExtractor_ThereNotThere) == true)
                {
                    return;
                }

                throw new Exception("The Parent Xml Node is not defined.");
            }

            // The child is matched by name and by the required attributes.
            XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectChildXmlNode(this.parentXmlNode, this.childXmlNodeName, this.childXmlNodeAttributes, this.xmlNamespaceManager);

            if (xmlNode != null)
            {

                this.PropertyXmlAdapterTypeInstance.XmlNode = xmlNode;
                PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;

                // Repeated initialization replaces an existing registration instead of adding a
                // second one.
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

            // Presence is judged by the adapter's bound node, not by a fresh look into the
            // document, so the answer depends on InitializeXmlNode or WriteXmlNode having bound
            // it.
            if (this.PropertyXmlAdapterTypeInstance.XmlNode == null)
            {
                return "false";
            }
            else
            {
                return "true";
            }

        }

        public override void WriteXmlNode(string value)
        {

            // add the update for child items within a Node that has the structure ParentNode/ChildNode.
            this.PropertyXmlAdapterTypeInstance.ParentXmlNode = this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.XmlNode;

            // The lookup runs under the refreshed parent, so it reflects the document as it is
            // now.
            XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectChildXmlNode(this.parentXmlNode, this.childXmlNodeName, this.childXmlNodeAttributes, this.xmlNamespaceManager);

            // Only the exact strings "true" and "false" are handled. Any other value, including
            // null or "True", falls through to the final branch and throws.
            if ((value == "true") && (xmlNode == null))
            {

                if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged == false)
                {
                    // The new element gets the configured constant value and attributes, so a
                    // later lookup with the same attributes finds it.
                    this.PropertyXmlAdapterTypeInstance.XmlNode = this.PropertyXmlAdapterTypeInstance.createChildXmlNode(this.parentXmlNode, this.childXmlNodeName, this.childXmlNodeValue, this.childXmlNodeAttributes);
                }

                PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                // If this property is already registered under the parent, the registration is
                // overwritten.
                if (this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.ContainsKey(propertyIdentification) == false)
                {
                    this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.Add(propertyIdentification, (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance);
                }
                else
                {
                    this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances[propertyIdentification] = (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance;
                }

            }
            else if ((value == "true") && (xmlNode != null))
            {
                // do nothing


            }
            else if ((value == "false") && (xmlNode != null))
            {

                // Removes the adapter's bound node after its descendants; the child registration
                // in the parent adapter is not touched here.
                this.PropertyXmlAdapterTypeInstance.DeleteAnyChildFirst();
                this.PropertyXmlAdapterTypeInstance.DeleteChildFromParent();



            }
            else if ((value == "false") && (xmlNode == null))
            {
                // do nothing
            }
            else
            {
                throw new Exception();
            }
        }
    }
}
