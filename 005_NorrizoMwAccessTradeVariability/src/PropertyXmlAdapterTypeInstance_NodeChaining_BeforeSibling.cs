/*
 * Resolves, at construction, the property whose XML node this property's node must precede, and
 * throws when it cannot. The identification comes from the adapting info, or else from the
 * complement of the property's first shared-info subscribing. The inherited insertion then places
 * the node before that reference.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_NodeChaining_BeforeSibling : PropertyXmlAdapterTypeInstance_NodeChaining_Before
    {
        /// <summary>
        /// Hides the base field with the narrower type, and both copies hold the same object after
        /// construction.
        /// </summary>
        public new XmlAdaptingInfo_BeforeSibling XmlAdaptingInfo;
        public PropertyXmlAdapterTypeInstance PropertyXmlAdapterTypeInstance_BeforeSiblingXmlNode;

        public PropertyXmlAdapterTypeInstance_NodeChaining_BeforeSibling(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_BeforeSibling xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;
            PropertyIdentification targetedPropertyIdentification;

            // An explicit identification takes priority, and the subscribing complement is read
            // only when it is null.
            if (XmlAdaptingInfo.PropertyIdentification_BeforeSiblingXmlNode != null) { 
                targetedPropertyIdentification = XmlAdaptingInfo.PropertyIdentification_BeforeSiblingXmlNode;
            } else
            {
                var sharedInfoExtensionSubscribings = PropertyXmlAdapterInstance.PropertyInstance.SharedInfoExtensionSubscribings;
                if (sharedInfoExtensionSubscribings.Length == 0) throw (new Exception("The '" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "' Property has a XmlAdaptingInfo_BeforeSibling for '" + TypeOfXmlDocument.ToString() + "' . Nevertheless this XmlAdaptingInfo has no definition for the BeforeSiblingXmlNode and its associated SharedInfoExtensionSubscribings contains no item."));

                // Only the first subscribing is consulted. With subscribings [S1, S2], S2's
                // complement is ignored even when S1's has no identification, and that case throws
                // below.
                targetedPropertyIdentification = sharedInfoExtensionSubscribings[0].Complement.PropertyIdentification_BeforeSiblingXmlNode;
                if (targetedPropertyIdentification == null) throw (new Exception("The Subscribing Complement does not contain any PropertyIdentification for the 'BeforeSiblingXmlNode'."));
            }



            PropertyXmlAdapterTypeInstanceUsedAsReference = findThePropertyXmlAdapterTypeInstanceOfPropertyInstance(targetedPropertyIdentification, PropertyXmlAdapterInstance.PropertyInstance, xmlAdaptingInfo.TypeOfXmlDocument);

            // This throw is what lets the base insertion use the reference without a null check.
            if (PropertyXmlAdapterTypeInstanceUsedAsReference == null)
                throw (new Exception("The '" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "' Property refers to the '" + targetedPropertyIdentification.ToString() + "' Property as its reference for 'BeforeSibling'." +
                    " Nevertheless this latter Property is not available yet and the referencing fails."));

        }

        public override void Delete()
        {
            // Child adapters are deleted before this adapter's reference and info are cleared.
            DeleteAnyChildFirst();
            PropertyXmlAdapterTypeInstanceUsedAsReference = null;
            XmlAdaptingInfo = null;

            base.Delete();
        }
    }
}
