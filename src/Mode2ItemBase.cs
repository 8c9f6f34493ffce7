/*
 * Common part of the Mode2 group records (Mode2ItemType1, Mode2ItemType2 and Mode2ItemType3): the
 * group number, the record type written to the high nibble of byte 0, the in-memory "used" and
 * palette flags, and the offset, pattern count and byte size that the setting file layout needs.
 */
namespace LADataEditor
{
    public abstract class Mode2ItemBase
    {
        /// <summary>グループNo(1始まり)</summary>
        public int No { get; set; }
        /// <summary>データ種別(1～3)</summary>
        public int Type { get; set; }
        /// <summary>使用有無</summary>
        public bool DataUse { get; set; }
        /// <summary>読込データ内のオフセット</summary>
        public int DataOffset { get; set; }
        /// <summary>配下データ(パターン)数</summary>
        public int ChildDataCount { get; set; }
        /// <summary>データサイズ(終端コード、パディング含む)</summary>
        public int DataSize { get; set; }
        /// <summary>減色パレットを使用するか</summary>
        public bool UseReduceColorPalette { get; set; }

        public abstract byte[] ToByteArray();

        public abstract void ClearDataForStepCount(int stpCnt);

        public abstract object Clone();
    }
}
