/*
 * Keeps a set of checked items, each a token plus a code, in step with XML elements. Every token
 * maps to an element name, and each element of that name holds one code as its text. These
 * elements sit under a grouping element, or directly under the parent element when no grouping
 * name is set. SetXmlNode finds or creates the grouping element and rebuilds the
 * token-to-code-to-element map from the document. ReadValue flattens that map into a value string,
 * and WriteValue diffs a new value against it, removing and creating elements; the map is shared
 * state, so SetXmlNode has to run before either of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class PropertyXmlAdapterTypeInstance_CheckedItemList : PropertyXmlAdapterTypeInstance_NodeChaining
    {
        /// <summary>
        /// Set by the constructor and cleared by Delete, after which groupingXmlNodeName can no
        /// longer be read.
        /// </summary>
        public XmlAdaptingInfo_CheckedItemList XmlAdaptingInfo;

        /// <summary>
        /// Hides the base property with the checked-item-list type; the cast throws
        /// InvalidCastException if the adapter instance holds any other kind of property.
        /// </summary>
        public new IPropertyInstance_WithValue_CheckedItemList PropertyInstance
        {
            get { return (IPropertyInstance_WithValue_CheckedItemList)PropertyXmlAdapterInstance.PropertyInstance; }
        }

        /// <summary>
        /// An empty string means no grouping element: the token elements then sit directly under
        /// ParentXmlNode.
        /// </summary>
        string groupingXmlNodeName { get { return XmlAdaptingInfo.ChildXmlNodeName; } }
        /// <summary>
        /// Name used for XPath selection, computed once in the constructor: prefixed with "n:" when
        /// a namespace manager is present, null when the grouping name is empty.
        /// </summary>
        string groupingXmlNodeName_withOrWithoutNamespace;

        IProperty_WithValue_CheckedItemList property { get { return PropertyInstance.Property; } }

        IEnumerable<string> enumerateTokens()
        {
            foreach (var token in property.Tokens_XmlNodeNames.Keys)
                yield return token;
        }

        /// <summary>
        /// Plain element name for a token, without any "n:" prefix; WriteValue passes this form
        /// when it creates elements.
        /// </summary>
        string getXmlNodeName(string token)
        {
            return property.Tokens_XmlNodeNames[token];
        }

        /// <summary>
        /// Aliases the base XmlNode, so anything reading this instance's XmlNode gets the grouping
        /// element, or the parent element itself when no grouping name is set.
        /// </summary>
        public new XmlNode GroupingXmlNode
        {
            get { return base.XmlNode; }
            set { base.XmlNode = value; }
        }

        /// <summary>
        /// Token -&gt; code -&gt; element map, where a code is the InnerText of its element.
        /// SetXmlNode rebuilds it, ReadValue reads it, WriteValue edits it, and Delete sets it to
        /// null.
        /// </summary>
        public SortedDictionary<string, SortedDictionary<string, XmlNode>> Tokens__Dictionary_Of_Codes__XmlNodes = new SortedDictionary<string, SortedDictionary<string, XmlNode>>();

        /// <summary>
        /// Token -&gt; element name as used in XPath selection; a token mapped to "Item" becomes
        /// "n:Item" with a namespace manager and stays "Item" without one.
        /// </summary>
        Dictionary<string, string> tokens__xmlNodeNames_withOrWithoutNamespace = new Dictionary<string, string>();

        public PropertyXmlAdapterTypeInstance_CheckedItemList(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_CheckedItemList xmlAdaptingInfo)
            : base(propertyXmlAdapterInstance, xmlAdaptingInfo)
        {
            XmlAdaptingInfo = xmlAdaptingInfo;

            // With a namespace manager, every selection name gets the "n:" prefix, which must be
            // mapped in that manager for SelectSingleNode and SelectNodes to resolve it.
            if (XmlNamespaceManager != null)
            {
                if (groupingXmlNodeName != "")
                    groupingXmlNodeName_withOrWithoutNamespace = "n:" + groupingXmlNodeName;
                else
                    groupingXmlNodeName_withOrWithoutNamespace = null;

                foreach (var token in enumerateTokens())
                {
                    string xmlNodeName = getXmlNodeName(token);
                    tokens__xmlNodeNames_withOrWithoutNamespace[token] = "n:" + xmlNodeName;
                }
            }
            else
            {
                if (groupingXmlNodeName != "")
                    groupingXmlNodeName_withOrWithoutNamespace = groupingXmlNodeName;
                else
                    groupingXmlNodeName_withOrWithoutNamespace = null;

                foreach (var token in enumerateTokens())
                {
                    string xmlNodeName = getXmlNodeName(token);
                    tokens__xmlNodeNames_withOrWithoutNamespace[token] = xmlNodeName;
                }
            }
        }

        /// <summary>
        /// Children go first, then each code element is detached and its map entry nulled, then the
        /// grouping element itself. When XmlMustRemainUnchanged is true nothing leaves the
        /// document, but the map is still cleared.
        /// </summary>
        public override void Delete()
        {
            DeleteAnyChildFirst();

            bool xmlMustRemainUnchanged = XmlMustRemainUnchanged;

            // ElementAt re-enumerates on each pass; assigning null to an existing key changes
            // neither count nor key order, so the indices stay valid.
            for (int i = 0; i < Tokens__Dictionary_Of_Codes__XmlNodes.Count; i++)
            {
                var kvp_1 = Tokens__Dictionary_Of_Codes__XmlNodes.ElementAt(i);
                var token = kvp_1.Key;
                var codes__xmlNodes = kvp_1.Value;

                for (int j = 0; j < codes__xmlNodes.Keys.Count; j++)
                {
                    var kvp_2 = codes__xmlNodes.ElementAt(j);
                    var code = kvp_2.Key;
                    var xmlNode = kvp_2.Value;

                    // Code elements are removed one by one because with an empty grouping name
                    // they live directly in ParentXmlNode, which is not removed below.
                    if (!xmlMustRemainUnchanged)
                        GroupingXmlNode.RemoveChild(xmlNode);

                    codes__xmlNodes[code] = null;
                }

                Tokens__Dictionary_Of_Codes__XmlNodes[token].Clear();
                Tokens__Dictionary_Of_Codes__XmlNodes[token] = null;
            }

            // Only a real grouping element is removed; with an empty name GroupingXmlNode is
            // ParentXmlNode itself.
            if (groupingXmlNodeName != "")
            {
                if (!xmlMustRemainUnchanged)
                    ParentXmlNode.RemoveChild(GroupingXmlNode);
                GroupingXmlNode = null;
            }

            Tokens__Dictionary_Of_Codes__XmlNodes.Clear();
            Tokens__Dictionary_Of_Codes__XmlNodes = null;

            XmlAdaptingInfo = null;

            base.Delete();
        }

        /// <summary>
        /// Resolves ParentXmlNode through the parent adapter, registers this adapter as its child,
        /// finds or creates the grouping element, then reconciles the map with the elements
        /// actually present.
        /// </summary>
        public override void SetXmlNode()
        {
            // Resolves the parent on demand, so a chain of parents is set up from the top down; if
            // the parent still yields null, the exception below is thrown.
            if (ParentPropertyXmlAdapterTypeInstance.XmlNode == null)
                ParentPropertyXmlAdapterTypeInstance.SetXmlNode();

            ParentXmlNode = ParentPropertyXmlAdapterTypeInstance.XmlNode;

            if (ParentXmlNode == null)
                throw new Exception("The ["
                                    + PropertyXmlAdapterInstance.PropertyInstance.ToString()
                                    + "] Property has the ["
                                    + ParentPropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.ToString()
                                    + "] Property as parent for its Xml definition. Nevertheless the latter (parent) Property has a null XmlNode.");

            Dictionary<PropertyIdentification, PropertyXmlAdapterTypeInstance> childPropertyXmlAdapterTypeInstances = ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances;
            var propertyIdentification = PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
            // Registration happens once per PropertyIdentification; a repeated call leaves the
            // first registered instance in place.
            if (!childPropertyXmlAdapterTypeInstances.ContainsKey(propertyIdentification))
                childPropertyXmlAdapterTypeInstances.Add(propertyIdentification, this);

            if (groupingXmlNodeName != "")
            {
                if (XmlNamespaceManager != null)
                    GroupingXmlNode = ParentXmlNode.SelectSingleNode(groupingXmlNodeName_withOrWithoutNamespace, XmlNamespaceManager);
                else
                    GroupingXmlNode = ParentXmlNode.SelectSingleNode(groupingXmlNodeName_withOrWithoutNamespace);

                if (GroupingXmlNode == null)
                {
                    // A missing grouping element is created only when the XML may change; IsEmpty
                    // = true makes it serialize as a self-closing element while it has no
                    // children.
                    if (!XmlMustRemainUnchanged)
                    {
                        GroupingXmlNode = createChildXmlNode(ParentXmlNode, groupingXmlNodeName, null, null);
                        ((XmlElement)GroupingXmlNode).IsEmpty = true;
                    }
                    else
                    {
                        // Grouping element missing and XML frozen: the map is reset to empty and
                        // nothing is read, so ReadValue then converts an empty item list.
                        Tokens__Dictionary_Of_Codes__XmlNodes = new SortedDictionary<string, SortedDictionary<string, XmlNode>>();
                        return;
                    }
                }
            }
            else
                GroupingXmlNode = ParentXmlNode;

            // ToList snapshots let entries be removed during the loop. A code is dropped when no
            // element of its token's name exists or its recorded element is no longer in the group.
            foreach (var kvp_1 in Tokens__Dictionary_Of_Codes__XmlNodes.ToList())
            {
                var token = kvp_1.Key;
                var codes__xmlNodes = kvp_1.Value;

                string xmlNodeName_withOrWithoutNamespace = tokens__xmlNodeNames_withOrWithoutNamespace[token];

                foreach (var kvp_2 in codes__xmlNodes.ToList())
                {
                    var code = kvp_2.Key;
                    var xmlNode = kvp_2.Value;

                    XmlNode newXmlNode;

                    if (XmlNamespaceManager != null)
                        newXmlNode = GroupingXmlNode.SelectSingleNode(xmlNodeName_withOrWithoutNamespace, XmlNamespaceManager);
                    else
                        newXmlNode = GroupingXmlNode.SelectSingleNode(xmlNodeName_withOrWithoutNamespace);

                    if (newXmlNode == null || xmlNode == null || xmlNode.ParentNode != GroupingXmlNode)
                    {
                        codes__xmlNodes[code] = null;
                        codes__xmlNodes.Remove(code);
                    }
                }

                if (codes__xmlNodes.Count == 0)
                {
                    codes__xmlNodes = null;
                    Tokens__Dictionary_Of_Codes__XmlNodes.Remove(token);
                }
            }

            // Every token is rescanned: each direct child element of its name under the grouping
            // element adds its InnerText as a code.
            foreach (var kvp_1 in tokens__xmlNodeNames_withOrWithoutNamespace)
            {
                var token = kvp_1.Key;
                var xmlNodeName_withOrWithoutNamespace = kvp_1.Value;

                XmlNodeList nodeList;

                if (XmlNamespaceManager != null)
                    nodeList = GroupingXmlNode.SelectNodes(xmlNodeName_withOrWithoutNamespace, XmlNamespaceManager);
                else
                    nodeList = GroupingXmlNode.SelectNodes(xmlNodeName_withOrWithoutNamespace);

                if (Tokens__Dictionary_Of_Codes__XmlNodes == null)
                    Tokens__Dictionary_Of_Codes__XmlNodes = new SortedDictionary<string, SortedDictionary<string, XmlNode>>();
                // A token's inner map is created only when at least one element exists; with no
                // elements the loop body below never runs, so the indexer is not reached.
                if (!Tokens__Dictionary_Of_Codes__XmlNodes.ContainsKey(token)
                    && nodeList.Count > 0)
                {
                    Tokens__Dictionary_Of_Codes__XmlNodes.Add(token, new SortedDictionary<string, XmlNode>());
                }

                // Duplicate codes for one token keep the last element in document order, since a
                // later match overwrites the earlier one.
                foreach (XmlNode xmlNode in nodeList)
                {
                    string code = xmlNode.InnerText;
                    if (!Tokens__Dictionary_Of_Codes__XmlNodes[token].ContainsKey(code))
                    {
                        Tokens__Dictionary_Of_Codes__XmlNodes[token].Add(code, xmlNode);
                    }
                    else
                    {
                        Tokens__Dictionary_Of_Codes__XmlNodes[token][code] = xmlNode;
                    }
                }
            }
        }

        /// <summary>
        /// Lists tokens and codes in the sorted order of both dictionaries; for example {B:{2},
        /// A:{1,3}} gives items A/1, A/3, B/2 before conversion.
        /// </summary>
        public override string ReadValue()
        {
            var items = new List<PropertyInstance_CheckedComboBoxEditItem>();

            foreach (var kvp_1 in Tokens__Dictionary_Of_Codes__XmlNodes)
            {
                var token = kvp_1.Key;
                var codes = kvp_1.Value.Keys;

                foreach (var code in codes)
                    items.Add(new PropertyInstance_CheckedComboBoxEditItem(token, code));
            }

            return PropertyInstance_CheckedComboBoxEditItem.ConvertItemListToValue(items);
        }

        /// <summary>
        /// Diffs requested items against the map: a pair in both stays, a stored pair not requested
        /// is removed, and a requested pair not stored is created. For example, stored A:{1,2} with
        /// requested A:2 and B:5 removes the A/1 element and creates a B element for code 5.
        /// </summary>
        public override void WriteValue(string value)
        {
            var itemsToVerify = PropertyInstance_CheckedComboBoxEditItem.ConvertValueToItemList(value);

            SortedDictionary<string, SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem>> dictionary__tokens__code__items = new SortedDictionary<string, SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem>>();

            // Add throws ArgumentException when the value holds the same token and code twice.
            foreach (var item in itemsToVerify)
            {
                if (!dictionary__tokens__code__items.ContainsKey(item.Token))
                    dictionary__tokens__code__items.Add(item.Token, new SortedDictionary<string, PropertyInstance_CheckedComboBoxEditItem>());
                dictionary__tokens__code__items[item.Token].Add(item.Code, item);
            }

            // Starts as every stored pair; pairs found again in the request are struck off below.
            var list__items__toUnset = new List<PropertyInstance_CheckedComboBoxEditItem>();

            foreach (var kvp_1 in Tokens__Dictionary_Of_Codes__XmlNodes)
            {
                var token = kvp_1.Key;
                var codes__xmlNodes = kvp_1.Value;
                foreach (var code in kvp_1.Value.Keys)
                    list__items__toUnset.Add(new PropertyInstance_CheckedComboBoxEditItem(token, code));
            }

            var list_toSet = new List<PropertyInstance_CheckedComboBoxEditItem>();

            foreach (var kvp_1 in dictionary__tokens__code__items)
            {
                var token = kvp_1.Key;
                var codes__itemsToVerify = kvp_1.Value;
                if (!Tokens__Dictionary_Of_Codes__XmlNodes.ContainsKey(token))
                {
                    list_toSet.AddRange(codes__itemsToVerify.Values);
                }
                else
                {
                    foreach (var kvp_2 in codes__itemsToVerify)
                    {
                        var code = kvp_2.Key;
                        var item = kvp_2.Value;
                        if (!Tokens__Dictionary_Of_Codes__XmlNodes[token].ContainsKey(code))
                        {
                            list_toSet.Add(item);
                        }
                        else
                        {
                            // List.Remove finds the entry through the item type's Equals, so a
                            // freshly built item is struck off only if that type compares items by
                            // token and code.
                            list__items__toUnset.Remove(item);
                        }
                    }
                }
            }

            // A token's inner map stays in place even when it becomes empty; ReadValue then simply
            // yields no items for it.
            foreach (var itemToUnset in list__items__toUnset)
            {
                string token = itemToUnset.Token;
                string code = itemToUnset.Code;

                XmlNode xmlNode_ = Tokens__Dictionary_Of_Codes__XmlNodes[token][code];
                GroupingXmlNode.RemoveChild(xmlNode_);
                Tokens__Dictionary_Of_Codes__XmlNodes[token][code] = null;
                Tokens__Dictionary_Of_Codes__XmlNodes[token].Remove(code);
            }

            foreach (var itemToVerify in list_toSet)
            {
                string token = itemToVerify.Token;
                string code = itemToVerify.Code;

                // The name passed to createChildXmlNode is the plain element name, without the
                // "n:" selection prefix.
                XmlNode xmlNode = createChildXmlNode(GroupingXmlNode, getXmlNodeName(token), code, null);

                // Tokens absent from the map get a new inner map here; the indexer assignment also
                // replaces any existing entry for the code.
                if (!Tokens__Dictionary_Of_Codes__XmlNodes.ContainsKey(token))
                    Tokens__Dictionary_Of_Codes__XmlNodes[token] = new SortedDictionary<string, XmlNode>();
                Tokens__Dictionary_Of_Codes__XmlNodes[token][code] = xmlNode;
            }
        }

        /// <summary>
        /// New elements go after all existing children of the parent.
        /// </summary>
        protected override void appendChildXmlNodeToParentXmlNode(XmlNode parentXmlNode, XmlNode childXmlNode)
        {
            parentXmlNode.AppendChild(childXmlNode);
        }
    }
}
