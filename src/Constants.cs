/*
 * Holds fixed values shared across the editor: sizes and offsets for the exported data layout,
 * file and folder names, and enums for sine-curve and smart-mode settings. Several sizes are
 * derived from others: SETTINGFILE_SIZE is 4000 * 4 = 16000, MODE1_DEFAULT_OFFSET is 13 + 8 = 21,
 * MODE2_MAXDATA_COUNT is 31 * 2 + 1 = 63, and MODE2_SIZE_MAX is 16000 - 29 - 2 - 1 = 15968.
 * MODE2_SIZE_MAX repeats 4 * 4000 instead of using SETTINGFILE_SIZE, so a change to one does not
 * carry to the other. SINE_CURVE_FILENAME_FORMAT pads its second argument to two digits, so "Slow"
 * and 5 give ColorInfoSine_Slow_05.csv.
 */
namespace LADataEditor
{
    /// <summary>
    /// 固定値を定義したクラス
    /// </summary>
    public static class Constants
    {
        /// <summary>出力形式区分</summary>
        public const byte EXPORT_FIRST_DATA = 1;
        /// <summary>フォーマットバージョン</summary>
        public const byte EXPORT_FORMAT_VERSION = 1;

        #region データサイズ（各ファイル共通）

        /// <summary>設定ファイルサイズ</summary>
        public const int SETTINGFILE_SIZE = 4000 * 4;
        /// <summary>コモンデータサイズ</summary>
        public const int COMMON_DATA_SIZE = 13;
        /// <summary>CRCサイズ</summary>
        public const int CRC_SIZE = 2;
        /// <summary>終端記号のサイズ</summary>
        public const int EOF_MARK_SIZE = 1;
        /// <summary>FLASHメッセージ出力する最大ステップ数</summary>
        public const int STEPCNT_MAX = 5;
        
        #endregion

        /// <summary>最大持続時間(秒単位)</summary>
        public const int MAX_HOLD_TIME = 3600;
        /// <summary>クリア個数</summary>
        public const int VECTOR_CLEAR_NUM = 32;

        /// <summary>BSLパスワードの長さ</summary>
        public const int BSL_PASSWORD_LENGTH = 60;

        #region フラッシュデータのサイズ（各ファイル共通）

        /// <summary>出力形式区分データサイズ</summary>
        public const int EXPORT_FIRST_DATA_SIZE = 1;
        /// <summary>フォーマットバージョンデータサイズ</summary>
        public const int EXPORT_FORMAT_VERSION_SIZE = 1;
        /// <summary>モード分割区分データサイズ</summary>
        public const int EXPORT_TYPE_DATA_SIZE = 1;
        /// <summary>モード1データサイズ</summary>
        public const int MODE1_DATA_SIZE = 8;
        /// <summary>モード1入力線データサイズオフセット位置</summary>
        public const int MODE1_INPUTLINE_OFFSET = 13;
        /// <summary>モード1データサイズオフセット位置</summary>
        public const int MODE1_DEFAULT_OFFSET = MODE1_INPUTLINE_OFFSET + MODE1_DATA_SIZE;
        /// <summary>モード2インデックス部サイズの位置</summary>
        public const int MODE2_INDEX_OFFSET = 29;

        /// <summary>モード2データ最大件数 </summary>
        public const int MODE2_MAXDATA_COUNT = 31 * 2 + 1;
        /// <summary>モード2データ最大件数(TYPE1)</summary>
        public const int MODE2_TYPE1_MAXDATA_COUNT = 31;
        /// <summary>モード2データ最大件数(TYPE2) </summary>
        public const int MODE2_TYPE2_MAXDATA_COUNT = 15;
        /// <summary>モード2データ最大件数(TYPE3) </summary>
        public const int MODE2_TYPE3_MAXDATA_COUNT = 15;
        /// <summary>モード2フォーマットデータサイズ最大値</summary>
        public const int MODE2_SIZE_MAX = 4 * 4000 - MODE2_INDEX_OFFSET - CRC_SIZE - EOF_MARK_SIZE;

        #endregion
        #region 各種ファイル名

        /// <summary>デフォルトのファイル名</summary>
        public const string FILE_NAME_DEFAULT = "default.dat";
        /// <summary>送信時の一時フォルダファイル名</summary>
        public const string FILE_TX_TMP_DAT = "tmp.dat";
        /// <summary>受信時の一時フォルダファイル名</summary>
        public const string FILE_RX_TMP_TXT = "tmp.txt";
        /// <summary>受信時FlashデータメッセージデータフォルダID名</summary>
        public const string FLASH_READ_DATA_FOLDER = "ROM_READ";
        /// <summary>受信時のFlashデータファイル名</summary>
        public const string FLASH_READ_DATA_FILENAME = "ADDRESS_10000_DATA.txt";
        /// <summary>文字データの一時ファイル名</summary>
        public const string TMP_FILE_NAME = "tmp_ti.txt";
        /// <summary>灯色情報リソースフォルダ名</summary>
        public const string COLOR_INFO_FOLDER = "ColorInfo";
        /// <summary>灯色情報変換テーブルファイル名</summary>
        public const string COLOR_TABLE_FILENAME = "ColorInfo.csv";
        /// <summary>サインカーブテーブルファイル名フォーマット</summary>
        public const string SINE_CURVE_FILENAME_FORMAT = "ColorInfoSine_{0}_{1:D2}.csv";
        /// <summary>サインカーブタイプ名(遅い)</summary>
        public const string SINE_CURVE_TYPENAME_SLOW = "Slow";
        /// <summary>サインカーブタイプ名(早い)</summary>
        public const string SINE_CURVE_TYPENAME_FAST = "Fast";

        /// <summary>FTファイルフォーマット</summary>
        public const int FILE_TI_FORMAT = 1;

        #endregion

        /// <summary>ドキュメントフォルダ名</summary>
        public const string DOCUMENT_FOLDER = "Document";

        /// <summary>
        /// サインカーブの周期区分
        /// </summary>
        public enum SineCurveCycle
        {
            /// <summary>使用していない</summary>
            None = -1,
            /// <summary>遅い</summary>
            Slow = 0,
            /// <summary>早い</summary>
            Fast = 1,
        }

        /// <summary>
        /// サインカーブの時間単位区分
        /// </summary>
        public enum SineCurveLightTimeUnit
        {
            /// <summary>100ms単位</summary>
            T100ms,
            /// <summary>1s単位</summary>
            T1s,
        }

        /// <summary>
        /// サインカーブの時間区分
        /// </summary>
        public enum SineCurveLightTime
        {
            // 実際に作成したLAのサインカーブデータ依存で決定

            /// <summary>遅い(100ms*2)</summary>
            Slow = 2,
            /// <summary>早い(100ms*1)</summary>
            Fast = 1,
        }

        /// <summary>
        /// スマートモード区分
        /// </summary>
        public enum SmartModeType
        {
            /// <summary>使用していない</summary>
            None = 0,
            /// <summary>点灯タイプ</summary>
            SingleLightType = 1,
            /// <summary>時間タイプ</summary>
            TimeTriggerType = 2,
            /// <summary>パルスタイプ</summary>
            PulseTriggerType = 3
        }

        /// <summary>
        /// プレビュー対象のMode2タイプ(Mode2Data.Mode2Typeと比較する)
        /// </summary>
        public static class ModeType
        {
            /// <summary>
            /// Byte values that a Mode2 type is compared against to decide what to preview. They
            /// equal the int keys 1 to 3 of ConstantList.Mode2TypeList, so a type picked from that
            /// list matches one of these constants once the byte is widened in the comparison.
            /// </summary>
            public const byte SelectPreviewType1 = 1;
            /// <summary>
            /// Type 2, whose data limit MODE2_TYPE2_MAXDATA_COUNT is 15 entries, against 31 for
            /// type 1.
            /// </summary>
            public const byte SelectPreviewType2 = 2;
            /// <summary>
            /// Type 3, whose limit MODE2_TYPE3_MAXDATA_COUNT is also 15.
            /// </summary>
            public const byte SelectPreviewType3 = 3;
        }
    }
}
