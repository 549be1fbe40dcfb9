/*
 * Inserts a property's XML node directly before the node of a referenced property, and is the base
 * of the BeforeSibling and BeforeSiblings placements. Subclass constructors resolve the reference
 * through the static finder and throw when none is found. That lets the insertion below use the
 * reference without a null test. Unlike the After variant, the finder does not skip targets that
 * use an XmlValueExtractor_ThereNotThere.
 */
using System;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class PropertyXmlAdapterTypeInstance_NodeChaining_Before : PropertyXmlAdapterTypeInstance_NodeChaining
    {
        public XmlAdaptingInfo_Before XmlAdaptingInfo;
        public XmlNode XmlNodeUsedAsReference;
        public PropertyXmlAdapterTypeInstance PropertyXmlAdapterTypeInstanceUsedAsReference;

        public PropertyXmlAdapterTypeInstance_NodeChaining_Before(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_Before xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
        }

        public override void Delete()
        {
            PropertyXmlAdapterTypeInstanceUsedAsReference = null;
            XmlNodeUsedAsReference = null;
            XmlAdaptingInfo = null;
            base.Delete();
        }

        #region Insertion of Xml Node as a child xml node

        protected override void appendChildXmlNodeToParentXmlNode(XmlNode parentXmlNode, XmlNode childXmlNode)
        {
            // Builds the reference's node on demand, so the rendering order between the two
            // properties does not matter.
            if (PropertyXmlAdapterTypeInstanceUsedAsReference.XmlNode == null) PropertyXmlAdapterTypeInstanceUsedAsReference.SetXmlNode();

            XmlNodeUsedAsReference = PropertyXmlAdapterTypeInstanceUsedAsReference.XmlNode;

            // InsertBefore needs the reference to be a child of the same parent. This check
            // reports that case with both properties and the parent name.
            if (XmlNodeUsedAsReference.ParentNode != parentXmlNode)
                throw (new Exception("The [" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property refers to the [" + PropertyXmlAdapterTypeInstanceUsedAsReference.PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property as a 'Before-Xml-Node' Reference." +
                    " An exception occurs because the XML node of this (used-as-reference-Before) property is not a child XmlNode of the (parent) XML Node: '" + parentXmlNode.Name + "'."));

            parentXmlNode.InsertBefore(childXmlNode, XmlNodeUsedAsReference);
        }
        #endregion Insertion of Xml Node as a child xml node

        /// <summary>
        /// Same lookup as the After variant. It returns null when nothing resolves, and otherwise
        /// the target's adapter for this document type, created through SetXmlAdapter if missing.
        /// </summary>
        protected static PropertyXmlAdapterTypeInstance findThePropertyXmlAdapterTypeInstanceOfPropertyInstance(PropertyIdentification targetedPropertyIdentification, PropertyInstance thisPropertyInstance, TypeOfXmlDocument typeOfXmlDocument)
        {
            var list = PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfReferencing(targetedPropertyIdentification, thisPropertyInstance);

            if (list == null) return null;


            if (!list.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.ContainsKey(typeOfXmlDocument)) PropertyInstance.SetXmlAdapter(list);

            var result = list.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances[typeOfXmlDocument];

            return result;
        }
    }
}
