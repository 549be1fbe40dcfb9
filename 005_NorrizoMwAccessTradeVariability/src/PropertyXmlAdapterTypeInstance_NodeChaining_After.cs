/*
 * Inserts a property's XML node after the node of another, referenced property, and is the base of
 * the AfterSibling and AfterSiblings placements. Their constructors fill
 * PropertyXmlAdapterTypeInstanceUsedAsReference through the static finder below. The insertion
 * override then builds the referenced node if needed and inserts after it. With no reference, the
 * node is appended at the end when an AfterSiblings list ends in null. Otherwise it goes before
 * the parent's first child when that child is an element, and is appended when it is not.
 */
using System;
using System.Linq;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public abstract class PropertyXmlAdapterTypeInstance_NodeChaining_After : PropertyXmlAdapterTypeInstance_NodeChaining
    {
        /// <summary>
        /// Subclasses hide this field with a narrower 'new' field. This constructor sets this copy
        /// and the subclass constructor sets its own, and each Delete clears its own copy.
        /// </summary>
        public XmlAdaptingInfo_After XmlAdaptingInfo;
        public XmlNode XmlNodeUsedAsReference;
        public PropertyXmlAdapterTypeInstance PropertyXmlAdapterTypeInstanceUsedAsReference;

        public PropertyXmlAdapterTypeInstance_NodeChaining_After(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_After xmlAdaptingInfo)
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
            // A trailing null in an AfterSiblings list means 'append at the end' when no earlier
            // entry resolved. For [A, B, null] with neither A nor B found, the constructor stops
            // at the null, the reference stays null, and the node is appended last. The cast runs
            // only after the 'is' test succeeds.
            if (PropertyXmlAdapterTypeInstanceUsedAsReference == null && this is PropertyXmlAdapterTypeInstance_NodeChaining_AfterSiblings && ((PropertyXmlAdapterTypeInstance_NodeChaining_AfterSiblings)this).XmlAdaptingInfo.PropertyIdentifications_AfterSiblingXmlNodes.Last() == null)
            {
                parentXmlNode.AppendChild(childXmlNode);
                return;
            }

            #region 1st fallback
            // 'AfterSibling' or 'AfterSiblings' provided and the referenced Property is available
            // 'theXmlNode' will be inserted after the XML node of the referenced Property

            if (PropertyXmlAdapterTypeInstanceUsedAsReference != null)
            {
                // Builds the referenced node on demand, so the insertion works whichever of the
                // two properties was rendered first.
                if (PropertyXmlAdapterTypeInstanceUsedAsReference.XmlNode == null) PropertyXmlAdapterTypeInstanceUsedAsReference.SetXmlNode();

                XmlNodeUsedAsReference = PropertyXmlAdapterTypeInstanceUsedAsReference.XmlNode;

                // Checks that the reference is a sibling under the same parent. If SetXmlNode left
                // it null, the check is skipped, and InsertAfter with a null reference places the
                // child first.
                if (XmlNodeUsedAsReference != null && XmlNodeUsedAsReference.ParentNode != parentXmlNode)
                    throw (new Exception("The [" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property refers to the [" + PropertyXmlAdapterTypeInstanceUsedAsReference.PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property as a 'After-Xml-Node' Reference." +
                        " An exception occurs because the XML node of this (used-as-reference-After) property is not a child XmlNode of the (parent) XML Node: '" + parentXmlNode.Name + "'."));


                parentXmlNode.InsertAfter(childXmlNode, XmlNodeUsedAsReference);
                return;
            }
            #endregion 1st fallback

            #region 2on cas
            // 'After' or 'AfterSibling' or 'AfterSiblings' NOT provided; 'theXmlNode' will be Appended, if possible, AT THE BEGINNING of the theParent-Xml-Node

            if (parentXmlNode.FirstChild != null && parentXmlNode.FirstChild is XmlElement) parentXmlNode.InsertBefore(childXmlNode, parentXmlNode.FirstChild);
            else parentXmlNode.AppendChild(childXmlNode);

            return;
            #endregion 2on cas
        }
        #endregion Insertion of Xml Node as a child xml node

        /// <summary>
        /// Resolves an identification to the referenced property's adapter for the given document
        /// type, creating that adapter through SetXmlAdapter when it is missing. Returns null when
        /// nothing resolves or when the target uses an XmlValueExtractor_ThereNotThere. A null lets
        /// AfterSiblings move on to its next candidate and makes AfterSibling throw.
        /// </summary>
        protected static PropertyXmlAdapterTypeInstance findThePropertyXmlAdapterTypeInstanceOfPropertyInstance(PropertyIdentification targetedPropertyIdentification, PropertyInstance thisPropertyInstance, TypeOfXmlDocument typeOfXmlDocument)
        {
            var list = PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfReferencing(targetedPropertyIdentification, thisPropertyInstance);

            if (list == null) return null;


            if (!list.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.ContainsKey(typeOfXmlDocument)) PropertyInstance.SetXmlAdapter(list);

            var result = list.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances[typeOfXmlDocument];

            // In the particular case where the XmlNode is 'noted there' then the XML Node is non existent because the PropertyHasToBeInOutputOnlyInOneForm_+_WhereitshouldBe is not TRUE
            if (result.XmlAdaptingInfo is XmlAdaptingInfo_NodeChaining && ((XmlAdaptingInfo_NodeChaining)result.XmlAdaptingInfo).XmlValueExtractor is XmlValueExtractor_ThereNotThere) return null;

            return result;
        }
    }
}
