/*
 * Converts one DataTable cell value into the text stored in an XML node. The column description at
 * the given index chooses the conversion by data type and an optional FormatOfXmlValue. Every
 * numeric and date conversion uses the invariant culture, so the XML text does not depend on the
 * machine's regional settings. Empty cells become an empty string.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public

    static partial class PropertyInstance_WithValue_DataTable
    {
        /// <summary>
        /// cellValue must be boxed as exactly the CLR type that its column's DataType expects
        /// (decimal, long, bool, string or DateTime). Unboxing to another type, such as an int in a
        /// Long column, throws InvalidCastException.
        /// </summary>
        public

        static
        string

        ConvertCellValueToXmlNodeInnerText(IPropertyInstance_WithValue_DataTable propertyInstance, object cellValue, int columnId)
        {
            // Null, DBNull and the empty string all map to an empty string before the column
            // description is read, so such cells never reach the type-specific casts.
            if (   cellValue == null
                || cellValue == DBNull.Value
                || (   cellValue is string
                    && (string)cellValue == ""
                   )
               )
            {
                return "";
            }

            // columnId is used directly as the index into Property.DataTableColumnDescriptions, so
            // it must follow the column order there.
            DataTableColumnDescription columnDescription = propertyInstance.Property.DataTableColumnDescriptions[columnId];

            DataTableColumnDataType dataType = columnDescription.DataType;

            string xmlInnerText;

            switch (dataType)
            {
                case DataTableColumnDataType.Decimal:

                    decimal xmlInnerText_decimal = (decimal)cellValue;

                    if (columnDescription.FormatOfXmlValue == null)
                    {
                        // The default decimal format keeps at least two and at most seven
                        // decimals: 3 gives '3.00', 1.5 gives '1.50', and 1.23456789 rounds to
                        // '1.2345679'.
                        xmlInnerText = xmlInnerText_decimal.ToString("####################0.00#####", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (columnDescription.FormatOfXmlValue.StartsWith("%"))
                    {
                        // A format of '%' followed by a count writes the value divided by 100,
                        // with two plus that many decimals. With '%2', 12.5 becomes 0.125, the
                        // format becomes '0.0000' and the text is '0.1250'. The text after '%'
                        // must parse as an integer, or int.Parse throws.
                        int decimalPartSize = int.Parse(columnDescription.FormatOfXmlValue.Substring(1));

                        string format = "0.00";

                        for (int i = 0; i < decimalPartSize; i++)
                        {
                            format += "0";
                        }

                        xmlInnerText_decimal /= new decimal(100);

                        xmlInnerText = xmlInnerText_decimal.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Commas are stripped from any other custom format, so no group separators
                        // appear: '#,##0.00' becomes '###0.00', and 1234.5 gives '1234.50'.
                        string format = columnDescription.FormatOfXmlValue.Replace(",", "");

                        xmlInnerText = xmlInnerText_decimal.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    break;

                case DataTableColumnDataType.Long:

                    long xmlInnerText_long = (long)cellValue;

                    if (columnDescription.FormatOfXmlValue == null)
                    {
                        // Without a format, long values are written as plain invariant digits; -42
                        // gives '-42'.
                        xmlInnerText = xmlInnerText_long.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        xmlInnerText = xmlInnerText_long.ToString(columnDescription.FormatOfXmlValue, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    break;

                case DataTableColumnDataType.Bool:

                    bool xmlInnerText_bool = (bool)cellValue;

                    // Booleans are written in lower case, unlike bool.ToString, which gives 'True'
                    // or 'False'.
                    xmlInnerText = (xmlInnerText_bool ? "true" : "false");

                    break;

                case DataTableColumnDataType.String:

                    string xmlInnerText_string = (string)cellValue;

                    xmlInnerText = xmlInnerText_string;

                    break;

                case DataTableColumnDataType.Date:

                    DateTime xmlInnerText_dateTime = (DateTime)cellValue;

                    if (columnDescription.FormatOfXmlValue == null)
                    {
                        // The time-of-day part is dropped before formatting, including when a
                        // custom format is used below.
                        xmlInnerText = xmlInnerText_dateTime.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        xmlInnerText = xmlInnerText_dateTime.Date.ToString(columnDescription.FormatOfXmlValue, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    break;

                case DataTableColumnDataType.Time:

                    DateTime xmlInnerText_timeTime = (DateTime)cellValue;

                    if (columnDescription.FormatOfXmlValue == null)
                    {
                        // HH is the 24-hour clock, so 2:05:09 PM gives '14:05:09'.
                        xmlInnerText = xmlInnerText_timeTime.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        xmlInnerText = xmlInnerText_timeTime.ToString(columnDescription.FormatOfXmlValue, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    break;

                case DataTableColumnDataType.HoursMinutes:

                    DateTime xmlInnerText_hoursMinutes = (DateTime)cellValue;

                    if (columnDescription.FormatOfXmlValue == null)
                    {
                        // Same 24-hour clock without seconds: 2:05 PM gives '14:05'.
                        xmlInnerText = xmlInnerText_hoursMinutes.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        xmlInnerText = xmlInnerText_hoursMinutes.ToString(columnDescription.FormatOfXmlValue, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    break;

                case DataTableColumnDataType.DateTime:

                    DateTime xmlInnerText_dateTime2 = (DateTime)cellValue;

                    if (columnDescription.FormatOfXmlValue == null)
                    {
                        // Unlike the Date case, the time part is kept: the default writes both
                        // date and 24-hour time.
                        xmlInnerText = xmlInnerText_dateTime2.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        xmlInnerText = xmlInnerText_dateTime2.ToString(columnDescription.FormatOfXmlValue, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    break;

                default:

                    // Any DataType not handled above throws an exception that carries no message.
                    throw new Exception();
            }

            return xmlInnerText;
        }
    }
}
