/*
 * Calls the add-in's static helpers directly and checks their results. The helpers cover loading a
 * delimited file, the quote-aware split, byte packing of tables and lists, the older string cipher
 * and the temporary workbook copy. Each test makes its own input in memory or under the temp
 * directory.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using Xunit;

namespace ValvoLor.Tests
{
    /// <summary>
    /// The add-in's own data rules: flat files, the split they rest on, packed tables and lists,
    /// the older value cipher and the temporary copy of a workbook.
    /// </summary>
    public class DataRulesTests
    {
        [Fact]
        public void AFlatFileWithARepeatedTitleAndAWiderRowLoads()
        {
            string file = Path.GetTempFileName();
            // The header repeats name and the second row has four fields, so both the title clash
            // and row widening occur.
            File.WriteAllText(file, "id,name,name\n1,Ada,Lovelace\n2,Brian,Kernighan,extra\n");
            var connection = new dataConnections { connectionType = "F", fileName = file, delimiter = "[,]", textQualifier = null, doesFirstRowContainTitles = true };

            DataTable table = flatFiles.return_ff_data(connection, 0, null);
            File.Delete(file);

            // The repeated title becomes its position, 3, and the extra field adds column 4, which
            // is left empty in row one.
            Assert.Equal(new[] { "id", "name", "3", "4" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "Lovelace", "Kernighan" }, table.Rows.Cast<DataRow>().Select(r => r["3"].ToString()));
        }

        [Fact]
        public void SplitTakesLongDelimitersWholeAndDropsATrailingOne()
        {
            Assert.Equal(new[] { "a", "b", "c" }, util.mySplit("a<->b<->c", "<->", "'", true));
            // The quotes keep the inner comma inside one field and stay in the result, and the
            // trailing comma yields no empty field.
            Assert.Equal(new[] { "a", "'b,c'" }, util.mySplit("a,'b,c',", ",", "'", true));
        }

        [Fact]
        public void APackedTableOrListUnpacksWhole()
        {
            var table = new DataTable("rows");
            table.Columns.Add("text");
            for (int i = 0; i < 20000; i++)
            {
                table.Rows.Add("row " + i);
            }
            int length = 0;
            byte[] packed = Data.compressTable(table, ref length);
            using (var serialized = new MemoryStream())
            {
                new BinaryFormatter().Serialize(serialized, table);
                // The length handed back is the table's binary-serialized size, not the packed
                // size.
                Assert.Equal(serialized.Length, length);
            }
            // The packed bytes also end with that length as a four-byte integer.
            Assert.Equal(length, System.BitConverter.ToInt32(packed, packed.Length - 4));
            Assert.Equal("row 19999", Data.decompressTable(packed, length).Rows[19999][0]);

            List<string> list = Enumerable.Range(0, 20000).Select(i => "item " + i).ToList();
            packed = Data.compressList(list, ref length);
            Assert.Equal(list, Data.decompressList<string>(packed, length));
        }

        [Fact]
        public void AShortKeyEncryptsAsItsPaddedFormAndDecryptsBack()
        {
            string encrypted = registry.EncryptString128Bit("shared database", "short key");

            // A short key gives the same output as that key padded to 32 characters with X.
            Assert.Equal(registry.EncryptString128Bit("shared database", "short key".PadRight(32, 'X')), encrypted);
            Assert.Equal("shared database", registry.DecryptString128Bit(encrypted, "short key"));
        }

        [Fact]
        public void AWorkbookThatCannotBeCopiedGivesNoTemporaryFile()
        {
            var copy = Task.Run(() => util.getTempFileNameForExcel(Path.Combine(Path.GetTempPath(), "missing.xlsx"), Path.GetTempPath()));

            // The ten-second wait turns a hang into a failure instead of a stalled run.
            Assert.True(copy.Wait(10000));
            Assert.Equal("", copy.Result);
        }
    }
}
