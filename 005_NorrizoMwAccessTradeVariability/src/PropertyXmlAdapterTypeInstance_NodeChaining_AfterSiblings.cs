
/*
 * Picks, as the node to follow, the first resolvable property from an ordered list of candidates,
 * and does not throw when none resolves.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_NodeChaining_AfterSiblings : PropertyXmlAdapterTypeInstance_NodeChaining_After
    {
        public new XmlAdaptingInfo_AfterSiblings XmlAdaptingInfo;

        public PropertyXmlAdapterTypeInstance_NodeChaining_AfterSiblings(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_AfterSiblings xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
            
            PropertyXmlAdapterTypeInstanceUsedAsReference = null;

            var siblingXmlNodeIndex = -1;

            foreach (var pi in XmlAdaptingInfo.PropertyIdentifications_AfterSiblingXmlNodes)
            {
                siblingXmlNodeIndex++;

                // A null in last position ends the search with no reference, which the inherited
                // insertion reads as 'append at the end'. For example, [A, null] with A unresolved
                // appends the node last.
                if (pi == null && siblingXmlNodeIndex == XmlAdaptingInfo.PropertyIdentifications_AfterSiblingXmlNodes.Length - 1) return;
                
                PropertyXmlAdapterTypeInstanceUsedAsReference = findThePropertyXmlAdapterTypeInstanceOfPropertyInstance(pi, PropertyXmlAdapterInstance.PropertyInstance, xmlAdaptingInfo.TypeOfXmlDocument);
                // The first match wins, so list order sets priority.
                if (PropertyXmlAdapterTypeInstanceUsedAsReference != null) break;
            }
        }

        public override void Delete()
        {
            DeleteAnyChildFirst();
            XmlAdaptingInfo = null;

            base.Delete();
        }
    }
}
