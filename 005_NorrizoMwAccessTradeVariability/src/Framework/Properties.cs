/*
 * Declares the property definitions shared by the trades of an extension. Each definition says
 * which editor shows a value, where its layout puts it, how it is read from XML, and whether it is
 * read-only or propagated to trade set legs. The classes form a chain from
 * Property_WithControlLayout down to the concrete editors, and each constructor passes its
 * arguments on to its base. Most classes offer short constructors that chain to one full
 * constructor, filling in no data row column (null), not always read-only (false) and no
 * propagation. The classes without control hold a value with no layout at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	#region WithControl

	/// <summary>A property placed on a tab page by its PropertyControlLayout.</summary>
	public abstract class Property_WithControlLayout : Property
	{
		/// <summary>
		/// May be null, since several short constructors default the layout to null.
		/// </summary>
		public PropertyControlLayout PropertyControlLayout;

		public Property_WithControlLayout(Extension extension, string code, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName)
			: base(extension, code, xml, dataRowColumnName)
		{
			this.PropertyControlLayout = layout;
		}
	}

	/// <summary>A property shown by a control with a label.</summary>
	public abstract class Property_WithControl : Property_WithControlLayout
	{
		/// <summary>
		/// The text shown beside the control; Property_Button passes its caption here too.
		/// </summary>
		public string Label;

		public Property_WithControl(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName)
			: base(extension, code, xml, layout, dataRowColumnName)
		{
			this.Label = label;
		}
	}

	/// <summary>A label and an editor holding the property's value.</summary>
	public abstract class Property_LabelAndControl : Property_WithControl, IProperty_WithValue
	{
		/// <summary>
		/// Property_ErrorMessage always passes true; the short constructors pass false.
		/// </summary>
		public bool IsAlwaysReadOnly { get; set; }

		/// <summary>
		/// Set from the constructor argument; the short constructors of the subclasses default it
		/// to IsValuePropagatedToTradeSetLegs.False.
		/// </summary>
		public IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs { get; set; }

		public Property_LabelAndControl(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName)
		{
			this.IsAlwaysReadOnly = isAlwaysReadOnly;
			this.IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs;
		}
	}

	/// <summary>
	/// Adds no member; the text editors share it as their common base.
	/// </summary>
	public abstract class Property_TextEdit : Property_LabelAndControl
	{
		public Property_TextEdit(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	public class Property_TextEdit_String : Property_TextEdit, IProperty_WithValue_String
	{
		/// <summary>
		/// The full constructor; the other three chain to it.
		/// </summary>
		public Property_TextEdit_String(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// The shortest form, with no data row column and not always read-only. Leaving out xml or
		/// layout gives null.
		/// </summary>
		public Property_TextEdit_String(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// For a property stored in a data row column, with no propagation and not always
		/// read-only.
		/// </summary>
		public Property_TextEdit_String(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName)
			: this(extension, code, label, xml, layout, dataRowColumnName, false, IsValuePropagatedToTradeSetLegs.False)
		{
		}

		/// <summary>
		/// A bool in sixth place selects this overload rather than the one taking a data row column
		/// name. IsMandatory is assigned only after the chained constructors have run, so they see
		/// its earlier value. The other overloads never touch it.
		/// </summary>
		public Property_TextEdit_String(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, bool IsMandatory, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
		{
			this.IsMandatory = IsMandatory;
		}
	}

	public class Property_TextEdit_Integer : Property_TextEdit, IProperty_WithValue_Integer
	{
		/// <summary>
		/// No constructor here sets it, so it stays null unless assigned afterwards.
		/// </summary>
		public string DevExpressEditMask;

		/// <summary>
		/// False unless the last overload is used or it is set afterwards.
		/// </summary>
		public bool HasThousandGroupSeparator { get; set; }

		public Property_TextEdit_Integer(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// Short form: no data row column, not always read-only, and xml and layout may be left
		/// out.
		/// </summary>
		public Property_TextEdit_Integer(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// For an integer stored in a data row column, with no propagation.
		/// </summary>
		public Property_TextEdit_Integer(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName)
			: this(extension, code, label, xml, layout, dataRowColumnName, false, IsValuePropagatedToTradeSetLegs.False)
		{
		}

		/// <summary>
		/// Has the same shape as the mandatory overload of Property_TextEdit_String, but here the
		/// bool sets HasThousandGroupSeparator. The data row column is null and the box is not
		/// always read-only.
		/// </summary>
		public Property_TextEdit_Integer(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, bool hasThousandGroupSeparator, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
		{
			this.HasThousandGroupSeparator = hasThousandGroupSeparator;
		}
	}

	public class Property_CheckBox : Property_LabelAndControl, IProperty_WithValue_Boolean
	{
		/// <summary>
		/// Settable after construction; no constructor here fills it.
		/// </summary>
		public BaseSupplementExtensionOptional ManagedBaseSupplementExtensionOptional { get; set; }

		public Property_CheckBox(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// Short form with no data row column; the box is not always read-only.
		/// </summary>
		public Property_CheckBox(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// For a check box stored in a data row column that may be read-only, with no propagation.
		/// </summary>
		public Property_CheckBox(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly)
			: this(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs.False)
		{
		}
	}

	public abstract class Property_ComboBox : Property_LabelAndControl, IProperty_WithValue_ItemList
	{
		/// <summary>
		/// True unless changed after construction; no constructor takes it.
		/// </summary>
		public bool AreTheDisplayedItemsSorted = true;

		/// <summary>
		/// Settable after construction; no constructor fills it.
		/// </summary>
		public IPropertySelectedBaseExtension ManagedPropertySelectedBaseExtension { get; set; }

		public Property_ComboBox(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	/// <summary>A combo box whose stored (hidden) items are shown under other (displayed) texts.</summary>
	public class Property_ComboBox_WithDisplayedItems_Constant : Property_ComboBox_WithDisplayedItems, IProperty_WithValue_ItemList_Constant
	{
		/// <summary>
		/// Both arrays are readonly references taken as given, so the fields cannot be reassigned,
		/// though their elements can still change.
		/// </summary>
		public readonly string[] HiddenItems;
		public readonly string[] DisplayedItems;
		public string SelectedItem { get; set; }

		public string[] Items
		{
			// Returns the hidden array, not DisplayedItems, so code that goes through
			// IProperty_WithValue_ItemList_Constant sees the stored values.
			get { return HiddenItems; }
		}

		public Property_ComboBox_WithDisplayedItems_Constant(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string[] hiddenItems, string[] displayedItems, string initialValue, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
			this.HiddenItems = hiddenItems;
			this.DisplayedItems = displayedItems;
			// SelectedItem starts as initialValue and stays settable afterwards.
			this.SelectedItem = initialValue;
		}

		/// <summary>
		/// Short form with no data row column and not always read-only.
		/// </summary>
		public Property_ComboBox_WithDisplayedItems_Constant(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string[] hiddenItems, string[] displayedItems, string initialValue, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, label, xml, layout, hiddenItems, displayedItems, initialValue, null, false, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	/// <summary>A combo box whose items are shown as they are stored.</summary>
	public class Property_ComboBox_WithoutDisplayedItems_Constant : Property_ComboBox_WithoutDisplayedItems, IProperty_WithValue_ItemList_Constant
	{
		/// <summary>
		/// Settable, unlike the readonly arrays of the displayed-items variant.
		/// </summary>
		public string[] Items { get; set; }
		public string SelectedItem { get; set; }

		public Property_ComboBox_WithoutDisplayedItems_Constant(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string[] items, string initialValue, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, label, xml, layout, dataRowColumnName, isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs)
		{
			this.Items = items;
			this.SelectedItem = initialValue;
		}

		/// <summary>
		/// Every argument after label may be omitted; items and initialValue then start as null.
		/// </summary>
		public Property_ComboBox_WithoutDisplayedItems_Constant(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, string[] items = null, string initialValue = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, label, xml, layout, items, initialValue, null, false, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	/// <summary>A button; its typed property's Click does the work.</summary>
	public class Property_Button : Property_WithControl
	{
		/// <summary>
		/// No XML adapter and no data row column are passed, so the button has no value of its own.
		/// </summary>
		public Property_Button(Extension extension, string code, string label, PropertyControlLayout layout)
			: base(extension, code, label, null, layout, null)
		{
		}
	}

	/// <summary>A read-only box on its own tab page showing an error text read from the XML.</summary>
	public class Property_ErrorMessage : Property_LabelAndControl, IProperty_WithValue_String
	{
		/// <summary>
		/// The caller gives no layout: a new PropertyControlLayout_TopLeft is built on the given
		/// tab page manager. The box is always read-only and has no data row column or propagation.
		/// </summary>
		public Property_ErrorMessage(Extension extension, string code, string label, PropertyXmlAdapter xml, TabPageControlManager tabPageControlManager)
			: base(extension, code, label, xml, new PropertyControlLayout_TopLeft(tabPageControlManager), null, true, IsValuePropagatedToTradeSetLegs.False)
		{
		}
	}

	/// <summary>A property without control that only holds a place in the layout chain.</summary>
	public class Property_IndirectLayout : Property_WithControlLayout
	{
		/// <summary>
		/// Hides the base field with a typed view of the same object. The cast holds as long as the
		/// field keeps the layout given to the constructor, which only accepts a
		/// PropertyControlLayout_IndirectLayout.
		/// </summary>
		public new PropertyControlLayout_IndirectLayout PropertyControlLayout
		{
			get { return (PropertyControlLayout_IndirectLayout)base.PropertyControlLayout; }
		}

		/// <summary>
		/// Passes no XML adapter and no data row column, so the property holds only its place in
		/// the layout.
		/// </summary>
		public Property_IndirectLayout(Extension extension, string code, PropertyControlLayout_IndirectLayout layout, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, null, layout, null)
		{
		}
	}

	/// <summary>A check-list combo box; each checked token is written as an XML node.</summary>
	public class Property_CheckedComboBoxEdit : Property_LabelAndControl, IProperty_WithValue_CheckedItemList
	{
		/// <summary>
		/// Built once by the constructor; the private setter lets callers read it but not replace
		/// it.
		/// </summary>
		public Dictionary<string, string> Tokens_XmlNodeNames { get; private set; }

		public Property_CheckedComboBoxEdit(Extension extension, string code, string label, PropertyXmlAdapter xml, PropertyControlLayout layout, string[][] tokens_XmlNodeNames)
			: base(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs.False)
		{
			// Property_WithValue_CheckedItemList.Build__Tokens_XmlNodeNames turns the jagged array
			// into this dictionary.
			this.Tokens_XmlNodeNames = Property_WithValue_CheckedItemList.Build__Tokens_XmlNodeNames(tokens_XmlNodeNames);
		}
	}

	#endregion

	#region WithoutControl

	/// <summary>
	/// Holds a string value with no layout and no control.
	/// </summary>
	public class Property_WithoutControl_String : Property_WithoutControl_WithValue, IProperty_WithValue_String
	{
		/// <summary>
		/// statistiqueName goes to the same base parameter that the other classes without control
		/// fill with their data row column name.
		/// </summary>
		public Property_WithoutControl_String(Extension extension, string code, PropertyXmlAdapter xml = null, string statistiqueName = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: base(extension, code, xml, statistiqueName, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// Lets a caller pass xml and a propagation value without naming statistiqueName.
		/// </summary>
		public Property_WithoutControl_String(Extension extension, string code, PropertyXmlAdapter xml, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: this(extension, code, xml, null, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	public class Property_WithoutControl_Integer : Property_WithoutControl_WithValue, IProperty_WithValue_Integer
	{
		/// <summary>
		/// Always true: the XML reading and writing (PropertyInstance_WithValue) give every integer
		/// that is not a text edit its group separators, so the value is read back with them.
		/// </summary>
		public bool HasThousandGroupSeparator { get { return true; } }

		/// <summary>
		/// Full form with a data row column.
		/// </summary>
		public Property_WithoutControl_Integer(Extension extension, string code, PropertyXmlAdapter xml, string dataRowColumnName, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, xml, dataRowColumnName, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// Short form: no data row column and, unless given, no propagation.
		/// </summary>
		public Property_WithoutControl_Integer(Extension extension, string code, PropertyXmlAdapter xml, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, xml, null, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	public class Property_WithoutControl_Boolean : Property_WithoutControl_WithValue, IProperty_WithValue_Boolean
	{
		/// <summary>
		/// Settable after construction; no constructor fills it, as with Property_CheckBox.
		/// </summary>
		public BaseSupplementExtensionOptional ManagedBaseSupplementExtensionOptional { get; set; }

		/// <summary>
		/// Full form with a data row column.
		/// </summary>
		public Property_WithoutControl_Boolean(Extension extension, string code, PropertyXmlAdapter xml, string dataRowColumnName, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, xml, dataRowColumnName, IsValuePropagatedToTradeSetLegs)
		{
		}

		public Property_WithoutControl_Boolean(Extension extension, string code, PropertyXmlAdapter xml = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
			: this(extension, code, xml, null, IsValuePropagatedToTradeSetLegs)
		{
		}

		/// <summary>
		/// For a value with neither an XML adapter nor a data row column.
		/// </summary>
		public Property_WithoutControl_Boolean(Extension extension, string code, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: this(extension, code, null, null, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	/// <summary>A value taken from a list, held without control.</summary>
	public abstract class Property_WithoutControl_ItemList : Property_WithoutControl_WithValue, IProperty_WithValue_ItemList
	{
		/// <summary>
		/// Settable after construction; no constructor fills it.
		/// </summary>
		public IPropertySelectedBaseExtension ManagedPropertySelectedBaseExtension { get; set; }

		public Property_WithoutControl_ItemList(Extension extension, string code, PropertyXmlAdapter xml, string dataRowColumnName, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, xml, dataRowColumnName, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	public class Property_WithoutControl_ItemList_Constant : Property_WithoutControl_ItemList, IProperty_WithValue_ItemList_Constant
	{
		public string[] Items { get; set; }
		public string SelectedItem { get; set; }

		/// <summary>
		/// xdefInitialValue becomes SelectedItem, in the same way initialValue does in the combo
		/// box constants.
		/// </summary>
		public Property_WithoutControl_ItemList_Constant(Extension extension, string code, PropertyXmlAdapter xml, string[] items, string xdefInitialValue, string dataRowColumnName, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: base(extension, code, xml, dataRowColumnName, IsValuePropagatedToTradeSetLegs)
		{
			this.Items = items;
			this.SelectedItem = xdefInitialValue;
		}

		/// <summary>
		/// Short form with no data row column.
		/// </summary>
		public Property_WithoutControl_ItemList_Constant(Extension extension, string code, PropertyXmlAdapter xml, string[] items, string xdefInitialValue, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs)
			: this(extension, code, xml, items, xdefInitialValue, null, IsValuePropagatedToTradeSetLegs)
		{
		}
	}

	#endregion
}
