/*
 * Binds a table-valued property to XML: it finds a container node under the parent adapter's node,
 * indexes each row node by the text of its key (first) column, and indexes each row's cell nodes
 * by column name. It then keeps those indexes and the document in step as cells are written and
 * rows are added, re-keyed or deleted. SetXmlNode must run first to fill RowXmlNodes and
 * CellXmlNodes; Read, WriteCellValue, DeleteRow and DeleteCell then work from those two
 * dictionaries, which share one key set. Three layouts are handled: rows whose cells are named
 * child elements, rows described by a grid of nested elements and attributes, and a layout with no
 * row element where each first-column element is itself the row. New and re-keyed rows are placed
 * in the document at the position their key takes in the sorted index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability {
    /// <summary>
    /// Adapter for table-valued properties, built on the node-chaining adapter so it can resolve
    /// its node through ParentPropertyXmlAdapterTypeInstance.
    /// </summary>
    public class PropertyXmlAdapterTypeInstance_DataTable : PropertyXmlAdapterTypeInstance_NodeChaining {
        /// <summary>
        /// Layout description: row and container names, an optional grid of nested nodes, and an
        /// optional prior sibling; Delete sets it to null.
        /// </summary>
        public XmlAdaptingInfo_DataTable XmlAdaptingInfo;
        /// <summary>
        /// Row element name, prefixed with "n:" when the document has a namespace manager; it is
        /// null exactly when XmlAdaptingInfo.RowXmlNodeName is null, and SetXmlNode reads that null
        /// as the layout with no row element.
        /// </summary>
        string namespacedRowXmlNodeName;
        /// <summary>
        /// Column names in ColumnXmlNodeNames order, each prefixed the same way as the row name;
        /// used only for XPath lookups, while the unprefixed names key the cell dictionaries.
        /// </summary>
        string[] namespacedColumnXmlNodeNames;
        /// <summary>
        /// Column names copied from the property's column descriptions; index 0 is the key column,
        /// whose text keys a row.
        /// </summary>
        public string[] ColumnXmlNodeNames;
        /// <summary>
        /// Container of the row nodes; it is stored in the base XmlNode, so base-class code sees
        /// the same node.
        /// </summary>
        new public XmlNode RowsXmlNode {
            get { return XmlNode; }
            set { XmlNode = value; }
        }
        /// <summary>
        /// Cast of the adapter's property instance; an instance that isn't a table property makes
        /// this getter throw InvalidCastException.
        /// </summary>
        public IPropertyInstance_WithValue_DataTable PropertyInstance {
            get { return (IPropertyInstance_WithValue_DataTable)PropertyXmlAdapterInstance.PropertyInstance; } }
        /// <summary>
        /// Row nodes keyed by key-column text. The sorted order is also the order of rows in the
        /// document, which insertXmlNodeAtItsPosition relies on; keys compare as strings, so "10"
        /// sorts before "9".
        /// </summary>
        public SortedDictionary<string, XmlNode> RowXmlNodes = new SortedDictionary<string, XmlNode>();
        /// <summary>
        /// For each row key, the row's cell nodes keyed by unprefixed column name; holds the same
        /// keys as RowXmlNodes. A cell may be an element, an attribute, or, in the layout with no
        /// row element, the row node itself.
        /// </summary>
        public SortedDictionary<string, Dictionary<string, XmlNode>> CellXmlNodes = new SortedDictionary<string, Dictionary<string, XmlNode>>();

        /// <summary>
        /// The column lists are derived here, so the property's column descriptions and the
        /// document package for TypeOfXmlDocument must already exist when the adapter is built.
        /// </summary>
        public PropertyXmlAdapterTypeInstance_DataTable(PropertyXmlAdapterInstance propertyXmlAdapterInstance, XmlAdaptingInfo_DataTable xmlAdaptingInfo) : base(propertyXmlAdapterInstance, xmlAdaptingInfo) {
            this.XmlAdaptingInfo = xmlAdaptingInfo;
            List<string> columnNames = new List<string>();
            foreach (DataTableColumnDescription dataTableColumnDescription in PropertyInstance.Property.DataTableColumnDescriptions) {
                columnNames.Add(dataTableColumnDescription.ColumnName);
            }
            ColumnXmlNodeNames = columnNames.ToArray();
            // Only a document with a namespace manager (Swbml, Swdml) takes the "n:" prefix; the
            // manager itself is set later, by SetXmlDocument.
            bool isWithoutNamespaceManager = PropertyXmlAdapterInstance.PropertyInstance.ExtensionInstance.XmlDocumentPackages[TypeOfXmlDocument].XmlNamespaceManager == null;
            // A null row name leaves namespacedRowXmlNodeName null, which later selects the layout
            // with no row element.
            if (XmlAdaptingInfo.RowXmlNodeName != null) {
                if (isWithoutNamespaceManager) {
                    namespacedRowXmlNodeName = XmlAdaptingInfo.RowXmlNodeName;
                }
                else {
                    namespacedRowXmlNodeName = "n:" + XmlAdaptingInfo.RowXmlNodeName;
                }
            }
            else { 
                namespacedRowXmlNodeName = null;
            }
            // Example: columns Id and Name give "n:Id" and "n:Name" with a namespace manager, and
            // "Id" and "Name" without one.
            List<string> namespacedColumnXmlNodeNames_asList = new List<string>();
            foreach (string columnName in ColumnXmlNodeNames) {
                if (isWithoutNamespaceManager) {
                    namespacedColumnXmlNodeNames_asList.Add(columnName);
                }
                else {
                    namespacedColumnXmlNodeNames_asList.Add("n:" + columnName);
                }
            }
            namespacedColumnXmlNodeNames = namespacedColumnXmlNodeNames_asList.ToArray();
        }

        /// <summary>
        /// Deletes child adapters first, then clears the indexes row by row and, unless
        /// XmlMustRemainUnchanged, removes cell and row nodes from the document.
        /// </summary>
        public override void Delete() {
            DeleteAnyChildFirst();
            bool xmlMustRemainUnchanged = XmlMustRemainUnchanged;
            // ElementAt walks the dictionary from the start on every step; inside the loops only
            // values are replaced, never keys, so the indices stay valid.
            for (int i = 0; i < RowXmlNodes.Count; i++) {
                KeyValuePair<string, XmlNode> rowsKeyAndValuePair = RowXmlNodes.ElementAt(i);
                string rowKey = rowsKeyAndValuePair.Key;
                XmlNode rowXmlNode = rowsKeyAndValuePair.Value;
                for (int j = 0; j < CellXmlNodes[rowKey].Count; j++) {
                    KeyValuePair<string, XmlNode> cellsKeyAndValuePair = CellXmlNodes[rowKey].ElementAt(j);
                    string columnName = cellsKeyAndValuePair.Key;
                    XmlNode cellXmlNode = cellsKeyAndValuePair.Value;
                    if (!xmlMustRemainUnchanged) {
                        if (rowXmlNode.Name != cellXmlNode.Name) { // It implies (XmlAdaptingInfo.RowXmlNodeName != null) && (this.XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement == null)
                            // Only direct children are removed; attributes and nested grid nodes
                            // have another parent and leave the document together with the row
                            // node.
                            if (cellXmlNode.ParentNode == rowXmlNode) { rowXmlNode.RemoveChild(cellXmlNode); }
                        }
                    }
                    // Entries are set to null rather than removed, so the counts used as loop
                    // bounds don't change during the teardown.
                    CellXmlNodes[rowKey][columnName] = null;
                }
                CellXmlNodes[rowKey] = null;
                // Row nodes leave the container only when the XML may change; the indexes are
                // cleared in both cases.
                if (!xmlMustRemainUnchanged) {
                    this.RowsXmlNode.RemoveChild(rowXmlNode);
                }
                RowXmlNodes[rowKey] = null;
            }
            // Both indexes and the layout info are dropped before base.Delete, so any later call
            // on this instance meets null references.
            RowXmlNodes = null;
            CellXmlNodes = null;
            XmlAdaptingInfo = null;
            base.Delete();
        }

        /// <summary>
        /// Resolves the parent chain, registers this adapter with its parent, finds or creates the
        /// rows container, then fills RowXmlNodes and CellXmlNodes from the rows already in the
        /// document.
        /// </summary>
        public override void SetXmlNode() {
            // Parent nodes are set lazily: a parent without a node is asked to set it, which may
            // recurse further up the chain.
            if (ParentPropertyXmlAdapterTypeInstance.XmlNode == null) {
                ParentPropertyXmlAdapterTypeInstance.SetXmlNode();
            }
            this.ParentXmlNode = ParentPropertyXmlAdapterTypeInstance.XmlNode;
            if (ParentXmlNode == null) {
                throw new Exception("The [" + PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property has the [" + ParentPropertyXmlAdapterTypeInstance.PropertyXmlAdapterInstance.PropertyInstance.ToString() + "] Property as parent for its Xml definition. Nevertheless the latter (parent) Property has a null XmlNode.");
            }
            Dictionary<PropertyIdentification, PropertyXmlAdapterTypeInstance> propertyXmlAdapterTypeInstances_OfTheParentXmlNode_AsIfCreatedThisChild = ParentPropertyXmlAdapterTypeInstance.ChildPropertyXmlAdapterTypeInstances;
            PropertyIdentification propertyIdentification = this.PropertyXmlAdapterInstance.PropertyInstance.PropertyIdentification;
            // The guard means a repeated call leaves the parent's registry unchanged.
            if (!propertyXmlAdapterTypeInstances_OfTheParentXmlNode_AsIfCreatedThisChild.ContainsKey(propertyIdentification)) { propertyXmlAdapterTypeInstances_OfTheParentXmlNode_AsIfCreatedThisChild.Add(propertyIdentification, this); }


            // A container name means the rows sit under a named child of the parent node.
            if (XmlAdaptingInfo.ChildXmlNodeName != null) {
                if (this.XmlNamespaceManager == null) {
                    this.RowsXmlNode = this.ParentXmlNode.SelectSingleNode(this.XmlAdaptingInfo.ChildXmlNodeName);
                }
                else {
                    string namespacedChildXmlNodeName = "n:" + this.XmlAdaptingInfo.ChildXmlNodeName;
                    this.RowsXmlNode = this.ParentXmlNode.SelectSingleNode(namespacedChildXmlNodeName, this.XmlNamespaceManager);
                }

                // A missing container is created only when the XML may change; otherwise
                // RowsXmlNode stays null and the early return below leaves both indexes empty.
                if (this.RowsXmlNode == null) {
                    if (!this.XmlMustRemainUnchanged) {
                        this.RowsXmlNode = this.createChildXmlNode(this.ParentXmlNode, XmlAdaptingInfo.ChildXmlNodeName, null, null);
                        ((XmlElement)this.RowsXmlNode).IsEmpty = true; // Need to make the element a self-closing element (in order to diffentiate it from an empty string, since they are translated to the same "")
                    }
                }
            }
            else { // it happens only in the case of DataTableTypeOfProperty_DataGrid
                this.RowsXmlNode = this.ParentXmlNode;
            }


            if (this.RowsXmlNode == null) { return; }
            if (namespacedRowXmlNodeName != null) { // to say that it is not a DataTableTypeOfProperty_DataGrid
                XmlNodeList xmlNodeList;
                // FileSystemObject documents are queried without the namespace manager; every
                // other document type passes it.
                if (this.TypeOfXmlDocument == TypeOfXmlDocument.FileSystemObject) {
                    xmlNodeList = this.RowsXmlNode.SelectNodes(namespacedRowXmlNodeName);
                }
                else {
                    xmlNodeList = this.RowsXmlNode.SelectNodes(namespacedRowXmlNodeName, this.XmlNamespaceManager);
                }
                foreach (XmlNode rowXmlNode in xmlNodeList) {
                    Dictionary<string, XmlNode> currentRowsCellXmlNodes = new Dictionary<string, XmlNode>();
                    string currentRowsKey = null;
                    // Plain layout: each column is a named child of the row element, and the first
                    // column's text becomes the row key.
                    if (XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement == null) {
                        XmlNode keyCellXmlNode;

                        if (TypeOfXmlDocument == TypeOfXmlDocument.FileSystemObject) {
                            keyCellXmlNode = rowXmlNode.SelectSingleNode(namespacedColumnXmlNodeNames[0]);
                        }
                        else {
                            keyCellXmlNode = rowXmlNode.SelectSingleNode(namespacedColumnXmlNodeNames[0], XmlNamespaceManager);
                        }
                        // A row with no key child can't be indexed, so loading stops with an
                        // exception.
                        if (keyCellXmlNode == null) {
                            throw new Exception("Strange...");
                        }
                        currentRowsKey = keyCellXmlNode.InnerText;
                        currentRowsCellXmlNodes.Add(ColumnXmlNodeNames[0], keyCellXmlNode);
                        for (int i = 1; i < namespacedColumnXmlNodeNames.Length; i++) { // from 1 because 0 is the keyCellXmlNode
                            string namespacedColumnXmlNodeName = namespacedColumnXmlNodeNames[i];
                            XmlNode cellXmlNode;
                            if (this.TypeOfXmlDocument == TypeOfXmlDocument.FileSystemObject) {
                                cellXmlNode = rowXmlNode.SelectSingleNode(namespacedColumnXmlNodeName);
                            }
                            else {
                                cellXmlNode = rowXmlNode.SelectSingleNode(namespacedColumnXmlNodeName, XmlNamespaceManager);
                            }
                            // Absent optional cells are left out of the row's dictionary;
                            // WriteCellValue creates them on their first non-empty write.
                            if (cellXmlNode != null) {
                                currentRowsCellXmlNodes.Add(ColumnXmlNodeNames[i], cellXmlNode);
                            }
                        }
                    }
                    else {
                        // Grid layout: the descriptions are walked in order, each naming an
                        // element or attribute under the row, or under an earlier element found by
                        // its id.
                        string keyColumnName = PropertyInstance.Property.DataTableColumnDescriptions[0].ColumnName;
                        Dictionary<int, XmlElement> xmlElementsByIds = new Dictionary<int, XmlElement>();
                        foreach (DateTableDescriptionOfChildXmlNodeOfRowXmLElement gridDescriptionOfChildXmlNodeOfRowXmLElement in XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement) {
                            XmlNode cellXmlNode;
                            XmlElement parentXmlElement;
                            if (!gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.HasValue) {
                                parentXmlElement = (XmlElement)rowXmlNode;
                            }
                            else {
                                // A parent id must belong to an element described earlier, so the
                                // descriptions must list parents before their children.
                                if (!xmlElementsByIds.ContainsKey(gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.Value)) { throw new ApplicationException("Unable to find the ParentXmlElement associated to the Id: '" + gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.Value + "'."); ; }
                                parentXmlElement = xmlElementsByIds[gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.Value];
                            }
                            if (gridDescriptionOfChildXmlNodeOfRowXmLElement.XmlElementIdOrNullIfXmlAttribute.HasValue) {
                                // Grid element lookups always use the "n:" prefix with the
                                // namespace manager. A missing element is recorded under its id as
                                // null, so its descendants resolve to null parents and null cells
                                // instead of failing.
                                XmlElement childXmlElement = parentXmlElement == null ? null : (XmlElement)parentXmlElement.SelectSingleNode("n:" + gridDescriptionOfChildXmlNodeOfRowXmLElement.Name, XmlNamespaceManager);
                                xmlElementsByIds.Add(gridDescriptionOfChildXmlNodeOfRowXmLElement.XmlElementIdOrNullIfXmlAttribute.Value, childXmlElement);
                                cellXmlNode = childXmlElement;
                                // The description bound to the key column supplies the row key; if
                                // there is none, or its node is missing, the key stays null.
                                if ((gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != null) && (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny == keyColumnName)) {
                                    currentRowsKey = childXmlElement?.InnerText;
                                }
                            } else {
                                XmlAttribute xmlAttribute = parentXmlElement?.GetAttributeNode(gridDescriptionOfChildXmlNodeOfRowXmLElement.Name);
                                cellXmlNode = xmlAttribute;
                                if ((gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != null) && (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny == keyColumnName)) {
                                    currentRowsKey = xmlAttribute?.Value;
                                }
                            }
                            if (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != null && cellXmlNode != null) {
                                // A non-key column name must match one of the property's column
                                // descriptions, or loading throws.
                                if (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != keyColumnName) {
                                    DataTableColumnDescription dataTableColumnDescription_AssociatedToTheCurrentChildXmlNode = null;
                                    foreach (DataTableColumnDescription dataTableColumnDescription in PropertyInstance.Property.DataTableColumnDescriptions) {
                                        if (dataTableColumnDescription.ColumnName == gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny) {
                                            dataTableColumnDescription_AssociatedToTheCurrentChildXmlNode = dataTableColumnDescription;
                                            break;
                                        }
                                    }
                                    if (dataTableColumnDescription_AssociatedToTheCurrentChildXmlNode == null) { throw new ApplicationException("Unable to find the DataTableColumnDescription associated to the ColumnName: '" + gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny + "'."); ; }
                                }
                                // Each present described node bound to a column is indexed by that column
                                // name. Nodes with no column are walked only so they can act as
                                // parents.
                                currentRowsCellXmlNodes.Add(gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny, cellXmlNode);
                            }
                            
                        }
                    }
                    // Rows are indexed under their key text; Add throws on a duplicate key, and on
                    // a null key, which SortedDictionary rejects.
                    RowXmlNodes.Add(currentRowsKey, rowXmlNode);
                    CellXmlNodes.Add(currentRowsKey, currentRowsCellXmlNodes);
                }
            }
            else { // it happens only in the case of DataTableTypeOfProperty_DataGrid
                // Layout with no row element: each first-column element directly under the
                // container is both the row node and its only indexed cell.
                XmlNodeList xmlNodeList;
                if (this.TypeOfXmlDocument == TypeOfXmlDocument.FileSystemObject) {
                    xmlNodeList = this.RowsXmlNode.SelectNodes(namespacedColumnXmlNodeNames[0]);
                }
                else {
                    xmlNodeList = this.RowsXmlNode.SelectNodes(namespacedColumnXmlNodeNames[0], XmlNamespaceManager);
                }
                foreach (XmlNode keyXmlNode in xmlNodeList) {
                    // Example: <Code>B</Code><Code>A</Code> gives the keys "A" and "B" in that
                    // sorted order, each mapped to its own element.
                    string rowKey = keyXmlNode.InnerText;
                    RowXmlNodes.Add(rowKey, keyXmlNode);
                    Dictionary<string, XmlNode> currentRowsCellXmlNodes = new Dictionary<string, XmlNode>();
                    currentRowsCellXmlNodes.Add(ColumnXmlNodeNames[0], keyXmlNode);
                    CellXmlNodes.Add(rowKey, currentRowsCellXmlNodes);
                }
            }
        }

        /// <summary>
        /// A table is never read as one string; Read is the table path, and this override always
        /// throws.
        /// </summary>
        public override string ReadValue() {
            throw new Exception();
        }
        /// <summary>
        /// Pushes one row per key, in sorted key order, to the property instance, pairing each
        /// indexed column name with its node's InnerText. Columns without a node are simply absent,
        /// so the two lists have equal length but may be shorter than the column set.
        /// </summary>
        public void Read() {
            IPropertyInstance_WithValue_DataTable propertyInstance = (IPropertyInstance_WithValue_DataTable)this.PropertyXmlAdapterInstance.PropertyInstance;
            foreach (KeyValuePair<string, Dictionary<string, XmlNode>> rowKeyAndCellNodesPair in CellXmlNodes) {
                Dictionary<string, XmlNode> rowCellXmlNodes = rowKeyAndCellNodesPair.Value;
                List<string> currentRowCellColumnNames = new List<string>();
                List<string> currentRowCellReadXmlValues = new List<string>();
                foreach (KeyValuePair<string, XmlNode> currentRowCelColumnNameAndXmlNodePair in rowCellXmlNodes) {
                    string currentRowCellColumnName = currentRowCelColumnNameAndXmlNodePair.Key;
                    // InnerText works for both elements and attributes; for an attribute it
                    // returns the value.
                    string currentRowCellReadXmlValue = currentRowCelColumnNameAndXmlNodePair.Value.InnerText;
                    currentRowCellColumnNames.Add(currentRowCellColumnName);
                    currentRowCellReadXmlValues.Add(currentRowCellReadXmlValue);
                }
                propertyInstance.AppendNewRowWithReadXmlValues(currentRowCellColumnNames, currentRowCellReadXmlValues);
            }
        }

        /// <summary>
        /// A table is never written as one string; WriteCellValue is the table path, and this
        /// override always throws.
        /// </summary>
        public override void WriteValue(string value) {
            throw new Exception();
        }
        /// <summary>
        /// Writes one cell, addressed by the row's key before the write. An unknown key creates a
        /// new row; a non-key column of an existing row sets or creates the cell; the key column
        /// renames the row and moves its node to the new key's sorted position.
        /// </summary>
        public void WriteCellValue(string currentOrPriorRowKey, string currentColumnName, string cellValue) {
            if (!RowXmlNodes.ContainsKey(currentOrPriorRowKey)) {
                // A new row can only start with its key column, and that key must be non-empty.
                if (currentColumnName != ColumnXmlNodeNames[0]) { throw new Exception("The first XML node to be created inside a row MUST be the key one."); }
                if (cellValue == null || cellValue == "") { throw new Exception("The first Key XML node to be created inside a row MUST have a value."); }
                if (XmlAdaptingInfo.RowXmlNodeName != null) {
                    // The key text written into a new row is currentOrPriorRowKey; cellValue is
                    // only checked for being non-empty. The element takes the container's
                    // namespace URI and the unprefixed row name.
                    XmlElement newRowXmlElement = this.RowsXmlNode.OwnerDocument.CreateElement(XmlAdaptingInfo.RowXmlNodeName, RowsXmlNode.NamespaceURI);
                    newRowXmlElement.IsEmpty = true;
                    // The entry is added before insertion because insertXmlNodeAtItsPosition finds
                    // the node's place from its index among the sorted keys.
                    RowXmlNodes[currentOrPriorRowKey] = newRowXmlElement;
                    insertXmlNodeAtItsPosition(currentOrPriorRowKey, newRowXmlElement);

                    Dictionary<string, XmlNode> currentRowsCellXmlNodes = new Dictionary<string, XmlNode>();
                    if (XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement == null) {
                        // Plain layout: only the key child is created here; the other cells come
                        // with their own writes.
                        XmlNode keyColumnChildXmlNodeOfCurrentRowXmlElementNode = createChildXmlNode(newRowXmlElement, currentColumnName, null, null);
                        keyColumnChildXmlNodeOfCurrentRowXmlElementNode.InnerText = currentOrPriorRowKey;
                        currentRowsCellXmlNodes[currentColumnName] = keyColumnChildXmlNodeOfCurrentRowXmlElementNode;
                    }
                    else {
                        Dictionary<int, XmlElement> xmlElementsByIds = new Dictionary<int, XmlElement>();
                        // Grid layout: the whole row structure is built at once, in description
                        // order, with each element registered by id before its children refer to
                        // it.
                        foreach (DateTableDescriptionOfChildXmlNodeOfRowXmLElement gridDescriptionOfChildXmlNodeOfRowXmLElement in this.XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement) {
                            XmlNode cellXmlNode;
                            XmlElement parentXmlElement;
                            if (!gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.HasValue) {
                                parentXmlElement = newRowXmlElement;
                            } else {
                                if (!xmlElementsByIds.ContainsKey(gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.Value)) { throw new ApplicationException("Unable to find the ParentXmlElement associated to the Id: '" + gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.Value + "'."); ; }
                                parentXmlElement = xmlElementsByIds[gridDescriptionOfChildXmlNodeOfRowXmLElement.ParentXmlElementIdOrNullIfRowXmlNode.Value];
                            }
                            if (gridDescriptionOfChildXmlNodeOfRowXmLElement.XmlElementIdOrNullIfXmlAttribute.HasValue) {
                                XmlElement childXmlElement = this.RowsXmlNode.OwnerDocument.CreateElement(gridDescriptionOfChildXmlNodeOfRowXmLElement.Name, RowsXmlNode.NamespaceURI);
                                cellXmlNode = childXmlElement;
                                // The node bound to the key column gets the key. Other elements
                                // get their fixed ValueIfAny, or stay self-closing when it is
                                // null.
                                if (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != null && gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny == currentColumnName) {
                                    childXmlElement.InnerText = currentOrPriorRowKey;
                                } else if (gridDescriptionOfChildXmlNodeOfRowXmLElement.ValueIfAny == null) {
                                    childXmlElement.IsEmpty = true;
                                } else {
                                    childXmlElement.IsEmpty = false; // Need to make the element NOT a self-closing element
                                    childXmlElement.InnerText = gridDescriptionOfChildXmlNodeOfRowXmLElement.ValueIfAny;
                                }
                                parentXmlElement.AppendChild(childXmlElement);
                                xmlElementsByIds.Add(gridDescriptionOfChildXmlNodeOfRowXmLElement.XmlElementIdOrNullIfXmlAttribute.Value, childXmlElement);
                            } else {
                                // Attributes are created without a namespace and appended to their
                                // parent's attribute list; a non-key attribute with a null
                                // ValueIfAny makes the write throw.
                                XmlAttribute xmlAttribute = this.RowsXmlNode.OwnerDocument.CreateAttribute(gridDescriptionOfChildXmlNodeOfRowXmLElement.Name);
                                cellXmlNode = xmlAttribute;
                                if (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != null && gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny == currentColumnName) {
                                    xmlAttribute.Value = currentOrPriorRowKey;
                                } else {
                                    if (gridDescriptionOfChildXmlNodeOfRowXmLElement.ValueIfAny == null) {
                                        throw new Exception("The value of an XmlAttribute cannot be null: set it as an empty string.");
                                    }
                                    xmlAttribute.Value = gridDescriptionOfChildXmlNodeOfRowXmLElement.ValueIfAny;
                                }
                                parentXmlElement.Attributes.Append(xmlAttribute);
                            }
                            // Every column-bound node is indexed, including those that hold only a
                            // fixed value, so later writes find them; an unknown column name
                            // throws.
                            if (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != null) {
                                if (gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny != currentColumnName) {
                                    DataTableColumnDescription dataTableColumnDescription_AssociatedToTheCurrentChildXmlNode = null;
                                    foreach (DataTableColumnDescription dataTableColumnDescription in PropertyInstance.Property.DataTableColumnDescriptions) {
                                        if (dataTableColumnDescription.ColumnName == gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny) {
                                            dataTableColumnDescription_AssociatedToTheCurrentChildXmlNode = dataTableColumnDescription;
                                            break;
                                        }
                                    }
                                    if (dataTableColumnDescription_AssociatedToTheCurrentChildXmlNode == null) { throw new ApplicationException("Unable to find the DataTableColumnDescription associated to the ColumnName: '" + gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny + "'."); ; }
                                }
                                currentRowsCellXmlNodes.Add(gridDescriptionOfChildXmlNodeOfRowXmLElement.AssociatedColumnNameIfAny, cellXmlNode);
                            }
                        }
                    }
                    // CellXmlNodes gets its entry only here, so once the row is built both indexes
                    // share the key again.
                    CellXmlNodes.Add(currentOrPriorRowKey, currentRowsCellXmlNodes);
                }
                else { // it happens only in the case of DataTableTypeOfProperty_DataGrid
                    // Layout with no row element: the new row is an element named after the first
                    // column, placed among the container's children by key order.
                    XmlElement newCellXmlNode = this.RowsXmlNode.OwnerDocument.CreateElement(PropertyInstance.Property.DataTableColumnDescriptions[0].ColumnName, RowsXmlNode.NamespaceURI);
                    newCellXmlNode.IsEmpty = true;
                    RowXmlNodes[currentOrPriorRowKey] = newCellXmlNode;
                    insertXmlNodeAtItsPosition(currentOrPriorRowKey, newCellXmlNode);
                    Dictionary<string, XmlNode> currentRowsCellXmlNodes = new Dictionary<string, XmlNode>();
                    // With more than one column the key sits in a nested child named after the
                    // same column; with one column the element's own text is the key, so the row
                    // and the cell are the same node.
                    if (PropertyInstance.Property.DataTableColumnDescriptions.Length > 1) {
                        XmlNode keyColumnChildXmlNodeOfCurrentRowXmlNode = createChildXmlNode(newCellXmlNode, currentColumnName, null, null);
                        keyColumnChildXmlNodeOfCurrentRowXmlNode.InnerText = currentOrPriorRowKey;
                        currentRowsCellXmlNodes[currentColumnName] = keyColumnChildXmlNodeOfCurrentRowXmlNode;
                        CellXmlNodes.Add(currentOrPriorRowKey, currentRowsCellXmlNodes);
                    } else {
                        XmlElement keyColumnAndItsCellXmlNode = newCellXmlNode;
                        keyColumnAndItsCellXmlNode.InnerText = currentOrPriorRowKey;
                        currentRowsCellXmlNodes[currentColumnName] = keyColumnAndItsCellXmlNode;
                        CellXmlNodes.Add(currentOrPriorRowKey, currentRowsCellXmlNodes);
                    }
                }
            }
            else {
                if (XmlAdaptingInfo.RowXmlNodeName != null) {
                    if (currentColumnName != ColumnXmlNodeNames[0]) {
                        // Plain layout: a non-empty value sets the cell, first creating its child
                        // if the row lacks one; an empty value has to go through DeleteCell
                        // instead.
                        if (XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement == null) {
                            if (cellValue != null && cellValue != "") {
                                if (!CellXmlNodes[currentOrPriorRowKey].ContainsKey(currentColumnName)) {
                                    XmlNode currentRowXmlNode = RowXmlNodes[currentOrPriorRowKey];
                                    XmlNode newCellXmlNode = createChildXmlNode(currentRowXmlNode, currentColumnName, null, null);
                                    CellXmlNodes[currentOrPriorRowKey][currentColumnName] = newCellXmlNode;
                                }
                                CellXmlNodes[currentOrPriorRowKey][currentColumnName].InnerText = cellValue;
                            }
                            else {
                                throw new Exception("DeleteCell() must be used.");
                            }
                        }
                        else {
                            // Grid layout: the cell node is looked up directly and its text
                            // replaced; no node is created on this path.
                            CellXmlNodes[currentOrPriorRowKey][currentColumnName].InnerText = cellValue;
                        }
                    }
                    else {
                        // Key column: the row is renamed, so an empty key has to go through
                        // DeleteRow instead.
                        if (cellValue == null || cellValue == "") { throw new Exception("DeleteRow() must be used."); }
                        CellXmlNodes[currentOrPriorRowKey][currentColumnName].InnerText = cellValue;
                        // Both indexes are re-keyed before the node moves, since
                        // insertXmlNodeAtItsPosition locates the new key. Example: rows A, B and D
                        // with B renamed to E leave keys A, D and E; E is at index 2, so the node
                        // goes after D's node.
                        RowXmlNodes[cellValue] = RowXmlNodes[currentOrPriorRowKey];
                        RowXmlNodes.Remove(currentOrPriorRowKey);
                        CellXmlNodes[cellValue] = CellXmlNodes[currentOrPriorRowKey];
                        CellXmlNodes.Remove(currentOrPriorRowKey);
                        XmlNode rowXmlNode = RowXmlNodes[cellValue];
                        // The row node is taken out and put back at the position of the new key,
                        // so the document stays in key order. The same node is moved, so the cell
                        // references stay valid.
                        XmlNode clonedRowXmlNode = rowXmlNode;
                        this.RowsXmlNode.RemoveChild(rowXmlNode);
                        insertXmlNodeAtItsPosition(cellValue, clonedRowXmlNode);
                        RowXmlNodes[cellValue] = clonedRowXmlNode;
                        // In the plain layout the row's cell index is rebuilt from the names of
                        // the row's child nodes.
                        if (XmlAdaptingInfo.GridDescriptionsOfChildXmlNodesOfRowXmLElement == null) {
                            foreach(XmlNode cellXmlNode in clonedRowXmlNode.ChildNodes) {
                                string columnName = cellXmlNode.Name;
                                CellXmlNodes[cellValue][columnName] = cellXmlNode;
                            }
                        }
                    }
                }
                else { // it happens only in the case of DataTableTypeOfProperty_DataGrid
                    // Layout with no row element: the cell text is replaced, and only a
                    // single-column table, whose cell is the row node, is re-keyed and moved.
                    CellXmlNodes[currentOrPriorRowKey][currentColumnName].InnerText = cellValue;
                    if (PropertyInstance.Property.DataTableColumnDescriptions.Length == 1) {
                        RowXmlNodes[cellValue] = RowXmlNodes[currentOrPriorRowKey];
                        RowXmlNodes.Remove(currentOrPriorRowKey);
                        CellXmlNodes[cellValue] = CellXmlNodes[currentOrPriorRowKey];
                        CellXmlNodes.Remove(currentOrPriorRowKey);
                        XmlNode cellXmlNode = RowXmlNodes[cellValue];
                        // The row moves as a deep copy, so both index entries are pointed at the
                        // copy, and the detached original is no longer referenced.
                        XmlNode clonedRowXmlNode = cellXmlNode.CloneNode(true);
                        this.RowsXmlNode.RemoveChild(cellXmlNode);
                        insertXmlNodeAtItsPosition(cellValue, clonedRowXmlNode);
                        RowXmlNodes[cellValue] = clonedRowXmlNode;
                        CellXmlNodes[cellValue][currentColumnName] = clonedRowXmlNode;
                    }
                }
            }
        }
        /// <summary>
        /// Places a row node that is already registered in RowXmlNodes so that document order
        /// follows key order. Example: with keys A and C present, adding B gives index 1, so B goes
        /// after A's node; adding 0 gives index 0, so it goes before A's node.
        /// </summary>
        private void insertXmlNodeAtItsPosition(string rowKey, XmlNode rowXmlNode) {
            int j = -1;
            KeyValuePair<string, XmlNode> rowsKeyAndValuePair;
            // The key must already be in RowXmlNodes; the scan stops at its sorted index j.
            do {
                j++;
                rowsKeyAndValuePair = RowXmlNodes.ElementAt(j);
            } while (rowsKeyAndValuePair.Key != rowKey);
            // The first key has no previous row to follow, so it goes before the current second
            // entry, or by the layout's placement rule when it is the only row.
            if (j == 0) {
                if (RowsXmlNode.ChildNodes.Count > 0) {
                    if (RowXmlNodes.Count > 1) {
                        RowsXmlNode.InsertBefore(rowXmlNode, RowXmlNodes.ElementAt(1).Value); // Here we insert the xml node before the 2nd living xml node among RowChildsXmlNode (before we added an entry for the current xml node, therefore index=1 is actually the second living entry).
                    }
                    else { // it happens only in the case of InsertRow specifying rowIndex=0 in an empty table
                        InsertBeforeOrAfterAccordingDefinition(rowXmlNode);
                    }
                }
                else {
                    // An empty container also uses the layout's placement rule.
                    InsertBeforeOrAfterAccordingDefinition(rowXmlNode);
                }
            }
            else {
                RowsXmlNode.InsertAfter(rowXmlNode, RowXmlNodes.ElementAt(j - 1).Value); // here we insert the xml node after the xml node of the last living entry
            }
        }
        /// <summary>
        /// Inserts a row node ahead of the first child element whose name differs from the row's,
        /// or appends it when there is none; text and other non-element children are skipped.
        /// Example: children &lt;Row/&gt;&lt;Note/&gt; put the new row between them.
        /// </summary>
        static private void appendChildXmlNodeLettingNotRowXmlNodesAtTheEnd(XmlNode thisRowsXmlNode, XmlNode rowXmlNode) {
            string rowXmlNode_Name = rowXmlNode.Name;
            XmlNodeList xmlNodesOfSelf = thisRowsXmlNode.ChildNodes;
            XmlElement lastXmlElementOfDifferentKindOfRowXmlNode = null;
            foreach(XmlNode xmlNode in xmlNodesOfSelf) {
                if (xmlNode is XmlElement xmlElement) {
                    if (xmlElement.Name != rowXmlNode_Name) { lastXmlElementOfDifferentKindOfRowXmlNode = xmlElement; break; } // rowXmlNode is expected to be an XmlElement
                }
            }
            if (lastXmlElementOfDifferentKindOfRowXmlNode == null) { thisRowsXmlNode.AppendChild(rowXmlNode); } // rowXmlNode is expected to be an XmlElement
            else { thisRowsXmlNode.InsertBefore(rowXmlNode, lastXmlElementOfDifferentKindOfRowXmlNode); } // rowXmlNode is expected to be an XmlElement
        }
        /// <summary>
        /// Places a row when no other row exists. With no declared prior sibling it uses the rule
        /// above; otherwise it inserts right after the node of the declared sibling property, found
        /// relative to this property and read from that property's adapter for the same document
        /// type.
        /// </summary>
        private void InsertBeforeOrAfterAccordingDefinition(XmlNode rowXmlNode) {
            if (XmlAdaptingInfo.PropertyIdentification_PriorSiblingXmlNode == null) {
                PropertyXmlAdapterTypeInstance_DataTable.appendChildXmlNodeLettingNotRowXmlNodesAtTheEnd(RowsXmlNode, rowXmlNode);
            }
            else {
                PropertyIdentification propertyIdentificationOfPreviousSiblingXmlNode;
                // The prior sibling may be given as an identification or as a Property; any other
                // type throws NotImplementedException.
                if (XmlAdaptingInfo.PropertyIdentification_PriorSiblingXmlNode is PropertyIdentification) {
                    propertyIdentificationOfPreviousSiblingXmlNode = (PropertyIdentification)XmlAdaptingInfo.PropertyIdentification_PriorSiblingXmlNode;
                }
                else if (XmlAdaptingInfo.PropertyIdentification_PriorSiblingXmlNode is Property) {
                    propertyIdentificationOfPreviousSiblingXmlNode = new PropertyIdentification((Property)XmlAdaptingInfo.PropertyIdentification_PriorSiblingXmlNode);
                }
                else { throw new NotImplementedException(); }
                IPropertyInstance_WithPropertyXmlAdapterInstance iPropertyInstance_WithPropertyXmlAdapterInstance_OfThePreviousSiblingXmlNode = PropertyIdentification.FindPropertyInstance_ReferencedIntheContextOfReferencing(propertyIdentificationOfPreviousSiblingXmlNode, PropertyXmlAdapterInstance.PropertyInstance);
                PropertyXmlAdapterTypeInstance propertyXmlAdapterTypeInstance_OfThePreviousSibling = iPropertyInstance_WithPropertyXmlAdapterInstance_OfThePreviousSiblingXmlNode.PropertyXmlAdapterInstance.PropertyXmlAdapterTypeInstances[TypeOfXmlDocument];
                XmlNode previousSiblingXmlNode = propertyXmlAdapterTypeInstance_OfThePreviousSibling.XmlNode;
                // InsertAfter with a null reference node puts the row at the start of the
                // container.
                RowsXmlNode.InsertAfter(rowXmlNode, previousSiblingXmlNode);
            }
        }
        /// <summary>
        /// Removes a row's cells and node from the document and from both indexes; an unknown key
        /// throws.
        /// </summary>
        public void DeleteRow(string currentRowKey) {
            if (!RowXmlNodes.ContainsKey(currentRowKey)) { throw new Exception("The provided CurrentRowKey (" + currentRowKey.ToString() + ") does not exist."); }
            XmlNode rowXmlNode = RowXmlNodes[currentRowKey];
            // Cells are detached one by one only when the rows sit under a named container;
            // otherwise the row node is removed whole, with its children.
            if (XmlAdaptingInfo.ChildXmlNodeName != null) {
                // ToList copies the values, so entries can be removed from the dictionary during
                // the loop.
                foreach (XmlNode cellXmlNode in CellXmlNodes[currentRowKey].Values.ToList()) {
                    // The name and parent checks skip a cell that is the row node itself, or an
                    // attribute, whose parent is not the row.
                    if (cellXmlNode.Name != rowXmlNode.Name && cellXmlNode.ParentNode == rowXmlNode) { rowXmlNode.RemoveChild(cellXmlNode); }
                    CellXmlNodes[currentRowKey].Remove(cellXmlNode.Name);
                }
            }
            CellXmlNodes.Remove(currentRowKey);
            // Removing the row node also drops anything still inside it.
            this.RowsXmlNode.RemoveChild(rowXmlNode);
            RowXmlNodes.Remove(currentRowKey);
        }
        /// <summary>
        /// Detaches one cell node from its row and drops its index entry; both the row and the cell
        /// must exist, and RemoveChild needs the cell to be a direct child of the row node.
        /// </summary>
        public void DeleteCell(string currentRowKey, string currentColumnName) {
            if (!RowXmlNodes.ContainsKey(currentRowKey)) { throw new Exception("The provided CurrentRowKey (" + currentRowKey + ") is not the key of an existing Row."); }
            if (!CellXmlNodes[currentRowKey].ContainsKey(currentColumnName)) { throw new Exception("The provided (CurrentRowKey, CurrentColumnName) (" + currentRowKey + ", " + currentColumnName + ") is not the key of an existing Cell."); }
            XmlNode rowXmlNode = RowXmlNodes[currentRowKey];
            XmlNode cellXmlNode = CellXmlNodes[currentRowKey][currentColumnName];
            rowXmlNode.RemoveChild(cellXmlNode);
            CellXmlNodes[currentRowKey].Remove(currentColumnName);
        }
        /// <summary>
        /// Placement hook from the base class: here a child node always goes at the end of its
        /// parent, with no ordering.
        /// </summary>
        protected override void appendChildXmlNodeToParentXmlNode(XmlNode parentXmlNode, XmlNode childXmlNode) {
            parentXmlNode.AppendChild(childXmlNode);
        }
    }
}
