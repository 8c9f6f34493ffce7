/*
 * Holds one type-3 (pulse trigger) group and converts it to and from its binary form. The layout
 * follows Mode2ItemType2 without its flag bits and stop record: byte 0 is 0x30 (the type in the
 * high nibble), byte 1 the child count, then 9 bytes per Mode2Type3Item, the 0xFB terminator and a
 * zero pad byte when the length is odd. Example: the default block is 30 00 FB 00 (DataSize 4),
 * one pattern gives 2 + 9 + 1 = 12 bytes. ChildDataInsert and ChildDataRemoveAt keep numbering and
 * ChildDataCount in step, and RecalcDataSize must then run before ToByteArray.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace LADataEditor
{
    public class Mode2ItemType3 : Mode2ItemBase
    {
        /// <summary>ヘッダ長(種別 + 配下データ数)</summary>
        private const int _CONST_DATASIZE = 2;
        /// <summary>終端コード</summary>
        private const byte _END_CODE = 0xfb;

        public ObservableCollection<Mode2Type3Item> DataList = new ObservableCollection<Mode2Type3Item>();

        public Mode2ItemType3()
        {
            // データ種別
            this.Type = 3;

            byte[] work = new byte[] { 0x30, 0x00, _END_CODE, 0x00 };
            int offset = 0;
            this.SetFromByteData(work, ref offset);
        }

        /// <summary>
        /// Reads one block starting at dataOffset and leaves dataOffset just past the terminator.
        /// Type is not read from the bytes.
        /// </summary>
        public void SetFromByteData(byte[] byteData, ref int dataOffset)
        {
            this.DataList.Clear();

            // 配下データ数
            this.ChildDataCount = byteData[dataOffset + 1];
            this.DataSize = _CONST_DATASIZE;
            dataOffset = dataOffset + _CONST_DATASIZE;

            byte[] work = new byte[Mode2Type3Item.DATA_SIZE];
            for (int i = 0; i < this.ChildDataCount; i++)
            {
                Mode2Type3Item item = new Mode2Type3Item();
                item.No = i + 1;

                Buffer.BlockCopy(byteData, dataOffset, work, 0, work.Length);
                dataOffset = dataOffset + work.Length;
                this.DataSize += work.Length;
                item.SetDataFromByteArr(work);
                this.DataList.Add(item);
            }

            // 終端コード
            if (dataOffset < byteData.Length && byteData[dataOffset] == _END_CODE)
            {
                this.DataSize = this.DataSize + 1;
                dataOffset = dataOffset + 1;
            }

            // データサイズが奇数ならインクリメント
            if (this.DataSize % 2 == 1)
            {
                this.DataSize = this.DataSize + 1;
            }
        }

        /// <summary>
        /// Builds a buffer of exactly DataSize bytes; DataSize must match DataList (RecalcDataSize).
        /// </summary>
        public override byte[] ToByteArray()
        {
            byte[] retBytes = new byte[this.DataSize];

            // データ種別
            Converter.SetHighOrder(this.Type, retBytes, 0);

            // 配下データ数
            retBytes[1] = (byte)this.ChildDataCount;

            int dataOffset = _CONST_DATASIZE;
            foreach (Mode2Type3Item item in this.DataList)
            {
                byte[] work = item.ToByteArray();
                Buffer.BlockCopy(work, 0, retBytes, dataOffset, work.Length);
                dataOffset = dataOffset + work.Length;
            }

            // 終端コード
            retBytes[dataOffset] = _END_CODE;

            return retBytes;
        }

        /// <summary>
        /// 配下データ数、データサイズを再計算する
        /// </summary>
        public void RecalcDataSize()
        {
            this.DataSize = _CONST_DATASIZE
                            + (this.DataList.Count * Mode2Type3Item.DATA_SIZE)
                            + 1;

            if (this.DataSize % 2 == 1)
            {
                this.DataSize = this.DataSize + 1;
            }
        }

        /// <summary>
        /// 指定されたインデックスのアイテムを削除する
        /// </summary>
        public void ChildDataRemoveAt(int idx)
        {
            this.DataList.RemoveAt(idx);
            this.ReNumber();
        }

        /// <summary>
        /// 指定されたインデックスにアイテムを挿入する
        /// </summary>
        public void ChildDataInsert(int idx, Mode2Type3Item item)
        {
            this.DataList.Insert(idx, item);
            this.ReNumber();
        }

        /// <summary>
        /// Sets No to 1 through Count in list order and makes ChildDataCount equal to the list
        /// length.
        /// </summary>
        public void ReNumber()
        {
            for (int i = 0; i < this.DataList.Count; i++)
            {
                this.DataList[i].No = i + 1;
            }

            ChildDataCount = this.DataList.Count;
        }

        public override void ClearDataForStepCount(int stpCnt)
        {
            foreach (Mode2Type3Item cItem in this.DataList)
            {
                cItem.ClearDataForStepCount(stpCnt);
            }
        }

        public override object Clone()
        {
            Mode2ItemType3 ret = new Mode2ItemType3();
            ret.DataList = new ObservableCollection<Mode2Type3Item>();

            ret.No = this.No;
            ret.Type = this.Type;
            ret.DataUse = this.DataUse;
            ret.DataOffset = this.DataOffset;
            ret.ChildDataCount = this.ChildDataCount;
            ret.DataSize = this.DataSize;

            // Items are copied through their bytes, so the copy shares no item objects.
            foreach (Mode2Type3Item item in this.DataList)
            {
                Mode2Type3Item copy = new Mode2Type3Item();
                copy.No = item.No;
                copy.DataUse = item.DataUse;
                copy.SetDataFromByteArr(item.ToByteArray());

                ret.DataList.Add(copy);
            }

            ret.UseReduceColorPalette = this.UseReduceColorPalette;

            return ret;
        }

        /// <summary>
        /// Pairs items by index with convertDataList.DataList, which must have at least as many
        /// entries; the source group's sine-curve cycle decides whether step values are copied.
        /// </summary>
        public Result ConvertList(Mode2ItemType2 convertDataList)
        {
            Result ret = Result.OK;

            for (int i = 0; i < this.DataList.Count; i++)
            {
                this.DataList[i].ConvertItem(convertDataList.DataList[i], convertDataList.SineCurveCycle);
            }

            return ret;
        }

        /// <summary>
        /// 設定内容が初期状態のままかどうかを判定する
        /// </summary>
        /// <param name="changePtnIndex">変更を見つけたパターンデータのインデックス</param>
        /// <returns></returns>
        public bool CheckDefaultStatus(out int changePtnIndex)
        {
            // As in Mode2ItemType2: DataUse is not compared for the first pattern. The item bytes
            // hold every value compared there (add-on, blink cycle, brightness, buzzer).
            changePtnIndex = 0;
            Mode2Type3Item defaultItem = new Mode2Type3Item();
            byte[] defaultBytes = defaultItem.ToByteArray();

            for (int i = 0; i < this.DataList.Count; i++)
            {
                if ((i > 0 && this.DataList[i].DataUse != defaultItem.DataUse) ||
                    !this.DataList[i].ToByteArray().SequenceEqual(defaultBytes))
                {
                    changePtnIndex = i;
                    return false;
                }
            }

            return true;
        }
    }
}
