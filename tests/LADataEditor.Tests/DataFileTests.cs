/*
 * Saves and loads setting data as a .dat file for each Mode2 type, exports and imports one group
 * as a .dts file, and checks that import refuses damaged or mismatched data. Group fills items
 * with non-zero values, so comparing ToByteArray output catches any field the file format drops.
 * Data adds the groups to a default SettingDataFile and sets its Mode2 type. Temp file names carry
 * the type, so the theory cases do not share a file.
 */
using System.IO;
using System.Linq;
using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    public class DataFileTests
    {
        // A group of the given type with `patterns` patterns (type 1 has one), its values set so that
        // every byte position of an item is non-zero somewhere.
        static Mode2ItemBase Group(int type, int patterns)
        {
            // Type 1 ignores patterns, because its group holds a single DataItem.
            if (type == 1)
            {
                var g1 = new Mode2ItemType1();
                g1.DataItem.BlinkCycle_val = 2; g1.DataItem.Step5BrightR_val = 15; g1.DataItem.Buzzer_val = 9;
                return g1;
            }
            if (type == 2)
            {
                var g2 = new Mode2ItemType2 { LightRepSetting_val = 1, StopInputDisplayPattern_val = 1 };
                for (int i = 0; i < patterns; i++)
                    g2.ChildDataInsert(i, new Mode2Type2Item { BlinkCycle_val = 3, LightTimeNum_val = 0x123, Step1BrightB_val = 7, Buzzer_val = i + 1, AddonPow_val = 1 });
                // ChildDataInsert keeps No and ChildDataCount in step, but DataSize must be
                // recalculated before ToByteArray, which allocates exactly DataSize bytes.
                g2.RecalcDataSize();
                return g2;
            }
            var g3 = new Mode2ItemType3();
            for (int i = 0; i < patterns; i++)
                g3.ChildDataInsert(i, new Mode2Type3Item { BlinkCycle_val = 2, Step5BrightR_val = 15, Step1BrightB_val = 7, Buzzer_val = i + 1, AddonPow_val = 1 });
            // With two type-3 patterns, the size is 2 header bytes + 2 × 9 + 1 terminator = 21,
            // padded to 22.
            g3.RecalcDataSize();
            return g3;
        }

        static SettingDataFile Data(byte type, params Mode2ItemBase[] groups)
        {
            var data = new SettingDataFile();
            data.SetDefault();
            // The list is expected to be empty after SetDefault, because the loaded file must hold
            // exactly these two groups.
            foreach (var g in groups) data.Mode2Data.DataList.Add(g);
            data.Mode2Data.Mode2Type = type;
            return data;
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void DatFileSavedAndLoadedGivesSameBytesAndValues(byte type)
        {
            var data = Data(type, Group(type, 1), Group(type, 2));
            Assert.Equal(new byte[] { 0x82, 0x08, 0x20, 0xAF, 0x82, 0x08, 0x20, 0x8F }, data.CreateSaveData().Skip(13).Take(8));
            Assert.Equal(3, data.Mode1Data.BlinkCycle_val);
            data.Mode1Data.BlinkCycle_val = 1;
            // The loaded InpLineData is expected back with its lowest bit set, so this field is
            // not compared as stored.
            data.Mode1Data.InpLineData = 0x82082080;
            string path = Path.Combine(Path.GetTempPath(), $"la-{type}.dat");
            byte[] saved = data.Save(path);

            var loaded = new SettingDataFile();
            byte[] read = loaded.Load(path);
            // SetMode2type runs on the bytes read before Mode2Type and the groups are checked.
            loaded.Mode2Data.SetMode2type(read);
            Assert.Equal(saved, read);
            // Rebuilding the save data from the loaded object must give the file's bytes again.
            Assert.Equal(saved, loaded.CreateSaveData());
            Assert.Equal(type, loaded.Mode2Data.Mode2Type);
            Assert.Equal(1, loaded.Mode1Data.BlinkCycle_val);
            Assert.Equal(0x82082081u, loaded.Mode1Data.InpLineData);
            Assert.Equal(0x8208208Fu, loaded.Mode1Data.ColorData);
            Assert.Equal(2, loaded.Mode2Data.DataList.Count);
            for (int g = 0; g < 2; g++)
                Assert.Equal(data.Mode2Data.DataList[g].ToByteArray(), loaded.Mode2Data.DataList[g].ToByteArray());
            if (type == 1) Assert.Equal(9, ((Mode2ItemType1)loaded.Mode2Data.DataList[1]).DataItem.Buzzer_val);
            if (type == 2) Assert.Equal(0x123, ((Mode2ItemType2)loaded.Mode2Data.DataList[1]).DataList[1].LightTimeNum_val);
            if (type == 3) Assert.Equal(2, ((Mode2ItemType3)loaded.Mode2Data.DataList[1]).DataList[1].Buzzer_val);
        }

        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void DtsExportedAndImportedGivesSameGroup(byte type)
        {
            var data = Data(type, Group(type, 1), Group(type, 2));
            string path = Path.Combine(Path.GetTempPath(), $"la-{type}.dts");
            // Index 1 is the two-pattern group, which is the one compared after import.
            data.Export(1, path);

            // The import target has the same type and no groups of its own.
            Result result = Data(type).Load(path, out byte[] bytes, out Mode2ItemBase item);
            Assert.True(result.IsSuccess);
            Assert.Equal(type, item.Type);
            Assert.Equal(data.Mode2Data.DataList[1].ToByteArray(), item.ToByteArray());
        }

        [Fact]
        public void DtsImportRefusesWrongCrcVersionTypeOrAFileItCannotRead()
        {
            byte[] export = Data(3, Group(3, 2)).CreateExportData(0);
            var target = Data(3);
            Mode2ItemBase item;

            byte[] badCrc = (byte[])export.Clone();
            // One flipped bit must make the read fail with ReadError.
            badCrc[5] ^= 1;
            Assert.Equal(Result.Code.ReadError, target.Mode2Data.GetFromByteData(badCrc, out item).ErrorCode);
            byte[] badVersion = (byte[])export.Clone();
            badVersion[1] = 2;
            Assert.Equal(Result.Code.ReadError, target.Mode2Data.GetFromByteData(badVersion, out item).ErrorCode);
            // A type-3 export into a type-2 target is refused as TypeDifference and yields no
            // item.
            Assert.Equal(Result.Code.TypeDifference, Data(2).Mode2Data.GetFromByteData(export, out item).ErrorCode);
            Assert.Null(item);
            // A missing file must come back as ReadError rather than throw.
            Assert.Equal(Result.Code.ReadError, target.Load(Path.Combine(Path.GetTempPath(), "no-such.dts"), out byte[] bytes, out item).ErrorCode);
        }
    }
}
