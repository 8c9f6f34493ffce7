/*
 * Holds the settings shared by the whole data file: data version, product type, step count, read
 * timing, a buzzer setting, and R, G and B brightness for each of the colour groups R, O, G, B and
 * W. SetFromByteData and ToByteArray use the same 13-byte layout. That layout has a fixed first
 * byte, then two values packed into each of bytes 1 to 10 by their high- and low-order parts, then
 * two fixed trailing bytes. Reading also fills the matching display labels from ConstantList;
 * writing leaves the labels out.
 */
using System;
using System.Windows.Forms;

namespace LADataEditor
{
    public class CommonData
    {
        #region [ Other Common Datas ]

        public int DataVersion { get; set; }
        public int ProductType { get; set; }

        public int StepCount { get; set; }

        public int DataReadTime_val { get; set; }
        public string DataReadTime_label { get; set; }

        /// <summary>
        /// Each colour group has _val settings, which are written to the bytes, and _label text for
        /// display, which is rebuilt on every read and never written out.
        /// </summary>
        public int BrightGB_val;
        public int BrightRR_val { get; set; }
        public string BrightRR_label { get; set; }
        public int BrightRG_val { get; set; }
        public string BrightRG_label { get; set; }
        public int BrightRB_val { get; set; }
        public string BrightRB_label { get; set; }
        public int BrightOR_val { get; set; }
        public string BrightOR_label { get; set; }
        public int BrightOG_val { get; set; }
        public string BrightOG_label { get; set; }
        public int BrightOB_val { get; set; }
        public string BrightOB_label { get; set; }
        public int BrightGR_val { get; set; }
        public string BrightGR_label { get; set; }
        public int BrightGG_val { get; set; }
        public string BrightGG_label { get; set; }
        public string BrightGB_label { get; set; }
        public int BrightBR_val { get; set; }
        public string BrightBR_label { get; set; }
        public int BrightBG_val { get; set; }
        public string BrightBG_label { get; set; }
        public int BrightBB_val { get; set; }
        public string BrightBB_label { get; set; }
        public int BrightWR_val { get; set; }
        public string BrightWR_label { get; set; }
        public int BrightWG_val { get; set; }
        public string BrightWG_label { get; set; }
        public int BrightWB_val { get; set; }
        public string BrightWB_label { get; set; }

        public int Buzzer_val { get; set; }
        public string Buzzer_label { get; set; }

        public CommonData()
        {
            Clear();
        }

        /// <summary>
        /// Restores version, product type, step count, read time and buzzer to their starting
        /// values, but leaves every brightness value, every brightness label and DataReadTime_label
        /// as they were.
        /// </summary>
        public void Clear()
        {
            DataVersion = 1;
            ProductType = 1;
            StepCount = 5;
            DataReadTime_val = 1;

            Buzzer_val = 0;
            Buzzer_label = string.Empty;
        }

        /// <summary>
        /// Reads byteData[offset + 1] to byteData[offset + 10] and skips the byte at offset itself,
        /// where ToByteArray puts its fixed first byte, so offset should point at the start of the
        /// block. Example: with offset 0, each value comes from the same byte and half that
        /// ToByteArray writes it to.
        /// </summary>
        public void SetFromByteData(byte[] byteData, int offset)
        {
            DataVersion = Converter.GetInt_HighOrder(byteData, offset + 1);
            ProductType = Converter.GetInt_LowOrder(byteData, offset + 1);
            StepCount = Converter.GetInt_HighOrder(byteData, offset + 2);
            DataReadTime_val = Converter.GetInt_LowOrder(byteData, offset + 2);
            DataReadTime_label = ConstantList.GetDataReadTimeLabelAsKey(DataReadTime_val);

            // Each label is looked up right after its value is read, so the two stay paired. The
            // packing crosses colour groups: byte offset + 4 holds BrightRB in its high-order part
            // and BrightOR in its low-order part.
            BrightRR_val = Converter.GetInt_HighOrder(byteData, offset + 3);
            BrightRR_label = ConstantList.GetBrightnessLabelAsKey(BrightRR_val);
            BrightRG_val = Converter.GetInt_LowOrder(byteData, offset + 3);
            BrightRG_label = ConstantList.GetBrightnessLabelAsKey(BrightRG_val);
            BrightRB_val = Converter.GetInt_HighOrder(byteData, offset + 4);
            BrightRB_label = ConstantList.GetBrightnessLabelAsKey(BrightRB_val);
            BrightOR_val = Converter.GetInt_LowOrder(byteData, offset + 4);
            BrightOR_label = ConstantList.GetBrightnessLabelAsKey(BrightOR_val);
            BrightOG_val = Converter.GetInt_HighOrder(byteData, offset + 5);
            BrightOG_label = ConstantList.GetBrightnessLabelAsKey(BrightOG_val);
            BrightOB_val = Converter.GetInt_LowOrder(byteData, offset + 5);
            BrightOB_label = ConstantList.GetBrightnessLabelAsKey(BrightOB_val);
            BrightGR_val = Converter.GetInt_HighOrder(byteData, offset + 6);
            BrightGR_label = ConstantList.GetBrightnessLabelAsKey(BrightGR_val);
            BrightGG_val = Converter.GetInt_LowOrder(byteData, offset + 6);
            BrightGG_label = ConstantList.GetBrightnessLabelAsKey(BrightGG_val);
            BrightGB_val = Converter.GetInt_HighOrder(byteData, offset + 7);
            BrightGB_label = ConstantList.GetBrightnessLabelAsKey(BrightGB_val);
            BrightBR_val = Converter.GetInt_LowOrder(byteData, offset + 7);
            BrightBR_label = ConstantList.GetBrightnessLabelAsKey(BrightBR_val);
            BrightBG_val = Converter.GetInt_HighOrder(byteData, offset + 8);
            BrightBG_label = ConstantList.GetBrightnessLabelAsKey(BrightBG_val);
            BrightBB_val = Converter.GetInt_LowOrder(byteData, offset + 8);
            BrightBB_label = ConstantList.GetBrightnessLabelAsKey(BrightBB_val);
            BrightWR_val = Converter.GetInt_HighOrder(byteData, offset + 9);
            BrightWR_label = ConstantList.GetBrightnessLabelAsKey(BrightWR_val);
            BrightWG_val = Converter.GetInt_LowOrder(byteData, offset + 9);
            BrightWG_label = ConstantList.GetBrightnessLabelAsKey(BrightWG_val);
            BrightWB_val = Converter.GetInt_HighOrder(byteData, offset + 10);
            BrightWB_label = ConstantList.GetBrightnessLabelAsKey(BrightWB_val);

            // The buzzer shares byte offset + 10 with BrightWB, taking its low-order part; bytes
            // offset + 11 and offset + 12 are never read.
            Buzzer_val = Converter.GetInt_LowOrder(byteData, offset + 10);
            Buzzer_label = ConstantList.GetBuzzerLabelAsKey(Buzzer_val);
        }

        /// <summary>
        /// Always returns 13 bytes. Byte 0 and bytes 11 and 12 are fixed values taken from no
        /// field, and the values are packed in the same order SetFromByteData reads them.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] byteData = new byte[Constants.COMMON_DATA_SIZE];
            Array.Clear(byteData, 0, byteData.Length);
            byteData[0] = 0x41;
            Converter.SetHighOrder(DataVersion, byteData, 1);
            Converter.SetLowOrder(ProductType, byteData, 1);
            Converter.SetHighOrder(StepCount, byteData, 2);
            Converter.SetLowOrder(DataReadTime_val, byteData, 2);
            Converter.SetHighOrder(BrightRR_val, byteData, 3);
            Converter.SetLowOrder(BrightRG_val, byteData, 3);
            Converter.SetHighOrder(BrightRB_val, byteData, 4);
            Converter.SetLowOrder(BrightOR_val, byteData, 4);
            Converter.SetHighOrder(BrightOG_val, byteData, 5);
            Converter.SetLowOrder(BrightOB_val, byteData, 5);
            Converter.SetHighOrder(BrightGR_val, byteData, 6);
            Converter.SetLowOrder(BrightGG_val, byteData, 6);
            Converter.SetHighOrder(BrightGB_val, byteData, 7);
            Converter.SetLowOrder(BrightBR_val, byteData, 7);
            Converter.SetHighOrder(BrightBG_val, byteData, 8);
            Converter.SetLowOrder(BrightBB_val, byteData, 8);
            Converter.SetHighOrder(BrightWR_val, byteData, 9);
            Converter.SetLowOrder(BrightWG_val, byteData, 9);
            Converter.SetHighOrder(BrightWB_val, byteData, 10);
            Converter.SetLowOrder(Buzzer_val, byteData, 10);
            byteData[11] = 0xFF;
            byteData[12] = 0xFF;


            return byteData;
        }
        #endregion [ Other Common Datas ]

    }
}
