/*
 * Encodes a property's chosen list item in the element name of a child of the parent node rather
 * than in its text. The constructor builds two lookup maps from a name template: every '{#}' in
 * ChildXmlNodeName is replaced by an item's substring, plus a reserved entry for the empty value.
 * InitializeXmlNode must run before reads and writes. It finds whichever mapped child exists, or
 * creates the default one, and stores it on the adapter. readXmlNode maps the node name back to a
 * value, and WriteXmlNode replaces the current child with one named for the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{

    /// <summary>
    /// Instance of an XmlValueExtractor_NodeName. Defines how to extract a value by which determines the child Node name of the 'Parent Xml Node' of a Property.
    /// </summary>
    public class XmlValueExtractorInstance_NodeName : XmlValueExtractorInstance_NodeChaining
    {

        // *************
        // Declaration
        // *************

        // constant
        public const string TagBeingReplacedByTheNodeNameDefiningSubString = "{#}";



        // object of reference
        public new XmlValueExtractor_NodeName XmlValueExtractor;



        // derived properties
        public string childXmlNodeNodeName_default { get { return ChildXmlNodeNames_Values.ElementAt(0).Key; } }



        // concrete data
        // *************
        public Dictionary<string, string> ChildXmlNodeNames_Values = new Dictionary<string, string>();
        /// <summary>
        /// Reverse map from value to element name. Its keys are the substrings plus "", so a value
        /// outside them makes the lookup in WriteXmlNode throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> Values_ChildXmlNodeNames = new Dictionary<string, string>();



        // whether it is allowed a 'Child Xml Node' with no inner text even when a specified value must be written
        public Dictionary<string, bool> Values_AreEmpty = new Dictionary<string, bool>();



        // ************
        // Definition
        // ************

        public XmlValueExtractorInstance_NodeName(PropertyXmlAdapterTypeInstance_NodeChaining propertyXmlAdapterTypeInstance, XmlValueExtractor_NodeName xmlValueExtractor) : base(propertyXmlAdapterTypeInstance, xmlValueExtractor)
        {

            this.XmlValueExtractor = xmlValueExtractor;


            // 0. Fill in each Hashtable containing the values and their matched XML Node names - towards both directions
            string[] itemList = ((IPropertyInstance_WithValue_ItemList) this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance).GetItemList();

            string[] nodeNameDefiningSubStrings;
            bool[] areEmpty;
            // When the extractor supplies its own substrings, those substrings become the stored
            // values and itemList only fixes the required count. Otherwise the item strings
            // themselves fill the template and no item is marked empty.
            if (this.XmlValueExtractor.NodeNameDefiningSubStrings != null)
            {

                if (this.XmlValueExtractor.AreEmpty == null)
                {
                    throw new Exception("The items defined in the XmlValueExtractor_NodeName are not null BUT the AreEmpty are null: this is not allowed.");
                }

                if (this.XmlValueExtractor.NodeNameDefiningSubStrings.Length != itemList.Length)
                {
                    throw new Exception("The items defined in the XmlValueExtractor_NodeName and in the Property_WithValue_ItemList_Constant have different Lengths.");
                }

                if (this.XmlValueExtractor.AreEmpty.Length != this.XmlValueExtractor.NodeNameDefiningSubStrings.Length)
                {
                    throw new Exception("The AreEmpty and the NodeNameDefiningSubStrings defined in the XmlValueExtractor_NodeName have different Lengths.");
                }


                nodeNameDefiningSubStrings = this.XmlValueExtractor.NodeNameDefiningSubStrings;
                areEmpty = this.XmlValueExtractor.AreEmpty;
            }
            else
            {
                nodeNameDefiningSubStrings = itemList;
                areEmpty = new bool[itemList.Length];   // initialized to false!!!

            }


            // utility
            string childXmlNodeName_model = this.childXmlNodeName;


            // ************************************
            // the value "" will be always allowed
            {
                string nodeNameDefiningSubString = "";

                // utility
                bool isEmpty = true;

                // Example: the template 'Opt{#}' gives 'Opt' for the empty value. A template that
                // is only '{#}' would give an empty string, which is not a legal element name, so
                // 'null' is used instead.
                string null_childXmlNodeName = childXmlNodeName_model.Replace(XmlValueExtractorInstance_NodeName.TagBeingReplacedByTheNodeNameDefiningSubString, "");
                if (null_childXmlNodeName == "")
                {
                    null_childXmlNodeName = "null";
                }

                // The empty value maps to a null value, so readXmlNode yields null for this node,
                // while tryToFindTheCurrentChildXmlNode reports "". This entry is added before the
                // item entries, and childXmlNodeNodeName_default reads ElementAt(0) of this map.
                this.ChildXmlNodeNames_Values[null_childXmlNodeName] = null;
                this.Values_ChildXmlNodeNames[nodeNameDefiningSubString] = null_childXmlNodeName;
                this.Values_AreEmpty[nodeNameDefiningSubString] = isEmpty;
            }


            // ************************************
            // the model value corresponding to the one of the string items of the Property
            for (int i = 0; i < nodeNameDefiningSubStrings.Length; i++)
            {
                string nodeNameDefiningSubString = nodeNameDefiningSubStrings[i];

                // utility
                bool isEmpty = areEmpty[i];

                // Example: the template 'Opt{#}' with the substrings 'A' and 'B' maps 'OptA' to
                // 'A' and 'OptB' to 'B'. Indexer assignment means a duplicate substring or a
                // repeated name keeps the later entry instead of throwing.
                string childXmlNodeName = childXmlNodeName_model.Replace(XmlValueExtractorInstance_NodeName.TagBeingReplacedByTheNodeNameDefiningSubString, nodeNameDefiningSubString);

                this.ChildXmlNodeNames_Values[childXmlNodeName] = nodeNameDefiningSubString;
                this.Values_ChildXmlNodeNames[nodeNameDefiningSubString] = childXmlNodeName;
                this.Values_AreEmpty[nodeNameDefiningSubString] = isEmpty;
            }



        }

        public override void Delete()
        {

            this.ChildXmlNodeNames_Values = null;

            this.XmlValueExtractor = null;
            base.Delete();
        }


        /// <summary>
        /// Must run before readXmlNode and WriteXmlNode, which both dereference the adapter's
        /// XmlNode. Binds the first mapped child found under the parent. If none is found, it
        /// creates an element named by childXmlNodeNodeName_default.
        /// </summary>
        public void InitializeXmlNode()
        {

            string currentValue; XmlNode currentChildXmlNode;
            this.tryToFindTheCurrentChildXmlNode(out currentValue, out currentChildXmlNode);

            if (currentChildXmlNode == null)
            {

                // A document that must stay unchanged cannot get a new child, so a missing node
                // throws here.
                if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged)
                {
                    throw new Exception();
                }
                else
                {
                    // Setting IsEmpty to true removes any content the new element has and makes it
                    // serialize as a self-closing tag.
                    currentChildXmlNode = this.PropertyXmlAdapterTypeInstance.createChildXmlNode(this.parentXmlNode, this.childXmlNodeNodeName_default, this.childXmlNodeValue, this.childXmlNodeAttributes);

                    ((XmlElement)currentChildXmlNode).IsEmpty = true;

                }

            }

            // Never null at this point, because the missing case either throws or creates a node.
            this.PropertyXmlAdapterTypeInstance.XmlNode = currentChildXmlNode;


        }

        public override string readXmlNode()
        {

            if (this.PropertyXmlAdapterTypeInstance.XmlNode == null)
            {
                throw new Exception("While reading a XmlNode value (by NodeName), the XmlNode of the PropertyXmlAdapterTypeInstance has not been initialized.");
            }

            // The element name is the value. Example: a child named 'OptB' reads back as 'B', and
            // the reserved empty-value name reads back as null. A name missing from the map throws
            // KeyNotFoundException.
            string xmlNodeName = this.PropertyXmlAdapterTypeInstance.XmlNode.Name;

            return this.ChildXmlNodeNames_Values[xmlNodeName];
        }

        public override void WriteXmlNode(string value)
        {

            {
                // A null value is treated as the empty value, so it selects the reserved
                // empty-value name.
                string value_value = value == null ? "" : value;

                string currentChildXmlNodeName = this.Values_ChildXmlNodeNames[value_value];

                // Only names are compared. If the current child already has the target name,
                // nothing is rebuilt and its content is left as it is.
                string xmlNodeName = this.PropertyXmlAdapterTypeInstance.XmlNode.Name;

                // the Xml Node has already been written before, or the document must stay
                // unchanged: do nothing
                if (xmlNodeName == currentChildXmlNodeName || this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged)
                {
                    return;
                }


                // System.Xml element names are read-only, so changing the value means removing the
                // old child's descendants, then detaching the child from its parent, then creating
                // a replacement with the new name.
                this.PropertyXmlAdapterTypeInstance.DeleteAnyChildFirst();
                this.PropertyXmlAdapterTypeInstance.DeleteChildFromParent();


                if (this.PropertyXmlAdapterTypeInstance.XmlMustRemainUnchanged == false)
                {

                    this.PropertyXmlAdapterTypeInstance.XmlNode = PropertyXmlAdapterTypeInstance.createChildXmlNode(this.parentXmlNode, currentChildXmlNodeName, this.childXmlNodeValue, this.childXmlNodeAttributes);



                    // Only items flagged as empty, and the empty value itself, are made
                    // self-closing; other replacements keep whatever createChildXmlNode put in
                    // them.
                    if (this.Values_AreEmpty[value_value] == true)
                    {
                        ((XmlElement)this.PropertyXmlAdapterTypeInstance.XmlNode).IsEmpty = true;
                    }


                }


                // After the rebuild, this adapter is registered under its parent adapter and keyed
                // by the property's identification.
                PropertyIdentification propertyIdentification = this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
                this.PropertyXmlAdapterTypeInstance.ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances.Add(propertyIdentification, (PropertyXmlAdapterTypeInstance)this.PropertyXmlAdapterTypeInstance);


            }
        }

        /// <summary>
        /// Scans the mapped names in map order and stops at the first one that selectChildXmlNode
        /// finds, so if several candidate children exist only that first match is bound. Both
        /// outputs stay null when no child matches.
        /// </summary>
        private void tryToFindTheCurrentChildXmlNode(out string currentValue, out XmlNode currentChildXmlNode)
        {

            if (this.parentXmlNode == null)
            {
                throw new Exception("The [" + this.PropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property has a null 'Parent Xml Node' in its XmlValueExtractorInstance_NodeNameDefiningSubStrings.ReadXmlNode() method");
            }


            currentValue = null;
            currentChildXmlNode = null;
            foreach (string childXmlNodeName in this.ChildXmlNodeNames_Values.Keys)
            {

                XmlNode xmlNode = PropertyXmlAdapterTypeInstance_NodeChaining.selectChildXmlNode(this.parentXmlNode, childXmlNodeName, this.childXmlNodeAttributes, this.xmlNamespaceManager);
                if (xmlNode != null)
                {
                    currentValue = this.ChildXmlNodeNames_Values[childXmlNodeName];

                    if (currentValue == null)
                    {
                        currentValue = "";
                    }

                    currentChildXmlNode = xmlNode;
                    return;
                }
            }
        }
    }
}
