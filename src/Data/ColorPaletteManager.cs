/*
 * Holds the colour palettes read from the ColorInfo folder. Initialize reads the Index, Base and
 * Reduce blocks of ColorInfo.csv, adds the blank colour to Base and Reduce, reads the default step
 * colour table of each step count from the STEP<n> blocks, and reads the sine-curve files
 * ColorInfoSine_{Slow|Fast}_NN.csv from NN = 01 upward until one is missing.
 */
using System.Collections.Generic;
using System.IO;
using LADataEditor.Files;

namespace LADataEditor.Data
{
    /// <summary>
    /// カラーパレット管理
    /// </summary>
    public class ColorPaletteManager
    {
        /// <summary>
        /// パレット種別
        /// </summary>
        public enum PaletteType
        {
            None,
            /// <summary>
            /// Initialize passes type.ToString() as the block identifier to ColorInfoTable.Load, so
            /// renaming Index, Base or Reduce changes which block of ColorInfo.csv is read.
            /// </summary>
            Index,
            Base,
            Reduce,
            /// <summary>
            /// These two are not blocks of ColorInfo.csv; loadSineCurvePalettes builds them from
            /// the index colour of each sine-curve file.
            /// </summary>
            SineCurveSlow,
            SineCurveFast,
        }

        /// <summary>
        /// 既定ステップ色ブロックの識別子の接頭辞（STEP3, STEP5）
        /// </summary>
        protected readonly string stepBlockPrefix = "STEP";

        /// <summary>
        /// 既定ステップ色ブロックの色IDキー
        /// </summary>
        protected readonly string stepColorKey = "COLOR";

        /// <summary>
        /// Keyed by palette type; None never gets an entry, so GetPalette(None) returns null.
        /// </summary>
        protected Dictionary<PaletteType, ColorInfoTable> palettes = new Dictionary<PaletteType, ColorInfoTable>();
        /// <summary>
        /// Keyed by step count, e.g. 3 and 5; each table maps step number to colour ID.
        /// </summary>
        protected Dictionary<int, StepColorTable> defaultStepColorTables = new Dictionary<int, StepColorTable>();
        /// <summary>
        /// Both sine dictionaries are keyed by the NN of the file name (1, 2, …), the same IDs the
        /// sine palettes use, so a palette key can look up its table here.
        /// </summary>
        protected Dictionary<int, SineCurveColorTable> slowSineCurvePalettes = new Dictionary<int, SineCurveColorTable>();
        protected Dictionary<int, SineCurveColorTable> fastSineCurvePalettes = new Dictionary<int, SineCurveColorTable>();

        /// <summary>
        /// カラー情報フォルダから全パレットを読み込む
        /// </summary>
        /// <param name="colorInfoFolderPath">カラー情報フォルダ</param>
        /// <param name="stepCounts">既定ステップ色を読むステップ数</param>
        /// <returns>実行結果（ファイルが無い場合は FileNotFound とそのパス）</returns>
        public Result Initialize(string colorInfoFolderPath, int[] stepCounts)
        {
            // Clearing first lets Initialize run again without Add throwing on keys already
            // present; the sine dictionaries are cleared inside loadSineCurvePalettes. Any failure
            // returns at once, so whatever was read before it stays registered and the rest is
            // absent.
            palettes.Clear();
            defaultStepColorTables.Clear();

            // The Index, Base, Reduce and STEP blocks are all read from this one file, each chosen
            // by its block identifier.
            string colorTablePath = Path.Combine(colorInfoFolderPath, Constants.COLOR_TABLE_FILENAME);
            foreach (PaletteType type in new[] { PaletteType.Index, PaletteType.Base, PaletteType.Reduce })
            {
                ColorInfoTable table = new ColorInfoTable();
                Result result = table.Load(colorTablePath, type.ToString());
                if (result.IsFailure)
                {
                    return result;
                }
                // Only Base and Reduce get the blank colour under ColorInfo.BlankColorID; the
                // Index palette keeps just what the file holds.
                if (PaletteType.Index != type)
                {
                    table.Add(ColorInfo.BlankColorID, new ColorInfo(string.Empty, ColorInfo.BlankColor, ColorInfo.BlankColor));
                }
                palettes.Add(type, table);
            }

            // For stepCounts {3, 5} this reads blocks STEP3 and STEP5. A repeated step count
            // overwrites the earlier table through the indexer instead of throwing.
            foreach (int stepCount in stepCounts)
            {
                CSVFileReader reader = new CSVFileReader();
                Result result = reader.Load(colorTablePath, stepBlockPrefix + stepCount);
                if (result.IsFailure)
                {
                    return result;
                }
                StepColorTable stepTable = new StepColorTable(stepCount);
                foreach (KeyValuePair<string, CSVFileReader.CsvItem> pair in reader.Items)
                {
                    int stepNo, colorID;
                    // Rows whose key or COLOR value is not an integer are skipped without an
                    // error, leaving that step of the table as StepColorTable left it.
                    if (int.TryParse(pair.Key, out stepNo) && int.TryParse(pair.Value[stepColorKey], out colorID))
                    {
                        stepTable[stepNo] = colorID;
                    }
                }
                defaultStepColorTables[stepCount] = stepTable;
            }

            // Slow is read before fast; if the slow files fail, no fast files are read and neither
            // sine palette is registered.
            Result sineResult = loadSineCurvePalettes(colorInfoFolderPath, Constants.SINE_CURVE_TYPENAME_SLOW, PaletteType.SineCurveSlow, slowSineCurvePalettes);
            if (sineResult.IsFailure)
            {
                return sineResult;
            }
            return loadSineCurvePalettes(colorInfoFolderPath, Constants.SINE_CURVE_TYPENAME_FAST, PaletteType.SineCurveFast, fastSineCurvePalettes);
        }

        /// <summary>
        /// パレットを取得する（無い場合は null）
        /// </summary>
        public ColorInfoTable GetPalette(PaletteType type)
        {
            // Null when the type was never loaded, e.g. before Initialize or after it stopped on a
            // failure.
            ColorInfoTable table = null;
            palettes.TryGetValue(type, out table);
            return table;
        }

        /// <summary>
        /// ステップ数に対する既定ステップ色を取得する（無い場合は null）
        /// </summary>
        public StepColorTable GetDefaultStepColorTable(int stepCount)
        {
            // Null for any step count that was not in the stepCounts passed to Initialize.
            StepColorTable table = null;
            defaultStepColorTables.TryGetValue(stepCount, out table);
            return table;
        }

        /// <summary>
        /// サインカーブ（遅い）の色テーブルを取得する（無い場合は null）
        /// </summary>
        public SineCurveColorTable GetSlowSineCurvePalette(int colorID)
        {
            SineCurveColorTable table = null;
            slowSineCurvePalettes.TryGetValue(colorID, out table);
            return table;
        }

        /// <summary>
        /// サインカーブ（早い）の色テーブルを取得する（無い場合は null）
        /// </summary>
        public SineCurveColorTable GetFastSineCurvePalette(int colorID)
        {
            SineCurveColorTable table = null;
            fastSineCurvePalettes.TryGetValue(colorID, out table);
            return table;
        }

        /// <summary>
        /// サインカーブファイルを 01 から順に、無くなるまで読み込む。
        /// パレットには各ファイルのインデックス色を色IDで登録する。
        /// </summary>
        protected Result loadSineCurvePalettes(string folderPath, string typeName, PaletteType type, Dictionary<int, SineCurveColorTable> tables)
        {
            tables.Clear();
            ColorInfoTable palette = new ColorInfoTable();

            // No upper bound: with _01 to _03 present and _04 missing, IDs 1 to 3 are loaded and
            // the loop ends at 4. A gap ends the run, so an _05 after a missing _04 is never read.
            // Only a missing _01 is an error.
            for (int colorID = 1; ; colorID++)
            {
                string path = Path.Combine(folderPath, string.Format(Constants.SINE_CURVE_FILENAME_FORMAT, typeName, colorID));
                if (!File.Exists(path))
                {
                    if (1 == colorID)
                    {
                        return new Result(Result.Code.FileNotFound, path);
                    }
                    break;
                }

                SineCurveColorTable table = new SineCurveColorTable();
                Result result = table.Load(path);
                if (result.IsFailure)
                {
                    return result;
                }
                tables.Add(colorID, table);
                // The palette maps each colour ID to that file's index colour, giving the same
                // keys as the tables dictionary.
                palette.Add(colorID, table.IndexColor);
            }

            // The palette is registered only after every file loaded; Initialize cleared palettes
            // earlier, so Add finds this key free.
            palettes.Add(type, palette);
            return Result.OK;
        }
    }
}
