/*
 * Binds one property's XML adapter to a strategy that reads and writes a single value in an XML
 * document, and builds the right strategy for it. New inspects the adapter's XmlAdaptingInfo:
 * XPath-based info yields no instance, node-chaining info supplies the extractor whose runtime
 * type picks the subclass, and any other info type throws. Subclasses supply the raw readXmlNode
 * and WriteXmlNode. The public ReadXmlNode wraps the raw read so that a missing XML value is
 * filled from the property's own value and written back. Delete clears the two references, and
 * each subclass clears its own fields before chaining to it.
 */
using System;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Base class of a pairwise correspondence object created at a specified time between one XmlValueExtractor object and the value of the XML element or attribute selected by the XmlPath of the XmlValueExtractor itself.
    /// XmlValueExtractorInstance(s) are created when the PropertyInstance is created within the Node that is defined as the 'Parent Xml Node' of that Property.
    /// Hence, XmlValueExtractorInstance(s) are created at a specified time corresponding to the instantiation of the 'Parent Xml Node'.
    /// </summary>
    public abstract class XmlValueExtractorInstance
    {

        // *************
        // Declaration
        // *************


        // object of reference
        public PropertyXmlAdapterTypeInstance PropertyXmlAdapterTypeInstance;
        /// <summary>
        /// Subclasses hide this field with a more specific type through 'new' and assign both, so
        /// the base field and the hiding field point at the same extractor until Delete clears
        /// them.
        /// </summary>
        public XmlValueExtractor XmlValueExtractor;



        // ************
        // Definition
        // ************

        public abstract string readXmlNode();
        /// <summary>
        /// readXmlNode returns null to signal that the document holds no value; ReadXmlNode then
        /// calls WriteXmlNode to push the property's value into the document.
        /// </summary>
        public abstract void WriteXmlNode(string value);


        // Constructor
        protected XmlValueExtractorInstance(PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance, XmlValueExtractor xmlValueExtractor)
        {
            this.PropertyXmlAdapterTypeInstance = propertyXmlAdapterTypeInstance;
            this.XmlValueExtractor = xmlValueExtractor;
        }

        public virtual void Delete()
        {
            this.XmlValueExtractor = null;
            this.PropertyXmlAdapterTypeInstance = null;
        }

        // concrete method
        public string ReadXmlNode()
        {
            // The document's value wins, and only a null raw read falls through to the property
            // value.
            string currentXmlValue = this.readXmlNode();

            if (currentXmlValue != null)
            {
                return currentXmlValue;
            }
            else
            {
                // The cast requires the adapted property to implement IPropertyInstance_WithValue,
                // otherwise an InvalidCastException is thrown.
                IPropertyInstance_WithValue propertyInstanceWithValue = (IPropertyInstance_WithValue)this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance;
                // A null property value is not written and null is returned. Example: for
                // OptionalNodeValue with the element absent and the property holding "5",
                // WriteXmlNode creates the element unless the document must stay unchanged, and
                // "5" is returned.
                if (propertyInstanceWithValue.Value != null)
                {
                    this.WriteXmlNode(propertyInstanceWithValue.Value);
                }
                return propertyInstanceWithValue.Value;
            }
        }



        // ********************
        // Factory constructor
        // ********************

        public static XmlValueExtractorInstance New(PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance)
        {
            XmlValueExtractor xmlValueExtractor;

            // XPath-based info gets no extractor, so New returns null for it and callers must
            // handle a null result.
            if (propertyXmlAdapterTypeInstance.XmlAdaptingInfo is XmlAdaptingInfo_WithXPath)
            {

                xmlValueExtractor = null;

            }
            else if (propertyXmlAdapterTypeInstance.XmlAdaptingInfo is XmlAdaptingInfo_NodeChaining)
            {

                XmlAdaptingInfo_NodeChaining xmlAdaptingInfo_NodeChaining;
                xmlAdaptingInfo_NodeChaining = (XmlAdaptingInfo_NodeChaining)propertyXmlAdapterTypeInstance.XmlAdaptingInfo;

                xmlValueExtractor = xmlAdaptingInfo_NodeChaining.XmlValueExtractor;

            }
            else
            {
                throw new NotSupportedException("Unexpected type of XmlAdaptingInfo.");
            }


            if (xmlValueExtractor == null)
            {
                return null;
            }

            // Each check returns. NodeValue is the only case that accepts the plain adapter type;
            // the other three cast to the node-chaining adapter, which throws InvalidCastException
            // for any other adapter type.
            if (xmlValueExtractor is XmlValueExtractor_NodeValue)
            {
                return new XmlValueExtractorInstance_NodeValue(propertyXmlAdapterTypeInstance, (XmlValueExtractor_NodeValue)xmlValueExtractor);
            }

            if (xmlValueExtractor is XmlValueExtractor_AttributeValue)
            {
                return new XmlValueExtractorInstance_AttributeValue((PropertyXmlAdapterTypeInstance_NodeChaining)propertyXmlAdapterTypeInstance, (XmlValueExtractor_AttributeValue)xmlValueExtractor);
            }

            if (xmlValueExtractor is XmlValueExtractor_ThereNotThere_WithFixedChildElement)
            {
                return new XmlValueExtractorInstance_ThereNotThere_WithFixedChildElement((PropertyXmlAdapterTypeInstance_NodeChaining)propertyXmlAdapterTypeInstance, (XmlValueExtractor_ThereNotThere_WithFixedChildElement)xmlValueExtractor);
            }

            if (xmlValueExtractor is XmlValueExtractor_OptionalNodeValue)
            {
                return new XmlValueExtractorInstance_OptionalNodeValue((PropertyXmlAdapterTypeInstance_NodeChaining)propertyXmlAdapterTypeInstance, (XmlValueExtractor_OptionalNodeValue)xmlValueExtractor);
            }


            // Reached by any extractor type not matched by the checks above.
            throw new NotSupportedException("Unexpected xmlValueExtractor.");


        }
    }
}
