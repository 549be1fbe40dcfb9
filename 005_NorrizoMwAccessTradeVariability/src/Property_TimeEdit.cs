/*
 * Declares a time property shown as a label with a control, typed through
 * IProperty_WithValue_Time; its constructors add nothing beyond forwarding to
 * Property_LabelAndControl.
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
    public class Property_TimeEdit : Property_LabelAndControl, IProperty_WithValue_Time
    {
        public Property_TimeEdit(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly,IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        /// <summary>
        /// Fills in a null data-row column name and isAlwaysReadOnly false; unlike the matching
        /// Property_DateEdit overload, every parameter here is required, including the XML adapter,
        /// layout and propagation flag.
        /// </summary>
        public Property_TimeEdit(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : this(extension, code, label, propertyXmlAdapter, propertyControlLayout, null, false, isValuePropagatedToTradeSetLegs)
        {
        }

    }
}
