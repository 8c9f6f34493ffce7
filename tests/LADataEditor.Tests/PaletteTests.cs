/*
 * Checks ColorPaletteManager against the palette files shipped in the build output. It also checks
 * the colour palette dialog with more colours than it has labels, the lifetime of rows read by
 * CSVFileReader, and the error for a missing palette folder. Initialize gets the folder and the
 * step counts 3 and 5. The palettes, default step tables and sine-curve tables are read from the
 * manager afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LADataEditor;
using LADataEditor.Data;
using LADataEditor.Files;
using Xunit;

namespace LADataEditor.Tests
{
    public class PaletteTests
    {
        [Fact]
        public void InitializeLoadsTheShippedPalettes()
        {
            var manager = new ColorPaletteManager();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.COLOR_INFO_FOLDER);

            // Step counts 3 and 5 are the ones whose default step colour tables are asked for
            // below.
            Assert.True(manager.Initialize(folder, new[] { 3, 5 }).IsSuccess);

            ColorInfoTable index = manager.GetPalette(ColorPaletteManager.PaletteType.Index);
            // The Index palette has no blank colour, while Base and Reduce each carry it, as the
            // loop below checks.
            Assert.False(index.ContainsKey(ColorInfo.BlankColorID));
            foreach (var type in new[] { ColorPaletteManager.PaletteType.Base, ColorPaletteManager.PaletteType.Reduce })
            {
                ColorInfoTable palette = manager.GetPalette(type);
                // Base and Reduce hold between 2 and 22 colours, and 22 is the number of labels
                // the palette dialog has.
                Assert.InRange(palette.Count, 2, 22);
                Assert.Equal(ColorInfo.BlankColor.ToArgb(), palette[ColorInfo.BlankColorID].ProductColor.ToArgb());
            }
            // The 5-step default is red, orange, green, blue, white from the top, as in SetDefault.
            StepColorTable steps = manager.GetDefaultStepColorTable(5);
            // A step table maps a step number to an Index ID: step 5 must be full red and step 1
            // the 5,5,5 white.
            Assert.True(index[steps[5]].IsSameProductColor(0xF, 0, 0));
            Assert.True(index[steps[1]].IsSameProductColor(5, 5, 5));
            Assert.NotNull(manager.GetDefaultStepColorTable(3));

            ColorInfoTable slow = manager.GetPalette(ColorPaletteManager.PaletteType.SineCurveSlow);
            Assert.NotEmpty(slow);
            Assert.NotEmpty(manager.GetPalette(ColorPaletteManager.PaletteType.SineCurveFast));
            // The slow table for index 1 starts from the colour at ID 1 of the slow palette and
            // holds more than one colour.
            SineCurveColorTable sine = manager.GetSlowSineCurvePalette(1);
            Assert.Equal(slow[1].DisplayColor, sine.IndexColor.DisplayColor);
            Assert.True(sine.Count > 1);
        }

        // more colours than the dialog's 22 labels: the first ones, and the blank colour on the last label
        [Fact]
        public void PaletteDialogShowsAsManyColoursAsItHasLabels()
        {
            var palette = new ColorInfoTable();
            for (int id = 1; id <= 23; id++)
                palette.Add(id, new ColorInfo("C" + id, Color.Red, Color.Red));
            palette.Add(ColorInfo.BlankColorID, new ColorInfo(string.Empty, ColorInfo.BlankColor, ColorInfo.BlankColor));
            using (var dialog = new FrmColorPalette(ColorPaletteManager.PaletteType.Base, palette))
            {
                dialog.Show();
                var labels = (List<Label>)MainFormDriver.Field(dialog, "colorLabelList");
                // Labels 1 to 21 take IDs 1 to 21, IDs 22 and 23 are left out, and the last label
                // holds the blank ID 0.
                Assert.Equal(Enumerable.Range(1, 21).Cast<object>().Concat(new object[] { 0 }), labels.Select(l => l.Tag));
            }
        }

        // the rows that a caller keeps stay when the reader that read them is collected
        [Fact]
        public void CsvRowsStayAfterTheirReaderIsCollected()
        {
            // The reader is created and dropped inside ReadIndexRows, and only its Items
            // dictionary is kept here.
            Dictionary<string, CSVFileReader.CsvItem> rows = ReadIndexRows();
            // A full collection with finalizers run would clear the rows if they lived only as
            // long as the reader.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The Index table has 10 rows.
            Assert.Equal(10, rows.Count);
        }

        /// <summary>
        /// NoInlining keeps the reader in its own frame, so nothing in the calling test holds it
        /// during the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<string, CSVFileReader.CsvItem> ReadIndexRows()
        {
            var reader = new CSVFileReader();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.COLOR_INFO_FOLDER);
            Assert.True(reader.Load(Path.Combine(folder, Constants.COLOR_TABLE_FILENAME), "Index").IsSuccess);
            return reader.Items;
        }

        [Fact]
        public void InitializeOnAMissingFolderGivesFileNotFoundWithThePath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "no-such-ColorInfo");
            Result result = new ColorPaletteManager().Initialize(folder, new[] { 3, 5 });

            Assert.Equal(Result.Code.FileNotFound, result.ErrorCode);
            // The error's Parameter names the colour table file inside the missing folder.
            Assert.Equal(Path.Combine(folder, Constants.COLOR_TABLE_FILENAME), result.Parameter);
        }
    }
}
