using System;
using System.Globalization;
using System.Xml;

namespace Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess
{
    // ReSharper disable once UnusedMember.Global
    public static class XmlToolkit
    {
        /// <summary>
        /// Read a xml value from an xml element
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementNameList">path to the node we want to read like "My/Nested/Node"</param>
        /// <returns>the element inner text value</returns>
        // ReSharper disable once UnusedMember.Global
        public static string ReadXmlElement_string(XmlNode parentXmlNode, params string[] elementNameList)
        {
            // With no names given, the walk never moves and the parent's own inner XML is
            // returned.
            XmlNode elementXmlNode = parentXmlNode;
            foreach (string elementName in elementNameList)
            {
                // Each name is an XPath expression evaluated relative to the node found so far, so
                // one name can itself hold a nested path like "My/Nested/Node".
                elementXmlNode = elementXmlNode.SelectSingleNode(elementName);
                // A missing step at any depth returns null rather than throwing.
                if (elementXmlNode == null)
                    return null;
            }

            // InnerXml rather than InnerText, so child markup and escapes come back as written: "a
            // &amp; b" stays escaped.
            return elementXmlNode.InnerXml;
        }

        /// <summary>
        /// Simplifies the usage to retrieve an integer from an xml element
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementName">name of the node to read</param>
        /// <returns>the element inner text converted to an integer</returns>
        public static int ReadXmlElement_int(XmlNode parentXmlNode, string elementName)
        {
            string stringValue = ReadXmlElement_string(parentXmlNode, elementName);

            // A missing element gives null, which fails TryParse and so throws here.
            // NumberStyles.Number accepts a sign, white space and thousands separators: "1,234"
            // reads as 1234, "12.0" as 12, while "12.5" fails.
            if (!int.TryParse(stringValue, NumberStyles.Number, CultureInfo.InvariantCulture, out int intValue))
                throw new ApplicationException("Unable to convert '" + stringValue + "' to an integer.");

            return intValue;
        }

        /// <summary>
        /// Simplifies the usage to retrieve an integer from an xml element
        /// or return null
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementName">one or several name of the node to read (read the element in sub node if more than 1 elements are given)</param>
        /// <returns>the element inner text converted to an integer</returns>
        public static int? ReadXmlElement_int_(XmlNode parentXmlNode, params string[] elementName)
        {
            string stringValue = ReadXmlElement_string(parentXmlNode, elementName);

            // An absent or empty element maps to null; only present text that is not a whole
            // number throws.
            if (stringValue == "" || stringValue == null)
                return null;

            if (!int.TryParse(stringValue, NumberStyles.Number, CultureInfo.InvariantCulture, out int intValue))
                throw new ApplicationException("Unable to convert '" + stringValue + "' to an integer.");

            return intValue;
        }
        /// <summary>
        /// Read a c# boolean from an xml element
        /// "true" ou "True"  ==>   true
        /// "false" ou "False"  ==>  false
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementName">name of the node to read</param>
        /// <returns>the element inner text converted to a c# bool</returns>
        public static bool? ReadXmlElement_bool(XmlNode parentXmlNode, string elementName)
        {
            string stringValue = ReadXmlElement_string(parentXmlNode, elementName);

            if (string.IsNullOrEmpty(stringValue)) return null;

            // The comparison ignores case, so "TRUE" is accepted too, while "1" or "yes" throw.
            if (stringValue.ToLower() == "true") return true;
            if (stringValue.ToLower() == "false") return false;

            throw new Exception("Can not cast " + elementName + " as bool " + stringValue);
        }

        /// <summary>
        /// Simplifies the usage to retrieve an decimal from an xml element
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementName">name of the node to read</param>
        /// <returns>the element inner text converted to an decimal</returns>
        public static decimal ReadXmlElement_decimal(XmlNode parentXmlNode, string elementName)
        {
            string stringValue = ReadXmlElement_string(parentXmlNode, elementName);

            // A missing element throws here instead of giving zero. Invariant culture means
            // "1,234.5" reads as 1234.5 whatever the machine locale.
            if (!decimal.TryParse(stringValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decimalValue))
                throw new ApplicationException("Unable to convert '" + stringValue + "' to a decimal number.");

            return decimalValue;
        }

        /// <summary>
        /// Simplifies the usage to retrieve an decimal from an xml element
        /// or return null
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementName">one or several name of the node to read (read the element in sub node if more than 1 elements are given)</param>
        /// <returns>the element inner text converted to an decimal</returns>
        public static decimal? ReadXmlElement_decimal_(XmlNode parentXmlNode, params string[] elementName)
        {
            string stringValue = ReadXmlElement_string(parentXmlNode, elementName);

            if (stringValue == "" || stringValue == null)
                return null;

            if (!decimal.TryParse(stringValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decimalValue))
                throw new ApplicationException("Unable to convert '" + stringValue + "' to a decimal number.");

            return decimalValue;
        }

        /// <summary>
        /// Simplifies the usage to retrieve a datetime from an xml element
        /// </summary>
        /// <param name="parentXmlNode">the parent node of the element we want to read</param>
        /// <param name="elementName">name of the node to read</param>
        /// <returns>the element inner text converted to a datetime</returns>
        public static DateTime ReadXmlElement_DateTime(XmlNode parentXmlNode, string elementName)
        {
            string stringValue = ReadXmlElement_string(parentXmlNode, elementName);

            // Invariant culture fixes month-before-day order, which matches what the DateTime
            // writer below produces.
            if (!DateTime.TryParse(stringValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateTimeValue))
                throw new ApplicationException("Unable to convert '" + stringValue + "' to datetime.");

            return dateTimeValue;
        }

        /// <summary>
        /// Simplifies the usage to add a sub node with a value in a xml structure
        /// If the node already exists, it is updated
        /// </summary>
        /// <param name="parentXmlNode">the parent node where the node will be added or update</param>
        /// <param name="elementName">name of the node to add or update</param>
        /// <param name="elementValue">text value of the node to add or update</param>
        // ReSharper disable once UnusedMember.Global
        public static void WriteXmlElement(XmlNode parentXmlNode, string elementName, string elementValue)
        {
            // elementName is used as an XPath here, but when no node is found it goes to
            // CreateElement, which needs a single valid element name.
            XmlNode subElementNode = parentXmlNode.SelectSingleNode(elementName);
            if (subElementNode == null)
            {
                XmlElement newNode = parentXmlNode.OwnerDocument.CreateElement(elementName);
                newNode.InnerText = elementValue;
                parentXmlNode.AppendChild(newNode);
            }
            else
            {
                // Setting InnerText replaces all existing children of the element with one text
                // node.
                subElementNode.InnerText = elementValue;
            }
        }
        /// <summary>
        /// Simplifies the usage to add a sub node with a value in a xml structure
        /// </summary>
        /// <param name="parentXmlNode">the parent node where the node will be added</param>
        /// <param name="elementName">name of the node to add</param>
        /// <param name="elementValue">text value of the node to add</param>
        public static void WriteXmlElement(XmlNode parentXmlNode, string elementName, decimal? elementValue)
        {
            // Like the string overload, an existing element of that name is replaced rather than
            // duplicated.
            string stringValue = null;
            if (elementValue != null)
                stringValue = ((decimal)elementValue).ToString(CultureInfo.InvariantCulture);

            XmlElement newNode = parentXmlNode.OwnerDocument.CreateElement(elementName);
            // A null value leaves an empty element, which ReadXmlElement_decimal_ reads back as
            // null.
            if (stringValue != null)
                newNode.InnerText = stringValue;
            ReplaceOrAppend(parentXmlNode, elementName, newNode);
        }

        private static void ReplaceOrAppend(XmlNode parentXmlNode, string elementName, XmlNode newNode)
        {
            XmlNode oldNode = parentXmlNode.SelectSingleNode(elementName);
            if (oldNode != null && oldNode.ParentNode != null)
                oldNode.ParentNode.ReplaceChild(newNode, oldNode);
            else
                parentXmlNode.AppendChild(newNode);
        }
        /// <summary>
        /// Simplifies the usage to add a sub node with a value in a xml structure
        /// </summary>
        /// <param name="parentXmlNode">the parent node where the node will be added</param>
        /// <param name="elementName">name of the node to add</param>
        /// <param name="elementValue">text value of the node to add</param>
        public static void WriteXmlElement(XmlNode parentXmlNode, string elementName, decimal elementValue)
        {
            // Invariant culture keeps the dot separator: 1234.5m is written "1234.5", never
            // "1234,5".
            string stringValue = elementValue.ToString(CultureInfo.InvariantCulture);

            XmlElement newNode = parentXmlNode.OwnerDocument.CreateElement(elementName);
            newNode.InnerText = stringValue;
            ReplaceOrAppend(parentXmlNode, elementName, newNode);
        }
        /// <summary>
        /// Simplifies the usage to add a sub node with a value in a xml structure
        /// </summary>
        /// <param name="parentXmlNode">the parent node where the node will be added</param>
        /// <param name="elementName">name of the node to add</param>
        /// <param name="elementValue">text value of the node to add</param>
        // ReSharper disable once UnusedMember.Global
        public static void WriteXmlElement(XmlNode parentXmlNode, string elementName, DateTime elementValue)
        {
            // The invariant general format is "MM/dd/yyyy HH:mm:ss", so fractional seconds and the
            // DateTime Kind are not written.
            string stringValue = elementValue.ToString(CultureInfo.InvariantCulture);

            XmlElement newNode = parentXmlNode.OwnerDocument.CreateElement(elementName);
            newNode.InnerText = stringValue;
            ReplaceOrAppend(parentXmlNode, elementName, newNode);
        }
    }
}
