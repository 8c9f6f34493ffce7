/*
 * Tests the round trip of a .dat file through TI-TXT text, the check of a device read-back against
 * sent text, and the data-folder path helpers. Each test instance creates its own random temp
 * folder and deletes it with all its contents in Dispose, so tests never share files.
 * WriteReadBack builds the device dump that the conversion and compare calls read.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using LADataEditor.Files;
using LADataEditor.Util;
using Xunit;

namespace LADataEditor.Tests
{
    public class TransferDataFileTests : IDisposable
    {
        // The smallest .dat (no groups): stop offset 0x0007 at [31], so 31 + 7 = 38 bytes.
        private static readonly byte[] Dat = {
            0x41, 0x11, 0x51, 0xF0, 0x0E, 0x50, 0x0F, 0x00, 0x3F, 0x55, 0x59, 0xFF, 0xFF,
            0x82, 0x08, 0x20, 0xAF, 0x82, 0x08, 0x20, 0x8F, 0x82, 0x08, 0x20, 0xAF, 0x82, 0x08, 0x20, 0x8F,
            0x00, 0x00, 0x00, 0x07, 0xFE, 0xFE, 0x12, 0xFF, 0xFA };

        /// <summary>
        /// Random per instance, so each test's files land in a separate folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public TransferDataFileTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        private string P(string name) => Path.Combine(dir, name);

        // Writes the device's read-back: the whole 0x4400-byte segment at 0x10000, erased past the data, LF lines.
        private string WriteReadBack(byte[] data)
        {
            // 0x4400 is 17408 bytes, pre-filled with 0xFF as erased flash, which gives 1088 text
            // lines of 16 bytes.
            var segment = Enumerable.Repeat((byte)0xFF, 0x4400).ToArray();
            data.CopyTo(segment, 0);
            // Uses LF endings while the writer's output is split on CRLF, so the reader is tested
            // with both.
            var text = new StringBuilder("@10000\n");
            for (int i = 0; i < segment.Length; i += 16)
                text.Append(string.Join(" ", segment.Skip(i).Take(16).Select(b => b.ToString("X2")))).Append("\n");
            File.WriteAllText(P("read.txt"), text.Append("q\n").ToString());
            return P("read.txt");
        }

        [Fact]
        public void DatSentAsTiTxtAndReadBackGivesTheSameBytes()
        {
            File.WriteAllBytes(P("tmp.dat"), Dat);
            Assert.True(TransferDataFile.CreateLATextFile(P("tmp.dat"), P("tmp_ti.txt")).IsSuccess);
            // 38 bytes make data lines of 16, 16 and 6 bytes, so the terminator "q" falls at index
            // 4.
            var lines = File.ReadAllText(P("tmp_ti.txt")).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("@10000", lines[0]);
            Assert.Equal("41 11 51 F0 0E 50 0F 00 3F 55 59 FF FF 82 08 20", lines[1]);
            Assert.Equal("q", lines[4]);

            // The read-back's stop offset marks the end; a stale target is overwritten.
            File.WriteAllBytes(P("tmp.txt"), new byte[] { 1, 2, 3 });
            // The read-back holds 17408 bytes, yet the output must be exactly the 38 bytes of Dat.
            Assert.True(TransferDataFile.ConvertTextFileToDataFile(WriteReadBack(Dat), P("tmp.txt")).IsSuccess);
            Assert.Equal(Dat, File.ReadAllBytes(P("tmp.txt")));

            // Without a fitting stop offset, trailing erased bytes are dropped.
            var other = new byte[] { 0x01, 0xFF, 0x02 };
            // Only trailing 0xFF bytes are dropped; the 0xFF at index 1 sits between data and
            // stays.
            Assert.True(TransferDataFile.ConvertTextFileToDataFile(WriteReadBack(other), P("tmp.txt")).IsSuccess);
            Assert.Equal(other, File.ReadAllBytes(P("tmp.txt")));

            // A read-back that cannot be read leaves no stale file to be loaded.
            Assert.True(TransferDataFile.ConvertTextFileToDataFile(P("missing.txt"), P("tmp.txt")).IsFailure);
            Assert.False(File.Exists(P("tmp.txt")));
        }

        [Fact]
        public void CompareFindsAChangedByteAndIgnoresErasedRest()
        {
            File.WriteAllBytes(P("tmp.dat"), Dat);
            TransferDataFile.CreateLATextFile(P("tmp.dat"), P("tmp_ti.txt"));

            // Reports a match although the read-back is far longer than the sent text, because the
            // erased remainder is not counted as a difference.
            Assert.True(TransferDataFile.CompareLATextFile(P("tmp_ti.txt"), WriteReadBack(Dat), out bool same).IsSuccess);
            Assert.True(same);

            var changed = (byte[])Dat.Clone();
            // Flips the low bit of byte 20, inside the 38 data bytes, so exactly one byte differs.
            changed[20] ^= 0x01;
            Assert.True(TransferDataFile.CompareLATextFile(P("tmp_ti.txt"), WriteReadBack(changed), out same).IsSuccess);
            Assert.False(same);

            File.WriteAllText(P("bad.txt"), "@10000\r\nZZ\r\nq\r\n");
            // "ZZ" is not hex, so the call fails with InvalidFormat rather than succeeding with
            // same false.
            Assert.Equal(Result.Code.InvalidFormat, TransferDataFile.CompareLATextFile(P("tmp_ti.txt"), P("bad.txt"), out same).ErrorCode);
        }

        [Fact]
        public void DataFolderPaths()
        {
            // The folder does not exist yet; the failure carries the full missing path as its
            // Parameter.
            var result = FileUtil.GetDataFolderPath(dir, "ColorInfo", out string folder);
            Assert.Equal(Result.Code.FileNotFound, result.ErrorCode);
            Assert.Equal(P("ColorInfo"), result.Parameter);

            Assert.True(FileUtil.CreateDataFolder(dir, "ROM_READ").IsSuccess);
            // Succeeds once the folder exists, even though the file itself has never been written.
            Assert.True(FileUtil.GetDataFilePath(dir, "ROM_READ", "ADDRESS_10000_DATA.txt", out string file).IsSuccess);
            Assert.Equal(Path.Combine(P("ROM_READ"), "ADDRESS_10000_DATA.txt"), file);
        }
    }
}
