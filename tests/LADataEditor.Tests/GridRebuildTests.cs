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

        private static void Call(FrmMain main, string name, params object[] args) =>
            typeof(FrmMain).GetMethod(name, Private, null, Type.GetTypeArray(args), null).Invoke(main, args);

        // new data of smart-mode type 2, set up as FrmMain_Load does it after the start dialog
        private static DataGridView NewType2Grid(FrmMain main)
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
            return (DataGridView)typeof(FrmMain).GetField("dataGridPattern", Private).GetValue(main);
        }

        [Fact]
        public void PatternGridIsRebuiltAfterAColumnHeaderWasSelected()
        {
            using (var main = new FrmMain())
            {
                var grid = NewType2Grid(main);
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

        [Fact]
        public void PatternColumnIsPastedOntoAnother()
        {
            using (var main = new FrmMain())
            {
                var grid = NewType2Grid(main);
                // copy No.1 by its header, select No.2 by its header, paste
                grid.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                grid.Columns[0].Selected = true;
                Call(main, "copyGridCol", grid);
                foreach (var name in new[] { "editingGridType", "selectedGridType" })
                {
                    var field = typeof(FrmMain).GetField(name, Private);
                    field.SetValue(main, Enum.Parse(field.FieldType, "Pattern"));
                }
                grid.CurrentCell = grid[1, 0];
                Call(main, "pasteGridCol", grid);
                Assert.Equal(true, grid[1, 0].Value);
                foreach (DataGridViewRow row in grid.Rows)
                    Assert.Equal(63, row.Cells.Count);
            }
        }
    }
}
