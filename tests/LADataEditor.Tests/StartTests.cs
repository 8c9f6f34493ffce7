/*
 * Tests the start dialog's two ways out: starting fresh data and opening a saved file. For each
 * way, it checks what the main form will receive from the dialog: the result, the new-data flag,
 * the read path, the loaded bytes and the parsed settings.
 */
using System.IO;
using System.Windows.Forms;
using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartDialogHandsNewDataAndOpenedFileToTheMainForm()
        {
            // Clears any default.dat from an earlier run out of the startup folder; File.Delete
            // does nothing when the file is absent.
            File.Delete(Path.Combine(Application.StartupPath, "default.dat"));
            using (var start = new FrmStart())
            {
                // Calls the handler directly instead of clicking, so the dialog never has to be
                // shown.
                start.createNewData();
                Assert.Equal(DialogResult.OK, start.DialogResult);
                Assert.True(start.IsNewData);
                Assert.Equal(string.Empty, start.GetReadFilePath);
                Assert.Equal(Mode2Info.Type1, start.GetSettingData.Mode2Data.Mode2Type);
                Assert.Empty(start.GetSettingData.Mode2Data.DataList);
                Assert.Equal(5, start.GetSettingData.CommonData.StepCount);
            }

            // Builds a file holding one Type3 group with one item whose Buzzer_val is 4, so the
            // opened file differs from the defaults.
            var data = new SettingDataFile();
            data.SetDefault();
            var group = new Mode2ItemType3();
            group.ChildDataInsert(0, new Mode2Type3Item { Buzzer_val = 4 });
            group.RecalcDataSize();
            data.Mode2Data.DataList.Add(group);
            data.Mode2Data.Mode2Type = Mode2Info.Type3;
            string path = Path.Combine(Path.GetTempPath(), "la-start.dat");
            // Save returns the bytes it wrote, which are later compared with what the dialog
            // loaded.
            byte[] saved = data.Save(path);

            using (var start = new FrmStart())
            {
                start.openFile(path);
                Assert.Equal(DialogResult.OK, start.DialogResult);
                Assert.False(start.IsNewData);
                Assert.Equal(path, start.GetReadFilePath);
                Assert.Equal(saved, start.GetLoadFileData);
                Assert.Equal(Mode2Info.Type3, start.GetSettingData.Mode2Data.Mode2Type);
                // The cast is needed because DataList is read back through its base element type.
                Assert.Equal(4, ((Mode2ItemType3)start.GetSettingData.Mode2Data.DataList[0]).DataList[0].Buzzer_val);
            }
        }
    }
}
