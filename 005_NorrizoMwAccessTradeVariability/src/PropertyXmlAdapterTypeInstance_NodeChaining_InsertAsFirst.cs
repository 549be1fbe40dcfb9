/*
 * Places a property's XML node as the very first child of its parent, with no reference property
 * involved.
 */
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_NodeChaining_InsertAsFirst : PropertyXmlAdapterTypeInstance_NodeChaining
    {
        public XmlAdaptingInfo_InsertAsFirst XmlAdaptingInfo;

        public PropertyXmlAdapterTypeInstance_NodeChaining_InsertAsFirst(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_InsertAsFirst xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
        }

        public override void Delete()
        {
            DeleteAnyChildFirst();
            XmlAdaptingInfo = null;
            base.Delete();
        }

        #region Insertion of Xml Node as a child xml node

        /// <summary>
        /// Goes before whatever node comes first, element or not, unlike the After fallback, which
        /// requires an XmlElement. An empty parent receives the node by AppendChild.
        /// </summary>
        protected override void appendChildXmlNodeToParentXmlNode(XmlNode parentXmlNode, XmlNode childXmlNode)
        {
            var firstChild_AsReferenceXmlNode = parentXmlNode.FirstChild;

            if (firstChild_AsReferenceXmlNode != null) parentXmlNode.InsertBefore(childXmlNode, firstChild_AsReferenceXmlNode);
            else parentXmlNode.AppendChild(childXmlNode);
        }

        #endregion Insertion of Xml Node as a child xml node    
    }
}
