/*
 * Holds one record's red, green and blue brightness for five steps plus a buzzer setting. It packs
 * them into a ten-byte array, unpacks them again, and tells bound controls about every change.
 * SetDataFromByteArr and ToByteArray use the same positions: byte 0 is left to the owning record,
 * and bytes 1 to 8 each carry two values, one in the high-order part and one in the low-order
 * part. Every value read from bytes also gets a display label from ConstantList.
 * ClearDataForStepCount zeroes the steps that a shorter step count leaves unused, and the per-step
 * display colours are kept apart from the bytes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace LADataEditor
{
    /// <summary>
    /// Each property setter stores its value and then raises PropertyChanged, so a bulk load such
    /// as SetDataFromByteArr fires one event for every assignment it makes, labels included.
    /// </summary>
    public class Mode2Type1Item : INotifyPropertyChanged
    {
        #region [ Fields Declaration ]

        /// <summary>
        /// Length of the packed record; ToByteArray always returns this many bytes and SetDefault
        /// decodes an all-zero array of this length.
        /// </summary>
        public const int DATA_SIZE          = 10;
        /// <summary>
        /// Plain fields with no change notification; SetDataFromByteArr and ToByteArray neither
        /// read nor write them, so the owner that fills byte 0 has to set and store the blink cycle
        /// itself.
        /// </summary>
        public string BlinkCycle_label;
        public int BlinkCycle_val;

        /// <summary>
        /// Display labels that pair with the _val fields below; they stay null until
        /// SetDataFromByteArr or ClearDataForStepCount assigns them.
        /// </summary>
        string _step5BrightR_label          = null;
        string _step4BrightR_label          = null;
        string _step3BrightR_label          = null;
        string _step2BrightR_label          = null;
        string _step1BrightR_label          = null;
        string _step5BrightG_label          = null;
        string _step4BrightG_label          = null;
        string _step3BrightG_label          = null;
        string _step2BrightG_label          = null;
        string _step1BrightG_label          = null;
        string _step5BrightB_label          = null;
        string _step4BrightB_label          = null;
        string _step3BrightB_label          = null;
        string _step2BrightB_label          = null;
        string _step1BrightB_label          = null;
        string _buzzer_label                = null;

        /// <summary>
        /// Raw numeric settings; as ints they start at 0, which is what
        /// Mode2ItemType1.CheckDefaultStatus compares against.
        /// </summary>
        int _step5BrightR_val;
        int _step4BrightR_val;
        int _step3BrightR_val;
        int _step2BrightR_val;
        int _step1BrightR_val;
        int _step5BrightG_val;
        int _step4BrightG_val;
        int _step3BrightG_val;
        int _step2BrightG_val;
        int _step1BrightG_val;
        int _step5BrightB_val;
        int _step4BrightB_val;
        int _step3BrightB_val;
        int _step2BrightB_val;
        int _step1BrightB_val;
        int _buzzer_val;

        #endregion [ Fields Declaration ]

        #region [ Properties Declaration ]

        /// <summary>
        /// Every property in this region stores the backing field and then notifies with its own
        /// name as a literal string, so renaming a property means changing that string too, or
        /// bound controls stop updating.
        /// </summary>
        public string Step5BrightR_label
        {
            get { return _step5BrightR_label; }
            set { _step5BrightR_label = value; OnPropertyChanged( "Step5BrightR_label" ); }
        }

        public string Step4BrightR_label
        {
            get { return _step4BrightR_label; }
            set { _step4BrightR_label = value; OnPropertyChanged( "Step4BrightR_label" ); }
        }

        public string Step3BrightR_label
        {
            get { return _step3BrightR_label; }
            set { _step3BrightR_label = value; OnPropertyChanged( "Step3BrightR_label" ); }
        }

        public string Step2BrightR_label
        {
            get { return _step2BrightR_label; }
            set { _step2BrightR_label = value; OnPropertyChanged( "Step2BrightR_label" ); }
        }

        public string Step1BrightR_label
        {
            get { return _step1BrightR_label; }
            set { _step1BrightR_label = value; OnPropertyChanged( "Step1BrightR_label" ); }
        }

        public string Step5BrightG_label
        {
            get { return _step5BrightG_label; }
            set { _step5BrightG_label = value; OnPropertyChanged( "Step5BrightG_label" ); }
        }

        public string Step4BrightG_label
        {
            get { return _step4BrightG_label; }
            set { _step4BrightG_label = value; OnPropertyChanged( "Step4BrightG_label" ); }
        }

        public string Step3BrightG_label
        {
            get { return _step3BrightG_label; }
            set { _step3BrightG_label = value; OnPropertyChanged( "Step3BrightG_label" ); }
        }
        
        public string Step2BrightG_label
        {
            get { return _step2BrightG_label; }
            set { _step2BrightG_label = value; OnPropertyChanged( "Step2BrightG_label" ); }
        }

        public string Step1BrightG_label
        {
            get { return _step1BrightG_label; }
            set { _step1BrightG_label = value; OnPropertyChanged( "Step1BrightG_label" ); }
        }

        public string Step5BrightB_label
        {
            get { return _step5BrightB_label; }
            set { _step5BrightB_label = value; OnPropertyChanged( "Step5BrightB_label" ); }
        }

        public string Step4BrightB_label
        {
            get { return _step4BrightB_label; }
            set { _step4BrightB_label = value; OnPropertyChanged( "Step4BrightB_label" ); }
        }

        public string Step3BrightB_label
        {
            get { return _step3BrightB_label; }
            set { _step3BrightB_label = value; OnPropertyChanged( "Step3BrightB_label" ); }
        }
        
        public string Step2BrightB_label
        {
            get { return _step2BrightB_label; }
            set { _step2BrightB_label = value; OnPropertyChanged( "Step2BrightB_label" ); }
        }

        public string Step1BrightB_label
        {
            get { return _step1BrightB_label; }
            set { _step1BrightB_label = value; OnPropertyChanged( "Step1BrightB_label" ); }
        }

        public string Buzzer_label
        {
            get { return _buzzer_label; }
            set { _buzzer_label = value; OnPropertyChanged( "Buzzer_label" ); }
        }
        
        public int Step5BrightR_val
        {
            get { return _step5BrightR_val; }
            set { _step5BrightR_val = value; OnPropertyChanged( "Step5BrightR_val" ); }
        }

        public int Step4BrightR_val
        {
            get { return _step4BrightR_val; }
            set { _step4BrightR_val = value; OnPropertyChanged( "Step4BrightR_val" ); }
        }

        public int Step3BrightR_val
        {
            get { return _step3BrightR_val; }
            set { _step3BrightR_val = value; OnPropertyChanged( "Step3BrightR_val" ); }
        }

        public int Step2BrightR_val
        {
            get { return _step2BrightR_val; }
            set { _step2BrightR_val = value; OnPropertyChanged( "Step2BrightR_val" ); }
        }

        public int Step1BrightR_val
        {
            get { return _step1BrightR_val; }
            set { _step1BrightR_val = value; OnPropertyChanged( "Step1BrightR_val" ); }
        }

        public int Step5BrightG_val
        {
            get { return _step5BrightG_val; }
            set { _step5BrightG_val = value; OnPropertyChanged( "Step5BrightG_val" ); }
        }

        public int Step4BrightG_val
        {
            get { return _step4BrightG_val; }
            set { _step4BrightG_val = value; OnPropertyChanged( "Step4BrightG_val" ); }
        }

        public int Step3BrightG_val
        {
            get { return _step3BrightG_val; }
            set { _step3BrightG_val = value; OnPropertyChanged( "Step3BrightG_val" ); }
        }
        
        public int Step2BrightG_val
        {
            get { return _step2BrightG_val; }
            set { _step2BrightG_val = value; OnPropertyChanged( "Step2BrightG_val" ); }
        }

        public int Step1BrightG_val
        {
            get { return _step1BrightG_val; }
            set { _step1BrightG_val = value; OnPropertyChanged( "Step1BrightG_val" ); }
        }

        public int Step5BrightB_val
        {
            get { return _step5BrightB_val; }
            set { _step5BrightB_val = value; OnPropertyChanged( "Step5BrightB_val" ); }
        }

        public int Step4BrightB_val
        {
            get { return _step4BrightB_val; }
            set { _step4BrightB_val = value; OnPropertyChanged( "Step4BrightB_val" ); }
        }

        public int Step3BrightB_val
        {
            get { return _step3BrightB_val; }
            set { _step3BrightB_val = value; OnPropertyChanged( "Step3BrightB_val" ); }
        }
        
        public int Step2BrightB_val
        {
            get { return _step2BrightB_val; }
            set { _step2BrightB_val = value; OnPropertyChanged( "Step2BrightB_val" ); }
        }

        public int Step1BrightB_val
        {
            get { return _step1BrightB_val; }
            set { _step1BrightB_val = value; OnPropertyChanged( "Step1BrightB_val"); }
        }

        public int Buzzer_val
        {
            get { return _buzzer_val; }
            set { _buzzer_val = value; OnPropertyChanged("Buzzer_val"); }
        }

        #endregion [ Properties ]

        #region [ Public Methods ]

        /// <summary>
        /// Resets by decoding an all-zero ten-byte array, so every value is re-read from zero bytes
        /// and every label is looked up again; BlinkCycle, DataUse and the display colours are left
        /// as they are.
        /// </summary>
        public void SetDefault()
        {
            byte[] data = new byte[DATA_SIZE];
            SetDataFromByteArr( data );
        }

        /// <summary>
        /// Reads byteArr[1] to byteArr[8], two values per byte, in the same positions ToByteArray
        /// writes them, and ignores bytes 0 and 9; the array must reach at least index 8. Example:
        /// byte 1 yields Step5BrightR from its high-order part and Step4BrightR from its low-order
        /// part.
        /// </summary>
        public void SetDataFromByteArr(byte[] byteArr)
        {
            // Within each colour the steps run from 5 down to 1, and the colours run R, G, B, so
            // colour groups cross byte boundaries: Step1BrightR shares byte 3 with Step5BrightG.
            this.Step5BrightR_val = Converter.GetInt_HighOrder(byteArr, 1);
            this.Step4BrightR_val = Converter.GetInt_LowOrder(byteArr, 1);
            this.Step3BrightR_val = Converter.GetInt_HighOrder(byteArr, 2);
            this.Step2BrightR_val = Converter.GetInt_LowOrder(byteArr, 2);
            this.Step1BrightR_val = Converter.GetInt_HighOrder(byteArr, 3);
            this.Step5BrightG_val = Converter.GetInt_LowOrder(byteArr, 3);
            this.Step4BrightG_val = Converter.GetInt_HighOrder(byteArr, 4);
            this.Step3BrightG_val = Converter.GetInt_LowOrder(byteArr, 4);
            this.Step2BrightG_val = Converter.GetInt_HighOrder(byteArr, 5);
            this.Step1BrightG_val = Converter.GetInt_LowOrder(byteArr, 5);
            this.Step5BrightB_val = Converter.GetInt_HighOrder(byteArr, 6);
            this.Step4BrightB_val = Converter.GetInt_LowOrder(byteArr, 6);
            this.Step3BrightB_val = Converter.GetInt_HighOrder(byteArr, 7);
            this.Step2BrightB_val = Converter.GetInt_LowOrder(byteArr, 7);
            this.Step1BrightB_val = Converter.GetInt_HighOrder(byteArr, 8);
            // The buzzer takes the last free half, the low-order part of byte 8.
            this.Buzzer_val = Converter.GetInt_LowOrder(byteArr, 8);

            // Labels are looked up only after all values are decoded, so each lookup sees the
            // value just read from the bytes.
            this.Buzzer_label = ConstantList.GetBuzzerLabelAsKey(this.Buzzer_val);

            this.Step5BrightR_label = ConstantList.GetBrightnessLabelAsKey(this.Step5BrightR_val);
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
        }

        /// <summary>
        /// Writes into a new ten-byte array, so byte 0 and byte 9 stay zero here; Mode2ItemType1
        /// fills byte 0 itself with type and blink cycle. Labels, DataUse and display colours are
        /// not written.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] arr = new byte[DATA_SIZE];                       // do not need data[0]
            Converter.SetHighOrder(this.Step5BrightR_val, arr, 1 );
            Converter.SetLowOrder(this.Step4BrightR_val, arr, 1 );
            Converter.SetHighOrder(this.Step3BrightR_val, arr, 2 );
            Converter.SetLowOrder(this.Step2BrightR_val, arr, 2 );
            Converter.SetHighOrder(this.Step1BrightR_val, arr, 3 );
            Converter.SetLowOrder(this.Step5BrightG_val, arr, 3 );
            Converter.SetHighOrder(this.Step4BrightG_val, arr, 4 );
            Converter.SetLowOrder(this.Step3BrightG_val, arr, 4 );
            Converter.SetHighOrder(this.Step2BrightG_val, arr, 5 );
            Converter.SetLowOrder(this.Step1BrightG_val, arr, 5 );
            Converter.SetHighOrder(this.Step5BrightB_val, arr, 6 );
            Converter.SetLowOrder(this.Step4BrightB_val, arr, 6 );
            Converter.SetHighOrder(this.Step3BrightB_val, arr, 7 );
            Converter.SetLowOrder(this.Step2BrightB_val, arr, 7 );
            Converter.SetHighOrder(this.Step1BrightB_val, arr, 8 );
            Converter.SetLowOrder(this.Buzzer_val, arr, 8 );

            return arr;
        }
            
        #endregion [ Public Methods ]

        #region [ Interface ( INotifyPropertyChanged ) Members ]

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before the null test, so a listener removed between the
        /// test and the call cannot leave a null delegate to be invoked.
        /// </summary>
        protected void OnPropertyChanged( string name )
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if ( null != handler ) handler( this, new PropertyChangedEventArgs( name ) );
        }

        #endregion [ Interface ( INotifyPropertyChanged ) Members ]

        /// <summary>
        /// Zeroes the steps that a step count of stpCnt leaves unused. It clears from step 1 upward
        /// and always keeps step 5, so steps are used from 5 downward. Example: stpCnt 3 passes the
        /// tests for 5 and 4, clearing steps 1 and 2 and keeping 3, 4 and 5; stpCnt 1 clears steps
        /// 1 to 4; stpCnt 5 or more clears nothing. The buzzer and blink cycle are not touched.
        /// </summary>
        public void ClearDataForStepCount(int stpCnt)
        {
            // These are separate ifs rather than else-ifs, so a small count passes several tests
            // and clears each lower-numbered step in turn.
            if (stpCnt < 5)
            {
                this.Step1BrightR_val = 0;
                this.Step1BrightG_val = 0;
                this.Step1BrightB_val = 0;

                // Labels are refreshed after the values so the display matches the zeroed data;
                // every lookup in these blocks is for the value 0.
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

        #region [ General member ]

        /// <summary>
        /// A flag kept only in memory, with no change notification, and never part of the packed
        /// bytes.
        /// </summary>
        bool dataUse = false;
        public bool DataUse
        {
            get { return dataUse; }
            set { dataUse = value; }
        }

        /// <summary>
        /// One colour slot per step, indexed by step number minus one, holding whatever int
        /// SetDisplayColor stored.
        /// </summary>
        int[] displayColor = new int[5];
        /// <summary>
        /// Returns 0 for a step number outside 1 to 5 instead of throwing. Example: stepNo 5 reads
        /// index 4, while stepNo 0 or 6 returns 0.
        /// </summary>
        public int GetDisplayColor(int stepNo)
        {
            if (stepNo < 1 || displayColor.Length < stepNo) return 0;

            return displayColor[stepNo - 1];
        }
        /// <summary>
        /// Step numbers outside 1 to 5 are ignored, so a bad step number is dropped without an
        /// error.
        /// </summary>
        public void SetDisplayColor(int stepNo, int argb)
        {
            if (stepNo < 1 || displayColor.Length < stepNo) return;

            displayColor[ stepNo - 1 ] = argb;
        }

        #endregion [ General member ]
    }
}
