using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Every field with a value has an instance of this class. It is in fact the link between
    /// the object model instance and UI within Murex.
    /// It contains the information for accessing the node (it is not an instance of the node) and two reading methods: one
    /// as a string, the other as a bool. It determines the way to access the node, especially its method 
    /// to access its parent (it can be anywhere amongst the ancestors of the node) node for reading it. When 
    /// all is fine, it has an instance for the node which corresponds to its XPath in any document registered
    /// in the current PropertyXmlAdapterInstance.XmlAdapter.
    /// The concrete class is not null when XmlAdapterCase is either NodeChaining or AttributeChaining.
    /// </summary>
    public class PropertyXmlAdapterInstance
    {
        /// <summary>
        /// The <see cref="PropertyInstance"/> that represents the GUI value.
        /// </summary>
        public PropertyInstance PropertyInstance;

        /// <summary>
        /// The <see cref="PropertyXmlAdapter"/> for this instance.
        /// </summary>
        public PropertyXmlAdapter PropertyXmlAdapter;

        /// <summary>
        /// Maps between the type of XML document and the way to switch it.
        /// </summary>
        public Dictionary<TypeOfXmlDocument, XmlAdaptingInfo> XmlAdaptingInfoDictionary = new Dictionary<TypeOfXmlDocument, XmlAdaptingInfo>();

        /// <summary>
        /// Maps between the type of XML document and the instance of the <see cref="PropertyXmlAdapterTypeInstance"/>
        /// </summary>
        public Dictionary<TypeOfXmlDocument, PropertyXmlAdapterTypeInstance> PropertyXmlAdapterTypeInstances = new Dictionary<TypeOfXmlDocument, PropertyXmlAdapterTypeInstance>();

        /// <summary>
        /// Maps between the type of XML document and the document itself.
        /// </summary>
        public Dictionary<TypeOfXmlDocument, XmlDocumentPackage> XmlDocumentPackages;

        /// <summary>
        /// Linked to the type of Doc. If the current DocType is the Confirmation when we import in XML format
        /// the trde loaded from XML then we can modify the content of the XmlNode when its selection wsa
        /// successfull otherwise we have not to modify the XmlDocument
        /// </summary>
        public bool XmlMustRemainUnchanged
        {
            // Reads the document type's loading flag live on every access, so the answer changes
            // as soon as loading or unloading starts or ends.
            get { return PropertyInstance.ExtensionInstance.DocumentTypeInstance.IsTheTradeLoadingOrUnloading; }
        }

        /// <summary>
        /// The constructor builds :
        /// 
        /// 1 - the instance of the <see cref="PropertyXmlAdapter"/> as a clone of the one in <see cref="Property"/> and
        /// updates the references to the <see cref="PropertyIdentification"/>s in its <see cref="XmlAdaptingInfo"/>s.
        /// Indeed, a unique reference of the <see cref="PropertyXmlAdapter"/> is shared amongst all instances of the  
        /// <see cref="PropertyXmlAdapterInstance"/> it owns (one instance per <see cref="Extension"/> instance
        /// if such <see cref="Extension"/> inherits from Murex's class <see cref="Norrizo.Common.MxData.Deal"/>. Otherwise 
        /// one single instance per <see cref="Extension"/>).
        /// It would be impossible to utilize intacte the references from the instance of the <see cref="PropertyXmlAdapter"/>
        /// referenced by <see cref="Property"/>. Indeed, there is one instance of the <see cref="Property"/> class per
        /// concrete property defined amongst all extensions.
        /// With inheritance, the same instance of the <see cref="Property"/> s should been the context for every 
        /// deal-based extension.
        /// This explains why we would not already utilize the <see cref="XmlAdaptingInfo"/>s owned by the <see cref="Property.PropertyXmlAdapter"/>.
        /// 
        /// 2 - the dictionary linking the type of XML document and the <see cref="XmlAdaptingInfo"/> 
        /// :  <see cref="PropertyXmlAdapterInstance.XmlAdaptingInfoDictionary"/>.
        /// </summary>
        /// <param name="propertyInstance"></param>
        public PropertyXmlAdapterInstance(PropertyInstance propertyInstance)
        {
            PropertyInstance = propertyInstance;

            if (PropertyInstance.ExtensionInstance.Extension is ISharedInfoExtension)
            {
                // The shared adapter is cloned so that the tag replacement below rewrites this
                // instance's copy only; rewriting the shared one would leak one extension
                // instance's values into every other instance that uses the same Property.
                PropertyXmlAdapter = PropertyInstance.Property.PropertyXmlAdapter.Clone();

                foreach (XmlAdaptingInfo xmlAdaptingInfo in PropertyXmlAdapter.XmlAdaptingInfos)
                {
                    if (xmlAdaptingInfo is XmlAdaptingInfo_WithXPath)
                    {
#pragma warning disable CS0618 // Type or member is obsolete
                        // The XPath is passed by ref, so its tags are replaced in place on the
                        // cloned adapting info.
                        Property.replaceTagsByValues(ref ((XmlAdaptingInfo_WithXPath)xmlAdaptingInfo).XPath, PropertyInstance.SharedInfoExtensionSubscribings);
#pragma warning restore CS0618 // Type or member is obsolete
                    }
                    else if (xmlAdaptingInfo is XmlAdaptingInfo_NodeChaining)
                    {
#pragma warning disable CS0618 // Type or member is obsolete
                        // Only the child node name takes tag values in the node-chaining case; the
                        // other settings stay as defined on the Property.
                        Property.replaceTagsByValues(ref ((XmlAdaptingInfo_NodeChaining)xmlAdaptingInfo).ChildXmlNodeName, PropertyInstance.SharedInfoExtensionSubscribings);
#pragma warning restore CS0618 // Type or member is obsolete
                    }
                }
            }
            else
            {
                // Without shared info there are no tags to replace, so the Property's adapter is
                // used as is and is shared.
                PropertyXmlAdapter = PropertyInstance.Property.PropertyXmlAdapter;
            }

            foreach (XmlAdaptingInfo xmlAdaptingInfoInPropertyInterface in PropertyXmlAdapter.XmlAdaptingInfos)
            {
                // Dictionary.Add throws on a duplicate key, so an adapter must declare at most one
                // adapting info per type of XML document.
                XmlAdaptingInfoDictionary.Add(xmlAdaptingInfoInPropertyInterface.TypeOfXmlDocument, xmlAdaptingInfoInPropertyInterface);
            }
        }

        /// <summary>
        /// How to delete a <see cref="PropertyXmlAdapterInstance"/>
        /// </summary>
        public void Delete()
        {
            // Iterates over a copy because each child Delete removes its own key from
            // PropertyXmlAdapterTypeInstances, which would otherwise break the enumeration.
            foreach (KeyValuePair<
                TypeOfXmlDocument,
                PropertyXmlAdapterTypeInstance
                > pair in new Dictionary<TypeOfXmlDocument, PropertyXmlAdapterTypeInstance>(PropertyXmlAdapterTypeInstances))
            {
                PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance = pair.Value;
                // An entry whose owner is already null has been deleted before, for example as the
                // child of another instance, and is skipped.
                if (propertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance != null)
                {
                    propertyXmlAdapterTypeInstance.Delete();
                    TypeOfXmlDocument typeOfXmlDocument = pair.Key;
                    // Writes null back under the key; the dictionary is dropped as a whole a few
                    // lines further down.
                    PropertyXmlAdapterTypeInstances[typeOfXmlDocument] = null;
                }
            }

            // All references are cleared, so any later call on this instance will fail with a
            // NullReferenceException.
            PropertyXmlAdapterTypeInstances = null;
            XmlDocumentPackages = null;
            XmlAdaptingInfoDictionary = null;
            PropertyXmlAdapter = null;
            PropertyInstance = null;
        }

        /// <summary>
        /// Builds the instances of <see cref="PropertyXmlAdapterTypeInstance"/> for every XmlAdaptingInfo
        /// (type of XML document being supported if there exist an instance of <see cref="XmlDocumentPackage"/> into
        /// <see cref="ExtensionInstance.XmlDocumentPackages"/>
        /// </summary>
        public void BuildXmlAdapterTypeInstances()
        {
            foreach (XmlAdaptingInfo xmlAdaptingInfo in PropertyXmlAdapter.XmlAdaptingInfos)
            {
                BuildXmlAdapterTypeInstances(xmlAdaptingInfo.TypeOfXmlDocument);
            }
        }

        /// <summary>
        /// Builds the instances of <see cref="PropertyXmlAdapterTypeInstance"/> for the provided type of XML
        /// document (if there exist an instance of <see cref="XmlDocumentPackage"/> for the provided type 
        /// into within <see cref="ExtensionInstance.XmlDocumentPackages"/>
        /// </summary>
        /// <param name="typeOfXmlDocument"></param>
        public void BuildXmlAdapterTypeInstances(TypeOfXmlDocument typeOfXmlDocument)
        {
            // A key holding null is treated as missing, so an instance released by Delete can be
            // built again.
            if (!PropertyXmlAdapterTypeInstances.ContainsKey(typeOfXmlDocument) || PropertyXmlAdapterTypeInstances[typeOfXmlDocument] == null)
            {
                PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance = PropertyXmlAdapterTypeInstance.New(this, typeOfXmlDocument);
                // Node-chaining constructors may already have added entries to other properties'
                // dictionaries by the time this runs; the indexer is used so that such an entry
                // can be overwritten.
                PropertyXmlAdapterTypeInstances[typeOfXmlDocument] = propertyXmlAdapterTypeInstance;
            }
        }

        /// <summary>
        /// Invokes <see cref="PropertyXmlAdapterTypeInstance.SetXmlDocument()"/> for every instance of
        /// <see cref="PropertyXmlAdapterTypeInstance"/>.
        /// </summary>
        public void SetXmlDocuments()
        {
            // Must run before SetXmlNodes, because every type instance reads its document and
            // namespace manager from this dictionary.
            XmlDocumentPackages = PropertyInstance.ExtensionInstance.XmlDocumentPackages;

            // for every concrete PropertyXmlAdapterTypeInstance we now set the corresponding XmlDocument.
            // NB : there exists an instance of XmlDocumentPackage for every XmlAdaptingInfo in PropertyXmlAdapter.XmlAdaptingInfos
            foreach (PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance in PropertyXmlAdapterTypeInstances.Values)
            {
                // Throws KeyNotFoundException if the extension instance has no package for one of
                // the built types.
                propertyXmlAdapterTypeInstance.SetXmlDocument();
            }
        }

        /// <summary>
        /// Invokes <see cref="PropertyXmlAdapterTypeInstance.SetXmlNode()"/> for every valid instance of
        /// <see cref="PropertyXmlAdapterTypeInstance"/>
        /// </summary>
        public void SetXmlNodes()
        {
            // we try to set the XmlNode of the concrete PropertyXmlAdapterTypeInstance that correspond to the
            // right type of XmlDocument (we call PropertyXmlAdapterTypeInstance.selectXmlNode() which should
            // select a new XmlNode for the concrete. We do this only if a such a concrete PropertyXmlAdapterTypeInstance
            // exist since we know the type of the XmlDocument but not also which file items (documents) are present
            // in the entire context)
            foreach (XmlAdaptingInfo xmlAdaptingInfo in PropertyXmlAdapter.XmlAdaptingInfos)
            {
                TypeOfXmlDocument typeOfXmlDocument = xmlAdaptingInfo.TypeOfXmlDocument;
                // Types for which no instance was built are skipped; SetXmlNode is called only on
                // built instances.
                if (PropertyXmlAdapterTypeInstances.ContainsKey(typeOfXmlDocument))
                {
                    PropertyXmlAdapterTypeInstances[typeOfXmlDocument].SetXmlNode();
                }
            }
        }

        /// <summary>
        /// Invokes  <see cref="PropertyXmlAdapterTypeInstance.ReadValue()"/> for every instance of valid
        /// <see cref="PropertyXmlAdapterTypeInstance"/> until the first read value is not null
        /// </summary>
        /// <returns></returns>
        public string ReadValue()
        {
            // The flag is raised before reading, so it is set even when every read returns null.
            if (PropertyInstance is IPropertyInstance_WithValue)
            {
                ((IPropertyInstance_WithValue)PropertyInstance).HasValueBeenInitializedFromXml = true;
            }

            // Returns the first non-null value in dictionary enumeration order; when several
            // documents hold a value, the first one wins.
            foreach (PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance in PropertyXmlAdapterTypeInstances.Values)
            {
                string itemValueInString = propertyXmlAdapterTypeInstance.ReadValue();

                if (itemValueInString != null)
                {
                    return itemValueInString;
                }
            }

            // Null means that no document gave a value, which is not the same as an empty string.
            return null;
        }

        /// <summary>
        /// Invokes <see cref="PropertyXmlAdapterTypeInstance.WriteValue(string)"/> until all instances of 
        /// <see cref="PropertyXmlAdapterTypeInstance"/> have succeeded in writing their XML node.
        /// </summary>
        /// <param name="guiValue">the value from the GUI</param>
        public void WriteValue(string guiValue)
        {
            foreach (PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance in PropertyXmlAdapterTypeInstances.Values)
            {
                // Writes the same GUI value into every document type. Each type instance decides
                // on its own whether it may change its XML.
                propertyXmlAdapterTypeInstance.WriteValue(guiValue);
            }
        }

        public override string ToString()
        {
            return PropertyInstance.ToString();
        }
    }
}
