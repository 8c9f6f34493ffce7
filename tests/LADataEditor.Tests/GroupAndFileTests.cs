/*
 * Drives FrmMain through reflection to check three things: copying a group and pasting it into
 * other group numbers, loading data files, and the unchanged state of fresh type-2 data. Each test
 * builds the form with NewMainForm of type 2 and calls private handlers by name. It then reads the
 * form's settingData back through the driver and compares values and saved bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LADataEditor;
using Xunit;
using static LADataEditor.Tests.MainFormDriver;

namespace LADataEditor.Tests
{
    public class GroupAndFileTests
    {
        /// <summary>
        /// The step 1 red plus step 5 red of a group's first item serves as a fingerprint: equal
        /// sums in two groups show that a paste carried the values over.
        /// </summary>
        private static int Step1Red(FrmMain main, int group) =>
            Group(main, group).DataList[0].Step1BrightR_val + Group(main, group).DataList[0].Step5BrightR_val;

        [Fact]
        public void GroupIsCopiedAndPastedWithTheButtonAndTheEditMenu()
        {
            using (var main = NewMainForm(2))
            {
                var grid = Grid(main);
                var groupNo = (ComboBox)Field(main, "comboSmartModeGroupNo");
                // A Tag on the first pattern cell before the copy gives the copied group a nonzero
                // colour, which the next assert checks.
                grid[0, 1].Tag = 1;
                Call(main, "copyGrpToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.NotEqual(0, Step1Red(main, 0));

                // The group combo's selection picks the target of each paste, so the three indexes
                // cover both menu pastes and the button.
                groupNo.SelectedIndex = 4;
                Call(main, "pasteGrpToolStripMenuItem_Click", main, EventArgs.Empty);
                groupNo.SelectedIndex = 5;
                Call(main, "pasteGrpToolStripMenuItem_Click", main, EventArgs.Empty);
                groupNo.SelectedIndex = 6;
                Call(main, "btnSmartModeGPaste_Click", main, EventArgs.Empty);
                var groups = SettingData(main).Mode2Data.DataList;
                Assert.All(new[] { 4, 5, 6 }, g => Assert.Equal(Step1Red(main, 0), Step1Red(main, g)));
                // each paste is a group of its own
                Assert.NotSame(groups[4], groups[5]);
                // Group 6, pasted with the button, must not share its object with the source group
                // 0 either.
                Assert.NotSame(groups[0], groups[6]);
            }
        }

        [Fact]
        public void OpenTakesOverAGoodFileAndARefusedOneLeavesTheDataBeingEdited()
        {
            string path = Path.Combine(Path.GetTempPath(), "la-refused.dat");
            // loadDataFile refuses these bytes, so the test expects MsgErr_08 in the exception and
            // the data being edited to stay as it was.
            File.WriteAllBytes(path, new byte[] { 0xB3, 0x11, 0x37, 0x42, 0x99, 0x00, 0xFE, 0x10 });
            using (var main = NewMainForm(2))
            {
                byte[] before = SettingData(main).CreateSaveData();
                var load = typeof(FrmMain).GetMethod("loadDataFile", BindingFlags.Instance | BindingFlags.NonPublic);
                // Invoke wraps the method's exception in a TargetInvocationException, so the
                // message is read from InnerException.
                var ex = Assert.Throws<TargetInvocationException>(() => load.Invoke(main, new object[] { path, null }));
                Assert.Contains(Properties.Resources.MsgErr_08, ex.InnerException.Message);
                Assert.Equal(before, SettingData(main).CreateSaveData());

                // a good file is taken over
                var other = new SettingDataFile();
                other.SetDefault();
                other.CommonData.StepCount = 3;
                // Save returns the bytes it wrote, and loadDataFile hands back what it loaded
                // through its second parameter. Reflection copies that value into args[1].
                byte[] saved = other.Save(path);
                var args = new object[] { path, null };
                Assert.True((bool)load.Invoke(main, args));
                Assert.Equal(saved, args[1]);
                Assert.Equal(3, SettingData(main).CommonData.StepCount);
            }
        }

        [Fact]
        public void NewDataOfType2CountsAsUnchangedUntilEdited()
        {
            // the model dialog reads AppSettings.xml, whose path needs an entry assembly (see LanguageTests)
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(LanguageTests).Assembly.Location);
            using (var main = NewMainForm(2))
            {
                // File > New, its question and the model dialog answered with OK
                Answering(main, () => Call(main, "toolStripMenuItemCreateNewData_Click", main, EventArgs.Empty));
                // After File > New, group 0 holds 63 items.
                Assert.Equal(63, Group(main, 0).DataList.Count);

                // what closing the window and File > Open compare
                Call(main, "updateSettingParameter");
                // updateSettingParameter and then deleteNeedlessData bring settingData into its
                // saved form. Its bytes must then equal backupData, or fresh data would count as
                // edited.
                Call(main, "deleteNeedlessData");
                Assert.Equal((byte[])Field(main, "backupData"), SettingData(main).CreateSaveData());
            }
        }
    }
}
