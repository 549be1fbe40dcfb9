using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	#region XmlValueExtractor

	/// <summary>
	/// How the value of a property is read from and written to its XML node; the per-trade
	/// XmlValueExtractorInstance of the same name does the work.
	/// </summary>
	public abstract class XmlValueExtractor
	{
		public abstract XmlValueExtractor Clone();
	}

	/// <summary>The value is the inner text of the node.</summary>
	public class XmlValueExtractor_NodeValue : XmlValueExtractor
	{
		public override XmlValueExtractor Clone()
		{
			return new XmlValueExtractor_NodeValue();
		}
	}

	/// <summary>The value is an attribute of the node (by default its first defined attribute).</summary>
	public class XmlValueExtractor_AttributeValue : XmlValueExtractor
	{
		public string AttributeName;

		public XmlValueExtractor_AttributeValue()
		{
		}

		public XmlValueExtractor_AttributeValue(string attributeName)
		{
			this.AttributeName = attributeName;
		}

		public override XmlValueExtractor Clone()
		{
			return new XmlValueExtractor_AttributeValue(AttributeName);
		}
	}

	/// <summary>
	/// The value is the name of the node: each item of the item list is written as a node whose
	/// name is built from its sub-string; AreEmpty tells which of these nodes have no content.
	/// </summary>
	public class XmlValueExtractor_NodeName : XmlValueExtractor
	{
		public string[] NodeNameDefiningSubStrings;
		public bool[] AreEmpty;

		public XmlValueExtractor_NodeName()
		{
		}

		public XmlValueExtractor_NodeName(string[] nodeNameDefiningSubStrings, bool[] areEmpty)
		{
			this.NodeNameDefiningSubStrings = nodeNameDefiningSubStrings;
			this.AreEmpty = areEmpty;
		}

		public override XmlValueExtractor Clone()
		{
			return new XmlValueExtractor_NodeName(NodeNameDefiningSubStrings, AreEmpty);
		}
	}

	/// <summary>The node exists only while the value is set; the value is held by a child element.</summary>
	public class XmlValueExtractor_OptionalNodeValue : XmlValueExtractor
	{
		public string ValueChildElementName;

		public XmlValueExtractor_OptionalNodeValue(string valueChildElementName)
		{
			this.ValueChildElementName = valueChildElementName;
		}

		public override XmlValueExtractor Clone()
		{
			return new XmlValueExtractor_OptionalNodeValue(ValueChildElementName);
		}
	}

	/// <summary>A boolean: true while the node is there, false while it is not.</summary>
	public class XmlValueExtractor_ThereNotThere : XmlValueExtractor
	{
		public override XmlValueExtractor Clone()
		{
			return new XmlValueExtractor_ThereNotThere();
		}
	}

	/// <summary>A boolean: the node is there, with a fixed child element, while the value is true.</summary>
	public class XmlValueExtractor_ThereNotThere_WithFixedChildElement : XmlValueExtractor
	{
		public string FixedChildElementName;
		public string FixedChildElementValue;

		public XmlValueExtractor_ThereNotThere_WithFixedChildElement(string fixedChildElementName, string fixedChildElementValue)
		{
			this.FixedChildElementName = fixedChildElementName;
			this.FixedChildElementValue = fixedChildElementValue;
		}

		public override XmlValueExtractor Clone()
		{
			return new XmlValueExtractor_ThereNotThere_WithFixedChildElement(FixedChildElementName, FixedChildElementValue);
		}
	}

	#endregion

	#region XmlAttributeDefinition

	/// <summary>The attributes (name, fixed value or null) a created XML node carries.</summary>
	public abstract class XmlAttributeDefinition
	{
		public Dictionary<string, string> Attributes = new Dictionary<string, string>();

		/// <summary>A definition holding a copy of the given attributes.</summary>
		public static XmlAttributeDefinition New(Dictionary<string, string> attributes)
		{
			if (attributes == null || attributes.Count == 0)
			{
				return new XmlAttributeDefinition_None();
			}
			XmlAttributeDefinition_Several xmlAttributeDefinition = new XmlAttributeDefinition_Several(null);
			foreach (KeyValuePair<string, string> attribute in attributes)
			{
				xmlAttributeDefinition.Attributes.Add(attribute.Key, attribute.Value);
			}
			return xmlAttributeDefinition;
		}
	}

	public class XmlAttributeDefinition_None : XmlAttributeDefinition
	{
	}

	public class XmlAttributeDefinition_Unique : XmlAttributeDefinition
	{
		public XmlAttributeDefinition_Unique(string name)
			: this(name, null)
		{
		}

		public XmlAttributeDefinition_Unique(string name, string value)
		{
			Attributes.Add(name, value);
		}
	}

	#endregion

	#region XmlAdaptingInfo

	/// <summary>The node is inserted before a sibling node.</summary>
	public class XmlAdaptingInfo_BeforeSibling : XmlAdaptingInfo_Before
	{
		public PropertyIdentification PropertyIdentification_BeforeSiblingXmlNode;

		public XmlAdaptingInfo_BeforeSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying propertyIdentifying_BeforeSiblingXmlNode, XmlValueExtractor xmlValueExtractor)
			: base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
		{
			PropertyIdentification_BeforeSiblingXmlNode = PropertyIdentifying.ConvertToPropertyIdentification(propertyIdentifying_BeforeSiblingXmlNode);
		}

		public XmlAdaptingInfo_BeforeSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying propertyIdentifying_BeforeSiblingXmlNode, XmlValueExtractor xmlValueExtractor)
			: this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, childXmlAttributeDefinition, propertyIdentifying_BeforeSiblingXmlNode, xmlValueExtractor)
		{
		}

		public XmlAdaptingInfo_BeforeSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying propertyIdentifying_BeforeSiblingXmlNode, XmlValueExtractor xmlValueExtractor)
			: this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifying_BeforeSiblingXmlNode, xmlValueExtractor)
		{
		}

		public XmlAdaptingInfo_BeforeSibling(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying propertyIdentifying_BeforeSiblingXmlNode)
			: this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifying_BeforeSiblingXmlNode, null)
		{
		}

		public override XmlAdaptingInfo Clone()
		{
			return new XmlAdaptingInfo_BeforeSibling(TypeOfXmlDocument, PropertyIdentification_ParentXmlNode, ChildXmlNodeName, ChildXmlNodeConstantValue, XmlAttributeDefinition.New(ChildXmlNodeAttributes), PropertyIdentification_BeforeSiblingXmlNode, XmlValueExtractor == null ? null : XmlValueExtractor.Clone());
		}
	}

	/// <summary>The node is inserted before the first existing node of a candidate list.</summary>
	public class XmlAdaptingInfo_BeforeSiblings : XmlAdaptingInfo_Before
	{
		public PropertyIdentification[] PropertyIdentifications_BeforeSiblingXmlNodes;

		public XmlAdaptingInfo_BeforeSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string childXmlNodeConstantValue, XmlAttributeDefinition childXmlAttributeDefinition, IPropertyIdentifying[] propertyIdentifyings_BeforeSiblingXmlNodes, XmlValueExtractor xmlValueExtractor)
			: base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, childXmlNodeConstantValue, childXmlAttributeDefinition, xmlValueExtractor)
		{
			PropertyIdentifications_BeforeSiblingXmlNodes = propertyIdentifyings_BeforeSiblingXmlNodes == null
				? new PropertyIdentification[0]
				: PropertyIdentifying.ConvertToPropertyIdentifications(propertyIdentifyings_BeforeSiblingXmlNodes);
		}

		public XmlAdaptingInfo_BeforeSiblings(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, IPropertyIdentifying[] propertyIdentifyings_BeforeSiblingXmlNodes, XmlValueExtractor xmlValueExtractor)
			: this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), propertyIdentifyings_BeforeSiblingXmlNodes, xmlValueExtractor)
		{
		}

		public override XmlAdaptingInfo Clone()
		{
			return new XmlAdaptingInfo_BeforeSiblings(TypeOfXmlDocument, PropertyIdentification_ParentXmlNode, ChildXmlNodeName, ChildXmlNodeConstantValue, XmlAttributeDefinition.New(ChildXmlNodeAttributes), PropertyIdentifications_BeforeSiblingXmlNodes, XmlValueExtractor == null ? null : XmlValueExtractor.Clone());
		}
	}

	/// <summary>
	/// The checked tokens of a check-list are written as child nodes of a grouping node under a
	/// parent node; an empty grouping name puts them directly under the parent.
	/// </summary>
	public class XmlAdaptingInfo_CheckedItemList : XmlAdaptingInfo_NodeChaining
	{
		public XmlAdaptingInfo_CheckedItemList(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string groupingXmlNodeName = "")
			: base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, groupingXmlNodeName, null, new XmlAttributeDefinition_None(), null)
		{
		}

		public override XmlAdaptingInfo Clone()
		{
			return new XmlAdaptingInfo_CheckedItemList(TypeOfXmlDocument, PropertyIdentification_ParentXmlNode, ChildXmlNodeName);
		}
	}

	/// <summary>
	/// The rows of a DataTable are written under a parent node: in a container node
	/// (ChildXmlNodeName, null: directly under the parent) placed after a prior sibling, one row
	/// node each (RowXmlNodeName, null: one node per cell); the children of a row node are
	/// described by GridDescriptionsOfChildXmlNodesOfRowXmLElement (null: one child per column).
	/// </summary>
	public class XmlAdaptingInfo_DataTable : XmlAdaptingInfo_NodeChaining
	{
		public IPropertyIdentifying PropertyIdentification_PriorSiblingXmlNode;
		public string RowXmlNodeName;
		public DateTableDescriptionOfChildXmlNodeOfRowXmLElement[] GridDescriptionsOfChildXmlNodesOfRowXmLElement;

		public XmlAdaptingInfo_DataTable(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, string childXmlNodeName, string rowXmlNodeName = null)
			: base(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, null, new XmlAttributeDefinition_None(), null)
		{
			this.RowXmlNodeName = rowXmlNodeName;
		}

		public XmlAdaptingInfo_DataTable(TypeOfXmlDocument typeOfXmlDocument, IPropertyIdentifying propertyIdentifying_ParentXmlNode, IPropertyIdentifying propertyIdentifying_PriorSiblingXmlNode, string childXmlNodeName, string rowXmlNodeName, params DateTableDescriptionOfChildXmlNodeOfRowXmLElement[] gridDescriptionsOfChildXmlNodesOfRowXmLElement)
			: this(typeOfXmlDocument, propertyIdentifying_ParentXmlNode, childXmlNodeName, rowXmlNodeName)
		{
			this.PropertyIdentification_PriorSiblingXmlNode = propertyIdentifying_PriorSiblingXmlNode;
			this.GridDescriptionsOfChildXmlNodesOfRowXmLElement = gridDescriptionsOfChildXmlNodesOfRowXmLElement;
		}

		public override XmlAdaptingInfo Clone()
		{
			return new XmlAdaptingInfo_DataTable(TypeOfXmlDocument, PropertyIdentification_ParentXmlNode, PropertyIdentification_PriorSiblingXmlNode, ChildXmlNodeName, RowXmlNodeName, GridDescriptionsOfChildXmlNodesOfRowXmLElement);
		}
	}

	/// <summary>
	/// One node under a row node: an element (id given) or an attribute (id null) of the row
	/// node or of the element with the parent id, holding a fixed value or the value of a column.
	/// </summary>
	public class DateTableDescriptionOfChildXmlNodeOfRowXmLElement
	{
		public int? XmlElementIdOrNullIfXmlAttribute;
		public string Name;
		public string ValueIfAny;
		public int? ParentXmlElementIdOrNullIfRowXmlNode;
		public string AssociatedColumnNameIfAny;

		public DateTableDescriptionOfChildXmlNodeOfRowXmLElement(int? xmlElementIdOrNullIfXmlAttribute, string name, string valueIfAny, int? parentXmlElementIdOrNullIfRowXmlNode = null, string associatedColumnNameIfAny = null)
		{
			this.XmlElementIdOrNullIfXmlAttribute = xmlElementIdOrNullIfXmlAttribute;
			this.Name = name;
			this.ValueIfAny = valueIfAny;
			this.ParentXmlElementIdOrNullIfRowXmlNode = parentXmlElementIdOrNullIfRowXmlNode;
			this.AssociatedColumnNameIfAny = associatedColumnNameIfAny;
		}
	}

	/// <summary>A column of the DataTable of a property: name, type and the format of its XML value.</summary>
	public class DataTableColumnDescription
	{
		public string ColumnName;
		public DataTableColumnDataType DataType;
		public string FormatOfXmlValue;

		public DataTableColumnDescription(string columnName, DataTableColumnDataType dataType, string formatOfXmlValue)
		{
			this.ColumnName = columnName;
			this.DataType = dataType;
			this.FormatOfXmlValue = formatOfXmlValue;
		}
	}

	/// <summary>A column of a grid: a DataTable column with its caption and edit options.</summary>
	public class GridColumnDescription : DataTableColumnDescription
	{
		public string Caption;
		public bool IsReadOnly;
		public bool IsSorted;

		public GridColumnDescription(string columnName, string caption, DataTableColumnDataType dataType)
			: this(columnName, caption, dataType, null, false, false)
		{
		}

		public GridColumnDescription(string columnName, string caption, DataTableColumnDataType dataType, string formatOfXmlValue, bool isReadOnly, bool isSorted)
			: base(columnName, dataType, formatOfXmlValue)
		{
			this.Caption = caption;
			this.IsReadOnly = isReadOnly;
			this.IsSorted = isSorted;
		}
	}

	/// <summary>The .NET type of the values of each DataTableColumnDataType.</summary>
	public static class GridColumnDataTypes
	{
		public static Type GetType(DataTableColumnDataType dataType)
		{
			switch (dataType)
			{
				case DataTableColumnDataType.String: return typeof(string);
				case DataTableColumnDataType.Long: return typeof(long);
				case DataTableColumnDataType.Decimal: return typeof(decimal);
				case DataTableColumnDataType.Bool: return typeof(bool);
				case DataTableColumnDataType.Date:
				case DataTableColumnDataType.Time:
				case DataTableColumnDataType.HoursMinutes:
				case DataTableColumnDataType.DateTime: return typeof(DateTime);
				default: throw new NotSupportedException(dataType.ToString());
			}
		}
	}

	#endregion
}
