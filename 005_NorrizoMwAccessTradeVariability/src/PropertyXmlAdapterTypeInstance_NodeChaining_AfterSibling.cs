/*
 * Resolves, at construction, the single property whose XML node this property's node must follow,
 * and throws when it cannot. The identification comes from the adapting info, or else from the
 * complement of the property's first shared-info subscribing. The inherited insertion then places
 * the node after that reference.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_NodeChaining_AfterSibling : PropertyXmlAdapterTypeInstance_NodeChaining_After
    {
        /// <summary>
        /// Hides the base field with the narrower type. The base constructor sets the base copy and
        /// this constructor sets this one, so both hold the same object.
        /// </summary>
        public new XmlAdaptingInfo_AfterSibling XmlAdaptingInfo;
        public PropertyXmlAdapterTypeInstance PropertyXmlAdapterTypeInstance_AfterSiblingXmlNode;

        public PropertyXmlAdapterTypeInstance_NodeChaining_AfterSibling(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_AfterSibling xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
            PropertyIdentification targetedPropertyIdentification;

            // An explicit identification wins, and the subscribing complement is read only when it
            // is null. With two subscribings, the second is never consulted.
            if (XmlAdaptingInfo.PropertyIdentification_AfterSiblingXmlNode != null) targetedPropertyIdentification = XmlAdaptingInfo.PropertyIdentification_AfterSiblingXmlNode;
            else { 
                 var sharedInfoExtensionSubscribings = PropertyXmlAdapterInstance.PropertyInstance.SharedInfoExtensionSubscribings;
                if (sharedInfoExtensionSubscribings.Length == 0) throw (new Exception("The '" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "' Property has a XmlAdaptingInfo_AfterSibling for '" + TypeOfXmlDocument.ToString() + "' . Nevertheless this XmlAdaptingInfo has no definition for the AfterSiblingXmlNode and its associated SharedInfoExtensionSubscribings contains no item."));

                targetedPropertyIdentification = sharedInfoExtensionSubscribings[0].Complement.PropertyIdentification_AfterSiblingXmlNode;
                if (targetedPropertyIdentification == null) throw (new Exception("The Subscribing Complement does not contain any PropertyIdentification for the 'AfterSiblingXmlNode'."));
            }

            PropertyXmlAdapterTypeInstanceUsedAsReference = findThePropertyXmlAdapterTypeInstanceOfPropertyInstance(targetedPropertyIdentification, PropertyXmlAdapterInstance.PropertyInstance, xmlAdaptingInfo.TypeOfXmlDocument);

            // Throwing here guarantees the reference is non-null for the inherited insertion, so
            // an AfterSibling never takes the start-or-end placement.
            if (PropertyXmlAdapterTypeInstanceUsedAsReference == null) throw (new Exception("The '" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "' Property refers to the '" + targetedPropertyIdentification.ToString() + "' Property as its reference for 'AfterSibling'." +
                " Nevertheless this latter Property is not available yet and the referencing fails."));
        }

        public override void Delete()
        {
            DeleteAnyChildFirst();
            PropertyXmlAdapterTypeInstanceUsedAsReference = null;
            XmlAdaptingInfo = null;
            base.Delete();
        }
    }
}
