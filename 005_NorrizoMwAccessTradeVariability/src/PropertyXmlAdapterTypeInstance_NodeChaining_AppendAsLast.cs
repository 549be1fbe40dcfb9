/*
 * A node-chaining variant that puts each newly created child node after all existing children of
 * its parent. On deletion it first deletes its own chained children, then clears its typed
 * adapting info, and lets the base classes detach its node.
 */
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_NodeChaining_AppendAsLast : PropertyXmlAdapterTypeInstance_NodeChaining
    {
        public new XmlAdaptingInfo_AppendAsLast XmlAdaptingInfo;

        public PropertyXmlAdapterTypeInstance_NodeChaining_AppendAsLast(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_AppendAsLast xmlAdaptingInfo) : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
        }

        public override void Delete()
        {
            // Children must go first, because the base Delete removes this node from the document.
            DeleteAnyChildFirst();

            XmlAdaptingInfo = null;

            base.Delete();
        }

        protected override void appendChildXmlNodeToParentXmlNode(XmlNode parentXmlNode, XmlNode childXmlNode)
        {
            parentXmlNode.AppendChild(childXmlNode);
        }
    }
}
