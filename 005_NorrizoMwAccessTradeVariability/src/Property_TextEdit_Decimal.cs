/*
 * Declares a decimal text-edit property on top of Property_TextEdit, typed through
 * IProperty_WithValue_Decimal, with an optional-argument overload defaulting to no column name,
 * not read-only and no propagation.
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
    public class Property_TextEdit_Decimal : Property_TextEdit, IProperty_WithValue_Decimal
    {
        /// <summary>
        /// Neither constructor sets this mask, so it starts as null on every new instance.
        /// </summary>
        public string DevExpressEditMask;

        public Property_TextEdit_Decimal(Extension extension, string code, string label, PropertyXmlAdapter propertyXmlAdapter, PropertyControlLayout propertyControlLayout, string dataRowColumnName, Boolean isAlwaysReadOnly,IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
            : base(extension, code, label, propertyXmlAdapter, propertyControlLayout, dataRowColumnName, isAlwaysReadOnly, isValuePropagatedToTradeSetLegs)
        {
        }

        /// <summary>
        /// Chains with a null data-row column name and isAlwaysReadOnly false; omitted xml and
        /// layout default to null and propagation to IsValuePropagatedToTradeSetLegs.False.
        /// </summary>
        public Property_TextEdit_Decimal(Extension extension, string code, string label, PropertyXmlAdapter xml = null, PropertyControlLayout layout = null, IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs = IsValuePropagatedToTradeSetLegs.False)
            : this(extension, code, label, xml, layout, null, false, IsValuePropagatedToTradeSetLegs)
        {
        }

    }
}
