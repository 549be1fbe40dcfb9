/*
 * Pairs an XmlDocument with the XmlNamespaceManager that goes with it.
 */
using System.Xml;

namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlDocumentPackage
    {
        public XmlDocument XmlDocument;
        public XmlNamespaceManager XmlNamespaceManager;

        public XmlDocumentPackage(XmlDocument xmlDocument, XmlNamespaceManager xmlNamespaceManager)
        {
            XmlDocument = xmlDocument;
            XmlNamespaceManager = xmlNamespaceManager;
        }

        /// <summary>
        /// The one-argument form leaves XmlNamespaceManager null.
        /// </summary>
        public XmlDocumentPackage(XmlDocument xmlDocument) : this(xmlDocument, null)
        {
        }
    }
}
