/*
 * Declares four combo-box property types on top of Property_ComboBox, split into a
 * with-displayed-items branch and a without-displayed-items branch, each with an abstract base and
 * a concrete _Variable subclass. None of them adds fields or behaviour: every constructor forwards
 * its arguments unchanged to the next class up, so construction always ends in Property_ComboBox.
 * The concrete classes differ from their bases only in the interface they implement, which lets
 * callers tell the two item-list kinds apart by type. Each class also has a shorter overload that
 * chains to its full constructor with a null data-row column name and isAlwaysReadOnly set to
 * false.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using DevExpress.XtraLayout;
using DevExpress.Utils.Extensions;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Abstract, so only subclasses such as Property_ComboBox_WithoutDisplayedItems_Variable are
    /// constructed; it adds no members of its own.
    /// </summary>
    public abstract class Property_ComboBox_WithoutDisplayedItems : Property_ComboBox
    {
        public Property_ComboBox_WithoutDisplayedItems(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        /// <summary>
        /// Shorthand for a property with no data-row column name that is not always read-only; the
        /// propagation flag must still be given explicitly.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, label, propertyXmlAdapter, propertyControlLayout, null, false, isValuePropagatedToTradeSetLegs)
        {
        }

    }

    /// <summary>
    /// Implements IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems rather than
    /// IProperty_WithValue_ItemList_Variable, which is the only thing that separates it by type
    /// from Property_ComboBox_WithDisplayedItems_Variable.
    /// </summary>
    public class Property_ComboBox_WithoutDisplayedItems_Variable : Property_ComboBox_WithoutDisplayedItems, IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems
    {

        public Property_ComboBox_WithoutDisplayedItems_Variable(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        /// <summary>
        /// Unlike the other short overloads in this file, xml, layout and the propagation flag are
        /// optional, defaulting to null, null and IsValuePropagatedToTradeSetLegs.False, so a call
        /// with just extension, code and label compiles.
        /// </summary>
        public Property_ComboBox_WithoutDisplayedItems_Variable(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
            : this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
        {
        }

    }

    public abstract class Property_ComboBox_WithDisplayedItems : Property_ComboBox
    {
        public Property_ComboBox_WithDisplayedItems(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        public Property_ComboBox_WithDisplayedItems(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, label, propertyXmlAdapter, propertyControlLayout, null, false, isValuePropagatedToTradeSetLegs)
        {
        }

    }

    /// <summary>
    /// Implements IProperty_WithValue_ItemList_Variable; its short overload has no optional
    /// parameters, so callers must pass the XML adapter, layout and propagation flag.
    /// </summary>
    public class Property_ComboBox_WithDisplayedItems_Variable : Property_ComboBox_WithDisplayedItems, IProperty_WithValue_ItemList_Variable
    {

        public Property_ComboBox_WithDisplayedItems_Variable(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        public Property_ComboBox_WithDisplayedItems_Variable(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, label, propertyXmlAdapter, propertyControlLayout, null, false, isValuePropagatedToTradeSetLegs)
        {
        }

    }

}
