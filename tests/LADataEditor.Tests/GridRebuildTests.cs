using System.Drawing;
using System.Windows.Forms;
using LADataEditor;
using Xunit;
using static LADataEditor.Tests.MainFormDriver;

namespace LADataEditor.Tests
{
    public class GridRebuildTests
    {
        [Fact]
        public void PatternGridIsRebuiltAfterAColumnHeaderWasSelected()
        {
            using (var main = NewMainForm(2))
            {
                var grid = Grid(main);
                Assert.Equal(63, grid.Columns.Count);

                // a click on a column header, as setSelectionMode does it
                grid.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                grid.CurrentCell = grid[40, 1];
                grid.Columns[40].Selected = true;

                // the rebuild that File > New and File > Open run
                Call(main, "initializeSetting");
                Assert.Equal(63, grid.Columns.Count);
                Assert.Equal(10, grid.Rows.Count);
                foreach (DataGridViewRow row in grid.Rows)
                    Assert.Equal(63, row.Cells.Count);
            }
        }

        [Fact]
        public void ShownPatternGridTakesClicksAfterEachRebuild()
        {
            using (var main = NewMainForm(2, shown: true))
            {
                var grid = Grid(main);
                grid.CurrentCell = grid[3, 1];
                // a type change, File > New or File > Open rebuilds the shown grid, twice here
                Call(main, "initializeSetting");
                Call(main, "initializeSetting");
                grid.CurrentCell = grid[5, 2];
                Assert.Equal(5, grid.CurrentCell.ColumnIndex);
            }
        }

        [Fact]
        public void PatternColumnsAreCopiedCutAndInsertedWhereTheirHeadersAreClicked()
        {
            using (var main = NewMainForm(2, shown: true))
            {
                var grid = Grid(main);
                grid[0, 1].Style.BackColor = Color.Red;
                grid[0, 1].Tag = 1;
                grid[1, 2].Style.BackColor = Color.Blue;
                grid[1, 2].Tag = 7;
                grid.CurrentCell = grid[1, 1];

                // No.1 by its header, Ctrl+C; No.3 by its header, Ctrl+V: the copy lands in No.3, not in No.2
                ClickHeader(grid, 0);
                PressKeys(main, grid, Keys.Control | Keys.C);
                ClickHeader(grid, 2);
                PressKeys(main, grid, Keys.Control | Keys.V);
                Assert.Equal(1, grid[2, 1].Tag);
                Assert.NotEqual(1, grid[1, 1].Tag);

                // cut No.3 and paste it at No.2: No.2's colours move to No.3, data (Tag) and screen alike
                ClickHeader(grid, 2);
                PressKeys(main, grid, Keys.Control | Keys.X);
                ClickHeader(grid, 1);
                PressKeys(main, grid, Keys.Control | Keys.V);
                Assert.Equal(1, grid[1, 1].Tag);
                Assert.Equal(7, grid[2, 2].Tag);
                Assert.Equal(Color.Blue, grid[2, 2].Style.BackColor);

                // insert copied pattern: No.1 copied, No.3 selected, the new No.3 is the copy
                ClickHeader(grid, 0);
                PressKeys(main, grid, Keys.Control | Keys.C);
                ClickHeader(grid, 2);
                Call(main, "insertCopyPtnToolStripMenuItem_Click", main, System.EventArgs.Empty);
                Assert.Equal(1, grid[2, 1].Tag);
                Assert.Equal(7, grid[3, 2].Tag);
            }
        }

        [Fact]
        public void ACutPastedOnItsOwnColumnKeepsEditsCheckedAndTheStopPatternIsInsertedAtNo1()
        {
            using (var main = NewMainForm(2, shown: true))
            {
                var grid = Grid(main);
                ClickHeader(grid, 1);
                PressKeys(main, grid, Keys.Control | Keys.X);
                ClickHeader(grid, 1);
                PressKeys(main, grid, Keys.Control | Keys.V);
                grid.CurrentCell = grid[0, 7];
                Call(main, "dataGridPattern_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(0, 7));
                Assert.Equal(new[] { Properties.Resources.MsgTitle_03 }, Answering(main, () => grid[0, 7].Value = "3601"));

                // the stop pattern copied by its header, inserted at No.1
                var stop = (DataGridView)Field(main, "dataGridStopPattern");
                stop[0, 1].Tag = 5;
                ClickHeader(stop, 0);
                PressKeys(main, stop, Keys.Control | Keys.C);
                ClickHeader(grid, 0);
                Call(main, "insertCopyPtnToolStripMenuItem_Click", main, System.EventArgs.Empty);
                Assert.Equal(5, grid[0, 1].Tag);
            }
        }
    }
}
