/*
 * Pairs an integer key with a display label in a mutable object; both values are stored exactly as
 * passed, so a null label stays null.
 */
namespace LADataEditor
{
    /// <summary>
    /// ラベルクラス
    /// </summary>
    public class KeyLabelItem
    {
        /// <summary>
        /// ラベルキー取得用
        /// </summary>
        public int Key { get; set; }

        /// <summary>
        /// ラベル
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public KeyLabelItem(int key, string label)
        {
            Key = key;
            Label = label;
        }
    }

}
