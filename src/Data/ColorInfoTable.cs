/*
 * Maps numeric color IDs to ColorInfo entries read from a CSV source, each entry keeping a name, a
 * product RGB triple and a display RGB triple. Both Load overloads clear the table, let
 * CSVFileReader parse the input, and only on success copy its rows in, numbering the IDs from 1.
 * GetColorID works in the other direction, returning the ID of an entry whose product color
 * matches, or -1.
 */
using System;
using System.Collections.Generic;
using LADataEditor.Files;
using System.IO;

namespace LADataEditor.Data
{
    /// <summary>
    /// 表示灯色情報変換テーブル
    /// </summary>
    public class ColorInfoTable : Dictionary<int, ColorInfo>
    {
        /// <summary>
        /// 名称対応Key
        /// </summary>
        protected readonly string nameKey = "NAME";

        /// <summary>
        /// LA灯色R値対応Key
        /// </summary>
        protected readonly string productColorRKey = "LA_R";

        /// <summary>
        /// LA灯色G値対応Key
        /// </summary>
        protected readonly string productColorGKey = "LA_G";

        /// <summary>
        /// LA灯色B値対応Key
        /// </summary>
        protected readonly string productColorBKey = "LA_B";

        /// <summary>
        /// 灯色R値対応Key
        /// </summary>
        protected readonly string displayColorRKey = "GUI_R";

        /// <summary>
        /// 灯色G値対応Key
        /// </summary>
        protected readonly string displayColorGKey = "GUI_G";

        /// <summary>
        /// 灯色B値対応Key
        /// </summary>
        protected readonly string displayColorBKey = "GUI_B";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorInfoTable()
        {
        }

        /// <summary>
        /// ストリームから初期化する
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="blockIdentifier">ソースブロックを示す識別子</param>
        /// <returns>実行結果</returns>
        public Result Load(FileStream stream, string blockIdentifier)
        {
            Result retResult = Result.OK;

            // The table is cleared before parsing, so a failed load leaves it empty rather than
            // holding the previous contents.
            Clear();

            CSVFileReader reader = new CSVFileReader();
            retResult = reader.Load(stream, blockIdentifier);
            if (retResult.IsSuccess)
            {
                // Rows are copied only when parsing succeeded; otherwise the reader's failure
                // Result is returned as it is.
                retResult = getColorInfoFromReader(reader);
            }

            reader = null;
            return retResult;
        }

        /// <summary>
        /// ファイルから初期化する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="blockIdentifier">ソースブロックを示す識別子</param>
        /// <returns>実行結果</returns>
        public Result Load(string filePath, string blockIdentifier)
        {
            Result retResult = Result.OK;

            Clear();

            CSVFileReader reader = new CSVFileReader();
            // Same steps as the stream overload, except that the reader opens the file from the
            // path.
            retResult = reader.Load(filePath, blockIdentifier);
            if (retResult.IsSuccess)
            {
                retResult = getColorInfoFromReader(reader);
            }

            reader = null;
            return retResult;
        }

        /// <summary>
        /// 製品色から灯色IDを取得する
        /// </summary>
        /// <param name="productRed">製品赤色値</param>
        /// <param name="productGreen">製品緑色値</param>
        /// <param name="productBlue">製品青色値</param>
        /// <returns>灯色ID</returns>
        public int GetColorID(int productRed, int productGreen, int productBlue)
        {
            // -1 means no match; the loader assigns IDs from 1 upward, so -1 never collides with a
            // real ID.
            int colorID = -1;
            foreach (KeyValuePair<int, ColorInfo> pair in this)
            {
                if (pair.Value.IsSameProductColor(productRed, productGreen, productBlue))
                {
                    colorID = pair.Key;
                    break;
                }
            }

            return colorID;
        }

        /// <summary>
        /// CSVファイルから灯色情報を取得する
        /// </summary>
        /// <param name="reader">CSVファイルリーダー</param>
        /// <returns>実行結果</returns>
        protected Result getColorInfoFromReader(CSVFileReader reader)
        {
            // A null reader returns InvalidArgument and adds nothing to the table.
            if (reader == null)
            {
                return new Result(Result.Code.InvalidArgument);
            }

            // Rows are looked up by the string keys "1", "2" and so on; with 3 items the loop asks
            // for "1", "2" and "3". The first lookup that yields null ends loading, and the rows
            // read so far are kept with an OK result.
            for (int cnt = 0; cnt < reader.Items.Count; cnt++)
            {
               int idCnt = cnt+1;
                CSVFileReader.CsvItem item = reader.Items[idCnt.ToString()];
                if (item == null)
                {
                    break;
                }

                int red = 0;
                int green = 0;
                int blue = 0;

                ColorInfo colorInfo = new ColorInfo(item[nameKey]); 
                red = convertToColorElement(item[productColorRKey]);
                green = convertToColorElement(item[productColorGKey]);
                blue = convertToColorElement(item[productColorBKey]);
                colorInfo.SetProductColor(red, green, blue);

                red = convertToColorElement(item[displayColorRKey]);
                green = convertToColorElement(item[displayColorGKey]);
                blue = convertToColorElement(item[displayColorBKey]);
                colorInfo.SetDisplayColor(red, green, blue);

                // Load clears the table before calling this, so keys 1 to n are new; on a
                // non-empty table with overlapping IDs, Dictionary.Add would throw.
                this.Add(idCnt, colorInfo);
            }

            return Result.OK;
        }

        /// <summary>
        /// テーブルの文字列を色要素に変換する
        /// </summary>
        /// <param name="value">テーブルの文字列</param>
        /// <returns>色要素</returns>
        protected int convertToColorElement(string value)
        {
            int color = 0;

            if (false == string.IsNullOrEmpty(value))
            {
                try
                {
                    // Cells are read as hexadecimal, so "FF" gives 255 and "1A" gives 26; text
                    // that cannot be parsed becomes 0.
                    color = Convert.ToInt32(value, 16);
                }
                catch
                {
                    color = 0;
                }
            }

            // Values above 255 become 0, for example "100" parses to 256 and is stored as 0.
            if (0xFF < color)
            {
                color = 0;
            }

            return color;
        }
    }
}
