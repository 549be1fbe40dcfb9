/*
 * Binds one property's XML adapter to one type of XML document. It holds that document, its
 * namespace manager and the node selected in it, and the child instances chained under that node.
 * The static New factory picks the concrete subclass from the kind of XmlAdaptingInfo. The calls
 * must come in order: SetXmlDocument runs after the owning instance has filled its
 * XmlDocumentPackages, then SetXmlNode, then ReadValue and WriteValue. On deletion, children are
 * deleted before their parent. BuildNamespacedXPath prefixes XPath steps with "n:" and leaves
 * quoted literals as they are.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using log4net;
using System.Reflection;
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Concrete subclasses decide how the node is found (SetXmlNode) and how its text is read or
    /// written; subclasses also hide XmlAdaptingInfo with a typed field of their own.
    /// </summary>
    public abstract class PropertyXmlAdapterTypeInstance
    {
        /// <summary>
        /// The Xml adapter owns a common information between this type of 
        /// xml adapter and the type of xml document
        /// </summary>
        public PropertyXmlAdapterInstance PropertyXmlAdapterInstance;

        /// <summary>
        /// XmlDocument and XmlNamespaceManager are both copied from the matching XmlDocumentPackage
        /// by SetXmlDocument; a null namespace manager means XPath is used without the "n:" prefix.
        /// </summary>
        public XmlDocument XmlDocument;
        public XmlNamespaceManager XmlNamespaceManager;
        public XmlAdaptingInfo XmlAdaptingInfo;

        /// <summary>
        /// The XmlNode of this type.
        /// </summary>
        public XmlNode XmlNode;

        /// <summary>
        /// ReadValue may return null, and the owning instance then moves on to its next document
        /// type; a non-null result stops that search.
        /// </summary>
        public abstract void SetXmlNode();
        public abstract string ReadValue();
        public abstract void WriteValue(string value);

        /// <summary>
        /// Linked to <see cref="XmlAdaptingInfo.TypeOfXmlDocument"/>
        /// </summary>
        public TypeOfXmlDocument TypeOfXmlDocument
        {
            // Valid only while XmlAdaptingInfo is set; Delete relies on this by removing the
            // dictionary entry before it clears XmlAdaptingInfo.
            get { return XmlAdaptingInfo.TypeOfXmlDocument; }
        }

        /// <summary>
        /// Linked to the type of Doc. If the current DocType is the Confirmation when we import in XML format
        /// the trde loaded from XML then we can modify the content of the XmlNode when its selection wsa
        /// successfull otherwise we have not to modify the XmlDocument
        /// </summary>
        public bool XmlMustRemainUnchanged
        {
            // True while the trade is loading or unloading; the write paths leave the document
            // untouched then.
            get { return PropertyXmlAdapterInstance.PropertyInstance.ExtensionInstance.DocumentTypeInstance.IsTheTradeLoadingOrUnloading; }
        }

        /// <summary>
        /// Maps between the <see cref="PropertyIdentification"/> and the child 
        /// <see cref="PropertyXmlAdapterTypeInstance"/>
        /// </summary>
        public Dictionary<PropertyIdentification, PropertyXmlAdapterTypeInstance> ChildPropertyXmlAdapterTypeInstances =
            new Dictionary<PropertyIdentification, PropertyXmlAdapterTypeInstance>();

        /// <summary>
        /// Only stores the links; the document and node are filled in later by SetXmlDocument and
        /// SetXmlNode.
        /// </summary>
        public PropertyXmlAdapterTypeInstance(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo xmlAdaptingInfo)
        {
            PropertyXmlAdapterInstance = propertyXmlAdapterInstance;
            XmlAdaptingInfo = xmlAdaptingInfo;
        }

        /// <summary>
        /// Clears every reference and unregisters this instance from its owner; overrides detach
        /// their nodes first and call this last.
        /// </summary>
        public virtual void Delete()
        {
            ChildPropertyXmlAdapterTypeInstances = null;

            XmlNode = null;
            XmlNamespaceManager = null;
            XmlDocument = null;

            // Must run before XmlAdaptingInfo is cleared, since TypeOfXmlDocument reads it.
            // Because of this removal, the owner's Delete iterates over a copy of its dictionary.
            PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances.Remove(TypeOfXmlDocument);
            PropertyXmlAdapterInstance = null;
            XmlAdaptingInfo = null;
        }

        /// <summary>
        /// If are deleted the instances <see cref="PropertyXmlAdapterTypeInstance"/> of which this 
        /// one is the parent. The corresponding XmlNode are removed from the XmlDocument
        /// </summary>
        public void DeleteAnyChildFirst()
        {
            // The dictionary is null once this instance has already been deleted, so a second call
            // only logs an error.
            if (ChildPropertyXmlAdapterTypeInstances == null)
            {
                log.Error("null ChildPropertyXmlAdapterTypeInstances");
                return;
            }

            // ToList takes a snapshot because deleting a chained child removes it from this same
            // dictionary.
            foreach (PropertyXmlAdapterTypeInstance childPropertyXmlAdapterTypeInstance in ChildPropertyXmlAdapterTypeInstances.Values.ToList())
            {
                childPropertyXmlAdapterTypeInstance.Delete();
            }
        }

        /// <summary>
        /// The factory for the <see cref="PropertyXmlAdapterTypeInstance"/>
        /// </summary>
        /// <param name="propertyXmlAdapterInstance">the instance the concrete one will belong to</param>
        /// <param name="typeOfXmlDocument">type of XML document for with the concrete instance is built</param>
        /// <returns></returns>
        public static PropertyXmlAdapterTypeInstance New(PropertyXmlAdapterInstance propertyXmlAdapterInstance, TypeOfXmlDocument typeOfXmlDocument)
        {
            // The dictionary indexer throws KeyNotFoundException when the owner has no adapting
            // info for this document type.
            XmlAdaptingInfo xmlAdaptingInfo = propertyXmlAdapterInstance.XmlAdaptingInfoDictionary[typeOfXmlDocument];

            // The first matching type test decides which subclass is built; the node-chaining
            // kinds map to subclasses that differ in where a new child is inserted.
            if (xmlAdaptingInfo is XmlAdaptingInfo_WithXPath)
            {
                return new PropertyXmlAdapterTypeInstance_WithXPath(propertyXmlAdapterInstance, (XmlAdaptingInfo_WithXPath)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_InsertAsFirst)
            {
                return new PropertyXmlAdapterTypeInstance_NodeChaining_InsertAsFirst(propertyXmlAdapterInstance, (XmlAdaptingInfo_InsertAsFirst)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_AppendAsLast)
            {
                return new PropertyXmlAdapterTypeInstance_NodeChaining_AppendAsLast(propertyXmlAdapterInstance, (XmlAdaptingInfo_AppendAsLast)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_AfterSibling)
            {
                return new PropertyXmlAdapterTypeInstance_NodeChaining_AfterSibling(propertyXmlAdapterInstance, (XmlAdaptingInfo_AfterSibling)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_AfterSiblings)
            {
                return new PropertyXmlAdapterTypeInstance_NodeChaining_AfterSiblings(propertyXmlAdapterInstance, (XmlAdaptingInfo_AfterSiblings)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_BeforeSibling)
            {
                return new PropertyXmlAdapterTypeInstance_NodeChaining_BeforeSibling(propertyXmlAdapterInstance, (XmlAdaptingInfo_BeforeSibling)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_BeforeSiblings)
            {
                return new PropertyXmlAdapterTypeInstance_NodeChaining_BeforeSiblings(propertyXmlAdapterInstance, (XmlAdaptingInfo_BeforeSiblings)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_DataTable)
            {
                return new PropertyXmlAdapterTypeInstance_DataTable(propertyXmlAdapterInstance, (XmlAdaptingInfo_DataTable)xmlAdaptingInfo);
            }
            else if (xmlAdaptingInfo is XmlAdaptingInfo_CheckedItemList)
            {
                return new PropertyXmlAdapterTypeInstance_CheckedItemList(propertyXmlAdapterInstance, (XmlAdaptingInfo_CheckedItemList)xmlAdaptingInfo);
            }
            
            // Any other kind of XmlAdaptingInfo is rejected here.
            throw new NotSupportedException("Unable to identify the type of the 'XmlAdaptingInfo' of : " + xmlAdaptingInfo.ToString());
        }

        /// <summary>
        /// Sets the owned instance of <see cref="XmlDocument" /> from the instance of 
        /// <see cref="XmlDocumentPackage" /> which type corresponds to <see cref="TypeOfXmlDocument" />. There exists
        /// relation one-to-one since this class stands for an abstract type of XML document.
        /// </summary>
        public virtual void SetXmlDocument()
        {
            // Throws KeyNotFoundException if the owner's packages have no entry for this type; the
            // owner sets XmlDocumentPackages just before calling this.
            XmlDocumentPackage xmlDocumentPackage = PropertyXmlAdapterInstance.XmlDocumentPackages[TypeOfXmlDocument];

            XmlDocument = xmlDocumentPackage.XmlDocument;
            XmlNamespaceManager = xmlDocumentPackage.XmlNamespaceManager;
        }

        public static string BuildNamespacedXPath(string xPath)
        {
            string[] xPathSplittedByQuotes = xPath.Split('\'');

            int numberOfFragments = xPathSplittedByQuotes.Length;

            List<string> quotedValuesInXPath = null;

            string xPathWithoutQuotedValues;

            if (numberOfFragments > 1)
            {
                // An even number of fragments means an odd number of quote characters, so one
                // literal is unterminated.
                if (numberOfFragments % 2 != 1)
                {
                    throw new Exception("A 'quote' character is missing.");
                }

                quotedValuesInXPath = new List<string>();
                List<string> xPathWithoutQuotedValuesFragments = new List<string>();

                for (int i = 0; i < numberOfFragments; i++)
                {
                    // Even indexes lie outside quotes; odd indexes are the contents of the quoted
                    // literals.
                    if (i % 2 == 0)
                    {
                        xPathWithoutQuotedValuesFragments.Add(xPathSplittedByQuotes[i]);
                    }
                    else
                    {
                        quotedValuesInXPath.Add(xPathSplittedByQuotes[i]);
                    }
                }

                xPathWithoutQuotedValues = xPathWithoutQuotedValuesFragments[0];
                for (int i = 1; i < xPathWithoutQuotedValuesFragments.Count; i++)
                {
                    // Each literal is reduced to an empty "''" so that a '/' or '@' inside it
                    // cannot disturb the step split below.
                    xPathWithoutQuotedValues += "''" + xPathWithoutQuotedValuesFragments[i];
                }
            }
            else
            {
                xPathWithoutQuotedValues = xPath;
            }

            string[] members = xPathWithoutQuotedValues.Split('/');

            // The first step always receives the prefix.
            string namespacedPathWithOutQuotedValues = "n:" + members[0];

            for (int i = 1; i < members.Length; i++)
            {
                string member = members[i];

                // ".." steps and attribute steps are left without the "n:" prefix.
                if (member == "..")
                {
                    namespacedPathWithOutQuotedValues += "/" + members[i];
                }
                else
                {
                    if (member.StartsWith("@"))
                    {
                        namespacedPathWithOutQuotedValues = namespacedPathWithOutQuotedValues + "/@" + member.Substring(1);
                    }
                    else
                    {
                        namespacedPathWithOutQuotedValues = namespacedPathWithOutQuotedValues + "/n:" + member;
                    }
                }
            }

            // The placeholders produce the same number of quote-split fragments as the input, so
            // even indexes here line up with the outside parts kept earlier.
            string[] namespacedPathWithOutQuotedValuesSplittedByQuotes = namespacedPathWithOutQuotedValues.Split('\'');

            string namespacedXPath;

            if (numberOfFragments > 1)
            {
                List<string> namespacedPathWithOutQuotedValuesFragments = new List<string>();
                for (int i = 0; i < numberOfFragments; i++)
                {
                    if (i % 2 == 0)
                    {
                        namespacedPathWithOutQuotedValuesFragments.Add(namespacedPathWithOutQuotedValuesSplittedByQuotes[i]);
                    }
                }

                namespacedXPath = "";
                for (int i = 0; i < numberOfFragments; i++)
                {
                    if (i % 2 == 0)
                    {
                        // Even index i takes outside part i/2, and odd index i takes literal
                        // (i-1)/2, rebuilding the original alternation.
                        namespacedXPath = namespacedXPath + namespacedPathWithOutQuotedValuesFragments[i/2];
                    }
                    else
                    {
                        namespacedXPath = namespacedXPath + "'" + quotedValuesInXPath[(i-1)/2] + "'";
                    }
                }
            }
            else
            {
                namespacedXPath = namespacedPathWithOutQuotedValues;
            }

            return namespacedXPath;
        }

        public override string ToString()
        {
            // Combines the property's text with the document type, separated by " x ".
            return PropertyXmlAdapterInstance.ToString() + " x " + TypeOfXmlDocument.ToString();
        }
        #region Log
        private readonly static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
