using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;

namespace ICSharpCode.SharpZipLib.ZipXml
{
    /// <summary>
    /// Project code (not part of the SharpZipLib package): reads back the gzip-compressed XML that
    /// XmlDocumentWithNameAndVersion.ZippedXml writes.
    /// </summary>
    public class ZipXml
    {
        /// <summary>
        /// Decompresses a gzip stream held in memory and returns its content as UTF-8 text.
        /// </summary>
        public string GUnzipMem(byte[] zipped)
        {
            using (var input = new GZipInputStream(new MemoryStream(zipped)))
            using (var reader = new StreamReader(input, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
