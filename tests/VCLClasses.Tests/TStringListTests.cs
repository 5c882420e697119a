/*
 * Checks TStringList, a list of text lines. Setting Text splits it on CRLF, LF or CR, and reading
 * Text joins every line with CRLF, including after the last one. LoadFromFile accepts both
 * Windows-1254 and UTF-8 files, SaveToFile writes UTF-8 that File.ReadAllText reads back, IndexOf
 * matches "2;kg" to "2;KG", and out-of-range indexes throw TStringListError. The assembly
 * attribute turns off parallel test runs.
 */
using System.IO;
using System.Text;
using VCLClasses;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VCLClasses.Tests
{
    public class TStringListTests
    {
        [Fact]
        public void TextRoundTripKeepsLinesAndRewritesAsTheProgramsDo()
        {
            var list = new TStringList();
            // Three kinds of line break give four lines. The final "\r\n" does not add an empty
            // fifth line, and "SON=" keeps its empty value.
            list.Text = "KDV1=18\r\nKDV2=8\nKDV3=1\rSON=\r\n";
            Assert.Equal(4, list.Count);
            Assert.Equal("SON=", list[3]);
            Assert.Equal("KDV1=18\r\nKDV2=8\r\nKDV3=1\r\nSON=\r\n", list.Text);

            // Editing the joined Text and setting it back rewrites every line, as the programs do
            // with their files.
            list.Text = list.Text.Replace("KDV", "K;");
            Assert.Equal("K;2=8", list[1]);

            list.Text = "";
            Assert.Equal(0, list.Count);
            Assert.Equal("", list.Text);
        }

        [Fact]
        public void LoadFromFileReadsWindows1254AndUtf8()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "ÜRÜN=Çiğ köfte\r\nŞİŞE\r\n", Encoding.GetEncoding(1254));
                var list = new TStringList();
                list.LoadFromFile(path);
                Assert.Equal(new[] { "ÜRÜN=Çiğ köfte", "ŞİŞE" }, list.ToArray());

                // Written as UTF-8 without a byte order mark and with no final line break, and
                // still read back as the same two lines.
                File.WriteAllText(path, "ÜRÜN=Çiğ köfte\r\nŞİŞE", new UTF8Encoding(false));
                list.LoadFromFile(path);
                Assert.Equal(new[] { "ÜRÜN=Çiğ köfte", "ŞİŞE" }, list.ToArray());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SaveToFileWritesUtf8ThatReadAllTextReadsBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                var list = new TStringList();
                list.Add("{\"ad\":\"Ayçiçek yağı\"}");
                list.Add("ığüşöç");
                list.SaveToFile(path);
                // Every line, the last included, ends in CRLF, and the Turkish letters survive
                // File.ReadAllText's default decoding.
                Assert.Equal("{\"ad\":\"Ayçiçek yağı\"}\r\nığüşöç\r\n", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void EditingByIndexAndABadIndexRaisesTStringListError()
        {
            var list = new TStringList();
            list.Add("1;ADET");
            list.Add("2;KG");
            Assert.Equal(1, list.IndexOf("2;kg"));
            Assert.Equal(-1, list.IndexOf("3;ADET"));
            // After Delete(0) the list is just "2;KG". Insert(1) appends, because an index equal
            // to Count is allowed. With Count at 2, list[2] and Insert(3) both throw.
            list.Delete(0);
            list.Insert(1, "3;LT");
            Assert.Equal(new[] { "2;KG", "3;LT" }, list.ToArray());

            Assert.Throws<TStringListError>(() => list[2]);
            Assert.Throws<TStringListError>(() => list.Delete(-1));
            Assert.Throws<TStringListError>(() => list.Insert(3, "x"));
        }
    }
}
