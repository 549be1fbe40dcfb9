/*
 * Keeps a fixed array of XmlAdaptingInfo entries and lets callers attach, per XML document type,
 * the identifications of the sibling nodes a property's node comes after. Both Define methods go
 * through findXmlAdaptingInfo, check that the info found has the expected subtype, and write the
 * converted identification onto that info in place. Because the infos are changed in place, Clone
 * is what lets a copy be changed without affecting this adapter.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Holds one adapting info per XML document type; the lookups below take the first match.
    /// </summary>
    public class PropertyXmlAdapter
    {
        #region XmlAdaptingInfos

        /// <summary>
        /// Readonly only fixes the array reference; the Define methods still change the infos it
        /// holds.
        /// </summary>
        public readonly XmlAdaptingInfo[] XmlAdaptingInfos;

        public PropertyXmlAdapter(params XmlAdaptingInfo[] xmlAdaptingInfos)
        {
            // The params array is stored as given, so a caller that passes an existing array
            // shares it with this adapter.
            XmlAdaptingInfos = xmlAdaptingInfos;
        }
        public PropertyXmlAdapter()
        {
            // With no infos, every Define call throws in findXmlAdaptingInfo.
            XmlAdaptingInfos = new XmlAdaptingInfo[0];
        }

        /// <summary>
        /// Deep copy, so that changes to the clone's infos leave this adapter untouched.
        /// </summary>
        public PropertyXmlAdapter Clone()
        {
            System.Collections.Generic.List<XmlAdaptingInfo> xmlAdaptingInfos = new System.Collections.Generic.List<XmlAdaptingInfo>();
            foreach (XmlAdaptingInfo anyXmlAdaptingInfo in this.XmlAdaptingInfos)
            {
                xmlAdaptingInfos.Add(anyXmlAdaptingInfo.Clone());
            }
            return new PropertyXmlAdapter(xmlAdaptingInfos.ToArray());
        }

        #endregion

        public void DefinePropertyIdentification_AfterSiblingXmlNode
            (TypeOfXmlDocument typeOfXmlDocument,
            IPropertyIdentifying propertyIdentifying_AfterSiblingXmlNode)
        {
            XmlAdaptingInfo xmlAdaptingInfo = findXmlAdaptingInfo(typeOfXmlDocument);

            // Throws unless the info found for this document type is of the single after-sibling
            // kind.
            if (!(xmlAdaptingInfo is XmlAdaptingInfo_AfterSibling))
            {
                throw new System.Exception();
            }

            ((XmlAdaptingInfo_AfterSibling)xmlAdaptingInfo).PropertyIdentification_AfterSiblingXmlNode =
                PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_AfterSiblingXmlNode);
        }

        /// <summary>
        /// Same lookup as the single form, but it requires the plural after-siblings subtype;
        /// params allows zero identifications, which are still converted and stored.
        /// </summary>
        public void DefinePropertyIdentifications_AfterSiblingXmlNodes
            (TypeOfXmlDocument typeOfXmlDocument,
            params IPropertyIdentifying[] propertyIdentifyings_AfterSiblingXmlNodes)
        {
            XmlAdaptingInfo xmlAdaptingInfo = findXmlAdaptingInfo(typeOfXmlDocument);

            if (!(xmlAdaptingInfo is XmlAdaptingInfo_AfterSiblings))
            {
                throw new System.Exception();
            }

            ((XmlAdaptingInfo_AfterSiblings)xmlAdaptingInfo).PropertyIdentifications_AfterSiblingXmlNodes =
                PropertyIdentifying.ConvertToPropertyIdentifications(propertyIdentifyings_AfterSiblingXmlNodes);
        }

        private XmlAdaptingInfo findXmlAdaptingInfo(TypeOfXmlDocument typeOfXmlDocument)
        {
            XmlAdaptingInfo xmlAdaptingInfo = null;
            foreach (XmlAdaptingInfo anyXmlAdaptingInfo in this.XmlAdaptingInfos)
            {
                // If two infos share a document type, only the first one is ever found and
                // changed.
                if (anyXmlAdaptingInfo.TypeOfXmlDocument == typeOfXmlDocument)
                {
                    xmlAdaptingInfo = anyXmlAdaptingInfo;
                    break;
                }
            }
            // A document type with no info is an error, not a silent no-op.
            if (xmlAdaptingInfo == null)
            {
                throw new System.Exception();
            }
            return xmlAdaptingInfo;
        }

    }
}
