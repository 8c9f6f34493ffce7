/*
 * Holds one light-and-buzzer pattern entry as bindable values with matching display labels, and
 * packs it to and from a fixed 9-byte block. SetDataFromByteArr is the main way in: it fills every
 * _val property from the block, then looks up each label from ConstantList, so values and labels
 * agree afterwards. ToByteArray goes the other way, using the same field order and writing only
 * the values. ConvertItem fills the entry from a Mode2Type2Item, and ClearDataForStepCount zeroes
 * the steps a shorter pattern does not use. Every property setter raises PropertyChanged, while
 * the display colours and DataUse are kept beside the packed data and never serialised.
 */
using System;
using System.ComponentModel;

namespace LADataEditor
{
    public class Mode2Type3Item : INotifyPropertyChanged
    {
        /// <summary>
        /// Length of the packed block that both SetDataFromByteArr and ToByteArray use: one flag
        /// byte, then eight bytes each holding two 5-step brightness or buzzer fields, which gives
        /// 1 + 8 = 9.
        /// </summary>
        public const int DATA_SIZE = 9;

        /// <summary>
        /// Backing fields for the label strings: these stay null until SetDataFromByteArr or
        /// ConvertItem assigns them, so a freshly constructed item has no labels to show.
        /// </summary>
        private int _no;
        private string _addonPow_label;
        public string _blinkCycle_label;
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
        /// Backing fields for the numeric values that are packed into the block; the fifteen
        /// brightness fields and the buzzer share bytes in pairs, so their widths are limited by
        /// the Converter high-order and low-order slots.
        /// </summary>
        private int _addonPow_val;
        public int _blinkCycle_val;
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

        /// <summary>
        /// Kept only for display and conversion; neither this flag nor displayColor takes part in
        /// the 9-byte packing.
        /// </summary>
        private bool dataUse;
        /// <summary>
        /// One ARGB colour per step, index 0 being step 1, reached only through GetDisplayColor and
        /// SetDisplayColor, which translate the 1-based step number.
        /// </summary>
        private int[] displayColor = new int[5];

        #region public

        /// <summary>
        /// Leaves every value at zero and every label null; call SetDefault or SetDataFromByteArr
        /// before binding so that the labels are filled.
        /// </summary>
        public Mode2Type3Item()
        {

        }

        /// <summary>
        /// Every property below follows the same pattern: store the field, then raise
        /// PropertyChanged with a name string that must match the property name exactly, or bound
        /// controls will not refresh.
        /// </summary>
        public int No
        {
            get { return _no; }
            set
            {
                _no = value;
                OnPropertyChanged("No");
            }
        }

        /// <summary>
        /// The _label properties hold the display text that ConstantList looked up for the matching
        /// _val, and they are set separately from it.
        /// </summary>
        public string AddonPow_label
        {
            get { return _addonPow_label; }
            set
            {
                _addonPow_label = value;
                OnPropertyChanged("AddonPow_label");
            }
        }


        public string BlinkCycle_label
        {
            get { return _blinkCycle_label; }
            set
            {
                _blinkCycle_label = value;
                OnPropertyChanged("BlinkCycle_label");
            }
        }


        public string Step5BrightR_label
        {
            get { return _step5BrightR_label; }
            set
            {
                _step5BrightR_label = value;
                OnPropertyChanged("Step5BrightR_label");
            }
        }

        public string Step4BrightR_label
        {
            get { return _step4BrightR_label; }
            set
            {
                _step4BrightR_label = value;
                OnPropertyChanged("Step4BrightR_label");
            }
        }

        public string Step3BrightR_label
        {
            get { return _step3BrightR_label; }
            set
            {
                _step3BrightR_label = value;
                OnPropertyChanged("Step3BrightR_label");
            }
        }

        public string Step2BrightR_label
        {
            get { return _step2BrightR_label; }
            set
            {
                _step2BrightR_label = value;
                OnPropertyChanged("Step2BrightR_label");
            }
        }

        public string Step1BrightR_label
        {
            get { return _step1BrightR_label; }
            set
            {
                _step1BrightR_label = value;
                OnPropertyChanged("Step1BrightR_label");
            }
        }

        public string Step5BrightG_label
        {
            get { return _step5BrightG_label; }
            set
            {
                _step5BrightG_label = value;
                OnPropertyChanged("Step5BrightG_label");
            }
        }

        public string Step4BrightG_label
        {
            get { return _step4BrightG_label; }
            set
            {
                _step4BrightG_label = value;
                OnPropertyChanged("Step4BrightG_label");
            }
        }

        public string Step3BrightG_label
        {
            get { return _step3BrightG_label; }
            set
            {
                _step3BrightG_label = value;
                OnPropertyChanged("Step3BrightG_label");
            }
        }

        public string Step2BrightG_label
        {
            get { return _step2BrightG_label; }
            set
            {
                _step2BrightG_label = value;
                OnPropertyChanged("Step2BrightG_label");
            }
        }

        public string Step1BrightG_label
        {
            get { return _step1BrightG_label; }
            set
            {
                _step1BrightG_label = value;
                OnPropertyChanged("Step1BrightG_label");
            }
        }

        public string Step5BrightB_label
        {
            get { return _step5BrightB_label; }
            set
            {
                _step5BrightB_label = value;
                OnPropertyChanged("Step5BrightB_label");
            }
        }

        public string Step4BrightB_label
        {
            get { return _step4BrightB_label; }
            set
            {
                _step4BrightB_label = value;
                OnPropertyChanged("Step4BrightB_label");
            }
        }

        public string Step3BrightB_label
        {
            get { return _step3BrightB_label; }
            set
            {
                _step3BrightB_label = value;
                OnPropertyChanged("Step3BrightB_label");
            }
        }

        public string Step2BrightB_label
        {
            get { return _step2BrightB_label; }
            set
            {
                _step2BrightB_label = value;
                OnPropertyChanged("Step2BrightB_label");
            }
        }

        public string Step1BrightB_label
        {
            get { return _step1BrightB_label; }
            set
            {
                _step1BrightB_label = value;
                OnPropertyChanged("Step1BrightB_label");
            }
        }

        public string Buzzer_label
        {
            get { return _buzzer_label; }
            set
            {
                _buzzer_label = value;
                OnPropertyChanged("Buzzer_label");
            }
        }

        /// <summary>
        /// The _val properties are the numbers that ToByteArray packs; setting one does not update
        /// its label.
        /// </summary>
        public int Step5BrightR_val
        {
            get { return _step5BrightR_val; }
            set
            {
                _step5BrightR_val = value;
                OnPropertyChanged("Step5BrightR_val");
            }
        }

        public int AddonPow_val
        {
            get { return _addonPow_val; }
            set
            {
                _addonPow_val = value;
                OnPropertyChanged("AddonPow_val");
            }
        }

        public int BlinkCycle_val
        {
            get { return _blinkCycle_val; }
            set
            {
                _blinkCycle_val = value;
                OnPropertyChanged("BlinkCycle_val");
            }
        }

        public int Step4BrightR_val
        {
            get { return _step4BrightR_val; }
            set
            {
                _step4BrightR_val = value;
                OnPropertyChanged("Step4BrightR_val");
            }
        }

        public int Step3BrightR_val
        {
            get { return _step3BrightR_val; }
            set
            {
                _step3BrightR_val = value;
                OnPropertyChanged("Step3BrightR_val");
            }
        }

        public int Step2BrightR_val
        {
            get { return _step2BrightR_val; }
            set
            {
                _step2BrightR_val = value;
                OnPropertyChanged("Step2BrightR_val");
            }
        }

        public int Step1BrightR_val
        {
            get { return _step1BrightR_val; }
            set
            {
                _step1BrightR_val = value;
                OnPropertyChanged("Step1BrightR_val");
            }
        }

        public int Step5BrightG_val
        {
            get { return _step5BrightG_val; }
            set
            {
                _step5BrightG_val = value;
                OnPropertyChanged("Step5BrightG_val");
            }
        }

        public int Step4BrightG_val
        {
            get { return _step4BrightG_val; }
            set
            {
                _step4BrightG_val = value;
                OnPropertyChanged("Step4BrightG_val");
            }
        }

        public int Step3BrightG_val
        {
            get { return _step3BrightG_val; }
            set
            {
                _step3BrightG_val = value;
                OnPropertyChanged("Step3BrightG_val");
            }
        }

        public int Step2BrightG_val
        {
            get { return _step2BrightG_val; }
            set
            {
                _step2BrightG_val = value;
                OnPropertyChanged("Step2BrightG_val");
            }
        }

        public int Step1BrightG_val
        {
            get { return _step1BrightG_val; }
            set
            {
                _step1BrightG_val = value;
                OnPropertyChanged("Step1BrightG_val");
            }
        }

        public int Step5BrightB_val
        {
            get { return _step5BrightB_val; }
            set
            {
                _step5BrightB_val = value;
                OnPropertyChanged("Step5BrightB_val");
            }
        }

        public int Step4BrightB_val
        {
            get { return _step4BrightB_val; }
            set
            {
                _step4BrightB_val = value;
                OnPropertyChanged("Step4BrightB_val");
            }
        }

        public int Step3BrightB_val
        {
            get { return _step3BrightB_val; }
            set
            {
                _step3BrightB_val = value;
                OnPropertyChanged("Step3BrightB_val");
            }
        }

        public int Step2BrightB_val
        {
            get { return _step2BrightB_val; }
            set
            {
                _step2BrightB_val = value;
                OnPropertyChanged("Step2BrightB_val");
            }
        }

        public int Step1BrightB_val
        {
            get { return _step1BrightB_val; }
            set
            {
                _step1BrightB_val = value;
                OnPropertyChanged("Step1BrightB_val");
            }
        }

        public int Buzzer_val
        {
            get { return _buzzer_val; }
            set
            {
                _buzzer_val = value;
                OnPropertyChanged("Buzzer_val");
            }
        }

        /// <summary>
        /// Decodes an all-zero block, so every value is taken from zero bytes and every label is
        /// looked up for those values, through the same path as real data.
        /// </summary>
        public void SetDefault()
        {
            var byteArr = new byte[DATA_SIZE];

            SetDataFromByteArr(byteArr);
        }

        /// <summary>
        /// Reads positions 0 through DATA_SIZE-1 of byteArr, so the array must hold at least
        /// DATA_SIZE bytes. Values are assigned first and labels afterwards, because each label
        /// lookup reads the value just set. Each assignment goes through a property setter, so one
        /// call raises many PropertyChanged events.
        /// </summary>
        public void SetDataFromByteArr(byte[] byteArr)
        {//parse array
            int position = 0;

            // Byte 0 holds two flags: bit 7 is the add-on power and bits 0-1 are the blink cycle.
            // For example, 0x82 gives AddonPow 0x82>>7 = 1 and BlinkCycle 0x82&3 = 2, and 0x7F
            // gives 0 and 3. Bits 2-6 are dropped.
            AddonPow_val = (byte)(byteArr[position] >> 7);
            BlinkCycle_val = (byte)(byteArr[position] & 0x03);
            position++;

            // Bytes 1 to 8 each carry two fields, one in the high-order slot and one in the
            // low-order slot. The order runs red steps 5 to 1, then green 5 to 1, then blue 5 to
            // 1, then the buzzer, so a byte can hold two colours, as byte 3 does with Step1 red
            // and Step5 green.
            Step5BrightR_val = Converter.GetInt_HighOrder(byteArr, position);
            Step4BrightR_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step3BrightR_val = Converter.GetInt_HighOrder(byteArr, position);
            Step2BrightR_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step1BrightR_val = Converter.GetInt_HighOrder(byteArr, position);
            Step5BrightG_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step4BrightG_val = Converter.GetInt_HighOrder(byteArr, position);
            Step3BrightG_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step2BrightG_val = Converter.GetInt_HighOrder(byteArr, position);
            Step1BrightG_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step5BrightB_val = Converter.GetInt_HighOrder(byteArr, position);
            Step4BrightB_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step3BrightB_val = Converter.GetInt_HighOrder(byteArr, position);
            Step2BrightB_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            Step1BrightB_val = Converter.GetInt_HighOrder(byteArr, position);
            Buzzer_val = Converter.GetInt_LowOrder(byteArr, position);
            position++;

            // Labels are derived only now, after all values are parsed; brightness, buzzer, add-on
            // power and blink cycle each use their own ConstantList lookup.
            Step5BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step5BrightR_val);
            Step4BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step4BrightR_val);
            Step3BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step3BrightR_val);
            Step2BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step2BrightR_val);
            Step1BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step1BrightR_val);
            Step5BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step5BrightG_val);
            Step4BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step4BrightG_val);
            Step3BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step3BrightG_val);
            Step2BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step2BrightG_val);
            Step1BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step1BrightG_val);
            Step5BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step5BrightB_val);
            Step4BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step4BrightB_val);
            Step3BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step3BrightB_val);
            Step2BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step2BrightB_val);
            Step1BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step1BrightB_val);
            Buzzer_label = ConstantList.GetBuzzerLabelAsKey(Buzzer_val);
            AddonPow_label = ConstantList.GetAddonPowLabelAsKey(AddonPow_val);
            BlinkCycle_label = ConstantList.GetBlinkingCycle2LabelAsKey(BlinkCycle_val);
        }

        /// <summary>
        /// Mirrors SetDataFromByteArr field for field and byte for byte, so the two must be changed
        /// together to keep a round trip exact. Labels are not read here, only the values.
        /// </summary>
        public byte[] ToByteArray()
        {
            int position = 0;
            var byteArr = new byte[DATA_SIZE];

            // The shift puts add-on power in bit 7 and the blink cycle is ORed into the low bits.
            // With AddonPow 1 and BlinkCycle 2, byte 0 becomes 0x80 | 0x02 = 0x82, which decodes
            // back to the same pair.
            byteArr[position] |= (byte)(_addonPow_val << 7);
            byteArr[position] |= (byte)(_blinkCycle_val);
            position++;

            // Each following pair must use the same high/low slot and field order as the parse
            // above, ending with Step1 blue and the buzzer in byte 8.
            Converter.SetHighOrder(Step5BrightR_val, byteArr, position);
            Converter.SetLowOrder(Step4BrightR_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step3BrightR_val, byteArr, position);
            Converter.SetLowOrder(Step2BrightR_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step1BrightR_val, byteArr, position);
            Converter.SetLowOrder(Step5BrightG_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step4BrightG_val, byteArr, position);
            Converter.SetLowOrder(Step3BrightG_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step2BrightG_val, byteArr, position);
            Converter.SetLowOrder(Step1BrightG_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step5BrightB_val, byteArr, position);
            Converter.SetLowOrder(Step4BrightB_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step3BrightB_val, byteArr, position);
            Converter.SetLowOrder(Step2BrightB_val, byteArr, position);
            position++;

            Converter.SetHighOrder(Step1BrightB_val, byteArr, position);
            Converter.SetLowOrder(Buzzer_val, byteArr, position);
            position++;

            return byteArr;
        }
        #endregion //end of public

        #region to implement as INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied into a local first, so a subscriber that detaches between the null
        /// test and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion //end of to implement as INotifyPropertyChanged


        /// <summary>
        /// Zeroes the steps beyond the first stpCnt, counting down from step 5, and resets their
        /// labels to the zero-brightness text. For stpCnt 3, steps 1 and 2 are cleared (3&lt;5 and
        /// 3&lt;4) and steps 3 to 5 are kept. For stpCnt 1 or less, steps 1 to 4 are cleared. Step
        /// 5 is never touched, and for stpCnt 5 or more nothing changes.
        /// </summary>
        public void ClearDataForStepCount(int stpCnt)
        {
            if (stpCnt < 5)
            {
                Step1BrightR_val = 0;
                Step1BrightG_val = 0;
                Step1BrightB_val = 0;

                // The labels are set after the values are zeroed, because the lookup reads the
                // values just cleared.
                Step1BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step1BrightR_val);
                Step1BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step1BrightG_val);
                Step1BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step1BrightB_val);
            }

            if (stpCnt < 4)
            {
                Step2BrightR_val = 0;
                Step2BrightG_val = 0;
                Step2BrightB_val = 0;

                // Same step as above for step 2, run only when fewer than four steps remain.
                Step2BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step2BrightR_val);
                Step2BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step2BrightG_val);
                Step2BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step2BrightB_val);
            }

            if (stpCnt < 3)
            {
                Step3BrightR_val = 0;
                Step3BrightG_val = 0;
                Step3BrightB_val = 0;

                // Step 3 is cleared only when fewer than three steps remain.
                Step3BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step3BrightR_val);
                Step3BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step3BrightG_val);
                Step3BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step3BrightB_val);
            }

            if ( stpCnt < 2)
            {
                Step4BrightR_val = 0;
                Step4BrightG_val = 0;
                Step4BrightB_val = 0;

                // Step 4 is cleared only when fewer than two steps remain, which leaves step 5 as
                // the only one in use.
                Step4BrightR_label = ConstantList.GetBrightnessLabelAsKey(Step4BrightR_val);
                Step4BrightG_label = ConstantList.GetBrightnessLabelAsKey(Step4BrightG_val);
                Step4BrightB_label = ConstantList.GetBrightnessLabelAsKey(Step4BrightB_val);
            }
        }

        #region display只

        /// <summary>
        /// 使用しているかどうか
        /// </summary>
        public bool DataUse
        {
            // A plain field access that raises no PropertyChanged, so bound controls are not told
            // when DataUse changes.
            get
            {
                return dataUse;
            }
            set
            {
                dataUse = value;
            }
        }

        #region 画面表示系 via ControlTabColorChangeIllumination
       
        /// <summary>Getter for DisplayColor </summary>
        public int GetDisplayColor(int stepNo)
        {
            // stepNo is 1-based and must lie between 1 and 5. Anything outside that range returns
            // 0 instead of throwing, so 0 also means "no colour" to the caller.
            if (1 > stepNo || stepNo > displayColor.Length)
            {
                return 0;
            }
            return displayColor[stepNo - 1];
        }


        /// <summary>Setter for DisplayColor </summary>
        public void SetDisplayColor(int stepNo, int argb)
        {
            // An out-of-range stepNo is ignored without notice, which mirrors the getter's range
            // check.
            if (1 > stepNo || stepNo > displayColor.Length)
            {
                return ;
            }
            displayColor[stepNo - 1] = argb;
        }

        #endregion

        #endregion

        /// <summary>
        /// Convertメソッド
        /// </summary>
        /// <param name="convertItemData"></param>
        /// <param name="sineCurveCycle"></param>
        /// <returns></returns>
        public Result ConvertItem(Mode2Type2Item convertItemData, Constants.SineCurveCycle sineCurveCycle)
        {
            // Always returns Result.OK; no path here reports failure.
            var ret = Result.OK;

            // DataUse, the two flags and the buzzer are copied with their labels as they stand, so
            // labels from the source item carry over without a new lookup.
            DataUse = convertItemData.DataUse;
            AddonPow_val = convertItemData.AddonPow_val;
            AddonPow_label = convertItemData.AddonPow_label;
            BlinkCycle_val = convertItemData.BlinkCycle_val;
            BlinkCycle_label = convertItemData.BlinkCycle_label;
            Buzzer_val = convertItemData.Buzzer_val;
            Buzzer_label = convertItemData.Buzzer_label;

            // Step brightness is copied only when sineCurveCycle is None; for any other cycle the
            // step values keep whatever this item already held. Only the _val properties are
            // copied, so the step labels are left as they were.
            if (sineCurveCycle == Constants.SineCurveCycle.None)
            {
                Step5BrightR_val = convertItemData.Step5BrightR_val;
                Step5BrightG_val = convertItemData.Step5BrightG_val;
                Step5BrightB_val = convertItemData.Step5BrightB_val;
                Step4BrightR_val = convertItemData.Step4BrightR_val;
                Step4BrightG_val = convertItemData.Step4BrightG_val;
                Step4BrightB_val = convertItemData.Step4BrightB_val;
                Step3BrightR_val = convertItemData.Step3BrightR_val;
                Step3BrightG_val = convertItemData.Step3BrightG_val;
                Step3BrightB_val = convertItemData.Step3BrightB_val;
                Step2BrightR_val = convertItemData.Step2BrightR_val;
                Step2BrightG_val = convertItemData.Step2BrightG_val;
                Step2BrightB_val = convertItemData.Step2BrightB_val;
                Step1BrightR_val = convertItemData.Step1BrightR_val;
                Step1BrightG_val = convertItemData.Step1BrightG_val;
                Step1BrightB_val = convertItemData.Step1BrightB_val;
            }
            return ret;
        }
    }
}
