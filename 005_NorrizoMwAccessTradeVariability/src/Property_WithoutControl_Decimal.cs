/*
 * Declares value-holding properties that have no control and no label: decimal, date and time
 * kinds built on Property_WithoutControl_WithValue, and a variable item list built on
 * Property_WithoutControl_ItemList. Each class only forwards its constructor arguments to its base
 * and is told apart by the value interfaces it implements. Every class has a short overload that
 * chains to the full constructor with a null data-row column name; none takes a layout or a
 * read-only flag.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;


namespace Norrizo.MwAccess.TradeVariability
{
    public class Property_WithoutControl_Decimal : Property_WithoutControl_WithValue, IProperty_WithValue_Decimal
    {
        
        /// <summary>
        /// Takes no label, layout or read-only flag, unlike the control-backed properties; only
        /// extension, code, XML adapter, column name and propagation flag reach the base.
        /// </summary>
        public Property_WithoutControl_Decimal(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, string dataRowColumnName, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, propertyXmlAdapter, dataRowColumnName, isValuePropagatedToTradeSetLegs)
        {
        }

        public Property_WithoutControl_Decimal(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, propertyXmlAdapter, null, isValuePropagatedToTradeSetLegs)
        {
        }

    }

    /// <summary>
    /// Same constructor shape as Property_WithoutControl_Decimal, but typed through
    /// IProperty_WithValue_Date.
    /// </summary>
    public class Property_WithoutControl_Date : Property_WithoutControl_WithValue, IProperty_WithValue_Date
    {

        public Property_WithoutControl_Date(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, string dataRowColumnName, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, propertyXmlAdapter, dataRowColumnName, isValuePropagatedToTradeSetLegs)
        {
        }

        public Property_WithoutControl_Date(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, propertyXmlAdapter, null, isValuePropagatedToTradeSetLegs)
        {
        }

    }

    /// <summary>
    /// Same shape again, typed through IProperty_WithValue_Time.
    /// </summary>
    public class Property_WithoutControl_Time : Property_WithoutControl_WithValue, IProperty_WithValue_Time
    {

        public Property_WithoutControl_Time(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, string dataRowColumnName, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, propertyXmlAdapter, dataRowColumnName, isValuePropagatedToTradeSetLegs)
        {
        }

        public Property_WithoutControl_Time(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, propertyXmlAdapter, null, isValuePropagatedToTradeSetLegs)
        {
        }

    }

    /// <summary>
    /// Implements both IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems and
    /// IProperty_WithValue_ItemList_Variable, so a type test against either interface used by the
    /// combo-box _Variable classes succeeds for this control-less property.
    /// </summary>
    public class Property_WithoutControl_ItemList_Variable : Property_WithoutControl_ItemList, IProperty_WithValue_ItemList_Variable_WithoutDisplayedItems, IProperty_WithValue_ItemList_Variable
    {

        public Property_WithoutControl_ItemList_Variable(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, string dataRowColumnName, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, propertyXmlAdapter, dataRowColumnName, isValuePropagatedToTradeSetLegs)
        {
        }

        public Property_WithoutControl_ItemList_Variable(Extension extension, string code, PropertyXmlAdapter propertyXmlAdapter, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, propertyXmlAdapter, null, isValuePropagatedToTradeSetLegs)
        {
        }

    }

}
