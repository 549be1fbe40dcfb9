using System;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Given any Node's child node yielded by a XPath, this allows to model Nodes that need to have a fixed same child node whilst just this can be found, hence to actually make up all the different instances of this Node Label.
    /// The mechanism here is that when a child Xml Node setting must be eliminated for making room for a different content, also its contents explicitly listed within the same Xml Model are eliminated.
    /// </summary>
    public class XmlValueExtractorInstance_ThereNotThere_WithFixedChildElement : XmlValueExtractorInstance_NodeChaining
    {

        // object of reference
        public new XmlValueExtractor_ThereNotThere_WithFixedChildElement XmlValueExtractor;


        /// <summary>
        /// Like ThereNotThere, but the child is found by a fixed element under it with a fixed
        /// value, so siblings with the same name can be told apart.
        /// </summary>
        public XmlValueExtractorInstance_ThereNotThere_WithFixedChildElement(PropertyXmlAdapterTypeInstance_NodeChaining propertyXmlAdapterTypeInstance, XmlValueExtractor_ThereNotThere_WithFixedChildElement xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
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

            // Unlike ThereNotThere, a missing parent always throws here.
            if (this.parentXmlNode == null)
            {
                throw new Exception("The Parent Xml Node is not defined. (XmlValueExtractorInstance_ThereNotThere_WithXPAthCheckFromParent)");
            }

            XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectXmlElementWithFixedChild(this.parentXmlNode, this.childXmlNodeName, this.XmlValueExtractor.FixedChildElementName, this.XmlValueExtractor.FixedChildElementValue, this.xmlNamespaceManager);

            if (xmlNode != null)
            {

                this.PropertyXmlAdapterTypeInstance.XmlNode = xmlNode;

                PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;

                // Initialization can run again for the same property, so the registration under
                // the parent is overwritten instead of added twice.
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

            XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectXmlElementWithFixedChild(this.parentXmlNode, this.childXmlNodeName, this.XmlValueExtractor.FixedChildElementName, this.XmlValueExtractor.FixedChildElementValue, this.xmlNamespaceManager);

            // Only "true" and "false" are accepted; any other string, null included, throws at the
            // final else.
            if ((value == "true") && (xmlNode == null))
            {

                if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged == false)
                {
                    // The new element is created together with its fixed child, so the select
                    // above finds it on the next write.
                    this.PropertyXmlAdapterTypeInstance.XmlNode = this.PropertyXmlAdapterTypeInstance.createXmlElementwithFixedChildElement(this.parentXmlNode, this.childXmlNodeName, this.XmlValueExtractor.FixedChildElementName, this.XmlValueExtractor.FixedChildElementValue);

                    PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                    // The property is registered only when the node was created, and an existing
                    // registration is overwritten.
                    this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances[propertyIdentification] = (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance;
                }

            }
            else if ((value == "true") && (xmlNode != null))
            {
                // do nothing


            }
            else if ((value == "false") && (xmlNode != null))
            {

                // Deleting the child adapters first also removes the contents of the element
                // described by this model.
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
