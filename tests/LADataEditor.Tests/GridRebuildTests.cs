using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;
using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    public class GridRebuildTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static void Call(FrmMain main, string name) =>
            typeof(FrmMain).GetMethod(name, Private, null, Type.EmptyTypes, null).Invoke(main, null);

        [Fact]
        public void PatternGridIsRebuiltAfterAColumnHeaderWasSelected()
        {
            // new data of smart-mode type 2, set up as FrmMain_Load does it after the start dialog
            using (var main = new FrmMain())
            {
                typeof(FrmMain).GetField("appFolderPath", Private).SetValue(main, AppDomain.CurrentDomain.BaseDirectory);
                ConstantList.CreateList();
                Call(main, "initializeColorPaletteManager");
                var start = new FrmStart();
                start.createNewData();
                start.GetSettingData.Mode2Data.Mode2Type = 2;
                start.GetSettingData.Mode2Data.DataList = new ObservableCollection<Mode2ItemBase>();
                typeof(FrmMain).GetField("settingData", Private).SetValue(main, start.GetSettingData);
                Call(main, "setEditDataFormat");
                Call(main, "detectColorInformation");
                Call(main, "initializeSetting");
                var grid = (DataGridView)typeof(FrmMain).GetField("dataGridPattern", Private).GetValue(main);
                Assert.Equal(63, grid.Columns.Count);

                // a click on a column header, as setSelectionMode does it
                grid.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                grid.CurrentCell = grid[40, 1];
                grid.Columns[40].Selected = true;

                // the rebuild that File > New and File > Open run
                Call(main, "initializeSetting");
                Assert.Equal(63, grid.Columns.Count);
                Assert.Equal(10, grid.Rows.Count);
            }
        }
    }
}
