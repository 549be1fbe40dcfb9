using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// One trade: its folder name and its XML documents. Only the string forms cross the wire; each
    /// string reads and writes the document beside it, so the two never disagree.
    /// </summary>
    [DataContract]
    public class TradePackage
    {
        [DataMember]
        public string TradeDirectoryName;

        [XmlIgnore]
        public XmlDocument Info;
        [XmlIgnore]
        public XmlDocument Swbml;
        [XmlIgnore]
        public XmlDocument Recipients;
        /// <summary>
        /// Null when the trade folder holds no swdml.xml. It stays on the client: no string form
        /// carries it.
        /// </summary>
        [XmlIgnore]
        public XmlDocument Swdml;

        [DataMember]
        public string InfoString
        {
            get { return XmlDocumentStrings.ToText(Info); }
            set { Info = XmlDocumentStrings.FromText(value); }
        }

        [DataMember]
        public string SwbmlString
        {
            get { return XmlDocumentStrings.ToText(Swbml); }
            set { Swbml = XmlDocumentStrings.FromText(value); }
        }

        [DataMember]
        public string RecipientsString
        {
            get { return XmlDocumentStrings.ToText(Recipients); }
            set { Recipients = XmlDocumentStrings.FromText(value); }
        }

        public TradePackage()
        {
        }

        /// <summary>
        /// Reads a trade folder as written by the client: info.xml, swbml.xml and recipients.xml,
        /// plus swdml.xml when present.
        /// </summary>
        public TradePackage(DirectoryInfo tradeDirectoryInfo)
        {
            TradeDirectoryName = tradeDirectoryInfo.Name;
            Info = XmlDocumentStrings.Load(Path.Combine(tradeDirectoryInfo.FullName, Constants.INFO_XML_FILENAME));
            Swbml = XmlDocumentStrings.Load(Path.Combine(tradeDirectoryInfo.FullName, Constants.SWBML_XML_FILENAME));
            Recipients = XmlDocumentStrings.Load(Path.Combine(tradeDirectoryInfo.FullName, Constants.RECIPIENTS_XML_FILENAME));
            string swdmlFileName = Path.Combine(tradeDirectoryInfo.FullName, "swdml.xml");
            if (File.Exists(swdmlFileName))
                Swdml = XmlDocumentStrings.Load(swdmlFileName);
        }

        public TradePackage(string tradeDirectoryName, XmlDocument info, XmlDocument swbml, XmlDocument recipients)
        {
            TradeDirectoryName = tradeDirectoryName;
            Info = info;
            Swbml = swbml;
            Recipients = recipients;
        }
    }

    /// <summary>
    /// The UTS form of a trade: the documents as XML strings, plus whether it may still be changed.
    /// </summary>
    [DataContract]
    public class TradePackage_UTS
    {
        [DataMember]
        public string InfoXmlString;
        [DataMember]
        public string RecipientsXmlString;
        [DataMember]
        public string SwbmlXmlString;
        /// <summary>
        /// If not enabled, it cannot be modified, copied, confirm, etc.
        /// </summary>
        [DataMember]
        public bool IsEnabled;
    }

    /// <summary>
    /// One trade set: its folder name, its info document and its TradeSet_EQ data set as XML. Only
    /// the string forms cross the wire.
    /// </summary>
    [DataContract]
    public class TradeSetPackage
    {
        [DataMember]
        public string TradeSetDirectoryName;

        [XmlIgnore]
        public XmlDocument Info;
        [XmlIgnore]
        public XmlDocument TradeSet_EQ_DataSet;

        [DataMember]
        public string InfoString
        {
            get { return XmlDocumentStrings.ToText(Info); }
            set { Info = XmlDocumentStrings.FromText(value); }
        }

        [DataMember]
        public string TradeSet_EQ_String
        {
            get { return XmlDocumentStrings.ToText(TradeSet_EQ_DataSet); }
            set { TradeSet_EQ_DataSet = XmlDocumentStrings.FromText(value); }
        }

        public TradeSetPackage()
        {
        }

        /// <summary>
        /// Reads a trade set folder as written by the client: info.xml and tradeSet_eq_dataSet.xml.
        /// </summary>
        public TradeSetPackage(DirectoryInfo tradeSetDirectoryInfo)
        {
            TradeSetDirectoryName = tradeSetDirectoryInfo.Name;
            Info = XmlDocumentStrings.Load(Path.Combine(tradeSetDirectoryInfo.FullName, Constants.INFO_XML_FILENAME));
            TradeSet_EQ_DataSet = XmlDocumentStrings.Load(Path.Combine(tradeSetDirectoryInfo.FullName, Constants.TRADESET_EQ_DATASET_XML_FILENAME));
        }

        public TradeSetPackage(string tradeSetDirectoryName, XmlDocument info, XmlDocument tradeSet_EQ_DataSet)
        {
            TradeSetDirectoryName = tradeSetDirectoryName;
            Info = info;
            TradeSet_EQ_DataSet = tradeSet_EQ_DataSet;
        }
    }

    /// <summary>
    /// The document/string conversions the packages share; null stays null both ways.
    /// </summary>
    internal static class XmlDocumentStrings
    {
        public static string ToText(XmlDocument xmlDocument)
        {
            return xmlDocument?.InnerXml;
        }

        public static XmlDocument FromText(string xml)
        {
            if (xml == null) return null;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            return xmlDocument;
        }

        public static XmlDocument Load(string fileName)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(fileName);
            return xmlDocument;
        }
    }
}
