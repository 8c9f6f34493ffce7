/*
 * Wraps one Mode2Type1Item as a ten-byte Mode2ItemBase record and adds byte 0, which holds the
 * record type and blink cycle. SetFromByteData builds a fresh item from incoming bytes and swaps
 * it in, and ToByteArray rebuilds the bytes from the item. Clone copies a record by passing the
 * item's data through those bytes. CheckDefaultStatus reports whether every stored value matches a
 * newly created item.
 */
using System;

namespace LADataEditor
{
    public class Mode2ItemType1 : Mode2ItemBase
    {
        public const int DATA_SIZE = 10;

        const int _CONST_DATASIZE = 1;

        /// <summary>
        /// SetFromByteData replaces this instance rather than updating it, so anything holding or
        /// listening to the old item does not see later loads.
        /// </summary>
        public Mode2Type1Item DataItem = new Mode2Type1Item();

        /// <summary>
        /// Starts from a built-in ten-byte record whose first byte is nonzero and whose other bytes
        /// are zero; SetFromByteData then overwrites the DataSize of 2 set here with 10.
        /// </summary>
        public Mode2ItemType1()
        {
            this.Type = 1;
            this.DataSize = 2;
            byte[] defaultBytes = new byte[DATA_SIZE] { 0x30 ,
                                0x00 ,0x00 ,0x00 ,0x00 ,0x00 ,0x00 ,
                                0x00 ,0x00 ,0x00};

            SetFromByteData(defaultBytes);
        }

        /// <summary>
        /// byteData must hold at least ten bytes, because ten are block-copied from index 0 and
        /// Buffer.BlockCopy throws when the source is shorter; DataSize ends at 10 once the copy
        /// succeeds.
        /// </summary>
        public void SetFromByteData(byte[] byteData)
        {
            this.DataSize = 0;
            byte[] headerByte = new byte[_CONST_DATASIZE];
            Buffer.BlockCopy(byteData, 0, headerByte, 0, headerByte.Length);//01byte読み込み
            this.DataSize = _CONST_DATASIZE;

            Mode2Type1Item item = new Mode2Type1Item();

            // The blink cycle is the low-order part of byte 0; the high-order part, where
            // ToByteArray writes Type, is not read back here.
            item.BlinkCycle_val = Converter.GetInt_LowOrder(byteData, 0);

            byte[] itemBytes = new byte[DATA_SIZE];
            Buffer.BlockCopy(byteData, 0, itemBytes, 0, itemBytes.Length);//10byte読み込み
            item.SetDataFromByteArr(itemBytes);

            this.DataItem = item;
            this.DataSize = itemBytes.Length;
        }

        /// <summary>
        /// The output length follows DataSize, which must be at least 10 for the block copy and the
        /// write to arr[9]. Bytes 1 to 9 of the item's array go to the same positions, and byte 9
        /// is then forced to zero.
        /// </summary>
        public override byte[] ToByteArray()
        {
            byte[] arr = new byte[this.DataSize];

            Converter.SetHighOrder(this.Type, arr, 0);
            Converter.SetLowOrder(this.DataItem.BlinkCycle_val, arr, 0);

            byte[] itemBytes = this.DataItem.ToByteArray();
            Buffer.BlockCopy(itemBytes, 1, arr, 1, itemBytes.Length - 1);
            arr[9] = 0x00;

            return arr;
        }


        public override void ClearDataForStepCount(int stpCnt)
        {
            DataItem.ClearDataForStepCount(stpCnt);
        }


        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>クローン</returns>
        public override object Clone()
        {
            // The new item starts from the constructor's defaults. Its data is then replaced by
            // passing this item's values through ToByteArray and SetDataFromByteArr, which also
            // rebuilds the labels. The blink cycle is copied separately because those bytes do not
            // carry it.
            Mode2ItemType1 newItem = new Mode2ItemType1();
            newItem.No = this.No;
            newItem.Type = this.Type;
            newItem.DataUse = this.DataUse;
            newItem.DataOffset = this.DataOffset;
            newItem.ChildDataCount = this.ChildDataCount;
            newItem.DataSize = this.DataSize;

            newItem.DataItem.DataUse = this.DataUse;
            newItem.DataItem.SetDataFromByteArr(this.DataItem.ToByteArray());
            newItem.DataItem.BlinkCycle_val = this.DataItem.BlinkCycle_val;
            newItem.DataItem.BlinkCycle_label = this.DataItem.BlinkCycle_label;
            newItem.UseReduceColorPalette = this.UseReduceColorPalette;
            return newItem;
        }

        /// <summary>
        /// Returns true only when the blink cycle, the buzzer and all fifteen brightness values
        /// equal those of a new Mode2Type1Item, whose ints start at 0; labels and Type are not
        /// compared. After the first mismatch the remaining checks are skipped.
        /// </summary>
        public bool CheckDefaultStatus()
        {
            bool retBool = true;

            //デフォルト値確認
            Mode2Type1Item defaultItem = new Mode2Type1Item();

            if (retBool && this.DataItem.BlinkCycle_val != defaultItem.BlinkCycle_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Buzzer_val != defaultItem.Buzzer_val)
            {
                retBool = false;
            }

            if (retBool && this.DataItem.Step5BrightR_val != defaultItem.Step5BrightR_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step5BrightG_val != defaultItem.Step5BrightG_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step5BrightB_val != defaultItem.Step5BrightB_val)
            {
                retBool = false;
            }

            if (retBool && this.DataItem.Step4BrightR_val != defaultItem.Step4BrightR_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step4BrightG_val != defaultItem.Step4BrightG_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step4BrightB_val != defaultItem.Step4BrightB_val)
            {
                retBool = false;
            }

            if (retBool && this.DataItem.Step3BrightR_val != defaultItem.Step3BrightR_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step3BrightG_val != defaultItem.Step3BrightG_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step3BrightB_val != defaultItem.Step3BrightB_val)
            {
                retBool = false;
            }

            if (retBool && this.DataItem.Step2BrightR_val != defaultItem.Step2BrightR_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step2BrightG_val != defaultItem.Step2BrightG_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step2BrightB_val != defaultItem.Step2BrightB_val)
            {
                retBool = false;
            }

            if (retBool && this.DataItem.Step1BrightR_val != defaultItem.Step1BrightR_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step1BrightG_val != defaultItem.Step1BrightG_val)
            {
                retBool = false;
            }
            if (retBool && this.DataItem.Step1BrightB_val != defaultItem.Step1BrightB_val)
            {
                retBool = false;
            }


            return retBool;
        }
    }
}
