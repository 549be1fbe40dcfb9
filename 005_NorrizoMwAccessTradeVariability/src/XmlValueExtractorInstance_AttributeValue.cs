/*
 * Reads and writes a property's value as one attribute of the node that the node-chaining adapter
 * has already located. The attribute is looked up lazily on the first read or write and cached in
 * XmlAttribute. If the extractor names no attribute, the name is taken from the adapting info when
 * that info lists exactly one child attribute, and it is stored back on the extractor.
 */
using System;
using System.Xml;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlValueExtractorInstance_AttributeValue : XmlValueExtractorInstance_NodeChaining
    {

        // *************
        // Declaration
        // *************

        public new XmlValueExtractor_AttributeValue XmlValueExtractor;
        /// <summary>
        /// Cached after the first successful lookup and not looked up again, so it stays bound to
        /// the node it was found on until Delete clears it.
        /// </summary>
        public XmlAttribute XmlAttribute;



        // ************
        // Definition
        // ************

        public XmlValueExtractorInstance_AttributeValue(PropertyXmlAdapterTypeInstance_NodeChaining propertyXmlAdapterTypeInstance, XmlValueExtractor_AttributeValue xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
        {
            this.XmlValueExtractor = xmlValueExtractor;
        }

        public override void Delete()
        {

            this.XmlAttribute = null;
            this.XmlValueExtractor = null;
            base.Delete();
        }

        public override string readXmlNode()
        {

            setXmlAttributeIfMissing();
            return this.XmlAttribute.InnerText;
        }

        public override void WriteXmlNode(string value)
        {

            // Writes are skipped when the document must stay unchanged. The attribute is only
            // updated and never created, since setXmlAttributeIfMissing throws when it is absent.
            if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged == false)
            {
                setXmlAttributeIfMissing();
                this.XmlAttribute.InnerText = value;
            }
        }

        private void setXmlAttributeIfMissing()
        {

            if (this.xmlNode == null)
            {
                throw new Exception("The Xml Node is not defined.");

            }

            if (this.XmlValueExtractor.AttributeName == null)
            {
                // Falls back to the single configured attribute name; with zero or several entries
                // there is no unambiguous choice and the call throws. The chosen name is written
                // onto the extractor object itself, so later calls skip this step.
                if (this.PropertyXmlAdapterTypeInstance.XmlAdaptingInfo.ChildXmlNodeAttributes.Count == 1)
                {
                    this.XmlValueExtractor.AttributeName = this.PropertyXmlAdapterTypeInstance.XmlAdaptingInfo.ChildXmlNodeAttributes.ElementAt(0).Key;
                }
                else
                {
                    throw new Exception();
                }
            }

            if (this.XmlAttribute == null)
            {

                // attributes and their values
                //****************************
                this.XmlAttribute = (XmlAttribute)this.xmlNode.Attributes.GetNamedItem(this.XmlValueExtractor.AttributeName);
            }

            // GetNamedItem returns null when the node has no attribute of that name, which ends
            // here.
            if (this.XmlAttribute == null)
            {
                throw new Exception("Unable to set the '" + this.XmlValueExtractor.AttributeName + "' Xml Attribute in the '" + this.xmlNode.Name + "' Xml Node.");
            }


        }
    }
}
