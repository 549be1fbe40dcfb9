/*
 * Base for extractors that work relative to a parent XML node, keeping a node-chaining adapter
 * reference alongside the base one. The protected properties read through that adapter on every
 * access, so they reflect its current ParentXmlNode, XmlNode and adapting info rather than values
 * captured at construction.
 */
using System.Collections.Generic;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class XmlValueExtractorInstance_NodeChaining : XmlValueExtractorInstance
    {

        // *************
        // Declaration
        // *************

        // object of reference
        public new PropertyXmlAdapterTypeInstance_NodeChaining PropertyXmlAdapterTypeInstance;


        // derived properties
        protected XmlNode parentXmlNode { get { return this.PropertyXmlAdapterTypeInstance.ParentXmlNode; } }
        protected string childXmlNodeName { get { return this.PropertyXmlAdapterTypeInstance.XmlAdaptingInfo.ChildXmlNodeName; } }

        protected string childXmlNodeValue { get { return this.PropertyXmlAdapterTypeInstance.XmlAdaptingInfo.ChildXmlNodeConstantValue; } }

        /// <summary>
        /// Attributes the child element must carry; subclasses pass them both to select an existing
        /// child and to create a new one.
        /// </summary>
        protected Dictionary<string, string> childXmlNodeAttributes { get { return this.PropertyXmlAdapterTypeInstance.XmlAdaptingInfo.ChildXmlNodeAttributes; } }
        protected XmlNamespaceManager xmlNamespaceManager { get { return this.PropertyXmlAdapterTypeInstance.XmlNamespaceManager; } }
        protected XmlNode xmlNode { get { return this.PropertyXmlAdapterTypeInstance.XmlNode; } }



        // ************
        // Definition
        // ************


        public XmlValueExtractorInstance_NodeChaining(PropertyXmlAdapterTypeInstance_NodeChaining propertyXmlAdapterTypeInstance, XmlValueExtractor xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
        {
            // Hides the base field with the more specific type; after construction both fields
            // refer to the same adapter.
            this.PropertyXmlAdapterTypeInstance = propertyXmlAdapterTypeInstance;
        }

        public override void Delete()
        {

            // Clears this class's reference before the base clears the shared one.
            this.PropertyXmlAdapterTypeInstance = null;
            base.Delete();
        }

    }
}
