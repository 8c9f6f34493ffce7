/*
 * Holds one type-2 lighting data block and converts it to and from its binary form. The layout is
 * a 2-byte header, then 10 bytes per pattern item, one 10-byte stop-condition record, an optional
 * 0xfb terminator and a zero pad byte that makes the size even. The header's first byte carries
 * the repeat, time-unit and stop-display flag bits, and its second byte is the child count.
 * SetFromByteData fills DataList, StopConditionData and DataSize from a buffer and advances the
 * caller's offset; ToByteArray writes the same layout into a buffer of DataSize bytes.
 * ChildDataInsert and ChildDataRemoveAt keep numbering and ChildDataCount in step, and
 * RecalcDataSize must then run before ToByteArray. CheckDefaultStatus compares everything with a
 * freshly built instance, and Clone deep-copies items by round-tripping their bytes.
 */
using System;
using System.Collections.ObjectModel;

namespace LADataEditor
{
    public class Mode2ItemType2 : Mode2ItemBase
    {
        /// <summary>
        /// Length of the header read before the child records: the flag byte and the child count
        /// byte.
        /// </summary>
        private const int _CONST_DATASIZE = 2;

        public int                                      LightRepSetting_val;                // 点灯繰り返し設定
        public string                                   LightRepSetting_label;              // 点灯繰り返し設定(日本語文字テキスト)
        public int                                      LightTimeUnit_val;                  // 点灯時間単位
        public string                                   LightTimeUnit_label;                // 点灯時間単位(日本語文字テキスト)
        public int                                      StopInputDisplayPattern_val;        // 停止条件表示パターン
        public string                                   StopInputDisplayPattern_label;      // 停止条件表示パターン (日本語文字テキスト)
        public ObservableCollection<Mode2Type2Item>     StopConditionData   = new ObservableCollection<Mode2Type2Item>();
        public ObservableCollection<Mode2Type2Item>     DataList            = new ObservableCollection<Mode2Type2Item>();


        /// <summary>
        /// The sine-curve settings live only in memory. ToByteArray does not write them and
        /// SetFromByteData does not read them, so only Clone carries them over.
        /// </summary>
        private Constants.SineCurveCycle sineCurveCycle = Constants.SineCurveCycle.None;
        private int sineCurveColorID = -1;


        public Mode2ItemType2()
        {
            // データ種別
            this.Type = 2;

            // 配下データ個数 初期値0
            this.ChildDataCount = 0;

            // データサイズ 初期値3  (データ領域＋終端コード)
            this.DataSize = 3;

            // Default block: flag byte 0x20 with none of the three flag bits set, zero children, a
            // zero stop record at bytes 2 to 11 and the terminator at byte 12. Parsing it gives
            // DataSize 2 + 10 + 1 = 13, padded to 14, with all flag values 0; this replaces the
            // DataSize of 3 set above.
            byte[] work = new byte[14];
            work[0] = 0x20;
            work[1] = 0x00;
            for (int i = 2; i < 12; i++)
            {
                work[i] = 0x00;
            }
            work[12] = 0xfb;

            int offset = 0;
            this.SetFromByteData(work, ref offset);
        }
        /// <summary>
        /// Reads one block starting at dataOffset and leaves dataOffset just past the terminator;
        /// the pad byte counted into DataSize is not skipped. The buffer must hold 2 + 10 × count +
        /// 10 bytes from the offset, plus one more for the terminator check, or BlockCopy or the
        /// index throws. Type is not read from the bytes and keeps its current value.
        /// </summary>
        public void SetFromByteData(byte[] byteData, ref int dataOffset)
        {

            // いったんのデータサイズはここで確定
            this.DataSize = 0;
            // Clearing first lets the same instance be reloaded without keeping old items.
            this.DataList.Clear();
            this.ChildDataCount = 0;
            byte[] copyData = new byte[_CONST_DATASIZE];
            Buffer.BlockCopy(byteData, dataOffset, copyData, 0, copyData.Length);


            // 点灯繰り返し設定 01b
            uint work = copyData[0] & 0x08u;
            // Each flag is one bit of the first byte, masked and shifted down to 0 or 1: 0x08 is
            // repeat, 0x04 is time unit and 0x02 is stop display. A first byte of 0x2E sets all
            // three to 1.
            this.LightRepSetting_val = (int)work >> 3;
            this.LightRepSetting_label = ConstantList.GetLightingRepeatSettingLabelAsKey(this.LightRepSetting_val);

            // 点灯時間単位 01b
            work = copyData[0] & 0x04u;
            this.LightTimeUnit_val = (int)work >> 2;
            this.LightTimeUnit_label = ConstantList.GetLightTimeUnitLabelAsKey(this.LightTimeUnit_val);

            // 停止条件表示パターン 01b
            work = copyData[0] & 0x02u;
            this.StopInputDisplayPattern_val = (int)work >> 1;
            this.StopInputDisplayPattern_label = ConstantList.GetStopLightPatternLabelAsKey(this.StopInputDisplayPattern_val);

            // 配下データ数
            this.ChildDataCount = copyData[1];
            // DataSize now counts the 2 header bytes. The child count just read from byte 1 ranges
            // from 0 to 255 and decides how many 10-byte records follow.
            this.DataSize = _CONST_DATASIZE;

            dataOffset = dataOffset + _CONST_DATASIZE;

            // 配下データを配列に格納
            byte[] itemBytes = new byte[Mode2Type2Item.DATA_SIZE];

            // Items are numbered from 1 in buffer order, and each adds 10 to both the offset and
            // DataSize. Example: a count of 3 reads bytes 2 to 31 from the block start.
            for (int i = 0; i < this.ChildDataCount; i++)
            {
                Mode2Type2Item item = new Mode2Type2Item();
                item.No = i + 1;

                Buffer.BlockCopy(byteData, dataOffset, itemBytes, 0, itemBytes.Length);
                dataOffset = dataOffset + Mode2Type2Item.DATA_SIZE;
                this.DataSize += Mode2Type2Item.DATA_SIZE;
                item.SetDataFromByteArr(itemBytes);
                this.DataList.Add(item);
            }

            //停止条件を配列に格納
            byte[] stopBytes = new byte[itemBytes.Length];
            // Exactly one stop-condition record always follows the children, even when the count
            // is 0.
            Mode2Type2Item stopItem = new Mode2Type2Item();
            Buffer.BlockCopy(byteData, dataOffset, stopBytes, 0, stopBytes.Length);
            dataOffset = dataOffset + Mode2Type2Item.STOP_DATA_SIZE;
            stopItem.SetDataFromByteArr(stopBytes);
            this.DataSize = this.DataSize + Mode2Type2Item.STOP_DATA_SIZE;
            // Replacing index 0 instead of adding keeps repeated loads from growing the
            // collection; the constructor's own load creates the first entry.
            if (this.StopConditionData.Count == 0)
            {
                this.StopConditionData.Add(stopItem);
            }
            else
            {
                this.StopConditionData[0] = stopItem;
            }


            // 終端コード
            if (byteData[dataOffset] == 0xfb)
            {
                // The terminator is counted only when present; without it, DataSize and the offset
                // stop at the end of the stop record.
                this.DataSize = this.DataSize + 1;
                dataOffset = dataOffset + 1;
            }
            
            // データサイズが奇数ならインクリメント
            if (this.DataSize % 2 == 1)
            {
                // Pads to an even size. Example: 3 children give 2 + 30 + 10 + 1 = 43, rounded up
                // to 44; without a terminator the total is 42 and stays as is.
                this.DataSize = this.DataSize + 1;
            }
        }

        /// <summary>
        /// Builds a buffer of exactly DataSize bytes, so DataSize must match DataList. After
        /// inserting or removing items, call RecalcDataSize first. If the buffer is too small,
        /// BlockCopy or the terminator write runs past its end; if it is too large, extra zero
        /// bytes remain. StopConditionData must hold at least one entry, and the pad byte is left
        /// 0.
        /// </summary>
        public override byte[] ToByteArray()
        {

            byte[]  retBytes    = new byte[this.DataSize];

            // データ種別
            Converter.SetHighOrder(this.Type, retBytes, 0);

            // 点灯繰り返し設定 - 点灯時間単位 - 停止条件表示パターン
            if (this.LightRepSetting_val == 1)
            {
                // The flags are ORed into byte 0 after the type has been written there, matching
                // the bits SetFromByteData reads; only the value 1 sets a bit.
                retBytes[0] |= 0x08;
            }

            if (this.LightTimeUnit_val == 1)
            {
                retBytes[0] |= 0x04;
            }

            if (this.StopInputDisplayPattern_val == 1)
            {
                retBytes[0] |= 0x02;
            }

            // 配下データ数
            retBytes[1] = (byte)this.ChildDataCount;            

            // 配下ごとの10byteを配列に末尾格納
            int dataOffset  = _CONST_DATASIZE;
            // Records are copied back to back from offset 2 in DataList order. A reader counts
            // them by the ChildDataCount written above, so it must equal DataList.Count, which
            // ReNumber ensures.
            foreach (Mode2Type2Item item in this.DataList)
            {
                byte[] work = item.ToByteArray();
                Buffer.BlockCopy(work, 0, retBytes, dataOffset, work.Length);
                dataOffset = dataOffset + work.Length;
            }

            //停止条件1データの格納
            byte[] stopBytes = this.StopConditionData[0].ToByteArray();
            // Only the first stop-condition entry is written.
            Buffer.BlockCopy(stopBytes, 0, retBytes, dataOffset, stopBytes.Length);
            dataOffset = dataOffset + stopBytes.Length;

            // 終端コード
            retBytes[dataOffset] = 0xfb;

            return retBytes;
        }

        /// <summary>
        /// 配下データ数、データサイズを再計算する
        /// </summary>
        public void RecalcDataSize()
        {
            // Uses the same layout as SetFromByteData, with the terminator always counted, and
            // takes DataList.Count rather than ChildDataCount. Example: 0 items give 13, padded to
            // 14, the size of the default block.
            this.DataSize = _CONST_DATASIZE
                            + (this.DataList.Count * Mode2Type2Item.DATA_SIZE)
                            + 1
                            + Mode2Type2Item.STOP_DATA_SIZE;

            if (this.DataSize % 2 == 1)
            {
                this.DataSize = this.DataSize + 1;
            }
        }

        /// <summary>
        /// 指定されたインデックスのアイテムを削除する
        /// </summary>
        /// <param name="idx"></param>
        public void ChildDataRemoveAt(int idx)
        {
            // RemoveAt throws for an index outside the list. ReNumber then closes the gap in No
            // and updates ChildDataCount, but DataSize is left for RecalcDataSize.
            this.DataList.RemoveAt(idx);
            this.ReNumber();
        }

        /// <summary>
        /// 指定されたインデックスにアイテムを挿入する
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="item"></param>
        public void ChildDataInsert(int idx, Mode2Type2Item item)
        {
            // Insert accepts indices from 0 to Count; the numbers of items after the insertion
            // point shift up by one.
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
            // Only pattern items are cleared; the stop-condition record is left unchanged.
            foreach (Mode2Type2Item cItem in this.DataList)
            {
                cItem.ClearDataForStepCount(stpCnt);
            }
        }

        public override object Clone()
        {
            // The constructor fills StopConditionData with a default entry, so both collections
            // are replaced with empty ones before copying.
            Mode2ItemType2 ret = new Mode2ItemType2();
            ret.DataList            = new ObservableCollection<Mode2Type2Item>();
            ret.StopConditionData   = new ObservableCollection<Mode2Type2Item>();
			
            ret.No                                  = this.No;
            ret.Type                                = this.Type;
            ret.DataUse                             = this.DataUse;
            ret.DataOffset                          = this.DataOffset;
            ret.ChildDataCount                      = this.ChildDataCount;
            ret.DataSize                            = this.DataSize;

            ret.LightRepSetting_label               = this.LightRepSetting_label;
            ret.LightRepSetting_val                 = this.LightRepSetting_val;
            ret.LightTimeUnit_label                 = this.LightTimeUnit_label;
            ret.LightTimeUnit_val                   = this.LightTimeUnit_val;
            ret.StopInputDisplayPattern_label       = this.StopInputDisplayPattern_label;
            ret.StopInputDisplayPattern_val         = this.StopInputDisplayPattern_val;

            // Items are copied by serializing and reparsing their bytes, so the copy shares no
            // item objects; DataUse is set separately alongside.
            foreach (Mode2Type2Item item in this.DataList)
            {
                Mode2Type2Item copy = new Mode2Type2Item();
                copy.DataUse = item.DataUse;
                copy.SetDataFromByteArr(item.ToByteArray());

                ret.DataList.Add(copy);
            }

            foreach (Mode2Type2Item item in this.StopConditionData)
            {
                Mode2Type2Item copy = new Mode2Type2Item();
                copy.DataUse = item.DataUse;
                copy.SetDataFromByteArr(item.ToByteArray());

                ret.StopConditionData.Add(copy);
            }

            ret.UseReduceColorPalette = this.UseReduceColorPalette;
            ret.sineCurveCycle = this.sineCurveCycle;
            ret.sineCurveColorID = this.sineCurveColorID;

            return ret;
        }

        /// <summary>
        /// Pairs items by index with convertDataList.DataList, which must have at least as many
        /// entries; the returned Result is always OK.
        /// </summary>
        public Result ConvertList(Mode2ItemType3 convertDataList)
        {
            Result ret = Result.OK;

            for (int i = 0; i < this.DataList.Count; i++)
            {
                this.DataList[i].ConvertItem(convertDataList.DataList[i]);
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
            // Returns true only when the three flags, every pattern item and the stop records all
            // match the defaults. changePtnIndex matters only when false is returned: it then
            // indexes whichever collection differed, and stays 0 when a flag differs.
            bool ret = true;
            changePtnIndex = 0;

            // A fresh instance supplies the defaults; its constructor's parse leaves all three
            // flags at 0.
            Mode2ItemType2 defItem = new Mode2ItemType2();

            if (ret && this.LightRepSetting_val != defItem.LightRepSetting_val)
            {
                ret = false;
            }

            if (ret && this.LightTimeUnit_val != defItem.LightTimeUnit_val)
            {
                ret = false;
            }

            if (ret && this.StopInputDisplayPattern_val != defItem.StopInputDisplayPattern_val)
            {
                ret = false;
            }

            if(ret)
            {
                Mode2Type2Item defPtnItem = new Mode2Type2Item();
                ret = checkDefaultStatus(this.DataList, defPtnItem, out changePtnIndex);
                if (ret)
                {
                    // Runs only when all pattern items matched, so an index reported from here is
                    // a position in StopConditionData.
                    ret = checkDefaultStatus(this.StopConditionData, defPtnItem, out changePtnIndex);
                }
            }

            return ret;
        }
        /// <summary>
        /// パターンデータのデフォルト判定(指定パターンデータコレクションを判定)
        /// </summary>
        /// <param name="changePtnIndex">変更を見つけたパターンデータのインデックス</param>
        /// <returns></returns>
        private bool checkDefaultStatus(ObservableCollection<Mode2Type2Item> checkItem
                                            ,Mode2Type2Item defaultItem
                                            ,out int changePtnIndex)
        {
            // Checks items in order and stops at the first difference, returning its position; an
            // empty collection counts as default.
            bool ret = true;
            changePtnIndex = 0;

            for (int i = 0; i < checkItem.Count; i++)
            {
                if (ret)
                {
                    // DataUse is not compared for the first entry, so index 0 may differ in use
                    // and still count as default.
                    if (i > 0 && checkItem[i].DataUse != defaultItem.DataUse)
                    {
                        ret = false;
                    }
                }

                // The remaining checks cover blink cycle, buzzer, add-on power, light time, and
                // the red, green and blue brightness of steps 5 down to 1. Each runs only while
                // ret is still true.
                if (ret)
                {
                    if (checkItem[i].BlinkCycle_val != defaultItem.BlinkCycle_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Buzzer_val != defaultItem.Buzzer_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].AddonPow_val != defaultItem.AddonPow_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].LightTimeNum_val != defaultItem.LightTimeNum_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step5BrightR_val != defaultItem.Step5BrightR_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step5BrightG_val != defaultItem.Step5BrightG_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step5BrightB_val != defaultItem.Step5BrightB_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step4BrightR_val != defaultItem.Step4BrightR_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step4BrightG_val != defaultItem.Step4BrightG_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step4BrightB_val != defaultItem.Step4BrightB_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step3BrightR_val != defaultItem.Step3BrightR_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step3BrightG_val != defaultItem.Step3BrightG_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step3BrightB_val != defaultItem.Step3BrightB_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step2BrightR_val != defaultItem.Step2BrightR_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step2BrightG_val != defaultItem.Step2BrightG_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step2BrightB_val != defaultItem.Step2BrightB_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step1BrightR_val != defaultItem.Step1BrightR_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step1BrightG_val != defaultItem.Step1BrightG_val)
                    {
                        ret = false;
                    }
                }

                if (ret)
                {
                    if (checkItem[i].Step1BrightB_val != defaultItem.Step1BrightB_val)
                    {
                        ret = false;
                    }
                }

                // チェックして外れが見つかってたらその時のパターンインデックスを返して終了
                if (!ret)
                {
                    // Example: if only the third item's buzzer differs, the loop stops with
                    // changePtnIndex 2.
                    changePtnIndex = i;
                    break;
                }
            }

            return ret;
        }

		/// <summary>
		/// Holds None, from the field initializer, until set; SineCurveColorID likewise starts at
		/// -1.
		/// </summary>
		public Constants.SineCurveCycle SineCurveCycle
		{
			get 
			{ 
				return this.sineCurveCycle; 
			}
			set 
			{ 
				this.sineCurveCycle = value; 
			}
		}

        public int SineCurveColorID
        {
            get
            {
                return this.sineCurveColorID;
            }
            set
            {
                this.sineCurveColorID = value;
            }
        }
    }
}
