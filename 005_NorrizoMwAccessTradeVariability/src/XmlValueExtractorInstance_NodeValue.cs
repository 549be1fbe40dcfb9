/*
 * Reads and writes a property's value as the inner text of the adapter's current XmlNode. That
 * node must be set before either call, and both calls throw when it is null. Writes are dropped
 * silently when the document must stay unchanged.
 */
using System;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlValueExtractorInstance_NodeValue : XmlValueExtractorInstance
    {

        // *************
        // Declaration
        // *************

        public new XmlValueExtractor_NodeValue XmlValueExtractor;


        // ************
        // Definition
        // ************

        public XmlValueExtractorInstance_NodeValue(PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance, XmlValueExtractor_NodeValue xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
        {
            this.XmlValueExtractor = xmlValueExtractor;
        }

        public override void Delete()
        {

            this.XmlValueExtractor = null;
            base.Delete();
        }

        public override string readXmlNode()
        {

            if (this.PropertyXmlAdapterTypeInstance.XmlNode == null)
            {
                throw new Exception("The Xml Node is not defined for the {" + this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.ToString() + "} Property.");
            }

            return this.PropertyXmlAdapterTypeInstance.XmlNode.InnerText;
        }

        public override void WriteXmlNode(string value)
        {

            if (this.PropertyXmlAdapterTypeInstance.XmlNode == null)
            {
                throw new Exception("The Xml Node is not defined.");
            }

            if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged == false)
            {
                // Setting InnerText replaces all existing child content of the node with a single
                // text node.
                this.PropertyXmlAdapterTypeInstance.XmlNode.InnerText = value;
            }
        }
    }
}
