/*
 * Pairs a name and a version with an XML document, and sends the document through data-contract
 * serialization as gzip-compressed UTF-8 bytes. XmlDocument is not a data member. The ZippedXml
 * getter compresses it, and the setter rebuilds it on deserialization. The DataSet constructor
 * fills it from the DataSet's XML output.
 */
#region

using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.ZipXml;
using log4net;
using System.Text;
using System.Data;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace Norrizo.MwAccess.MwAccessCommon
{
    [DataContract]
    public class XmlDocumentWithNameAndVersion
    {
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        [DataMember]
        public string Name;
        [DataMember]
        public string Version;
        [XmlIgnore]
        public XmlDocument XmlDocument;

        [DataMember]
        public byte[] ZippedXml
        {
            get
            {
                // A missing document is serialized as null bytes, so the receiving side also ends
                // up with a null document.
                if (XmlDocument != null)
                {
                    byte[] rslt;
                    using (var ms = new MemoryStream())
                    {
                        using (var gzipStream = new GZipOutputStream(ms))
                        using (var binaryWriter = new BinaryWriter(gzipStream))
                        {
                            var zipme = Encoding.UTF8.GetBytes(XmlDocument.InnerXml);
                            // BinaryWriter.Write(byte[]) writes the raw bytes with no length
                            // prefix, so the payload is plain gzip of the XML text.
                            binaryWriter.Write(zipme);
                            // Finish writes the gzip trailer into ms. ToArray runs after the
                            // writers are disposed, so the result holds the whole compressed
                            // stream.
                            gzipStream.Finish();
                        }
                        rslt = ms.ToArray();
                    }
                    return rslt;
                }
                else
                    return null; 
            }
            set
            {
                if (value != null)
                {
                    // Logs the compressed size in kilobytes, e.g. 2048 bytes gives "2.00".
                    log.Info("Load " + Name + " zippped in " + ((value.Length * 1.0)/1024.0).ToString("0.00") + " Ko");
                    var zipXmlHelper = new ZipXml();
                    // The decompressed text must be well-formed XML, or LoadXml throws during
                    // deserialization.
                    var xmlString = zipXmlHelper.GUnzipMem(value);
                    XmlDocument = new XmlDocument();
                    XmlDocument.LoadXml(xmlString);
                }
                else
                    this.XmlDocument = null;
            }
        }

        public XmlDocumentWithNameAndVersion()
        {
        }
        public XmlDocumentWithNameAndVersion(string name, string version, XmlDocument xmlDocument)
        {
            this.Name = name;
            
            Version = version;
            XmlDocument = xmlDocument;
        }

        public XmlDocumentWithNameAndVersion(string name, string version, DataSet ds)
        {
            this.Name = name;
            Version = version;
            XmlDocument = new XmlDocument();
            using (var s = new MemoryStream())
            {
                ds.WriteXml(s);
                // WriteXml leaves the stream positioned at its end, so it must be rewound before
                // Load can read what was written.
                s.Seek(0, SeekOrigin.Begin);
                XmlDocument.Load(s);
            }
        }

    }
}
