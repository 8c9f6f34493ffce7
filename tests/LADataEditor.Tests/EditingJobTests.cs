using System;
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
        private static SettingDataFile Data(FrmMain main) => (SettingDataFile)Field(main, "settingData");

        private static Mode2ItemType2 Group(FrmMain main, int index) => (Mode2ItemType2)Data(main).Mode2Data.DataList[index];

        private static DataGridView Grid(FrmMain main) => (DataGridView)Field(main, "dataGridPattern");

        // paints pattern column, step row with colour 1 of the palette, as a click with the palette on does
        private static void Paint(FrmMain main, int column, int row)
        {
            Call(main, "setColorPaletteUseMode", true);
            var palette = (PictureBox)Field(main, "picColorPalette");
            palette.Tag = 1;
            palette.BackColor = Color.Red;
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
                Call(main, "updateSmartModeParameter");
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step5BrightR_val);
            }
        }

        [Fact]
        public void SignalTowerStepColoursBuzzerAndFlashRateAreSaved()
        {
            using (var main = NewMainForm())
            {
                byte[] before = Data(main).CreateSaveData();
                var index = ((ColorPaletteManager)Field(main, "colorPaletteManager")).GetPalette(ColorPaletteManager.PaletteType.Index);
                foreach (int step in new[] { 1, 2, 3, 4, 5 })
                    ((Label)Field(main, "lbSignalModeStep" + step)).Tag = index.Keys.Last();
                ((ComboBox)Field(main, "comboSignalModeBuzzerNo")).SelectedIndex = 3;
                ((ComboBox)Field(main, "comboSignalModeFlashRate")).SelectedIndex = 1;
                Assert.True((bool)Call(main, "updateSignalModeParameter"));
                byte[] saved = Data(main).CreateSaveData();
                Assert.Equal(ConstantList.BuzzerList[3].Key, saved[10] & 0x0F);
                Assert.NotEqual(before.Skip(3).Take(7), saved.Skip(3).Take(7));
                Assert.Equal(ConstantList.BlinkingCycle1[1].Key, Data(main).Mode1Data.BlinkCycle_val);
            }
        }

        [Fact]
        public void ReducedBrightnessClearsTheColoursAndSineCurveFillsTheGroup()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 1);
                Call(main, "updateSmartModeParameter");
                // what the reduced-brightness box does once its question is answered
                Call(main, "initiaizeSmartColorData");
                Assert.Equal(0, Group(main, 0).DataList[0].Step5BrightR_val);

                var sine = (ColorPaletteManager)Field(main, "colorPaletteManager");
                int id = sine.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow).Keys.First();
                Assert.True(((Result)Call(main, "setSinePattern", Group(main, 0), 5, id, Constants.SineCurveCycle.Slow)).IsSuccess);
                int patterns = sine.GetSlowSineCurvePalette(id).Table.Count;
                Assert.Equal(patterns, Group(main, 0).DataList.Count(p => p.DataUse));
            }
        }

        [Fact]
        public void PatternIsInsertedAndDeletedAtTheCurrentColumn()
        {
            using (var main = NewMainForm(2))
            {
                Paint(main, 0, 1);
                Grid(main).CurrentCell = Grid(main)[0, 0];
                Call(main, "insertGridCol");
                Assert.Equal(0, Group(main, 0).DataList[0].Step5BrightR_val);
                Assert.NotEqual(0, Group(main, 0).DataList[1].Step5BrightR_val);
                Assert.Equal(1, Grid(main)[1, 1].Tag);

                Grid(main).CurrentCell = Grid(main)[0, 0];
                Call(main, "deleteGridCol");
                Assert.NotEqual(0, Group(main, 0).DataList[0].Step5BrightR_val);
            }
        }

        [Fact]
        public void WindowWithoutChangesClosesWithoutAsking()
        {
            using (var main = NewMainForm())
            {
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(main, "FrmMain_FormClosing", main, closing);
                Assert.False(closing.Cancel);
            }
        }
    }
}
