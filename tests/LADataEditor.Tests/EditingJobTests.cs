/*
 * Runs the main window's editing jobs by calling FrmMain's non-public handlers and reading its
 * fields through MainFormDriver. Where a job first asks a question, only the steps it takes after
 * the answer are called. Each test opens a form with NewMainForm, using the argument 2 for the
 * tests on the pattern grid. It then changes the grid or a control and checks that the change
 * reaches the group data, the save bytes or the screen. Answering runs an action and yields the
 * message titles it showed, empty when none was shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LADataEditor;
using LADataEditor.Data;
using Xunit;
using static LADataEditor.Tests.MainFormDriver;

namespace LADataEditor.Tests
{
    // The editing jobs of the main window, driven through its handlers; where a job asks first, its step after the question.
    public class EditingJobTests
    {
        // paints pattern column, step row with colour 1 of the palette, as a click with the palette on does
        private static void Paint(FrmMain main, int column, int row)
        {
            // This turns palette mode on, the state in which the cell click below paints.
            Call(main, "setColorPaletteUseMode", true);
            var palette = (PictureBox)Field(main, "picColorPalette");
            // Tag is the palette number the cell receives, which is why the tests later find 1 in
            // the cell's Tag.
            palette.Tag = 1;
            palette.BackColor = Color.Red;
            // CurrentCell is set to the same cell as the event arguments, as a real click would
            // leave it.
            Grid(main).CurrentCell = Grid(main)[column, row];
            Call(main, "dataGridPattern_CellClick", Grid(main), new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void PaintedCellReachesTheGroupData()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 1);
                Assert.Equal(1, Grid(main)[0, 1].Tag);
                // Painting changes only the grid, and updateSmartModeParameter copies the screen
                // into the group. Row 1 lands in Step5 here and row 5 in Step1 in the tier test,
                // so the rows run from step 5 down.
                Call(main, "updateSmartModeParameter");
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step5BrightR_val);
            }
        }

        [Fact]
        public void SignalTowerStepColoursBuzzerAndFlashRateAreSaved()
        {
            using (var main = NewMainForm())
            {
                byte[] before = SettingData(main).CreateSaveData();
                // The last key of the Index palette goes on all five step labels, and the assert
                // below expects save bytes 3 to 9 to change.
                var index = ((ColorPaletteManager)Field(main, "colorPaletteManager")).GetPalette(ColorPaletteManager.PaletteType.Index);
                foreach (int step in new[] { 1, 2, 3, 4, 5 })
                    ((Label)Field(main, "lbSignalModeStep" + step)).Tag = index.Keys.Last();
                ((ComboBox)Field(main, "comboSignalModeBuzzerNo")).SelectedIndex = 3;
                ((ComboBox)Field(main, "comboSignalModeFlashRate")).SelectedIndex = 1;
                Assert.True((bool)Call(main, "updateSignalModeParameter"));
                byte[] saved = SettingData(main).CreateSaveData();
                // The chosen buzzer's key is expected in the low nibble of save byte 10.
                Assert.Equal(ConstantList.BuzzerList[3].Key, saved[10] & 0x0F);
                Assert.NotEqual(before.Skip(3).Take(7), saved.Skip(3).Take(7));
                // Flash rate index 1 must arrive in Mode1Data as the key of BlinkingCycle1[1].
                Assert.Equal(ConstantList.BlinkingCycle1[1].Key, SettingData(main).Mode1Data.BlinkCycle_val);
            }
        }

        [Fact]
        public void GroupResetAndReducedBrightnessClearTheColoursAndSineCurveFillsTheGroup()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 1);
                Call(main, "updateSmartModeParameter");
                // what Reset group and the reduced-brightness box do once their question is answered
                Call(main, "initiaizeSmartColorData");
                Call(main, "displaySmartModeParameter");
                Call(main, "setPreviewPicColor");
                Assert.Equal(0, Group(main, 0).DataList[0].Step5BrightR_val);
                Assert.NotEqual(1, Grid(main)[0, 1].Tag);
                Assert.NotEqual(Color.Red.ToArgb(), ((Label)Field(main, "lbSmartModeStep5")).BackColor.ToArgb());

                var sine = (ColorPaletteManager)Field(main, "colorPaletteManager");
                int id = sine.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow).Keys.First();
                // Filling group 0 from the first slow sine palette must mark as many patterns used
                // as that palette's table has entries.
                Assert.True(((Result)Call(main, "setSinePattern", Group(main, 0), 5, id, Constants.SineCurveCycle.Slow)).IsSuccess);
                int patterns = sine.GetSlowSineCurvePalette(id).Table.Count;
                Assert.Equal(patterns, Group(main, 0).DataList.Count(p => p.DataUse));
            }
        }

        [Fact]
        public void HoldTimeAbove3600IsRefusedAndTheCellGoesBack()
        {
            using (var main = NewMainForm(2))
            {
                var cell = Grid(main)[0, 7];
                Grid(main).CurrentCell = cell;
                // Each edit needs CellBeginEdit first, as the grid would raise it. The value 3600
                // is taken without a message, while 3601 shows MsgTitle_03 and the cell goes back
                // to 3600.
                Call(main, "dataGridPattern_CellBeginEdit", Grid(main), new DataGridViewCellCancelEventArgs(0, 7));
                Assert.Empty(Answering(main, () => cell.Value = "3600"));
                Call(main, "dataGridPattern_CellBeginEdit", Grid(main), new DataGridViewCellCancelEventArgs(0, 7));
                Assert.Equal(new[] { Properties.Resources.MsgTitle_03 }, Answering(main, () => cell.Value = "3601"));
                Assert.Equal(3600, cell.Value);
            }
        }

        [Fact]
        public void FiveTiersBecomeThreeAndTheTwoLowestStepsAreCleared()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 5);
                Call(main, "updateSmartModeParameter");
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step1BrightR_val);
                // the painted group is off the screen when the tiers change
                ((ComboBox)Field(main, "comboSmartModeGroupNo")).SelectedIndex = 1;
                // what the tier box's question sets once answered; the box then asks no more
                SettingData(main).CommonData.StepCount = 3;
                // The enum type is taken from the field's current value, because the test sets it
                // only by its number 1.
                SetField(main, "stepChangeInfo", Enum.ToObject(Field(main, "stepChangeInfo").GetType(), 1));
                ((ComboBox)Field(main, "comboStepCount")).SelectedItem = ConstantList.StepCountList[2].Label;
                // Row 5, painted above as Step1, must be cleared once the step count becomes 3.
                Assert.Equal(0, Group(main, 0).DataList[0].Step1BrightR_val);
            }
        }

        [Fact]
        public void PatternsKeepTheirColoursWhenTheSmartModeTypeChangesBetween2And3()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 1);
                Call(main, "updateSmartModeParameter");
                foreach (byte type in new byte[] { 3, 2 })
                {
                    // what comboSmartMode's handler does once its question is answered
                    var before = SettingData(main).Mode2Data;
                    // A new Mode2Data of the other type is created and setEditDataFormat rebuilds
                    // the grid for it, after which Convert copies the patterns from the old data.
                    SettingData(main).Mode2Data = new Mode2Data { Mode2Type = type };
                    Call(main, "setEditDataFormat");
                    SettingData(main).Mode2Data.Convert(before);
                    Call(main, "displaySmartModeParameter");
                    // Colour 1 must survive each change, from 2 to 3 and back to 2.
                    Assert.Equal(1, Grid(main)[0, 1].Tag);
                }
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step5BrightR_val);
            }
        }

        [Fact]
        public void PreviewPlaysTheUsedPatternsInTurnForTheirHoldTimesUntilStopped()
        {
            using (var main = NewMainForm(2))
            {
                // Both patterns get hold time 3, and pattern 2 is turned on, so the preview has
                // two patterns to step through.
                Group(main, 0).DataList[0].LightTimeNum_val = 3;
                Group(main, 0).DataList[1].DataUse = true;
                Group(main, 0).DataList[1].LightTimeNum_val = 3;
                Call(main, "displaySmartModeParameter");
                Call(main, "btnPreviwPlayback_Click", main, EventArgs.Empty);
                var shown = new List<KeyValuePair<string, long>>();
                var clock = Stopwatch.StartNew();
                // Application.DoEvents lets the form's pending messages run on this thread. The
                // label is sampled for one second, and only changes are recorded, each with its
                // time.
                while (clock.ElapsedMilliseconds < 1000)
                {
                    Application.DoEvents();
                    string no = ((Label)Field(main, "lbPatternNo")).Text;
                    if (shown.Count == 0 || shown.Last().Key != no)
                        shown.Add(new KeyValuePair<string, long>(no, clock.ElapsedMilliseconds));
                }
                // The third entry shows the preview going back to pattern 1 after the last used
                // pattern.
                Assert.Equal(new[] { "1", "2", "1" }, shown.Take(3).Select(s => s.Key));
                // 3 x 100 ms each
                Assert.InRange(shown[2].Value - shown[1].Value, 250, 450);

                Call(main, "btnPreviwStop_Click", main, EventArgs.Empty);
                // After Stop, the simulation must report that it is no longer running.
                Assert.False(((Simulation)Field(main, "simulation")).IsRunSiulation);
            }
        }

        [Fact]
        public void PatternIsInsertedAndDeletedAtTheCurrentColumn()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 1);
                Grid(main).CurrentCell = Grid(main)[0, 0];
                // Inserting at column 0 puts an empty pattern first and moves the painted one to
                // column 1 and DataList[1].
                Call(main, "insertGridCol");
                Assert.Equal(0, Group(main, 0).DataList[0].Step5BrightR_val);
                Assert.NotEqual(0, Group(main, 0).DataList[1].Step5BrightR_val);
                Assert.Equal(1, Grid(main)[1, 1].Tag);

                Grid(main).CurrentCell = Grid(main)[0, 0];
                // Deleting the empty pattern at column 0 brings the painted one back to the front.
                Call(main, "deleteGridCol");
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step5BrightR_val);

                // No.1 stays while No.2 is unused
                Grid(main).CurrentCell = Grid(main)[0, 0];
                Assert.Equal(new[] { Properties.Resources.MsgTitle_8 }, Answering(main, () => Call(main, "deleteGridCol")));
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step5BrightR_val);
            }
        }

        [Fact]
        public void WindowClosesWithoutAskingOnlyWhileTheDataIsUnchanged()
        {
            using (var main = NewMainForm())
            {
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // With no edit, the closing handler shows nothing and does not cancel the close.
                Assert.Empty(Answering(main, () => Call(main, "FrmMain_FormClosing", main, closing)));
                Assert.False(closing.Cancel);

                // after an edit, what the handler compares before it asks differs
                Paint(main, 0, 1);
                // updateSettingParameter and deleteNeedlessData bring the edit into the setting
                // data before the comparison.
                Assert.True((bool)Call(main, "updateSettingParameter"));
                Call(main, "deleteNeedlessData");
                Assert.NotEqual((byte[])Field(main, "backupData"), SettingData(main).CreateSaveData());
            }
        }

        [Fact]
        public void TimeUnitAndHoldTimesGoBetweenTheGroupAndTheScreen()
        {
            using (var main = NewMainForm(2))
            {
                // the step after the time-unit question: the screen is read back and shown again
                Group(main, 0).LightTimeUnit_val = 1;
                // Unit 1 and hold time 7 are put in the group and then shown, and unit 1 appears
                // as radio1sSecond checked.
                Group(main, 0).DataList[0].LightTimeNum_val = 7;
                Call(main, "displaySmartModeParameter");
                Assert.True(((RadioButton)Field(main, "radio1sSecond")).Checked);
                Group(main, 0).LightTimeUnit_val = 0;
                Group(main, 0).DataList[0].LightTimeNum_val = 0;
                // The group is zeroed first, so the 1 and 7 found afterwards can only have come
                // back from the screen.
                Call(main, "updateSmartModeParameter");
                Assert.Equal(1, Group(main, 0).LightTimeUnit_val);
                Assert.Equal(7, Group(main, 0).DataList[0].LightTimeNum_val);
            }
        }
    }
}
