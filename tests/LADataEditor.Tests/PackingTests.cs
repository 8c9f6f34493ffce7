/*
 * Tests the byte packing of the saved data: the Converter helpers, the thirteen-byte common block,
 * the three smart-mode item layouts and the CSV block reader. Each layout test reads known bytes,
 * checks a few fields and writes them back. Any field written to a different place than it was
 * read from then shows as a changed byte.
 */
using System.IO;
using LADataEditor;
using LADataEditor.Files;
using Xunit;

namespace LADataEditor.Tests
{
    public class PackingTests
    {
        [Fact]
        public void ConverterPacksNibblesAndWords()
        {
            var bytes = new byte[3];
            // High nibble 0xA and low nibble 0x3 share byte 0, giving 0xA3.
            Converter.SetHighOrder(0xA, bytes, 0);
            Converter.SetLowOrder(0x3, bytes, 0);
            // SetWord stores the low byte first: 0x1234 puts 0x34 at index 1, and GetWord reads
            // back 0x1234 from indexes 1 and 2.
            Converter.SetWord(0x1234, bytes, 1);
            Assert.Equal(0xA3, bytes[0]);
            Assert.Equal(0xA, Converter.GetInt_HighOrder(bytes, 0));
            Assert.Equal(0x3, Converter.GetInt_LowOrder(bytes, 0));
            Assert.Equal(0x34, bytes[1]);
            Assert.Equal(0x1234u, Converter.GetWord(bytes, 1));
        }

        [Fact]
        public void CommonDataReadsAndWritesItsThirteenBytes()
        {
            byte[] bytes = { 0x41, 0x11, 0x51, 0xF0, 0x0E, 0x50, 0x0F, 0x00, 0x3F, 0x55, 0x59, 0xFF, 0xFF };
            var common = new CommonData();
            common.SetFromByteData(bytes, 0);
            Assert.Equal(5, common.StepCount);
            Assert.Equal(0xE, common.BrightOR_val);
            Assert.Equal(9, common.Buzzer_val);
            // ToByteArray must rebuild all thirteen bytes exactly as they were read.
            Assert.Equal(bytes, common.ToByteArray());
        }

        [Fact]
        public void Mode2ItemsReadAndWriteTheirBytes()
        {
            // Every nibble differs, so a value packed into another place shows.
            byte[] type1 = { 0x00, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xDE, 0xF1, 0x00 };
            var item1 = new Mode2Type1Item();
            item1.SetDataFromByteArr(type1);
            Assert.Equal(1, item1.Step5BrightR_val);
            Assert.Equal(5, item1.Step1BrightR_val);
            Assert.Equal(1, item1.Buzzer_val);
            Assert.Equal(type1, item1.ToByteArray());

            // The type 2 array is ten bytes like type 1; the type 3 array below is nine.
            byte[] type2 = { 0xA3, 0x10, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xDE, 0xF2 };
            var item2 = new Mode2Type2Item();
            item2.SetDataFromByteArr(type2);
            Assert.Equal(1, item2.AddonPow_val);
            Assert.Equal(1, item2.BlinkCycle_val);
            Assert.Equal(784, item2.LightTimeNum_val);
            Assert.Equal(5, item2.Step1BrightR_val);
            Assert.Equal(2, item2.Buzzer_val);
            Assert.Equal(type2, item2.ToByteArray());

            byte[] type3 = { 0x82, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xDE, 0xF3 };
            var item3 = new Mode2Type3Item();
            item3.SetDataFromByteArr(type3);
            Assert.Equal(1, item3.AddonPow_val);
            Assert.Equal(2, item3.BlinkCycle_val);
            Assert.Equal(5, item3.Step1BrightR_val);
            Assert.Equal(3, item3.Buzzer_val);
            Assert.Equal(type3, item3.ToByteArray());
        }

        [Fact]
        public void CsvReaderReadsOneBlockAndStopsAtAShortRow()
        {
            string path = Path.GetTempFileName();
            // Reading starts at the BASE header and skips the INFO line. Row 3 has one field fewer
            // than the header and ends the block, so row 4 is never read.
            File.WriteAllText(path, "INFO,x\nBASE,NAME,LA_R\n1,Red,F\n2,Green,0\n3,Blue\n4,White,5\n");
            var reader = new CSVFileReader();
            try
            {
                Assert.True(reader.Load(path, "BASE").IsSuccess);
            }
            finally
            {
                // The file is deleted in finally, so the second Load below finds nothing and must
                // report FileNotFound.
                File.Delete(path);
            }
            // Items are keyed by the first column in file order, and each row maps the header
            // names to its fields.
            Assert.Equal(new[] { "1", "2" }, reader.Items.Keys);
            Assert.Equal("Green", reader.Items["2"]["NAME"]);
            Assert.Equal("F", reader.Items["1"]["LA_R"]);
            Assert.Equal(Result.Code.FileNotFound, reader.Load(path, "BASE").ErrorCode);
        }
    }
}
