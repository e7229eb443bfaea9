using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DocumentOprations
{
    /// <summary>
    /// Turns an OpenXPS package into an XPS one, which XpsDocument can read: the two differ only
    /// in the namespace of their markup and relationship types.
    /// </summary>
    public static class OxpsConverter
    {
        private const string OxpsNamespace = "http://schemas.openxps.org/oxps/v1.0";
        private const string XpsNamespace = "http://schemas.microsoft.com/xps/2005/06";
        private static readonly string[] MarkupExtensions = { ".fdseq", ".fdoc", ".fpage", ".dict", ".rels" };

        #region Functions
        /// <summary>
        /// Copies the package part by part: the markup parts with the namespace rewritten, every
        /// other part byte for byte.
        /// </summary>
        public static void ToXps(string oxpsPath, string xpsPath)
        {
            using (ZipArchive source = ZipFile.OpenRead(oxpsPath))
            using (ZipArchive target = new ZipArchive(File.Create(xpsPath), ZipArchiveMode.Create))
            {
                foreach (ZipArchiveEntry entry in source.Entries)
                {
                    using (Stream input = entry.Open())
                    using (Stream output = target.CreateEntry(entry.FullName).Open())
                    {
                        string extension = Path.GetExtension(entry.FullName).ToLowerInvariant();
                        if (Array.IndexOf(MarkupExtensions, extension) < 0)
                        {
                            input.CopyTo(output);
                            continue;
                        }
                        // The reader keeps the part's own encoding, byte order mark included.
                        using (StreamReader reader = new StreamReader(input, new UTF8Encoding(false)))
                        {
                            string markup = reader.ReadToEnd().Replace(OxpsNamespace, XpsNamespace);
                            using (StreamWriter writer = new StreamWriter(output, reader.CurrentEncoding))
                            {
                                writer.Write(markup);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
