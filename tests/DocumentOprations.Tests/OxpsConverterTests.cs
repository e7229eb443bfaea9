/*
 * Tests OxpsConverter.ToXps end to end by building a small OpenXPS package in a fresh temporary
 * folder, with four markup parts and one binary image part, converting it, and reading the output
 * back. The asserts require the namespace to be rewritten both in xmlns declarations and inside
 * relationship Type values, no OpenXPS namespace left in any markup part, and the image bytes to
 * arrive unchanged.
 */
using System.IO;
using System.IO.Compression;
using Xunit;

namespace DocumentOprations.Tests
{
    public class OxpsConverterTests
    {
        private const string OxpsNamespace = "http://schemas.openxps.org/oxps/v1.0";

        [Fact]
        public void ToXps_RewritesTheMarkupNamespaceAndCopiesOtherPartsUnchanged()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string oxpsPath = Path.Combine(folder, "document.oxps");
            string xpsPath = Path.Combine(folder, "document.xps");
            // 0xFF is never valid in UTF-8, so a text round trip would alter this array and fail
            // the equality check at the end.
            byte[] image = { 0x89, 0x50, 0x4E, 0x47, 0xFF, 0xFE, 0x00, 0xC3 };
            using (ZipArchive package = ZipFile.Open(oxpsPath, ZipArchiveMode.Create))
            {
                // The Type value only starts with the OpenXPS namespace, so checking this part
                // shows that the plain string replace also reaches attribute values.
                WritePart(package, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"R1\" Type=\"" + OxpsNamespace + "/fixedrepresentation\" Target=\"/FixedDocumentSequence.fdseq\" /></Relationships>");
                WritePart(package, "FixedDocumentSequence.fdseq", "<FixedDocumentSequence xmlns=\"" + OxpsNamespace + "\"><DocumentReference Source=\"/Documents/1/FixedDocument.fdoc\" /></FixedDocumentSequence>");
                WritePart(package, "Documents/1/FixedDocument.fdoc", "<FixedDocument xmlns=\"" + OxpsNamespace + "\"><PageContent Source=\"Pages/1.fpage\" /></FixedDocument>");
                WritePart(package, "Documents/1/Pages/1.fpage", "<FixedPage xmlns=\"" + OxpsNamespace + "\" Width=\"816\" Height=\"1056\" xml:lang=\"en-US\" />");
                // A .png part is outside the converter's markup extensions, so it must take the
                // byte-copy path.
                using (Stream stream = package.CreateEntry("Documents/1/Resources/Images/1.png").Open())
                {
                    stream.Write(image);
                }
            }

            OxpsConverter.ToXps(oxpsPath, xpsPath);

            using (ZipArchive result = ZipFile.OpenRead(xpsPath))
            {
                Assert.Contains("Type=\"http://schemas.microsoft.com/xps/2005/06/fixedrepresentation\"", ReadPart(result, "_rels/.rels"));
                Assert.Contains("<FixedPage xmlns=\"http://schemas.microsoft.com/xps/2005/06\"", ReadPart(result, "Documents/1/Pages/1.fpage"));
                foreach (string markupPart in new[] { "_rels/.rels", "FixedDocumentSequence.fdseq", "Documents/1/FixedDocument.fdoc", "Documents/1/Pages/1.fpage" })
                {
                    Assert.DoesNotContain(OxpsNamespace, ReadPart(result, markupPart));
                }
                using (MemoryStream copied = new MemoryStream())
                {
                    result.GetEntry("Documents/1/Resources/Images/1.png")!.Open().CopyTo(copied);
                    Assert.Equal(image, copied.ToArray());
                }
            }
            Directory.Delete(folder, true);
        }

        private static void WritePart(ZipArchive package, string name, string markup)
        {
            // StreamWriter's default encoding is UTF-8 without a byte order mark, so every markup
            // part starts directly with its tag.
            using (StreamWriter writer = new StreamWriter(package.CreateEntry(name).Open()))
            {
                writer.Write(markup);
            }
        }

        private static string ReadPart(ZipArchive package, string name)
        {
            using (StreamReader reader = new StreamReader(package.GetEntry(name)!.Open()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
