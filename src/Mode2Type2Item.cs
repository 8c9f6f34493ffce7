/*
 * Holds one editable lighting entry and converts it to and from its ten-byte packed form.
 * SetDataFromByteArr unpacks addon power, blink cycle and a 12-bit on-time from the first two
 * bytes, and sixteen small values from the high and low parts of bytes 2 to 9. It then fills each
 * display label from ConstantList. ToByteArray packs the same fields back into the same places.
 * Every property setter raises PropertyChanged, so a bound view follows each decoded field;
 * SetDefault decodes a zero-filled array, ClearDataForStepCount zeroes unused steps and
 * ConvertItem takes values over from a Mode2Type3Item.
 */
using System.ComponentModel;

namespace LADataEditor
{
    /// <summary>Mode2 Type2 アイテム</summary>
    public class Mode2Type2Item : INotifyPropertyChanged
    {
        /// <summary>
        /// Length in bytes of one packed entry: the size of the arrays that SetDefault and
        /// ToByteArray build and the number of bytes SetDataFromByteArr reads, so a layout change
        /// has to be made in SetDataFromByteArr and ToByteArray together.
        /// </summary>
        public const int DATA_SIZE = 10;

        /// <summary>停止中データサイズ</summary>
        public const int STOP_DATA_SIZE = 10;

        #region Propertyバインド

        /// <summary>
        /// Row number shown with the entry. It is not part of the packed bytes, so
        /// SetDataFromByteArr and ToByteArray never touch it.
        /// </summary>
        private int _no;
        /// <summary>
        /// Display text for each setting, derived from the matching _val field by
        /// SetDataFromByteArr and ClearDataForStepCount. Labels are never read back when packing,
        /// so editing only a label changes nothing in ToByteArray's output.
        /// </summary>
        private string _addonPow_label;
        private string _lightTimeNum_label;
        private string _blinkCycle_label;
        private string _step5BrightR_label;
        private string _step4BrightR_label;
        private string _step3BrightR_label;
        private string _step2BrightR_label;
        private string _step1BrightR_label;
        private string _step5BrightG_label;
        private string _step4BrightG_label;
        private string _step3BrightG_label;
        private string _step2BrightG_label;
        private string _step1BrightG_label;
        private string _step5BrightB_label;
        private string _step4BrightB_label;
        private string _step3BrightB_label;
        private string _step2BrightB_label;
        private string _step1BrightB_label;
        private string _buzzer_label;
        /// <summary>
        /// Numeric values that ToByteArray packs. Their ranges follow from the bit widths used in
        /// SetDataFromByteArr: addon power 0 to 1 (one bit), blink cycle 0 to 3 (two bits), on-time
        /// 0 to 4095 (twelve bits). Each step and buzzer value takes one high or low slot of a byte
        /// as Converter splits it.
        /// </summary>
        private int _addonPow_val;
        private int _lightTimeNum_val;
        private int _blinkCycle_val;
        private int _step5BrightR_val;
        private int _step4BrightR_val;
        private int _step3BrightR_val;
        private int _step2BrightR_val;
        private int _step1BrightR_val;
        private int _step5BrightG_val;
        private int _step4BrightG_val;
        private int _step3BrightG_val;
        private int _step2BrightG_val;
        private int _step1BrightG_val;
        private int _step5BrightB_val;
        private int _step4BrightB_val;
        private int _step3BrightB_val;
        private int _step2BrightB_val;
        private int _step1BrightB_val;
        private int _buzzer_val;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Leaves every value at zero and every label null; call SetDefault or SetDataFromByteArr
        /// to have the labels filled from ConstantList.
        /// </summary>
        public Mode2Type2Item()
        { 
        }

        #endregion

        #region フィールド & プロパティ

        public int No
        {
            get
            {
                return this._no;
            }
            set
            {
                this._no = value;
                // Every setter stores the value first and then raises PropertyChanged with the
                // property's own name. That string must match the property name exactly or bound
                // controls will not refresh.
                this.OnPropertyChanged("No");
            }
        }

        /// <summary>加飾パワー</summary>
        public string AddonPow_label
        {
            get
            {
                return this._addonPow_label;
            }
            set
            {
                this._addonPow_label = value;
                this.OnPropertyChanged("AddonPow_label");
            }
        }

        /// <summary>点灯時間数設定</summary>
        public string LightTimeNum_label
        {
            get
            {
                return this._lightTimeNum_label;
            }
            set
            {
                this._lightTimeNum_label = value;
                this.OnPropertyChanged("LightTimeNum_label");
            }
        }

        /// <summary>点滅周期</summary>
        public string BlinkCycle_label
        {
            get
            {
                return this._blinkCycle_label;
            }
            set
            {
                this._blinkCycle_label = value;
                this.OnPropertyChanged("BlinkCycle_label");
            }
        }

        /// <summary>演出5の明るさR</summary>
        public string Step5BrightR_label
        {
            get
            {
                return this._step5BrightR_label;
            }
            set
            {
                this._step5BrightR_label = value;
                this.OnPropertyChanged("Step5BrightR_label");
            }
        }

        /// <summary>演出4の明るさR</summary>
        public string Step4BrightR_label
        {
            get
            {
                return this._step4BrightR_label;
            }
            set
            {
                this._step4BrightR_label = value;
                this.OnPropertyChanged("Step4BrightR_label");
            }
        }

        /// <summary>演出3の明るさR</summary>
        public string Step3BrightR_label
        {
            get
            {
                return this._step3BrightR_label;
            }
            set
            {
                this._step3BrightR_label = value;
                this.OnPropertyChanged("Step3BrightR_label");
            }
        }

        /// <summary>演出2の明るさR</summary>
        public string Step2BrightR_label
        {
            get
            {
                return this._step2BrightR_label;
            }
            set
            {
                this._step2BrightR_label = value;
                this.OnPropertyChanged("Step2BrightR_label");
            }
        }

        /// <summary>演出1の明るさR</summary>
        public string Step1BrightR_label
        {
            get
            {
                return this._step1BrightR_label;
            }
            set
            {
                this._step1BrightR_label = value;
                this.OnPropertyChanged("Step1BrightR_label");
            }
        }

        /// <summary>演出5の明るさG</summary>
        public string Step5BrightG_label
        {
            get
            {
                return this._step5BrightG_label;
            }
            set
            {
                this._step5BrightG_label = value;
                this.OnPropertyChanged("Step5BrightG_label");
            }
        }

        /// <summary>演出4の明るさG</summary>
        public string Step4BrightG_label
        {
            get
            {
                return this._step4BrightG_label;
            }
            set
            {
                this._step4BrightG_label = value;
                this.OnPropertyChanged("Step4BrightG_label");
            }
        }

        /// <summary>演出3の明るさG</summary>
        public string Step3BrightG_label
        {
            get
            {
                return this._step3BrightG_label;
            }
            set
            {
                this._step3BrightG_label = value;
                this.OnPropertyChanged("Step3BrightG_label");
            }
        }

        /// <summary>演出2の明るさG</summary>
        public string Step2BrightG_label
        {
            get
            {
                return this._step2BrightG_label;
            }
            set
            {
                this._step2BrightG_label = value;
                this.OnPropertyChanged("Step2BrightG_label");
            }
        }

        /// <summary>演出1の明るさG</summary>
        public string Step1BrightG_label
        {
            get
            {
                return this._step1BrightG_label;
            }
            set
            {
                this._step1BrightG_label = value;
                this.OnPropertyChanged("Step1BrightG_label");
            }
        }

        /// <summary>演出5の明るさB</summary>
        public string Step5BrightB_label
        {
            get
            {
                return this._step5BrightB_label;
            }
            set
            {
                this._step5BrightB_label = value;
                this.OnPropertyChanged("Step5BrightB_label");
            }
        }

        /// <summary>演出4の明るさB</summary>
        public string Step4BrightB_label
        {
            get
            {
                return this._step4BrightB_label;
            }
            set
            {
                this._step4BrightB_label = value;
                this.OnPropertyChanged("Step4BrightB_label");
            }
        }

        /// <summary>演出3の明るさB</summary>
        public string Step3BrightB_label
        {
            get
            {
                return this._step3BrightB_label;
            }
            set
            {
                this._step3BrightB_label = value;
                this.OnPropertyChanged("Step3BrightB_label");
            }
        }

        /// <summary>演出2の明るさB</summary>
        public string Step2BrightB_label
        {
            get
            {
                return this._step2BrightB_label;
            }
            set
            {
                this._step2BrightB_label = value;
                this.OnPropertyChanged("Step2BrightB_label");
            }
        }

        /// <summary>演出1の明るさB</summary>
        public string Step1BrightB_label
        {
            get
            {
                return this._step1BrightB_label;
            }
            set
            {
                this._step1BrightB_label = value;
                this.OnPropertyChanged("Step1BrightB_label");
            }
        }

        /// <summary>ブザー</summary>
        public string Buzzer_label
        {
            get
            {
                return this._buzzer_label;
            }
            set
            {
                this._buzzer_label = value;
                this.OnPropertyChanged("Buzzer_label");
            }
        }

        /// <summary><see cref="Step5BrightR_label"/>の設定値インデックス</summary>
        public int Step5BrightR_val
        {
            get
            {
                return this._step5BrightR_val;
            }
            set
            {
                // Setting a _val property does not update its _label. Only SetDataFromByteArr and
                // ClearDataForStepCount recompute labels, so code that changes a value directly
                // must also set the label if the view shows it.
                this._step5BrightR_val = value;
                this.OnPropertyChanged("Step5BrightR_val");
            }
        }

        /// <summary><see cref="AddonPow_label"/>の設定値インデックス</summary>
        public int AddonPow_val
        {
            get
            {
                return this._addonPow_val;
            }
            set
            {
                this._addonPow_val = value;
                this.OnPropertyChanged("AddonPow_val");
            }
        }

        /// <summary><see cref="LightTimeNum_label"/>の設定値インデックス</summary>
        public int LightTimeNum_val
        {
            get
            {
                return this._lightTimeNum_val;
            }
            set
            {
                this._lightTimeNum_val = value;
                this.OnPropertyChanged("LightTimeNum_val");
            }
        }

        /// <summary><see cref="BlinkCycle_label"/>の設定値インデックス</summary>
        public int BlinkCycle_val
        {
            get
            {
                return this._blinkCycle_val;
            }
            set
            {
                this._blinkCycle_val = value;
                this.OnPropertyChanged("BlinkCycle_val");
            }
        }

        /// <summary><see cref="Step4BrightR_label"/>の設定値インデックス</summary>
        public int Step4BrightR_val
        {
            get
            {
                return this._step4BrightR_val;
            }
            set
            {
                this._step4BrightR_val = value;
                this.OnPropertyChanged("Step4BrightR_val");
            }
        }

        /// <summary><see cref="Step3BrightR_label"/>の設定値インデックス</summary>
        public int Step3BrightR_val
        {
            get
            {
                return this._step3BrightR_val;
            }
            set
            {
                this._step3BrightR_val = value;
                this.OnPropertyChanged("Step3BrightR_val");
            }
        }

        /// <summary><see cref="Step2BrightR_label"/>の設定値インデックス</summary>
        public int Step2BrightR_val
        {
            get
            {
                return this._step2BrightR_val;
            }
            set
            {
                this._step2BrightR_val = value;
                this.OnPropertyChanged("Step2BrightR_val");
            }
        }

        /// <summary><see cref="Step1BrightR_label"/>の設定値インデックス</summary>
        public int Step1BrightR_val
        {
            get
            {
                return this._step1BrightR_val;
            }
            set
            {
                this._step1BrightR_val = value;
                this.OnPropertyChanged("Step1BrightR_val");
            }
        }

        /// <summary><see cref="Step5BrightG_label"/>の設定値インデックス</summary>
        public int Step5BrightG_val
        {
            get
            {
                return this._step5BrightG_val;
            }
            set
            {
                this._step5BrightG_val = value;
                this.OnPropertyChanged("Step5BrightG_val");
            }
        }

        /// <summary><see cref="Step4BrightG_label"/>の設定値インデックス</summary>
        public int Step4BrightG_val
        {
            get
            {
                return this._step4BrightG_val;
            }
            set
            {
                this._step4BrightG_val = value;
                this.OnPropertyChanged("Step4BrightG_val");
            }
        }

        /// <summary><see cref="Step3BrightG_label"/>の設定値インデックス</summary>
        public int Step3BrightG_val
        {
            get
            {
                return this._step3BrightG_val;
            }
            set
            {
                this._step3BrightG_val = value;
                this.OnPropertyChanged("Step3BrightG_val");
            }
        }

        /// <summary><see cref="Step2BrightG_label"/>の設定値インデックス</summary>
        public int Step2BrightG_val
        {
            get
            {
                return this._step2BrightG_val;
            }
            set
            {
                this._step2BrightG_val = value;
                this.OnPropertyChanged("Step2BrightG_val");
            }
        }

        /// <summary><see cref="Step1BrightG_label"/>の設定値インデックス</summary>
        public int Step1BrightG_val
        {
            get
            {
                return this._step1BrightG_val;
            }
            set
            {
                this._step1BrightG_val = value;
                this.OnPropertyChanged("Step1BrightG_val");
            }
        }

        /// <summary><see cref="Step5BrightB_label"/>の設定値インデックス</summary>
        public int Step5BrightB_val
        {
            get
            {
                return this._step5BrightB_val;
            }
            set
            {
                this._step5BrightB_val = value;
                this.OnPropertyChanged("Step5BrightB_val");
            }
        }

        /// <summary><see cref="Step4BrightB_label"/>の設定値インデックス</summary>
        public int Step4BrightB_val
        {
            get
            {
                return this._step4BrightB_val;
            }
            set
            {
                this._step4BrightB_val = value;
                this.OnPropertyChanged("Step4BrightB_val");
            }
        }

        /// <summary><see cref="Step3BrightB_label"/>の設定値インデックス</summary>
        public int Step3BrightB_val
        {
            get
            {
                return this._step3BrightB_val;
            }
            set
            {
                this._step3BrightB_val = value;
                this.OnPropertyChanged("Step3BrightB_val");
            }
        }

        /// <summary><see cref="Step2BrightB_label"/>の設定値インデックス</summary>
        public int Step2BrightB_val
        {
            get
            {
                return this._step2BrightB_val;
            }
            set
            {
                this._step2BrightB_val = value;
                this.OnPropertyChanged("Step2BrightB_val");
            }
        }

        /// <summary><see cref="Step1BrightB_label"/>の設定値インデックス</summary>
        public int Step1BrightB_val
        {
            get
            {
                return this._step1BrightB_val;
            }
            set
            {
                this._step1BrightB_val = value;
                this.OnPropertyChanged("Step1BrightB_val");
            }
        }

        /// <summary><see cref="Buzzer_label"/>の設定値インデックス</summary>
        public int Buzzer_val
        {
            get
            {
                return this._buzzer_val;
            }
            set
            {
                this._buzzer_val = value;
                this.OnPropertyChanged("Buzzer_val");
            }
        }

        #endregion


        #region 公開メソッド

        /// <summary>
        /// デフォルト値の設定
        /// </summary>
        public void SetDefault()
        {
            // All ten bytes start at zero, so the decode yields addon power 0, blink cycle 0 and
            // on-time 0. The step and buzzer values are whatever Converter reads from a zero byte,
            // and the labels are looked up from those values.
            byte[] dummy = new byte[DATA_SIZE];

            this.SetDataFromByteArr(dummy);
        }

        /// <summary>
        /// Expects at least ten bytes laid out as ToByteArray writes them; a null array throws at
        /// the first read. Values are decoded first and labels afterwards, because each label
        /// lookup uses the value just stored. No, DataUse and the display colours are left as they
        /// were.
        /// </summary>
        public void SetDataFromByteArr(byte[] byteArr)
        {
            // Bit 7 of byte 0 is addon power, and shifting the byte right by 7 leaves 0 or 1.
            // Example: byte 0 = 0xA3 (1010 0011) gives 1.
            this.AddonPow_val = byteArr[0] >> 7;

            uint tmp;

            // Bits 6 and 5 hold the blink cycle, 0 to 3. For 0xA3, masking with 0x60 leaves 0x20
            // and the shift by 5 gives 1.
            tmp = (byteArr[0] & 0x60U);
            this.BlinkCycle_val = (int)tmp >> 5;

            // Bits 3 to 0 of byte 0 are the upper four bits of the 12-bit on-time, and byte 1
            // holds the lower eight; bit 4 is never read. For byte 0 = 0xA3 and byte 1 = 0x10: 3
            // << 8 = 768, plus 16 = 784.
            tmp = (byteArr[0] & 0x0FU);
            this.LightTimeNum_val = (int)tmp << 8;
            // Adding the whole of byte 1 to the shifted upper bits keeps the result within 0 to
            // 4095.
            this.LightTimeNum_val += byteArr[1];

            {
                // Bytes 2 to 9 each carry two values, one read with GetInt_HighOrder and one with
                // GetInt_LowOrder. The order runs R steps 5 to 1, G steps 5 to 1, B steps 5 to 1
                // and then the buzzer, so a colour can straddle a byte: byte 4 holds R step 1 and
                // G step 5. ToByteArray must use exactly the same pairing.
                this.Step5BrightR_val = Converter.GetInt_HighOrder(byteArr, 2);
                this.Step4BrightR_val = Converter.GetInt_LowOrder(byteArr, 2);
                this.Step3BrightR_val = Converter.GetInt_HighOrder(byteArr, 3);
                this.Step2BrightR_val = Converter.GetInt_LowOrder(byteArr, 3);
                this.Step1BrightR_val = Converter.GetInt_HighOrder(byteArr, 4);
                this.Step5BrightG_val = Converter.GetInt_LowOrder(byteArr, 4);
                this.Step4BrightG_val = Converter.GetInt_HighOrder(byteArr, 5);
                this.Step3BrightG_val = Converter.GetInt_LowOrder(byteArr, 5);
                this.Step2BrightG_val = Converter.GetInt_HighOrder(byteArr, 6);
                this.Step1BrightG_val = Converter.GetInt_LowOrder(byteArr, 6);
                this.Step5BrightB_val = Converter.GetInt_HighOrder(byteArr, 7);
                this.Step4BrightB_val = Converter.GetInt_LowOrder(byteArr, 7);
                this.Step3BrightB_val = Converter.GetInt_HighOrder(byteArr, 8);
                this.Step2BrightB_val = Converter.GetInt_LowOrder(byteArr, 8);
                this.Step1BrightB_val = Converter.GetInt_HighOrder(byteArr, 9);
                this.Buzzer_val = Converter.GetInt_LowOrder(byteArr, 9);
            }


            // ラベルを更新
            this.Step5BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step5BrightR_val);
            // Each label is looked up with the freshly decoded value as its key, so this must run
            // after the decoding block. Brightness has one shared table, while buzzer, addon power
            // and blink cycle each use their own.
            this.Step4BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step4BrightR_val);
            this.Step3BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step3BrightR_val);
            this.Step2BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step2BrightR_val);
            this.Step1BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step1BrightR_val);
            this.Step5BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step5BrightG_val);
            this.Step4BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step4BrightG_val);
            this.Step3BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step3BrightG_val);
            this.Step2BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step2BrightG_val);
            this.Step1BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step1BrightG_val);
            this.Step5BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step5BrightB_val);
            this.Step4BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step4BrightB_val);
            this.Step3BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step3BrightB_val);
            this.Step2BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step2BrightB_val);
            this.Step1BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step1BrightB_val);
            this.Buzzer_label = ConstantList.GetBuzzerLabelAsKey(this.Buzzer_val);
            this.AddonPow_label = ConstantList.GetAddonPowLabelAsKey(this.AddonPow_val);
            this.BlinkCycle_label = ConstantList.GetBlinkingCycle2LabelAsKey(this.BlinkCycle_val);

            // On-time has no lookup table; its label is just the decimal number, for example 784.
            this.LightTimeNum_label = LightTimeNum_val.ToString();
        }

        /// <summary>
        /// Rebuilds the ten bytes from the _val fields only and ignores the labels. Starting from a
        /// fresh zero array lets the OR operations combine fields in byte 0 without clearing old
        /// bits, and leaves bit 4 of byte 0 at zero.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] dest = new byte[DATA_SIZE];

            // Byte 0 is assembled by OR without masking, so each value must stay in its bit range.
            // An addon power above 1, a blink cycle above 3 or an on-time above 4095 would set
            // bits that belong to a neighbouring field. Example: power 1, cycle 1 and on-time 784
            // give 0x80 | 0x20 | 0x03 = 0xA3.
            dest[0] |= (byte)(this._addonPow_val << 7);
            dest[0] |= (byte)(this.BlinkCycle_val << 5);
            dest[0] |= (byte)(this._lightTimeNum_val >> 8);
            // The low eight bits of the on-time go to byte 1. For 784 that is 784 & 0xFF = 16
            // (0x10), which SetDataFromByteArr adds back to 768.
            dest[1] = (byte)(this._lightTimeNum_val & 0xFF);

            {
                // Mirror of the decode: a value read with GetInt_HighOrder at an offset is written
                // with SetHighOrder at the same offset, and likewise for the low order. The two
                // methods stay inverse only while both lists keep the same order.
                Converter.SetHighOrder(this.Step5BrightR_val, dest, 2);
                Converter.SetLowOrder(this.Step4BrightR_val, dest, 2);
                Converter.SetHighOrder(this.Step3BrightR_val, dest, 3);
                Converter.SetLowOrder(this.Step2BrightR_val, dest, 3);
                Converter.SetHighOrder(this.Step1BrightR_val, dest, 4);
                Converter.SetLowOrder(this.Step5BrightG_val, dest, 4);
                Converter.SetHighOrder(this.Step4BrightG_val, dest, 5);
                Converter.SetLowOrder(this.Step3BrightG_val, dest, 5);
                Converter.SetHighOrder(this.Step2BrightG_val, dest, 6);
                Converter.SetLowOrder(this.Step1BrightG_val, dest, 6);
                Converter.SetHighOrder(this.Step5BrightB_val, dest, 7);
                Converter.SetLowOrder(this.Step4BrightB_val, dest, 7);
                Converter.SetHighOrder(this.Step3BrightB_val, dest, 8);
                Converter.SetLowOrder(this.Step2BrightB_val, dest, 8);
                Converter.SetHighOrder(this.Step1BrightB_val, dest, 9);
                Converter.SetLowOrder(this.Buzzer_val, dest, 9);
            }

            return dest;
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        /// <summary>
        /// Raised by every property setter except DataUse; handlers receive the property name as a
        /// string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Checks for subscribers first, because invoking an event that has no handlers would
            // throw NullReferenceException.
            if(this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        /// <summary>
        /// Zeroes the colour values of steps outside the given count, counting down from step 5.
        /// Step 5 is always kept, and step N is cleared when stpCnt is below 6 − N. Example: stpCnt
        /// 3 clears steps 1 and 2 and keeps 5, 4 and 3; stpCnt 1 or less clears steps 1 to 4; 5 or
        /// more clears nothing. Labels are recomputed so the view shows the zeroed steps, and the
        /// buzzer is left alone.
        /// </summary>
        public void ClearDataForStepCount(int stpCnt)
        {
            if (stpCnt < 5)
            {
                this.Step1BrightR_val = 0;
                this.Step1BrightG_val = 0;
                this.Step1BrightB_val = 0;
                this.Step1BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step1BrightR_val);
                this.Step1BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step1BrightG_val);
                this.Step1BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step1BrightB_val);
            }
            if (stpCnt < 4)
            {
                this.Step2BrightR_val = 0;
                this.Step2BrightG_val = 0;
                this.Step2BrightB_val = 0;
                this.Step2BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step2BrightR_val);
                this.Step2BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step2BrightG_val);
                this.Step2BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step2BrightB_val);
            }
            if (stpCnt < 3)
            {
                this.Step3BrightR_val = 0;
                this.Step3BrightG_val = 0;
                this.Step3BrightB_val = 0;
                this.Step3BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step3BrightR_val);
                this.Step3BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step3BrightG_val);
                this.Step3BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step3BrightB_val);
            }
            if (stpCnt < 2)
            {
                this.Step4BrightR_val = 0;
                this.Step4BrightG_val = 0;
                this.Step4BrightB_val = 0;
                this.Step4BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step4BrightR_val);
                this.Step4BrightG_label = ConstantList.GetBrightnessLabelAsKey(this.Step4BrightG_val);
                this.Step4BrightB_label = ConstantList.GetBrightnessLabelAsKey(this.Step4BrightB_val);
            }
        }

        /// <summary>
        /// Plain flag with no change notification, so a binding to DataUse does not refresh on its
        /// own. ConvertItem copies it from the source item.
        /// </summary>
        private bool dataUse;
        /// <summary>
        /// One colour value per step, held only for display. These are not packed by ToByteArray
        /// and not reset by SetDataFromByteArr; index 0 belongs to step 1.
        /// </summary>
        private int[] displayColor = new int[5];

        public bool DataUse
        {
            get
            {
                return this.dataUse;
            }
            set
            {
                this.dataUse = value;
            }
        }

        /// <summary>
        /// Steps are numbered 1 to 5, and any other number returns 0 instead of throwing. Step 0 or
        /// 6 gives 0, and step 5 reads index 4.
        /// </summary>
        public int GetDisplayColor(int stepNo)
        {
            if (1 > stepNo || stepNo > displayColor.Length)
            {
                return 0;
            }
            return displayColor[stepNo - 1];
        }

        /// <summary>
        /// Uses the same 1-to-5 range as GetDisplayColor. An out-of-range step is ignored silently,
        /// so a later GetDisplayColor for it still returns 0.
        /// </summary>
        public void SetDisplayColor(int stepNo, int argb)
        {
            if (1 > stepNo || stepNo > displayColor.Length)
            {
                return;
            }
            displayColor[stepNo - 1] = argb;
        }


        /// <summary>
        /// Takes over the settings of a Mode2Type3Item field by field and always returns Result.OK.
        /// On-time, No, the display colours and the fifteen step brightness labels are not copied,
        /// so they keep this item's earlier content. The step values do change and raise
        /// PropertyChanged through their setters, and a null argument throws at the first access.
        /// </summary>
        public Result ConvertItem(Mode2Type3Item convertItemData)
        {
            Result result = Result.OK;

            /////////////
            // コピー
            this.DataUse = convertItemData.DataUse;
            this.AddonPow_val = convertItemData.AddonPow_val;
            this.AddonPow_label = convertItemData.AddonPow_label;
            this.BlinkCycle_val = convertItemData.BlinkCycle_val;
            this.BlinkCycle_label = convertItemData.BlinkCycle_label;
            this.Buzzer_val = convertItemData.Buzzer_val;
            this.Buzzer_label = convertItemData.Buzzer_label;
            this.Step5BrightR_val = convertItemData.Step5BrightR_val;
            this.Step5BrightG_val = convertItemData.Step5BrightG_val;
            this.Step5BrightB_val = convertItemData.Step5BrightB_val;
            this.Step4BrightR_val = convertItemData.Step4BrightR_val;
            this.Step4BrightG_val = convertItemData.Step4BrightG_val;
            this.Step4BrightB_val = convertItemData.Step4BrightB_val;
            this.Step3BrightR_val = convertItemData.Step3BrightR_val;
            this.Step3BrightG_val = convertItemData.Step3BrightG_val;
            this.Step3BrightB_val = convertItemData.Step3BrightB_val;
            this.Step2BrightR_val = convertItemData.Step2BrightR_val;
            this.Step2BrightG_val = convertItemData.Step2BrightG_val;
            this.Step2BrightB_val = convertItemData.Step2BrightB_val;
            this.Step1BrightR_val = convertItemData.Step1BrightR_val;
            this.Step1BrightG_val = convertItemData.Step1BrightG_val;
            this.Step1BrightB_val = convertItemData.Step1BrightB_val;

            return result;
        }
    }
}
