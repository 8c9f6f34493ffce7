/*
 * Checks the about box labels, the Help menu handing the shipped help document to a viewer, and a
 * cell cut and paste in the pattern grid. The help test swaps the viewer for a shell script that
 * writes its argument to a temporary file. It then polls for that file, because the script runs
 * apart from the test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LADataEditor;
using LADataEditor.Properties;
using Xunit;
using static LADataEditor.Tests.MainFormDriver;

namespace LADataEditor.Tests
{
    public class MainFormTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void AboutBoxShowsNameAndVersion()
        {
            using (var about = new FrmAboutBox())
            {
                Assert.Equal(Resources.AboutTitleName, ((Label)Field(about, "lbTitleName")).Text);
                // The version label only has to contain the assembly version, so the text around
                // it may change.
                Assert.Contains(typeof(FrmMain).Assembly.GetName().Version.ToString(), ((Label)Field(about, "lbVersionName")).Text);
            }
        }

        [Fact]
        public void HelpOpensTheShippedDocumentInTheHelpViewer()
        {
            string record = Path.Combine(Path.GetTempPath(), "la-help-viewer.txt");
            string viewer = Path.Combine(Path.GetTempPath(), "la-help-viewer.sh");
            File.Delete(record);
            // The script writes its first argument, the path it was given to open, into the record
            // file.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + record + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The test points MONO_HELP_VIEWER at the script and expects the help click to run it.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            using (var main = new FrmMain())
            {
                typeof(FrmMain).GetField("appFolderPath", Private).SetValue(main, AppDomain.CurrentDomain.BaseDirectory);
                Call(main, "helpToolStripMenuItem1_Click", main, EventArgs.Empty);
            }
            // Polls at most 50 times at 100 ms, five seconds in all, because the script may write
            // after the click returns.
            for (int i = 0; i < 50 && !File.Exists(record); i++)
                System.Threading.Thread.Sleep(100);
            string opened = File.ReadAllText(record).Trim();
            // The opened path must be appFolderPath/Document/HelpFileName, and that file must
            // exist in the build output.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Document", Resources.HelpFileName), opened);
            Assert.True(File.Exists(opened));
        }

        [Fact]
        public void CellCutWithCtrlXLandsInTheCellPastedWithCtrlV()
        {
            using (var main = NewMainForm())
            {
                var grid = Grid(main);
                grid[0, 1].Style.BackColor = Color.Red;
                grid[0, 1].Tag = 1;
                // The current cell chooses what Ctrl+X cuts, and moving it before Ctrl+V chooses
                // where the paste lands.
                grid.CurrentCell = grid[0, 1];
                Call(main, "gridKeyDown", grid, new KeyEventArgs(Keys.Control | Keys.X));
                grid.CurrentCell = grid[0, 5];
                Call(main, "gridKeyDown", grid, new KeyEventArgs(Keys.Control | Keys.V));
                // Both the colour on screen and the Tag data arrive in the target cell.
                Assert.Equal(Color.Red, grid[0, 5].Style.BackColor);
                Assert.Equal(1, grid[0, 5].Tag);
            }
        }
    }
}
