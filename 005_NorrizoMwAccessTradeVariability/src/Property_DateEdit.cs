/*
 * Declares a date property shown as a label with an editing control, typed through
 * IProperty_WithValue_Date; both constructors only forward to Property_LabelAndControl, the short
 * one with a null data-row column name and isAlwaysReadOnly false.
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
    public class Property_DateEdit : Property_LabelAndControl, IProperty_WithValue_Date
    {
        public Property_DateEdit(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly,IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        /// <summary>
        /// Only extension, code and label are required here; omitted xml, layout and propagation
        /// arguments become null, null and IsValuePropagatedToTradeSetLegs.False.
        /// </summary>
        public Property_DateEdit(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
            : this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
        {
        }

    }
}
