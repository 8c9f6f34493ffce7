/*
 * Holds four settings sections (common, mode 1, mode 1 default and mode 2) and converts them to
 * and from one byte image. Loading and SetDefault both pass a byte array to byteArrayToClassData,
 * which hands consecutive slices to each section in a fixed order. CreateSaveData writes the
 * sections back in that same order, then appends a CRC and an end code. Export writes only one
 * mode 2 group, with its own header, and places the end code before the CRC. The section offsets
 * depend on Constants.COMMON_DATA_SIZE and Constants.MODE1_DATA_SIZE, so reading and writing must
 * use the same values.
 */
using System;
using System.Text;

namespace LADataEditor
{
    /// <summary>設定ファイルクラス</summary>
    public class SettingDataFile
    {
        /// <summary>
        /// The section objects are created once in the constructor and filled in place by
        /// SetFromByteData. Only mode2Data can be replaced, through its property setter.
        /// </summary>
        protected CommonData commonData;
        protected Mode1Data mode1Data;
        /// <summary>
        /// This is a second Mode1Data instance, stored right after mode1Data in the byte image and
        /// taking the same MODE1_DATA_SIZE bytes.
        /// </summary>
        protected Mode1Data mode1DefaultData;
        /// <summary>受信用データ</summary>
        protected Mode2Data mode2Data;

        public SettingDataFile()
        {
            commonData = new CommonData();
            mode1Data = new Mode1Data();
            mode1DefaultData = new Mode1Data();
            mode2Data = new Mode2Data();
        }

        ~SettingDataFile()
        {
            if (commonData != null)
            {
                commonData = null;
            }

            if (mode1Data != null)
            {
                mode1Data = null;
            }

            if (mode1DefaultData != null)
            {
                mode1DefaultData = null;
            }

            if (mode2Data != null)
            {
                mode2Data = null;
            }
        }

        /// <summary>
        /// 共通データ
        /// </summary>
        public CommonData CommonData
        {
            get
            {
                return commonData;
            }
        }

        /// <summary>モード1データ</summary>
        public Mode1Data Mode1Data
        {
            get
            {
                return mode1Data;
            }
        }

        /// <summary>モード1デフォルトデータ</summary>
        public Mode1Data Mode1DefaultData
        {
            get
            {
                return mode1DefaultData;
            }
        }

        /// <summary>モード2データ</summary>
        public Mode2Data Mode2Data
        {
            get
            {
                return mode2Data;
            }

            // Whatever is assigned here is what save, export and both Load overloads read or fill
            // afterwards, and the setter does not check for null.
            set
            {
                mode2Data = value;
            }
        }
        /// <summary>
        /// Builds a fixed default image and parses it through byteArrayToClassData, the same path
        /// Load uses. The size is 13 + 8 + 8 + 1 + 1 + 2 + 1 + 1 = 35 bytes.
        /// </summary>
        public void SetDefault()
        {
            UInt16 len = 0;
            UInt16 netorder = 0;
            byte[] netlen;
            int size = 13;
            // モード1 ハンドル
            size += 8 * sizeof(byte);
            // モード1デフォルトハンドル
            size += 8 * sizeof(byte);
            // マルチグループの有無
            size += sizeof(byte);
            // モード1の通信方式
            size += sizeof(byte);
            // ハンドル数
            size += sizeof(ushort);
            // モード2の通信方式
            size += sizeof(byte);
            // 終端
            size += sizeof(byte);

            byte[] byteData = new byte[size];
            int index = 0;

            // プロトコルID
            byteData[index] = 0x41; //A
            byteData[index + 1] = 0x11;
            byteData[index + 2] = 0x51; //Q  
            byteData[index + 3] = 0xF0;
            // プロトコル設定情報
            byteData[index + 4] = 0x0E;
            byteData[index + 5] = 0x50; //P  
            byteData[index + 6] = 0x0F;
            byteData[index + 7] = 0x00;
            byteData[index + 8] = 0x3F; //? 
            byteData[index + 9] = 0x55; //U  
            byteData[index + 10] = 0x59; //Y
            byteData[index + 11] = 0xFF;
            byteData[index + 12] = 0xFF;
            // The 13 header bytes fill offsets 0 to 12, so the two 8-byte handle blocks go to
            // offsets 13 to 20 and 21 to 28.
            index += 13;
            byteData[index] = 0x82;
            byteData[index + 1] = 0x08;
            byteData[index + 2] = 0x20;
            byteData[index + 3] = 0xAF;
            byteData[index + 4] = 0x82;
            byteData[index + 5] = 0x08;
            byteData[index + 6] = 0x20;
            byteData[index + 7] = 0x8f;
            index += 8;
            byteData[index] = 0x82;
            byteData[index + 1] = 0x08;
            byteData[index + 2] = 0x20;
            byteData[index + 3] = 0xAF;
            byteData[index + 4] = 0x82;
            byteData[index + 5] = 0x08;
            byteData[index + 6] = 0x20;
            byteData[index + 7] = 0x8f;
            index += 8;
            // Offsets 29 and 30 are written as zero explicitly, although a new array already
            // starts zeroed.
            byteData[index] = 0x00;
            index++;
            byteData[index] = 0x00;
            index++;
            // The additions give 1 + 2 + 1 + 1 + 2 = 7.
            len = 1;
            len += 2;
            len++;
            len++;
            len += 2;
            // Swapping to network order and then calling GetBytes gives big-endian bytes on any
            // host. For 7 this writes 0x00 and 0x07 at offsets 31 and 32.
            netorder = (UInt16)System.Net.IPAddress.HostToNetworkOrder((Int16)len);
            netlen = BitConverter.GetBytes(netorder);
            Array.Copy(netlen, 0, byteData, index, netlen.Length);
            index += 2;
            // The marker lands at offset 33, and offset 34 keeps its zero.
            byteData[index] = 0xFE;

            byteArrayToClassData(byteData);
        }


        /// <summary>ファイル読み込み</summary>
        /// <param name="filepath">ファイルパス</param>
        /// <returns>読み込んだデータ</returns>
        public byte[] Load(string filepath)
        {
            byte[] byteData = null;
            // A read failure is swallowed and null is returned without touching any section. An
            // exception thrown while parsing the bytes is not caught here.
            try
            {
                byteData = System.IO.File.ReadAllBytes(filepath);
            }
            catch (Exception)
            {
                byteData = null;
            }

            if (byteData != null)
            {
                byteArrayToClassData(byteData);
            }

            return byteData;
        }

        /// <summary>
        /// 設定情報のバイトデータを作成 
        /// </summary>
        /// <returns>設定情報byte[]</returns>
        public byte[] CreateSaveData()
        {
            // fix size + hand size
            int size = (32 + mode2Data.GetMode2AllDataSize());
            // ファイル書き込みデータ用
            byte[] saveData = new byte[size];
            // 全体を0クリア
            Array.Clear(saveData, 0, saveData.Length);
            // The buffer is 32 bytes plus the mode 2 size reported by GetMode2AllDataSize, and it
            // is zero-cleared first.
            int index = 0;
            byte[] data = null;

            // 共通データ
            data = this.CommonData.ToByteArray();
            // Each section copies data.Length bytes, but index advances by the fixed constant. A
            // shorter array therefore leaves zeros up to the next section's offset.
            Buffer.BlockCopy(data, 0, saveData, index, data.Length);
            index += Constants.COMMON_DATA_SIZE;
            // モード1データ
            data = this.Mode1Data.ToByteArray();
            Buffer.BlockCopy(data, 0, saveData, index, data.Length);
            index += Constants.MODE1_DATA_SIZE;
            // モード1デフォルトデータ
            data = Mode1DefaultData.ToByteArray();
            Buffer.BlockCopy(data, 0, saveData, index, data.Length);
            index += Constants.MODE1_DATA_SIZE;
            // モード2データ
            data = this.Mode2Data.ToByteArray();
            // Mode 2 is copied last and fills the space up to the trailer.
            Buffer.BlockCopy(data, 0, saveData, index, data.Length);

            // CRC
            CalcControl cc = new CalcControl();
            // GetCRC starts at offset 0 with size - 4 as its extent. The CRC then goes big-endian
            // at size - 3 and size - 2, and the end code at size - 1. For example, with size 40
            // the CRC sits at 37 and 38 and 0xFA at 39.
            cc.GetCRC(saveData, 0, size - 2 - 1 - 1);
            UInt16 netcrc = (UInt16)System.Net.IPAddress.HostToNetworkOrder((Int16)cc.CRCResult);
            byte[] bytecrc = BitConverter.GetBytes(netcrc);
            Buffer.BlockCopy(bytecrc, 0, saveData, size - 2 - 1, 2);

            // EndCode
            saveData[size - 1] = 0xFA;

            return saveData;

        }

        /// <summary>ファイル読み込み</summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="byteData">バイトデータ</param>
        /// <param name="itemData">アイテムデータ</param>
        /// <returns>0 正常終了</returns>
        public Result Load(string filepath, out byte[] byteData, out Mode2ItemBase itemData)
        {
            // This overload reads mode 2 only. The common and mode 1 sections are never parsed
            // here.
            Result ret = Result.OK;
            byteData = null;
            itemData = null;

            try
            {
                byteData = System.IO.File.ReadAllBytes(filepath);
            }
            catch
            {
                byteData = null;
                // When the file cannot be read, the result is ReadError and GetFromByteData is
                // skipped.
                ret = new Result(Result.Code.ReadError);
            }

            if(byteData != null)
            {
                // The result and itemData come from Mode2Data.GetFromByteData.
                ret = this.Mode2Data.GetFromByteData(byteData, out itemData);
            }

            return ret;
        }

        /// <summary>
        /// エクスポート用のバイトデータを作成 
        /// </summary>
        /// <param name="groupNo">エクスポートするグループNo</param>
        /// <returns>エクスポートデータbyte[]</returns>
        public byte[] CreateExportData(int groupNo)
        {
            // fix size + hand size
            int size = (6 + mode2Data.GetMode2GroupDataSize(groupNo));
            // ファイル書き込みデータ用
            byte[] saveData = new byte[size];
            // ポインタ
            int index = 0;

            // Version
            saveData[index] = Constants.EXPORT_FIRST_DATA;
            // Export header: a first byte, the format version and Mode2Type, which together fill
            // offsets 0 to 2.
            index++;
            saveData[index] = Constants.EXPORT_FORMAT_VERSION;
            index++;
            saveData[index] = mode2Data.Mode2Type;
            index++;

            byte[] data = null;

            // モード2データ
            data = this.Mode2Data.DataList[groupNo].ToByteArray();
            // The group bytes start at offset 3, and the size assumes they match
            // GetMode2GroupDataSize(groupNo).
            Buffer.BlockCopy(data, 0, saveData, index, data.Length);

            // EndCode
            saveData[size - 3] = 0xFA;

            // CRC
            CalcControl cc = new CalcControl();
            // Unlike save data, the end code comes before the CRC here: 3 header bytes, the group,
            // 0xFA, then 2 CRC bytes, for 6 + group size in total. With a 10-byte group, size is
            // 16: the group sits at 3 to 12, 0xFA at 13 and the CRC at 14 and 15. GetCRC gets size
            // - 3 as its extent.
            cc.GetCRC(saveData, 0, size - 2 - 1);
            UInt16 netcrc = (UInt16)System.Net.IPAddress.HostToNetworkOrder((Int16)cc.CRCResult);
            byte[] bytecrc = BitConverter.GetBytes(netcrc);
            Buffer.BlockCopy(bytecrc, 0, saveData, size - 2, 2);

            return saveData;

        }

        /// <summary>ファイル保存</summary>
        /// <param name="filepath">ファイルパス</param>
        public byte[] Save(string filepath)
        {
            // Any failure, including one inside CreateSaveData, is rethrown as a new Exception
            // whose message is the MsgErr_07 resource, a line break, and the original message.
            try
            {
                byte[] saveData = CreateSaveData();
                System.IO.File.WriteAllBytes(filepath, saveData);
                return saveData;
            }
            catch (Exception e)
            {
                throw new Exception(global::LADataEditor.Properties.Resources.MsgErr_07 + "\r\n" + e.Message);
            }
        }

        /// <summary>ファイルエクスポート</summary>
        /// <param name="groupNo">エクスポートするグループNo</param>
        /// <param name="filepath">ファイルパス</param>
        public Result Export(int groupNo,string filepath)
        {
            try
            {
                byte[] saveData = CreateExportData(groupNo);
                System.IO.File.WriteAllBytes(filepath, saveData);
                // Success is reported as default(Result), and failures throw with the same message
                // format as Save.
                return default(Result);
            }
            catch (Exception e)
            {
                throw new Exception(global::LADataEditor.Properties.Resources.MsgErr_07 + "\r\n" + e.Message);
            }
        }

        /// <summary>
        /// バイト配列からクラスのデータに変換する
        /// </summary>
        /// <param name="byteData">ファイルより読み込んだデータ</param>
        private void byteArrayToClassData(byte[] byteData)
        {
            // The order and offsets here must match CreateSaveData. Changing a section's size
            // constant or its position on one side only would misalign every section after it.
            int index = 0;

            ///////////////////////////////////////////////
            // 共通データ
            ///////////////////////////////////////////////
            this.CommonData.SetFromByteData(byteData, index);
            index += Constants.COMMON_DATA_SIZE;

            ///////////////////////////////////////////////
            // モード1データ
            ///////////////////////////////////////////////
            this.Mode1Data.SetFromByteData(byteData, index);
            index += Constants.MODE1_DATA_SIZE;

            ///////////////////////////////////////////////
            // モード1デフォルトデータ
            ///////////////////////////////////////////////
            Mode1DefaultData.SetFromByteData(byteData, index);
            index += Constants.MODE1_DATA_SIZE;

            ///////////////////////////////////////////////
            // モード2データ
            ///////////////////////////////////////////////
            this.Mode2Data.SetFromByteData(byteData, index);
        }
    }
}
