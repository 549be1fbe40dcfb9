/*
 * Finds its node through an XPath over the whole document rather than through a parent property,
 * and reads or writes that node's InnerText. SetXmlNode adds the "n:" prefixes when a namespace
 * manager exists, can fall back to finding only the last step anywhere, and logs when no node is
 * found unless told not to. ReadValue returns null when there is no node, so the owning instance
 * tries its next document type.
 */
using log4net;
using System.Reflection;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_WithXPath : PropertyXmlAdapterTypeInstance
    {
        public new XmlAdaptingInfo_WithXPath XmlAdaptingInfo;
        public string NamespacedXPath;

        public PropertyXmlAdapterTypeInstance_WithXPath(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_WithXPath xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
        }

        public override void Delete()
        {
            DeleteAnyChildFirst();

            // Blanks the node's text before the references are dropped; WriteValue skips this when
            // there is no node or the document must remain unchanged.
            WriteValue("");

            NamespacedXPath = null;
            XmlAdaptingInfo = null;

            base.Delete();
        }

        public override void SetXmlNode()
        {
            if (XmlNamespaceManager != null)
            {
                NamespacedXPath = BuildNamespacedXPath(XmlAdaptingInfo.XPath);

                XmlNode = XmlDocument.SelectSingleNode(NamespacedXPath, XmlNamespaceManager);
            }
            else
            {
                XmlNode = XmlDocument.SelectSingleNode(XmlAdaptingInfo.XPath);
            }

            // With partial matching, the steps between the root and the last one may differ: the
            // last step is then searched anywhere in the document.
            if (XmlNode == null && XmlAdaptingInfo.PartialMatchingForXmlPathWithDiscontinuousStepsSearchEngine)
            {
                // For "a/b/c" the last step is "c", searched as "//n:c"; an XPath without '/'
                // gives LastIndexOf -1, so the whole XPath is used.
                string lastStep = XmlAdaptingInfo.XPath.Substring(XmlAdaptingInfo.XPath.LastIndexOf('/') + 1);
                XmlNode = XmlNamespaceManager != null
                    ? XmlDocument.SelectSingleNode("//" + BuildNamespacedXPath(lastStep), XmlNamespaceManager)
                    : XmlDocument.SelectSingleNode("//" + lastStep);
            }
            if (XmlNode == null && !XmlAdaptingInfo.DoNotTriggerExceptionOnMissingNodeDuring)
            {
                log.Error("Unable to select the XmlNode (" + XmlAdaptingInfo.XPath + ").");
            }
        }

        public override string ReadValue()
        {
            if (XmlNode != null)
            {
                return XmlNode.InnerText;
            }

            return null;
        }

        public override void WriteValue(string value)
        {
            // No write happens while the trade is loading or unloading, or when no node was
            // selected.
            if (XmlNode != null && !XmlMustRemainUnchanged)
            {
                XmlNode.InnerText = value;
            }
        }

        #region Log
        private readonly static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
