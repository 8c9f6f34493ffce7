/*
 * Loads a sine-curve colour palette from a comma-separated text file and answers lookups on it.
 * Load first scans the file for the INFO line and the value line under it. These give the colour
 * count, and a name and display colour that become IndexColor. It then lets ColorInfoTable read
 * the SINE entries from the same path, and copies entries 1 to the count into the table. Any
 * failure leaves the table empty, and GetColorID searches the loaded entries for a matching
 * product colour.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LADataEditor;

namespace LADataEditor.Data
{
    /// <summary>
    /// カラーパレット情報テーブル
    /// </summary>
    public class SineCurveColorTable
    {
        #region フィールド情報

        /// <summary>
        /// カラー情報テーブル
        /// </summary>
        protected ColorInfoTable colorInfoTable;

        /// <summary>
        /// カラーのインデックスピッカ用情報
        /// </summary>
        protected ColorInfo indexColorInfo;

        #region 情報ブロックに関する情報
        /// <summary>
        /// 情報ブロック識別タグ
        /// </summary>
        protected readonly string infoBlockIdentifier = "INFO";

        /// <summary>
        /// パターン数キー
        /// </summary>
        protected readonly string patternCountKey = "PATTERN";

        /// <summary>
        /// データ名キー
        /// </summary>
        protected readonly string nameKey = "NAME";

        /// <summary>
        /// 製品デフォルト色 Red キー
        /// </summary>
        protected readonly string displayColorRKey = "GUI_R";

        /// <summary>
        /// 製品デフォルト色 Green キー
        /// </summary>
        protected readonly string displayColorGKey = "GUI_G";

        /// <summary>
        /// 製品デフォルト色 Blue キー
        /// </summary>
        protected readonly string displayColorBKey = "GUI_B";
        #endregion

        #region パターンカラーブロックの情報
        /// <summary>
        /// カラー設定内容ブロック識別タグ
        /// </summary>
        protected readonly string colorBlockIdentifier = "SINE";


        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SineCurveColorTable()
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// カラー情報テーブルを取得する。
        /// </summary>
        public ColorInfoTable Table
        {
            get { return colorInfoTable; }
        }

        /// <summary>
        /// 指定したカラー IDに対するカラー情報を取得する。
        /// </summary>
        public ColorInfo this[int index]
        {
            get
            {
                // Before any Load the table is null, so every index yields null.
                if (null == colorInfoTable) { return null; }
                return colorInfoTable[index];
            }
        }

        /// <summary>
        /// テーブルに格納されている色の数を取得する。
        /// </summary>
        public int Count
        {
            get
            {
                // The count is 0 before the first Load and after a failed one.
                if (null == colorInfoTable) { return 0; }
                return colorInfoTable.Count; 
            }
        }

        /// <summary>
        /// インデックスピッカで使用するカラー情報を取得する。
        /// </summary>
        public ColorInfo IndexColor
        {
            get { return indexColorInfo; }
        }

        #endregion

        #region 公開メソッド
        /// <summary>
        /// データをファイルから読み込む。
        /// </summary>
        /// <param name="filePath">読み込む元のファイルのフルパス名</param>
        /// <returns>Result</returns>
        public Result Load(string filePath)
        {
            // 入力チェック
            if (string.IsNullOrEmpty(filePath)) 
            { return new Result(Result.Code.FileNotFound, filePath); }

            // Only a null or empty path returns FileNotFound; a path to a missing file throws from
            // the FileStream constructor below, which Load does not catch.
            Result ret = Result.OK;

            // The live table is emptied before reading, so any failure below returns with no
            // colours loaded.
            if (null == colorInfoTable) { colorInfoTable = new ColorInfoTable(); }
            colorInfoTable.Clear();

            ColorInfoTable workColorInfoTable = new ColorInfoTable();

            int pCount = 0;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The reader inside loadInformationBlock closes this stream, so the colour entries
                // are read a second time by path below.
                ret = this.loadInformationBlock(fs, out pCount);
                if (true == ret.IsSuccess && 0 == pCount)
                {
                    ret = new Result(Result.Code.InvalidFormat, filePath);
                }
                fs.Close();
            }

            if (true == ret.IsSuccess)
            {
                // Reads the SINE entries into a separate table, so the live table is filled only
                // after they are checked against the count.
                ret = workColorInfoTable.Load(filePath, this.colorBlockIdentifier);
            }

            if (true == ret.IsFailure)
            {
                workColorInfoTable.Clear();
                return ret;
            }

            // Every key from 1 to the INFO count must yield an entry; a null at any key stops the
            // copy with InvalidFormat. Keys beyond the count are not copied.
            for (int i = 1; i <= pCount; i++)
            {
                ColorInfo ci = workColorInfoTable[i];
                if (ci == null)
                {
                    ret = new Result(Result.Code.InvalidFormat, filePath);
                    break;
                }

                this.colorInfoTable.Add(i, ci);
            }

            workColorInfoTable.Clear();

            // Partial copies are discarded, so the table ends either complete or empty.
            if (true == ret.IsFailure) { this.colorInfoTable.Clear(); }
            
            return ret;
        }

        /// <summary>
        /// カラー設定データにおける指定色の色IDを取得する。
        /// </summary>
        /// <param name="productRed">対象色の製品色 only Red 色</param>
        /// <param name="productGreen">対象色の製品色 only Green 色</param>
        /// <param name="productBlue">対象色の製品色 only Blue 色</param>
        /// <returns>カラー設定データにおける指定色の色ID(-1の場合は未検出)</returns>
        public int GetColorID(int productRed, int productGreen, int productBlue)
        {
            // Returns the key of the first entry, in the table's enumeration order, whose
            // IsSameProductColor accepts the three values, or -1 if none does. Load must have
            // created the table first, because foreach over a null table throws.
            int ret = -1;

            // 完全一致する色があるかだけの判定
            foreach (KeyValuePair<int, ColorInfo> p in this.colorInfoTable)
            {
                if (p.Value.IsSameProductColor(productRed, productGreen, productBlue))
                {
                    ret = p.Key;
                    break;
                }
            }

            return ret;
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 指定されたストリームから色情報を取得（情報ブロック）する
        /// </summary>
        /// <param name="stream">ファイルストリーム</param>
        /// <param name="patternCount">定義されている色数</param>
        protected Result loadInformationBlock(FileStream stream, out int patternCount)
        {
            // The result starts as InvalidFormat, naming the INFO tag, and becomes OK only when a
            // complete, valid INFO pair is read; every other exit keeps that failure.
            Result ret = new Result(Result.Code.InvalidFormat,
                this.infoBlockIdentifier);
            
            patternCount = 0;

            using (StreamReader r = new StreamReader(stream))
            {
                try
                {
                    // Lines are scanned until the first empty line or end of file, so a blank line
                    // before the INFO line ends the search with no result.
                    string readLine = r.ReadLine();
                    while (false == string.IsNullOrEmpty(readLine))
                    {
                        // Only the first line starting with INFO is used; every path through this
                        // branch breaks out of the loop.
                        if (true == readLine.StartsWith(this.infoBlockIdentifier))
                        {
                            // キー情報を取得する
                            List<string> keyArray = new List<string>();
                            if (false == string.IsNullOrEmpty(readLine))
                            {
                                // The header line's fields become keys, including the INFO tag
                                // itself; Remove drops only the first empty field, such as one
                                // left by a trailing comma.
                                string[] work = readLine.Split(',');
                                if ((null != work) && (0 != work.Length))
                                {
                                    keyArray.AddRange(work);
                                    keyArray.Remove(string.Empty);
                                }
                            }

                            // データ情報を取得する
                            readLine = r.ReadLine();
                            if (string.IsNullOrEmpty(readLine)) { break; }

                            // The next line holds the values, matched to keys by column position,
                            // and must have at least as many fields as there are keys.
                            string[] valueArray = readLine.Split(',');
                            if (null == valueArray || 0 == valueArray.Length
                                || valueArray.Length < keyArray.Count) { break; }

                            int indexDisplayR = -1;
                            int indexDisplayG = -1;
                            int indexDisplayB = -1;
                            string indexName = string.Empty;

                            // Keys are compared exactly and case-sensitively, and unknown keys
                            // such as INFO are skipped. An unparsable PATTERN value leaves the
                            // count at 0.
                            for (int i = 0; i < keyArray.Count; i++)
                            {
                                int workIntRes = 0;

                                if (this.patternCountKey == keyArray[i])
                                {
                                    if (true == int.TryParse(valueArray[i], out workIntRes))
                                    {
                                        patternCount = workIntRes;
                                    }
                                }
                                else if (this.nameKey == keyArray[i])
                                {
                                    indexName = valueArray[i];
                                }
                                else if (this.displayColorRKey == keyArray[i])
                                {
                                    indexDisplayR = this.convertToColorElement(
                                        valueArray[i]);
                                }
                                else if (this.displayColorGKey == keyArray[i])
                                {
                                    indexDisplayG = this.convertToColorElement(
                                        valueArray[i]);
                                }
                                else if (this.displayColorBKey == keyArray[i])
                                {
                                    indexDisplayB = this.convertToColorElement(
                                        valueArray[i]);
                                }
                            }

                            // データ毎の異常値見つけたら終了しちゃおう
                            bool isValidData = true;
                            // isValidData ends true only when the count is 1 to 63 and each
                            // display component is 0 to 0xFF; anything else leaves the
                            // InvalidFormat result. Example: PATTERN 64, or GUI_R 100 (which is
                            // 256), is rejected.
                            if (1 > patternCount || 63 < patternCount)
                            {
                                isValidData = false;
                            }
                            else
                            {
                                isValidData &= this.isValidColorElement(indexDisplayR);
                                isValidData &= this.isValidColorElement(indexDisplayG);
                                isValidData &= this.isValidColorElement(indexDisplayB);
                            }

                            if (false == isValidData)
                            { break; }

                            ret = Result.OK;
                            // IndexColor is replaced only here, so a failed load keeps the one
                            // from an earlier successful load.
                            this.indexColorInfo = new ColorInfo(indexName);
                            this.indexColorInfo.SetDisplayColor(indexDisplayR,
                                indexDisplayG, indexDisplayB);
                            break;
                        }
                        else
                        {
                            readLine = r.ReadLine();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Read errors become a Result with Code.Exception instead of propagating.
                    ret = new Result(Result.Code.Exception, e);
                }
                finally
                {
                    r.Close();
                }
            }

            return ret;
        }
        
        /// <summary>
        /// カラー情報を数値に変換する。
        /// </summary>
        /// <param name="value">変換したい元データ</param>
        /// <returns>変換後の数値</returns>
        protected int convertToColorElement(string value)
        {
            // Values are parsed as hexadecimal: "FF" gives 255 and "1A" gives 26. Empty, null or
            // unparsable text gives -1, and eight-digit values such as FFFFFFFF come back
            // negative; isValidColorElement rejects both.
            int ret = -1;
            if (false == string.IsNullOrEmpty(value))
            {
                try
                {
                   ret = Convert.ToInt32(value, 16);
                }
                catch
                {
                    ret = -1;
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定された要素の値が色要素として使用可能な数値かを確認する。
        /// </summary>
        /// <param name="element">確認するデータ</param>
        /// <returns>使用可能な数値であれば true、それ以外は false</returns>
        protected bool isValidColorElement(int element)
        {
            // 使用可能な色かどうかを確認する。
            if (0 > element || 0xFF < element) { return false; }

            return true;
        }
        #endregion
    }
}
