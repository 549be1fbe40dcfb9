/*
 * Tries an ordered list of candidate properties and uses the first that resolves as the node to
 * precede, throwing when none does. The inherited insertion then places the node before it.
 */
using System;
using System.Linq;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_NodeChaining_BeforeSiblings : PropertyXmlAdapterTypeInstance_NodeChaining_Before
    {
        public new XmlAdaptingInfo_BeforeSiblings XmlAdaptingInfo;

        public PropertyXmlAdapterTypeInstance_NodeChaining_BeforeSiblings(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_BeforeSiblings xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
            PropertyXmlAdapterTypeInstanceUsedAsReference = null;

            // Order sets priority. For [A, B, C] with A unresolved and B resolved, B is used and C
            // is never looked up.
            foreach (var pi in XmlAdaptingInfo.PropertyIdentifications_BeforeSiblingXmlNodes)
            {
                PropertyXmlAdapterTypeInstanceUsedAsReference = findThePropertyXmlAdapterTypeInstanceOfPropertyInstance(pi, PropertyXmlAdapterInstance.PropertyInstance, xmlAdaptingInfo.TypeOfXmlDocument);
                if (PropertyXmlAdapterTypeInstanceUsedAsReference != null) break;
            }

            // If The targeted Property was not found, then ...
            if (PropertyXmlAdapterTypeInstanceUsedAsReference == null)
                throw (new Exception("The " + PropertyXmlAdapterInstance.PropertyInstance.ToString() + " Property refers to the [" + string.Join(", ", XmlAdaptingInfo.PropertyIdentifications_BeforeSiblingXmlNodes.Select(o => o == null ? "<null>" : o.ToString())) + "] Properties as a 'Before-Siblings-Xml-Node' Reference." +
                    " An exception occurs because one of the targeted Properties referred by the PropertyIdentifications_BeforeSiblingXmlNodes Array of the 'XmlAdaptingInfo_BeforeSiblings' isntance or their SharedInfo Subscribing Complement Array (in this exact order)" +
                    " must be available, but in fact neither the targeted Property nor its Complement is available."));
        }

        public override void Delete()
        {
            DeleteAnyChildFirst();
            XmlAdaptingInfo = null;

            base.Delete();
        }
    }
}
