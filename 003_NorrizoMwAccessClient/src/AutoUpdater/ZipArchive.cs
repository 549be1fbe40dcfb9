/*
 * Builds a zip archive in memory at the highest compression level from files or byte arrays.
 * Entries are written one after another as they are added. Finish closes both streams and returns
 * the archive bytes, so it must be the last call before Dispose.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace AutoUpdater
{
    public class ZipArchive:IDisposable
    {
        private MemoryStream zippedMemoryStream;
        private ZipOutputStream archive;

        public ZipArchive()
        {
            zippedMemoryStream = new MemoryStream();
            archive = new ZipOutputStream(zippedMemoryStream);
            archive.SetLevel(9); // Best compression
        }

        public void AddFile(string fileWithFullPath)
        {
            AddFile(fileWithFullPath, Path.GetFileName(fileWithFullPath));
        }

        public void AddFile(string fileWithFullPath, string zipFileName)
        {
            byte[] fileContent;
            // Opening read-only with read sharing lets a file that is already open for reading
            // elsewhere still be added.
            using (var fs = new FileStream(fileWithFullPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                fileContent = readAllBytes(fs);
            }

            Add(fileContent, zipFileName);
        }

        public void Add(byte[] fileContent, string fileName)
        {
            ZipEntry ze = new ZipEntry(fileName);
            ze.DateTime = DateTime.Now;
            ze.Size = fileContent.Length;
            archive.PutNextEntry(ze);
            archive.Write(fileContent, 0, fileContent.Length);
        }

        public byte[] Finish()
        {
            archive.Finish();
            archive.Close();
            byte[] zip = zippedMemoryStream.ToArray();
            zippedMemoryStream.Close();

            return zip;
        }

        public void Dispose()
        {
            archive.Dispose();
            zippedMemoryStream.Dispose();
        }

        /// <summary>
        /// Copies the stream to its end in 16 KB reads, so an empty stream yields an empty array.
        /// </summary>
        private byte[] readAllBytes(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

    }
}
