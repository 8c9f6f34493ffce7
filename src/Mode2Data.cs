/*
 * Converts a Mode2 data block between its byte layout and a numbered list of typed items, and also
 * sizes, renumbers and converts that list. The block holds, in order: a type byte, a one-byte item
 * count and a two-byte stop offset. Then come one big-endian two-byte offset per item, relative to
 * the start of the item region, an end mark of 254, the items' own bytes in list order and a final
 * 254. ToByteArray writes this layout into a buffer sized by GetMode2AllDataSize, and
 * SetFromByteData reads it back by walking the offset table. Mode2Type must hold the expected type
 * before GetFromByteData can accept an exported single item; it is set through the property or
 * SetMode2type.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;

namespace LADataEditor
{
    public class Mode2Data
    {
        #region 各領域とタイプ用サイズ定義
        public const int DATA_COUNT_AREA_SIZE = 1;  //データ数(100個)を格納
        public const int DATA_SIZE_AREA_SIZE = 2;  //サイズはbyteに入る範囲
        public const int IDX_OFFSET_AREA_SIZE = 2;
        public const int IDXEND_MARK_AREA_SIZE = 1;
        public const int STOP_BLINKCYCLE_AREA_SIZE = 1;
        public const int MODE2END_MARK_AREA_SIZE = 1;
        #endregion


        #region Mode2複数データ用タイプ定義
        public const int MODE2_TYPE_AREA_SIZE = 1;
        public const byte MODE2_TYPE_MAX = 3;             //Mode2のタイプは0以上3以下(0は空データ為の値として使用)

        private byte mode2Type;
        /// <summary>
        /// Values outside 1 to MODE2_TYPE_MAX, including 0, are stored as 0; for example, assigning
        /// 5 leaves Mode2Type at 0. GetFromByteData compares each incoming export against the
        /// stored value.
        /// </summary>
        public byte Mode2Type
        {
            get { return this.mode2Type; }
            set
            {
                if ((1 > value) ||
                    (MODE2_TYPE_MAX < value))
                {
                    mode2Type = 0;
                }
                else
                {
                    mode2Type = value;
                }
            }
        }
        #endregion

        #region 内部データ
        /// <summary>
        /// Items in display order, and that order fixes both the offset table and the order of item
        /// bytes in ToByteArray. Each item's No is kept equal to its 1-based position by
        /// SetFromByteData, DataRemoveAt and ReNumber.
        /// </summary>
        public ObservableCollection<Mode2ItemBase> DataList = new ObservableCollection<Mode2ItemBase>();

        #endregion

        #region " パブリックメソッド"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Mode2Data()
        {

        }

        /// <summary>
        /// byte配列から、クラスへの変換
        /// </summary>
        public void SetFromByteData(byte[] byteData, int mode2offset)
        {
            // Clearing first means the list reflects only this block, and numbering each item from
            // DataList.Count + 1 starts at 1.
            this.DataList.Clear();

            byte ModeIdType = (byte)(byteData[mode2offset] & 3);
            // From here mode2offset points at the count byte, and every later position is computed
            // from it.
            mode2offset++;
            // データ数[0]　+　オフセット[1,2]　+　終端情報[3]

            int DataCnt = byteData[mode2offset];  //4バイト目がデータ数　3個
            // The item region starts past the count byte, the two-byte stop offset, two bytes per
            // entry and the one-byte end mark. For example, with 2 items and the count at index m,
            // it starts at m+1+2+4+1 = m+8.
            int offsetDataEndAdr = mode2offset + 1 + 2 + (2 * DataCnt) + 1;   //offset_areaの次のbyteから始まる。offsetのデータが始まるアドレスを入れる
            int offset_int = 0;                    //相対offsetを絶対offsetにしたものを格納する
            int idTypeInt = 0;
            // The first offset entry follows the count byte and the stop offset, at m+3. The loop
            // steps by 2 per item, so entries for 2 items are read at m+3 and m+5.
            int offsetEntryAdr = mode2offset + 1 + 2;
            Mode2ItemType1 item1;
            Mode2ItemType2 item2;
            Mode2ItemType3 item3;

            for (int i = 1; i < (DataCnt + 1); offsetEntryAdr = offsetEntryAdr + 2, i++)
            {
                //データ群からデータの開始位置を検索。
                ushort value = BitConverter.ToUInt16(byteData, offsetEntryAdr);
                // Reading in host order and then applying NetworkToHostOrder interprets the two
                // bytes as big-endian, matching ToByteArray. For example, bytes 00 0A give 10, so
                // that item starts at m+8+10.
                ushort offset = (ushort)System.Net.IPAddress.NetworkToHostOrder((short)(value));

                offset_int = offsetDataEndAdr + offset;
                // The value Converter.GetInt_HighOrder reads at the item's start picks the item
                // class. A value matching no case adds nothing, and later items still number
                // consecutively because No comes from DataList.Count.
                idTypeInt = Converter.GetInt_HighOrder(byteData, offset_int);

                switch (idTypeInt)
                {
                    case Mode2Info.Type1:
                        {

                            // Type1 items have a fixed size, so exactly DATA_SIZE bytes are copied
                            // out and parsed from index 0. The copy throws if the array ends
                            // before that many bytes.
                            item1 = new Mode2ItemType1();
                            item1.No = DataList.Count + 1;
                            item1.DataOffset = offset_int;
                            item1.DataSize = Mode2ItemType1.DATA_SIZE;

                            // 配列にコピー
                            byte[] type1Data = new byte[Mode2ItemType1.DATA_SIZE];
                            Buffer.BlockCopy(byteData, offset_int, type1Data, 0, type1Data.Length);

                            // byte配列からデータを取得
                            item1.SetFromByteData(type1Data);

                            // クラス「Mode2ItemType1」のlist「DataList」にadd
                            DataList.Add(item1);

                            break;
                        }
                    case Mode2Info.Type2:
                        {
                            // Type2 and Type3 items parse straight from the whole array, starting
                            // at offset_int. Whatever they advance offset_int to is discarded,
                            // because the next iteration recomputes it from the offset table.
                            item2 = new Mode2ItemType2();
                            item2.No = DataList.Count + 1;
                            item2.DataOffset = offset_int;

                            // byte配列からデータを取得
                            item2.SetFromByteData(byteData, ref offset_int);

                            // クラス「Mode2ItemType2」のlist「DataList」にadd
                            DataList.Add(item2);

                            break;
                        }
                    case Mode2Info.Type3:
                        {
                            // Parsed the same way as Type2, from the shared array at the item's
                            // absolute start.
                            item3 = new Mode2ItemType3();
                            item3.No = DataList.Count + 1;
                            item3.DataOffset = offset_int;

                            // byte配列からデータを取得
                            item3.SetFromByteData(byteData, ref offset_int);

                            // クラス「Mode2ItemType3」のlist「DataList」にadd
                            DataList.Add(item3);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// （半構築）
        /// byte配列からMode2データのクラスへ変換→ではなく、束縛データ部に分けてSetFromをする
        /// </summary>
        /// <param name="byteData"></param>
        /// <returns></returns>
        public Result GetFromByteData(Byte[] byteData, out Mode2ItemBase itemData)
        {
            // Expects an export buffer laid out as EXPORT_FIRST_DATA, EXPORT_FORMAT_VERSION, a
            // type byte, the item payload, one trailing byte and a two-byte CRC. itemData stays
            // null on every error return. A buffer too short for this layout ends in an exception
            // rather than ReadError.
            Result retResult = Result.OK;
            itemData = null;

            int offset = 0;
            byte type = 0;
            // 識別コード

            //束縛データチェック
            type = byteData[offset];
            if (type != Constants.EXPORT_FIRST_DATA)
            {
                return new Result(Result.Code.ReadError);
            }
            offset++;

            type = byteData[offset];
            if (type != Constants.EXPORT_FORMAT_VERSION)
            {
                return new Result(Result.Code.ReadError);
            }
            offset++;

            //CRCチェック
            {
                byte[] recivedCRC = new byte[2];
                // The last two bytes hold the stored CRC. The computed CRC is turned into
                // big-endian bytes before the comparison, so the stored CRC must be in network
                // order to match.
                Array.Copy(byteData, byteData.Length - 2, recivedCRC, 0, 2);
                CalcControl clc = new CalcControl();
                // The CRC is computed from index 0 with Length - 3 passed as the third argument.
                // This check runs before the type byte is examined.
                clc.GetCRC(byteData, 0, byteData.Length - 2 - 1);

                UInt16 resultCRC = (ushort)System.Net.IPAddress.HostToNetworkOrder((Int16)clc.CRCResult);
                Byte[] calcuratedCRC = BitConverter.GetBytes(resultCRC);

                if (!calcuratedCRC.SequenceEqual(recivedCRC))
                {
                    return new Result(Result.Code.ReadError);
                }

            }

            type = byteData[offset];
            // Only types from Mode2Info.Type2 to Mode2Info.Type3 can be imported. A valid type
            // that differs from mode2Type returns TypeDifference instead of ReadError, so callers
            // can tell the wrong kind of data from damaged data.
            if ((type < Mode2Info.Type2) || (type > Mode2Info.Type3))
            {
                return new Result(Result.Code.ReadError);
            }

            //mode2Type種が違う(4)
            if (mode2Type != type)
            {
                return new Result(Result.Code.TypeDifference);
            }
            offset++;

            //型と終端マークを除く　配列数を出
            int arraycount = byteData.Length - offset - 1 - 2;
            byte[] nowTypeData = new byte[arraycount];
            // Copying the payload into its own array lets the item parse from offset 0 without
            // reaching the trailer bytes.
            Array.Copy(byteData, offset, nowTypeData, 0, arraycount);
            int offset2 = 0;

            if (type == Mode2Info.Type2)
            {
                // No and DataOffset are not assigned here, since the returned item is not yet part
                // of DataList.
                itemData = new Mode2ItemType2();
                ((Mode2ItemType2)itemData).SetFromByteData(nowTypeData, ref offset2);
            }
            else if (type == Mode2Info.Type3)
            {
                itemData = new Mode2ItemType3();
                ((Mode2ItemType3)itemData).SetFromByteData(nowTypeData, ref offset2);
            }

            return retResult;
        }

        /// <summary>
        /// クラスから、byte配列への変換
        /// </summary>
        public byte[] ToByteArray()
        {
            // The buffer length comes from GetMode2AllDataSize, so that method and the writes
            // below must stay in step. Each item's ToByteArray must return exactly its DataSize
            // bytes, or later writes shift or the copy overruns the buffer.
            int sizeAll = this.GetMode2AllDataSize();
            byte[] dataArray = new byte[sizeAll];

            int offset = 0;
            //複数種類データ格納領域

            //種類格納
            byte typeByte = (byte)(3 & this.mode2Type);
            //　データ総数が0ならモード種類は0
            if (0 == DataList.Count) typeByte = 0;
            else if (0 == typeByte) typeByte = 1;
            // The type byte keeps the low two bits of mode2Type and is 0 for an empty list. It
            // becomes 1 when the list has items but mode2Type is 0, so a non-empty block never
            // carries type 0.
            dataArray[offset] = typeByte;
            offset++;

            //mode2全体のデータ数格納
            dataArray[offset] = (byte)this.DataList.Count;          //データ数格納
            offset++;

            // One slot for the stop offset plus one per item; for example, 2 items give 3 slots,
            // or 6 bytes. The count byte written above keeps only the low eight bits of
            // DataList.Count.
            ushort[] offsetArray = new ushort[this.DataList.Count + 1];
            ushort stopOffset = 0x0;
            int offsetArrayCount = 0;

            //stop条件offset格納
            stopOffset = (ushort)(sizeAll + STOP_BLINKCYCLE_AREA_SIZE + IDXEND_MARK_AREA_SIZE - 1);
            offsetArray[offsetArrayCount] = (ushort)IPAddress.HostToNetworkOrder((Int16)stopOffset);
            offsetArrayCount++;

            //オフセットを順に入れる
            if (0 < this.DataList.Count)
            {
                // Item offsets are relative to the item region and accumulate the DataSize of
                // earlier items; for example, sizes 10 and 12 give offsets 0 and 10. The ushort
                // cast wraps totals past 65535.
                ushort dataOffset = 0x0; //最初は0
                for (int i = 0; i < this.DataList.Count; i++)
                {
                    //offsetArrayはデータのスタート位置のアドレス
                    offsetArray[offsetArrayCount] = (ushort)IPAddress.HostToNetworkOrder((Int16)dataOffset);
                    offsetArrayCount++;
                    dataOffset = (ushort)(dataOffset + this.DataList[i].DataSize);
                }
            }
            for (int i = 0; i < offsetArray.Length; i++)
            {
                // HostToNetworkOrder followed by GetBytes in host order leaves the two bytes
                // big-endian in the array on any host, which is what SetFromByteData expects.
                byte[] tmpArray = BitConverter.GetBytes(offsetArray[i]);
                Array.Copy(tmpArray, 0, dataArray, offset, tmpArray.Length);
                offset = offset + 2;
            }

            //オフセット終端マーク
            dataArray[offset] = 254;
            offset++;

            //mode2のそれぞれのタイプONLYのデータ格納
            if (0 < this.DataList.Count)
            {
                // Items are written in list order, so each lands at the relative offset computed
                // for it above.
                for (int i = 0; i < this.DataList.Count; i++)
                {
                    byte[] tmpArray;
                    tmpArray = this.DataList[i].ToByteArray();

                    //型ごとに格納してくれる。
                    Array.Copy(tmpArray, 0, dataArray, offset, tmpArray.Length);
                    offset = offset + tmpArray.Length;

                }
            }

            //終端マーク
            dataArray[offset] = 254;

            return dataArray;
        }

        /// <summary>
        /// mode2の全データのサイズを取得するメソッド
        /// </summary>
        /// <returns></returns>
        public int GetMode2AllDataSize()
        {
            // The total is 1 type byte, 1 count byte, 2 stop-offset bytes, 2 bytes per item, 1
            // offset end mark, every item's DataSize and 1 final end mark. For example, items of
            // 10 and 12 bytes give 1+1+2+4+1+22+1 = 32, and an empty list gives 6.
            int retSize = 0;
            //型設定
            retSize++;

            //複数数格納
            retSize++;
            //オフセット格納		
            retSize = retSize + 2;

            if (0 < this.DataList.Count)
            {
                //mode2_list_offsetsは２バイトごとのヘッダってこと。だからデータ数*2
                retSize = retSize + (2 * this.DataList.Count);
            }

            //オフセット終端マーク
            retSize++;

            //Mode2内のデータをachar配列に置き換え
            if (0 < this.DataList.Count)
            {
                for (int j = 0; j < this.DataList.Count; j++)
                {
                    retSize = retSize + this.DataList[j].DataSize;
                }
            }

            //Mode2複数ﾃﾞｰﾀ終端マーク
            retSize++;

            return retSize;
        }

        /// <summary>
        /// byte配列から指定回のMode2データ群のサイズを取得する
        /// </summary>
        /// <param name="GroupNo"></param>
        /// <returns></returns>
        public int GetMode2GroupDataSize(int groupNo)
        {
            int retSize = 0;

            // An index at or beyond the end yields 0, while a negative index passes this test and
            // makes the indexer throw.
            if (groupNo < this.DataList.Count)
            {
                retSize = this.DataList[groupNo].DataSize;
            }

            return retSize;
        }

        /// <summary>
        /// stepCntを減らした時に、再計算をする
        /// </summary>
        /// <param name="stepCnt"></param>
        public void ClearDataNewStepCount(int stepCnt)
        {
            // Each item adjusts its own data for the new step count; the list's membership and
            // order are not touched here.
            foreach (Mode2ItemBase item in DataList)
            {
                item.ClearDataForStepCount(stepCnt);
            }
        }

        /// <summary>
        /// リストから、指定indexのデータを削除する
        /// </summary>
        /// <param name="idx"></param>
        public void DataRemoveAt(int idx)
        {
            // Renumbering after removal keeps No equal to position + 1; for example, removing the
            // second of three items turns the third item's No from 3 into 2.
            DataList.RemoveAt(idx);
            ReNumber();
        }

        /// <summary>
        /// 再採番
        /// </summary>
        public void ReNumber()
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                DataList[i].No = i + 1;
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// バイトデータからMode2Type1,2,3を取得し、それに応じて表示切り替えを行う
        /// </summary>
        /// <param name="byteData">データ全て</param>
        public void SetMode2type(Byte[] byteData)
        {
            int Mode2TypeOffset = Constants.MODE2_INDEX_OFFSET;
            // Reads the type from the full data at Constants.MODE2_INDEX_OFFSET. Masking leaves 0
            // to 3, so the range test only maps 0 to 0 and stores 1 to 3 unchanged.
            byte typeByte = (byte)(byteData[Mode2TypeOffset] & 3);

            if ((1 > typeByte) || (MODE2_TYPE_MAX < typeByte))
            {
                mode2Type = 0;
            }
            else
            {
                mode2Type = typeByte;
            }
        }

        #endregion

        /// <summary>
        /// Converts this object's items against convertTypeData's items at matching indexes. When
        /// the other side is Type2, each own item must be a Mode2ItemType3 and each of its items a
        /// Mode2ItemType2, and the reverse holds for Type3. For any other type no ConvertList runs.
        /// convertTypeData needs at least as many items as this list, and a mismatched class throws
        /// InvalidCastException.
        /// </summary>
        public Result Convert(Mode2Data convertTypeData)
        {
            Result retResult = Result.OK;

            if (convertTypeData.Mode2Type == Mode2Info.Type2)
            {
                for (int i = 0; i < this.DataList.Count; i++)
                {
                    ((Mode2ItemType3)this.DataList[i]).ConvertList((Mode2ItemType2)convertTypeData.DataList[i]);
                }
            }
            else if (convertTypeData.Mode2Type == Mode2Info.Type3)
            {
                for (int i = 0; i < this.DataList.Count; i++)
                {
                    ((Mode2ItemType2)this.DataList[i]).ConvertList((Mode2ItemType3)convertTypeData.DataList[i]);
                }
            }

            // Every item also takes the other side's UseReduceColorPalette setting, whatever the
            // types, and the result is always OK.
            for (int i = 0; i < this.DataList.Count; i++)
            {
                for (int j = 0; j < 15; j++)
                {
                    this.DataList[i].UseReduceColorPalette = convertTypeData.DataList[i].UseReduceColorPalette;
                }
            }

            return retResult;
        }
    }
}
