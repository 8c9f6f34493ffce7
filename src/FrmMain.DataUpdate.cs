/*
 * Copies the smart-mode editing grids and controls back into the setting data, and handles the
 * file steps around that data: loading, saving, importing, exporting, trimming and checking.
 * updateSmartModeParameter picks an update routine by Mode2Type. Each routine walks its grid one
 * column per pattern, turning combo text back into an index and palette keys back into product RGB
 * and display colors for steps 5 down to 1. saveDataFile and exportDataFile first call
 * deleteNeedlessData to drop trailing unused groups and patterns, and they call setEditDataFormat
 * afterwards, so the data in memory is trimmed as well as the output. All of these share
 * this.settingData, which loadDataFile replaces only when a file yields bytes, while the cut and
 * copy helpers record a grid selection and a copy or cut state.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using LADataEditor.Data;
using LADataEditor.Properties;

namespace LADataEditor
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FrmMain : Form
    {

        /// <summary>
        /// グリッドの内容でスマートモードデータを更新
        /// </summary>
        /// <param name="groupData"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected Result updateSmartMode2Type2Item(Mode2ItemType2 groupData, DataGridView grid, int maxStepNo)
        {
            // Both arguments are required: when either is null, no field of groupData is touched
            // and the caller gets a failed Result.
            if (groupData == null || grid == null)
            {
                return new Result(Result.Code.InvalidArgument);
            }


            // Palette keyed by the color codes that getGridStepColor reads from the cells; it is
            // fetched once per call and shared by every column.
            ColorInfoTable blinkPalette = this.getMode2ItemType2Palette(groupData);
            // Reused for each palette hit below; it only holds the entry for the step being
            // written.
            ColorInfo blinkPaletteItem = null;


            //LighiingTimeUnit_val
            if (this.radio100msSecond.Checked)
            {
                // The time unit has two choices: 0 when the 100 ms radio button is checked and 1
                // otherwise. The label comes from the same index of
                // ConstantList.LightingTimeUnitList, so the value and the label stay paired.
                groupData.LightTimeUnit_val = 0;
                groupData.LightTimeUnit_label = ConstantList.LightingTimeUnitList[0].Label;
            }
            else
            {
                groupData.LightTimeUnit_val = 1;
                groupData.LightTimeUnit_label = ConstantList.LightingTimeUnitList[1].Label;
            }


            //LightRepSetting_val
            groupData.LightRepSetting_val = this.comboLightRepeatSetting.SelectedIndex;
            // The repeat setting stores the combo's position as the value and its text as the
            // label. With no selection, SelectedItem is null and ToString throws, which
            // updateSmartModeParameter catches and reports as failure.
            groupData.LightRepSetting_label = this.comboLightRepeatSetting.SelectedItem.ToString();


            // Each grid column is one pattern and each row is one field, so column c writes
            // DataList[c]. DataList must hold at least as many entries as the grid has columns, or
            // the indexer throws.
            for (int c = 0; c < grid.Columns.Count; c++)
            {
                DataGridViewComboBoxCell.ObjectCollection items;
                string itemName = string.Empty;

                Mode2Type2Item item = groupData.DataList[c];
                // Cell values are converted strictly. The bool cast fails on a null or non-bool
                // cell, and the lighting-time cell further down must hold text that int.Parse
                // accepts. If either throws, columns already handled keep their new values and
                // later columns keep their old ones.
                item.DataUse = (bool)grid[c, ConstantIndex.ModeData2Item.DataUse].Value;

                // BlinkCycle
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BlinkCycle]).Items;
                // A combo cell's value is matched by its text against the cell's item list, and
                // the matching position becomes the stored value: for items "A", "B", "C" and a
                // value of "B", BlinkCycle_val becomes 1. When no item matches, both the value and
                // the label keep what they held before.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BlinkCycle]).Value.ToString();
                int i;
                for (i = 0; i < items.Count; i++)
                {
                    if (items[i].ToString() == itemName)
                    {
                        item.BlinkCycle_val = i;
                        item.BlinkCycle_label = itemName;
                        break;
                    }
                }


                // LightingTime
                item.LightTimeNum_val = int.Parse(grid[c, ConstantIndex.ModeData2Item.ContinuousLightIllum].Value.ToString());


                // Buzzer
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BuzzerNo]).Items;
                // Same text-to-index lookup for the buzzer column; if two items share a text, the
                // first match wins.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BuzzerNo]).Value.ToString();
                int j;
                for (j = 0; j < items.Count; j++)
                {
                    if (items[j].ToString() == itemName)
                    {
                        item.Buzzer_val = j;
                        item.Buzzer_label = itemName;
                        break;
                    }
                }

                //Addon Pow
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.AddOnPow]).Items;
                // Same lookup for the add-on power column, with the same rule for unmatched text.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.AddOnPow]).Value.ToString();
                int k;
                for (k = 0; k < items.Count; k++)
                {
                    if (items[k].ToString() == itemName)
                    {
                        item.AddonPow_val = k;
                        item.AddonPow_label = itemName;
                        break;
                    }
                }



                int[] stepColor = null;
                // stepColor is indexed by step number and indices 1 to 5 are read below, so the
                // array filled here needs at least six entries. maxStepNo is passed through
                // unchanged.
                this.getGridStepColor(grid, c, maxStepNo, out stepColor);

                // 5段
                int step = 5;
                // A step is written only when its color code is a palette key. The product color's
                // R, G and B go into the Step5 fields, and the display color is stored as an ARGB
                // int through SetDisplayColor. A code missing from the palette leaves that step's
                // earlier colors in place.
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step5BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step5BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step5BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 4段
                step = 4;
                // Steps 4 to 1 repeat the step-5 lookup with their own fields. Setting step before
                // each block keeps the SetDisplayColor index in line with the fields being
                // written.
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step4BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step4BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step4BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 3段
                step = 3;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step3BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step3BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step3BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 2段
                step = 2;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step2BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step2BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step2BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 1段
                step = 1;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step1BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step1BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step1BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }
            }



            // Returns OK once all columns are written; failures inside the loop surface as
            // exceptions, not as a Result.
            return Result.OK;
        }


        /// <summary>
        /// スマートモード停止データ更新
        /// </summary>
        /// <param name="groupData"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected Result updateSmartMode2Type2StopCondition(Mode2ItemType2 groupData, DataGridView grid, int maxStepNo)
        {
            // Same argument rule as the pattern update: nothing is written when either argument is
            // null.
            if (groupData == null || grid == null)
            {
                return new Result(Result.Code.InvalidArgument);
            }

            // The stop grid uses this group's stop-data palette rather than its pattern palette.
            ColorInfoTable blinkPalette = this.getMode2ItemType2StopDataPalette(groupData);
            ColorInfo blinkPaletteItem = null;

            //停止条件UI切り替え
            groupData.StopInputDisplayPattern_val = this.comboStopPattern.SelectedIndex;
            // The stop pattern combo stores its index as the value and its text as the label. A
            // missing selection throws, and the caller's catch ends the update.
            groupData.StopInputDisplayPattern_label = this.comboStopPattern.SelectedItem.ToString();


            // Works like the pattern update, except that column c writes StopConditionData[c] and
            // the time unit and repeat setting are not touched. StopConditionData must hold at
            // least as many entries as the stop grid has columns.
            for (int c = 0; c < grid.Columns.Count; c++)
            {
                DataGridViewComboBoxCell.ObjectCollection items;
                string itemName = string.Empty;

                Mode2Type2Item item = groupData.StopConditionData[c];
                item.DataUse = (bool)grid[c, ConstantIndex.ModeData2Item.DataUse].Value;

                // BlinkCycle
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BlinkCycle]).Items;
                // Text-to-index lookup as in the pattern update; unmatched text leaves the stored
                // value and label unchanged.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BlinkCycle]).Value.ToString();
                int i;
                for (i = 0; i < items.Count; i++)
                {
                    if (items[i].ToString() == itemName)
                    {
                        item.BlinkCycle_val = i;
                        item.BlinkCycle_label = itemName;
                        break;
                    }
                }


                // LightingTime
                item.LightTimeNum_val = int.Parse(grid[c, ConstantIndex.ModeData2Item.ContinuousLightIllum].Value.ToString());

                // Buzzer
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BuzzerNo]).Items;
                // Buzzer lookup by text, first match wins.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.BuzzerNo]).Value.ToString();
                int j;
                for (j = 0; j < items.Count; j++)
                {
                    if (items[j].ToString() == itemName)
                    {
                        item.Buzzer_val = j;
                        item.Buzzer_label = itemName;
                        break;
                    }
                }

                //Addon Pow
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.AddOnPow]).Items;
                // Add-on power lookup by text, first match wins.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData2Item.AddOnPow]).Value.ToString();
                int k;
                for (k = 0; k < items.Count; k++)
                {
                    if (items[k].ToString() == itemName)
                    {
                        item.AddonPow_val = k;
                        item.AddonPow_label = itemName;
                        break;
                    }
                }


                int[] stepColor = null;
                // Step colors for this stop column, indexed 1 to 5 by step number.
                this.getGridStepColor(grid, c, maxStepNo, out stepColor);

                // 5段
                int step = 5;
                // Each step takes the palette's product RGB and display ARGB only when its code is
                // in the stop palette; otherwise the step keeps its earlier colors.
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step5BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step5BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step5BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 4段
                step = 4;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step4BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step4BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step4BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 3段
                step = 3;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step3BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step3BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step3BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 2段
                step = 2;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step2BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step2BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step2BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 1段
                step = 1;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step1BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step1BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step1BrightB_val = blinkPaletteItem.ProductColor.B;
                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }
            }

            return Result.OK;
        }


        /// <summary>
        /// グリッドの内容でスマートモードデータを更新
        /// </summary>
        /// <param name="groupData"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        protected Result updateSmartMode2Type3Item(Mode2ItemType3 groupData, DataGridView grid, int maxStepNo)
        {
            // Only groupData is checked here. A null grid raises an exception at the column loop,
            // which updateSmartModeParameter turns into false.
            if (groupData == null)
            {
                return new Result(Result.Code.InvalidArgument, 2);
            }


            // Type3 groups get their step colors from getMode2ItemPalette.
            ColorInfoTable blinkPalette = this.getMode2ItemPalette(groupData);
            ColorInfo blinkPaletteItem = null;


            // One column per pattern, writing DataList[c]. Type3 rows come from
            // ConstantIndex.ModeData3Item and have no lighting-time row, so the columns supply
            // only the use flag, blink cycle, buzzer, add-on power and step colors.
            for (int c = 0; c < grid.Columns.Count; c++)
            {
                DataGridViewComboBoxCell.ObjectCollection items;
                string itemName = string.Empty;

                Mode2Type3Item item = groupData.DataList[c];

                item.DataUse = (bool)grid[c, ConstantIndex.ModeData3Item.DataUse].Value;

                // BlinkCycle
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData3Item.BlinkCycle]).Items;
                // Matched by text: the position becomes the value, and unmatched text keeps the
                // old value and label.
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData3Item.BlinkCycle]).Value.ToString();
                int i;
                for (i = 0; i < items.Count; i++)
                {
                    if (items[i].ToString() == itemName)
                    {
                        item.BlinkCycle_val = i;
                        item.BlinkCycle_label = itemName;
                        break;
                    }
                }

                // Buzzer
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData3Item.BuzzerNo]).Items;
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData3Item.BuzzerNo]).Value.ToString();
                int j;
                for (j = 0; j < items.Count; j++)
                {
                    if (items[j].ToString() == itemName)
                    {
                        item.Buzzer_val = j;
                        item.Buzzer_label = itemName;
                        break;
                    }
                }

                //Addon Pow
                items = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData3Item.AddOnPow]).Items;
                itemName = ((DataGridViewComboBoxCell)grid[c, ConstantIndex.ModeData3Item.AddOnPow]).Value.ToString();
                int k;
                for (k = 0; k < items.Count; k++)
                {
                    if (items[k].ToString() == itemName)
                    {
                        item.AddonPow_val = k;
                        item.AddonPow_label = itemName;
                        break;
                    }
                }



                int[] stepColor = null;
                // Step colors indexed 1 to 5 by step number, so the array needs at least six
                // entries.
                this.getGridStepColor(grid, c, maxStepNo, out stepColor);

                // 5段
                int step = 5;
                // Steps 5 down to 1 each copy product RGB and display ARGB, but only for codes
                // found in the palette.
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step5BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step5BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step5BrightB_val = blinkPaletteItem.ProductColor.B;

                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 4段
                step = 4;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step4BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step4BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step4BrightB_val = blinkPaletteItem.ProductColor.B;

                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 3段
                step = 3;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step3BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step3BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step3BrightB_val = blinkPaletteItem.ProductColor.B;

                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 2段
                step = 2;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step2BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step2BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step2BrightB_val = blinkPaletteItem.ProductColor.B;

                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }

                // 1段
                step = 1;
                if (blinkPalette.ContainsKey(stepColor[step]))
                {
                    blinkPaletteItem = blinkPalette[stepColor[step]];
                    item.Step1BrightR_val = blinkPaletteItem.ProductColor.R;
                    item.Step1BrightG_val = blinkPaletteItem.ProductColor.G;
                    item.Step1BrightB_val = blinkPaletteItem.ProductColor.B;

                    item.SetDisplayColor(step, blinkPaletteItem.DisplayColor.ToArgb());
                }
            }
            return Result.OK;
        }


        /// <summary>
        /// スマートモードデータを更新
        /// </summary>
        /// <returns></returns>
        private bool updateSmartModeParameter()
        {
            // Starts true, so a Mode2Type matching none of the cases below reports success without
            // writing anything.
            bool success = true;

            // Mono raises CellValueChanged on a CommitEdit with no edit in progress: commit only an edit
            if (this.dataGridPattern.IsCurrentCellInEditMode)
                this.dataGridPattern.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // The stop grid is committed too, before either grid is read, so a cell still being
            // edited in either grid contributes its typed value.
            if (this.dataGridStopPattern.IsCurrentCellInEditMode)
                this.dataGridStopPattern.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // 共通データ取得
            CommonData common = this.settingData.CommonData;
            // Without common data there is no step count to pass on, so the update stops before
            // touching any group.
            if (common == null)
            {
                return false;
            }


            // Any exception from the routines below is caught and reported as false; this includes
            // a failed cast, a null combo selection or an unparsable number. Groups and columns
            // written before the exception keep their new values.
            try
            {
                switch (this.settingData.Mode2Data.Mode2Type)
                {
                    case Mode2Info.Type1:
                        // smartModeDataIndex selects the group being edited. The cast assumes the
                        // group matches the current Mode2Type and throws otherwise, and the catch
                        // turns that into false.
                        Mode2ItemType1 item1 = (Mode2ItemType1)this.settingData.Mode2Data.DataList[smartModeDataIndex];
                        if (item1 == null)
                        {
                            return false;
                        }

                        // The brightness-reduction check box is stored on the group before its
                        // grid is read, and this holds for each type.
                        item1.UseReduceColorPalette = this.chkUseBligthtnessRedution.Checked;

                        Result result = this.updateSmartMode2Type1Item(item1, this.dataGridPattern, common.StepCount);
                        success = result.IsSuccess;

                        break;

                    case Mode2Info.Type2:
                        Mode2ItemType2 item2 = (Mode2ItemType2)this.settingData.Mode2Data.DataList[smartModeDataIndex];
                        if (item2 == null)
                        {
                            return false;
                        }

                        item2.UseReduceColorPalette = this.chkUseBligthtnessRedution.Checked;

                        // The stop-condition grid is written only when the pattern grid succeeded,
                        // so a failed pattern update leaves the stop data untouched.
                        Result result2 = this.updateSmartMode2Type2Item(item2, this.dataGridPattern, common.StepCount);
                        if (result2.IsSuccess)
                        {
                            result2 = this.updateSmartMode2Type2StopCondition(item2, this.dataGridStopPattern, common.StepCount);
                        }
                        success = result2.IsSuccess;

                        break;

                    case Mode2Info.Type3:
                        Mode2ItemType3 item3 = (Mode2ItemType3)this.settingData.Mode2Data.DataList[smartModeDataIndex];
                        if (item3 == null)
                        {
                            return false;
                        }

                        item3.UseReduceColorPalette = this.chkUseBligthtnessRedution.Checked;

                        // Type3 has no stop grid; only the pattern grid is read.
                        Result result3 = this.updateSmartMode2Type3Item(item3, this.dataGridPattern, common.StepCount);
                        success = result3.IsSuccess;

                        break;
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }


        /// <summary>
        /// ステップカラーを設定
        /// </summary>
        /// <param name="item"></param>
        /// <param name="stepNo"></param>
        /// <param name="productColor"></param>
        private void setStepDataColor(CommonData item, int stepNo, Color productColor)
        {
            // Maps step numbers 5 to 1 onto the CommonData field groups BrightR*, BrightO*,
            // BrightG*, BrightB* and BrightW*, in that order. Any other stepNo writes nothing.
            switch (stepNo)
            {
                case 5:
                    item.BrightRR_val = productColor.R;
                    item.BrightRG_val = productColor.G;
                    item.BrightRB_val = productColor.B;
                    break;

                case 4:
                    item.BrightOR_val = productColor.R;
                    item.BrightOG_val = productColor.G;
                    item.BrightOB_val = productColor.B;
                    break;

                case 3:
                    item.BrightGR_val = productColor.R;
                    item.BrightGG_val = productColor.G;
                    item.BrightGB_val = productColor.B;
                    break;

                case 2:
                    item.BrightBR_val = productColor.R;
                    item.BrightBG_val = productColor.G;
                    item.BrightBB_val = productColor.B;
                    break;

                case 1:
                    item.BrightWR_val = productColor.R;
                    item.BrightWG_val = productColor.G;
                    item.BrightWB_val = productColor.B;
                    break;
            }
        }


        /// <summary>
        /// ステップカラーを設定
        /// </summary>
        /// <param name="item"></param>
        /// <param name="stepNo"></param>
        /// <param name="productColor"></param>
        private void setStepDataColor(Mode2Type1Item item, int stepNo, Color productColor)
        {
            // Writes productColor's R, G and B into the matching StepN fields of a Type1 item for
            // stepNo 1 to 5; other values are ignored.
            switch (stepNo)
            {
                case 5:
                    item.Step5BrightR_val = productColor.R;
                    item.Step5BrightG_val = productColor.G;
                    item.Step5BrightB_val = productColor.B;
                    break;

                case 4:
                    item.Step4BrightR_val = productColor.R;
                    item.Step4BrightG_val = productColor.G;
                    item.Step4BrightB_val = productColor.B;
                    break;

                case 3:
                    item.Step3BrightR_val = productColor.R;
                    item.Step3BrightG_val = productColor.G;
                    item.Step3BrightB_val = productColor.B;
                    break;

                case 2:
                    item.Step2BrightR_val = productColor.R;
                    item.Step2BrightG_val = productColor.G;
                    item.Step2BrightB_val = productColor.B;
                    break;

                case 1:
                    item.Step1BrightR_val = productColor.R;
                    item.Step1BrightG_val = productColor.G;
                    item.Step1BrightB_val = productColor.B;
                    break;
            }
        }


        /// <summary>
        /// ステップカラーを設定
        /// </summary>
        /// <param name="item"></param>
        /// <param name="stepNo"></param>
        /// <param name="productColor"></param>
        private void setStepDataColor(Mode2Type2Item item, int stepNo, Color productColor)
        {
            // Same step mapping for a Type2 item; it serves both pattern items and stop-condition
            // items.
            switch (stepNo)
            {
                case 5:
                    item.Step5BrightR_val = productColor.R;
                    item.Step5BrightG_val = productColor.G;
                    item.Step5BrightB_val = productColor.B;
                    break;

                case 4:
                    item.Step4BrightR_val = productColor.R;
                    item.Step4BrightG_val = productColor.G;
                    item.Step4BrightB_val = productColor.B;
                    break;

                case 3:
                    item.Step3BrightR_val = productColor.R;
                    item.Step3BrightG_val = productColor.G;
                    item.Step3BrightB_val = productColor.B;
                    break;

                case 2:
                    item.Step2BrightR_val = productColor.R;
                    item.Step2BrightG_val = productColor.G;
                    item.Step2BrightB_val = productColor.B;
                    break;

                case 1:
                    item.Step1BrightR_val = productColor.R;
                    item.Step1BrightG_val = productColor.G;
                    item.Step1BrightB_val = productColor.B;
                    break;
            }
        }


        /// <summary>
        /// ステップカラーを設定
        /// </summary>
        /// <param name="item"></param>
        /// <param name="stepNo"></param>
        /// <param name="productColor"></param>
        private void setStepDataColor(Mode2Type3Item item, int stepNo, Color productColor)
        {
            // Same step mapping for a Type3 item.
            switch (stepNo)
            {
                case 5:
                    item.Step5BrightR_val = productColor.R;
                    item.Step5BrightG_val = productColor.G;
                    item.Step5BrightB_val = productColor.B;
                    break;

                case 4:
                    item.Step4BrightR_val = productColor.R;
                    item.Step4BrightG_val = productColor.G;
                    item.Step4BrightB_val = productColor.B;
                    break;

                case 3:
                    item.Step3BrightR_val = productColor.R;
                    item.Step3BrightG_val = productColor.G;
                    item.Step3BrightB_val = productColor.B;
                    break;

                case 2:
                    item.Step2BrightR_val = productColor.R;
                    item.Step2BrightG_val = productColor.G;
                    item.Step2BrightB_val = productColor.B;
                    break;

                case 1:
                    item.Step1BrightR_val = productColor.R;
                    item.Step1BrightG_val = productColor.G;
                    item.Step1BrightB_val = productColor.B;
                    break;
            }
        }


        /// <summary>
        /// 5ステップから3ステップ
        /// </summary>
        private void changeStepColorData()
        {
            CommonData common = this.settingData.CommonData;

            // Runs only for a change from five steps to three; any other stepChangeInfo leaves the
            // data unchanged.
            if (this.stepChangeInfo == StepChange.Step3FromStep5)
            {
                int[] stepColor = null;
                // Default color codes for a five-step layout, indexed by step number; the Index
                // palette turns them into product colors.
                this.getSignalModeDefaultColor(5, out stepColor);
                ColorInfoTable paletteTable = this.colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Index);


                // Common
                int step = 2;
                // The common data's steps 2 and 1 go back to their five-step default product
                // colors, while steps 3 to 5 keep their current values.
                this.setStepDataColor(common, step, paletteTable[stepColor[step]].ProductColor);
                step = 1;
                this.setStepDataColor(common, step, paletteTable[stepColor[step]].ProductColor);


                // In every group, steps 2 and 1 are cleared to ColorInfo.BlankColor; steps 3 to 5
                // stay as edited.
                switch (this.settingData.Mode2Data.Mode2Type)
                {
                    case Mode2Info.Type1:
                        // Each Type1 group holds a single item, so one item per group is cleared.
                        for (int c = 0; c < this.settingData.Mode2Data.DataList.Count; c++)
                        {
                            Mode2ItemType1 mode2Data = (Mode2ItemType1)this.settingData.Mode2Data.DataList[c];
                            Mode2Type1Item item = mode2Data.DataItem;
                            this.setStepDataColor(item, 2, ColorInfo.BlankColor);
                            this.setStepDataColor(item, 1, ColorInfo.BlankColor);
                        }
                        break;


                    case Mode2Info.Type2:
                        // Type2 groups clear both their patterns and their stop-condition items.
                        for (int c = 0; c < this.settingData.Mode2Data.DataList.Count; c++)
                        {
                            Mode2ItemType2 mode2Data = (Mode2ItemType2)this.settingData.Mode2Data.DataList[c];
                            for (int d = 0; d < mode2Data.DataList.Count; d++)
                            {
                                Mode2Type2Item item = mode2Data.DataList[d];
                                this.setStepDataColor(item, 2, ColorInfo.BlankColor);
                                this.setStepDataColor(item, 1, ColorInfo.BlankColor);
                            }

                            for (int d = 0; d < mode2Data.StopConditionData.Count; d++)
                            {
                                Mode2Type2Item item = mode2Data.StopConditionData[d];
                                this.setStepDataColor(item, 2, ColorInfo.BlankColor);
                                this.setStepDataColor(item, 1, ColorInfo.BlankColor);
                            }
                        }
                        break;


                    case Mode2Info.Type3:
                        // Type3 groups clear every pattern.
                        for (int c = 0; c < this.settingData.Mode2Data.DataList.Count; c++)
                        {
                            Mode2ItemType3 mode2Data = (Mode2ItemType3)this.settingData.Mode2Data.DataList[c];
                            for (int d = 0; d < mode2Data.DataList.Count; d++)
                            {
                                Mode2Type3Item item = mode2Data.DataList[d];
                                this.setStepDataColor(item, 2, ColorInfo.BlankColor);
                                this.setStepDataColor(item, 1, ColorInfo.BlankColor);
                            }
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// 編集ファイルを読込む
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="loadData"></param>
        /// <returns></returns>
        private bool loadDataFile(string filePath, out byte[] loadData)
        {
            bool success = true;
            // read into new data, so that a refused file leaves the data being edited as it was
            SettingDataFile loadedData = new SettingDataFile();

            try
            {
                // Load returns the file's bytes through loadData, and the caller receives them
                // even when the load is refused.
                loadData = loadedData.Load(filePath);

                // An empty byte array counts as a refused file: the method returns false and
                // settingData keeps the data being edited.
                if (loadData.Length <= 0)
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                success = false;
                // A failed load is rethrown with the MsgErr_08 resource text, followed by the
                // original message on a new line. Only the message is carried over, not the
                // original exception object.
                throw new Exception(Resources.MsgErr_08 + "\r\n" + ex.Message);
            }

            if (success)
            {
                // The new object is swapped in only after a successful load, and every later edit
                // then works on the loaded data.
                this.settingData = loadedData;
            }
            return success;
        }


        /// <summary>
        /// 編集データを保存する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>エラーコード0:正常終了 1:容量オーバー 99:保存失敗</returns>
        private int saveDataFile(string fileName)
        {
            // 0 means the data was saved normally; 1 means it was saved but is over the Mode2 size
            // limit. The size problem does not stop the save.
            int result = 0;

            try
            {
                // Trimming runs first, so the size check and the saved file see only the kept
                // groups and patterns. The trimming stays in memory after the call.
                this.deleteNeedlessData();

                // データ容量チェック
                int freeSize = Constants.MODE2_SIZE_MAX - this.settingData.Mode2Data.GetMode2AllDataSize();
                // freeSize is the limit minus the Mode2 data size. For an example limit of 100 and
                // data of 120 it is -20, which sets result to 1 and the save still goes ahead.
                if (freeSize < 0)
                {
                    result = 1;
                }

                // Mode1's input line and color masks are set just before Save, so the saved file
                // carries them.
                this.SetControlToMode1Data();

                // 保存（バックアップしデータを返却）
                this.backupData = this.settingData.Save(fileName);

                // deleteNeedlessData sets Mode2Type to 0 when no group is in use. After saving,
                // the type is taken from the smart-mode combo so editing can go on: index 1 gives
                // type 2, and no selection (-1) gives 0 again.
                if (this.settingData.Mode2Data.Mode2Type == 0)
                {
                    this.settingData.Mode2Data.Mode2Type = (byte)(this.comboSmartMode.SelectedIndex + 1);
                }


                // setEditDataFormat runs last, after the type has been restored.
                this.setEditDataFormat();
            }
            catch (Exception ex)
            {
                result = 99;
                // Any failure during trimming, saving or formatting is rethrown with the MsgErr_07
                // text in front of the original message.
                throw new Exception(Resources.MsgErr_07 + "\r\n" + ex.Message);
            }

            return result;
        }


        /// <summary>
        /// 取り込み
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="loadData"></param>
        /// <param name="itemData"></param>
        /// <returns></returns>
        private Result importDataFile(string filePath, out byte[] loadData, out Mode2ItemBase itemData)
        {
            Result result = Result.OK;

            try
            {
                // Reads through the current settingData's Load overload, which returns the raw
                // bytes and the group item found in the file; its Result is passed back as is.
                result = this.settingData.Load(filePath, out loadData, out itemData);
            }
            catch (Exception ex)
            {
                // Read failures are rethrown with the MsgErr_08 text, as in loadDataFile.
                throw new Exception(Resources.MsgErr_08 + "\r\n" + ex.Message);
            }

            return result;
        }


        /// <summary>
        /// エクスポート
        /// </summary>
        /// <param name="groupNo"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int exportDataFile(int groupNo, string fileName)
        {
            // Stays 0 on success; failures leave through the exception below.
            int result = 0;

            try
            {
                // Unused groups and patterns are trimmed before the export, so the data being
                // edited changes as well.
                this.deleteNeedlessData();

                // 保存（バックアップしデータを返却）
                this.settingData.Export(groupNo, fileName);

                // Formats the data again through setEditDataFormat, as saveDataFile does.
                this.setEditDataFormat();
            }
            catch (Exception ex)
            {
                result = 99;
                // Export failures are rethrown with the MsgErr_07 text in front of the original
                // message.
                throw new Exception(Resources.MsgErr_07 + "\r\n" + ex.Message);
            }

            return result;
        }


        /// <summary>
        /// Mode1データをコントロール上の値を設定
        /// </summary>
        private void SetControlToMode1Data()
        {
            // InpLineBitData
            uint inputBitData = 0x00;

            // The input line mask reads no control: all five step bits are ORed in on every call.
            inputBitData |= (uint)StepInputSelectBit.Step5;
            inputBitData |= (uint)StepInputSelectBit.Step4;
            inputBitData |= (uint)StepInputSelectBit.Step3;
            inputBitData |= (uint)StepInputSelectBit.Step2;
            inputBitData |= (uint)StepInputSelectBit.Step1;

            this.settingData.Mode1Data.InpLineData = inputBitData;



            // ColorBitData
            uint colorBitData = 0x00;

            // The color mask likewise selects all five steps, plus the low four bits set below.
            colorBitData |= (uint)StepColorSelectBit.Step5;
            colorBitData |= (uint)StepColorSelectBit.Step4;
            colorBitData |= (uint)StepColorSelectBit.Step3;
            colorBitData |= (uint)StepColorSelectBit.Step2;
            colorBitData |= (uint)StepColorSelectBit.Step1;
            colorBitData |= 0x0000000F;

            this.settingData.Mode1Data.ColorData = colorBitData;
        }



        /// <summary>
        /// 使用していないデータを削除する
        /// </summary>
        /// <returns></returns>
        private bool deleteNeedlessData()
        {
            // false means the trimming finished; true means an exception stopped it partway, and
            // the steps already done stay in place.
            bool result = false;

            // 使用している最終データ番号を取得する
            int lastData = -1;
            int lastPattern = -1;

            try
            {
                // lastData ends as the index of the last group in use, or -1 when no group is in
                // use.
                for (int c = 0; c < this.settingData.Mode2Data.DataList.Count; c++)
                {
                    if (this.settingData.Mode2Data.DataList[c].DataUse)
                    {
                        lastData = c;
                    }
                }


                // 最終データ移行を削除
                ObservableCollection<Mode2ItemBase> keptGroups = new ObservableCollection<Mode2ItemBase>();
                // Groups up to lastData are kept and renumbered from 1, including unused groups
                // between used ones. For use flags [on, off, on, off], three groups numbered 1, 2
                // and 3 remain. With lastData at -1 the list becomes empty.
                for (int c = 0; c <= lastData; c++)
                {
                    Mode2ItemBase item = this.settingData.Mode2Data.DataList[c];
                    item.No = c + 1;
                    keptGroups.Add(item);
                }
                // The kept groups replace the list as a new collection; nothing is removed from
                // the old one in place.
                this.settingData.Mode2Data.DataList = keptGroups;


                // 各グループの未使用パターンを削除
                for (int c = 0; c < this.settingData.Mode2Data.DataList.Count; c++)
                {
                    // Reset for each group, so one group's last pattern never carries over into
                    // the next.
                    lastPattern = -1;


                    switch (this.settingData.Mode2Data.Mode2Type)
                    {
                        case Mode2Info.Type1:
                            // 1パターンであるため、処理を行わない
                            break;


                        case Mode2Info.Type2:
                            // ・・・データ使用フラグがONの中で最も大きい値を格納する
                            for (int j = 0; j < ((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).DataList.Count; j++)
                            {
                                if (((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).DataList[j].DataUse)
                                {
                                    lastPattern = j;
                                }
                            }

                            // 最終データ移行を削除
                            ObservableCollection<Mode2Type2Item> keptPatterns2 = new ObservableCollection<Mode2Type2Item>();
                            // Patterns of this Type2 group are trimmed the same way; only DataList
                            // is trimmed, and StopConditionData keeps its length. A group with no
                            // used pattern ends with an empty list, and ChildDataCount and the
                            // data size are then recalculated from the trimmed list.
                            for (int j = 0; j <= lastPattern; j++)
                            {
                                Mode2Type2Item item = ((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).DataList[j];
                                item.No = j + 1;
                                keptPatterns2.Add(item);
                            }
                            ((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).DataList = keptPatterns2;


                            ((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).ChildDataCount = ((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).DataList.Count;
                            ((Mode2ItemType2)this.settingData.Mode2Data.DataList[c]).RecalcDataSize();
                            break;


                        case Mode2Info.Type3:
                            // Type3 patterns are trimmed the same way, followed by the same count
                            // and size update.
                            for (int j = 0; j < ((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).DataList.Count; j++)
                            {
                                if (((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).DataList[j].DataUse)
                                {
                                    lastPattern = j;
                                }
                            }

                            // 最終データ移行を削除
                            ObservableCollection<Mode2Type3Item> keptPatterns3 = new ObservableCollection<Mode2Type3Item>();
                            for (int j = 0; j <= lastPattern; j++)
                            {
                                Mode2Type3Item item = ((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).DataList[j];
                                item.No = j + 1;
                                keptPatterns3.Add(item);
                            }
                            ((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).DataList = keptPatterns3;

                            ((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).ChildDataCount = ((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).DataList.Count;
                            ((Mode2ItemType3)this.settingData.Mode2Data.DataList[c]).RecalcDataSize();
                            break;
                    }
                }


                if (this.settingData.Mode2Data.DataList.Count <= 0)
                {
                    // With no group left, the Mode2 type is cleared to 0; saveDataFile sets it
                    // again from the combo after saving.
                    this.settingData.Mode2Data.Mode2Type = 0;
                }
            }
            catch
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// 編集データチェック
        /// </summary>
        /// <returns></returns>
        private Result checkEditData()
        {
            // Both indices start at -1. This means the first used group must be at index 0, and
            // within a group lastPatternData + 1 is the only index allowed next.
            int lastGroupData = -1;
            int lastPatternData = -1;
            // Set once a used pattern has been seen in the current group; it separates a leading
            // gap from a gap after used patterns.
            bool beFirstPatternFlag = false;


            switch (this.settingData.Mode2Data.Mode2Type)
            {
                case Mode2Info.Type1:
                    // モード固有のデータは無い
                    for (int i = 0; i < this.settingData.Mode2Data.DataList.Count; i++)
                    {
                        Mode2ItemBase mode2Data = this.settingData.Mode2Data.DataList[i];
                        if (mode2Data.DataUse)
                        {
                            // Used groups must form an unbroken run from the first. With groups 1
                            // and 3 in use and group 2 unused, index 2 fails against lastGroupData
                            // 0, and group number 3 (1-based) is reported. Type1 reports this case
                            // with the DiscontinuedPattern code.
                            if (i != lastGroupData + 1)
                            {
                                return new Result(Result.Code.DiscontinuedPattern, i + 1);
                            }
                            else
                            {
                                lastGroupData = i;
                            }

                            Mode2Type1Item item = ((Mode2ItemType1)mode2Data).DataItem;
                            // A used Type1 group must also have its single item in use, or its
                            // 1-based group number comes back as EmptyPattern.
                            if (!item.DataUse)
                            {
                                return new Result(Result.Code.EmptyPattern, i + 1);
                            }
                        }
                    }
                    break;


                case Mode2Info.Type2:
                    // 連続データ使用しているかどうか
                    for (int i = 0; i < this.settingData.Mode2Data.DataList.Count; i++)
                    {
                        Mode2ItemBase mode2Data = this.settingData.Mode2Data.DataList[i];
                        if (mode2Data.DataUse)
                        {
                            // Groups must be contiguous from the first, and the failing group's
                            // 1-based number is returned. Unused groups are not checked any
                            // further.
                            if (i != lastGroupData + 1)
                            {
                                return new Result(Result.Code.DiscontinuedGroup, i + 1);
                            }
                            lastGroupData = i;
                            // Pattern tracking restarts for each used group.
                            beFirstPatternFlag = false;
                            lastPatternData = -1;

                            Mode2ItemType2 item = (Mode2ItemType2)mode2Data;
                            for (int j = 0; j < item.DataList.Count; j++)
                            {
                                if (item.DataList[j].DataUse)
                                {
                                    // After the first used pattern, a used pattern that follows a
                                    // gap fails. The first missing pattern is reported as
                                    // lastPatternData + 2 in 1-based terms: for flags [on, on,
                                    // off, on], index 3 fails against lastPatternData 1, and
                                    // pattern 3 is reported.
                                    if (beFirstPatternFlag && j != lastPatternData + 1)
                                    {
                                        return new Result(Result.Code.DiscontinuedPattern, i + 1, lastPatternData + 2);
                                    }
                                    else
                                    {
                                        lastPatternData = j;
                                        beFirstPatternFlag = true;
                                    }
                                }
                                else
                                {
                                    // An unused pattern before any used one fails, so pattern 1
                                    // must be in use whenever the group's list is non-empty.
                                    // Unused patterns after the last used one are allowed.
                                    if (!beFirstPatternFlag)
                                    {
                                        return new Result(Result.Code.FirstPatternNotUse, i + 1);
                                    }
                                }
                            }
                        }
                    }
                    break;


                case Mode2Info.Type3:
                    // 連続データ使用しているかどうか
                    for (int i = 0; i < this.settingData.Mode2Data.DataList.Count; i++)
                    {
                        Mode2ItemBase mode2Data = this.settingData.Mode2Data.DataList[i];
                        if (mode2Data.DataUse)
                        {
                            // Type3 applies the same group and pattern rules as Type2, with the
                            // same reported numbers.
                            if (i != lastGroupData + 1)
                            {
                                return new Result(Result.Code.DiscontinuedGroup, i + 1);
                            }
                            lastGroupData = i;
                            beFirstPatternFlag = false;
                            lastPatternData = -1;

                            Mode2ItemType3 item = (Mode2ItemType3)mode2Data;
                            for (int j = 0; j < item.DataList.Count; j++)
                            {
                                if (item.DataList[j].DataUse)
                                {
                                    if (beFirstPatternFlag && j != lastPatternData + 1)
                                    {
                                        return new Result(Result.Code.DiscontinuedPattern, i + 1, lastPatternData + 2);
                                    }
                                    else
                                    {
                                        lastPatternData = j;
                                        beFirstPatternFlag = true;
                                    }
                                }
                                else
                                {
                                    if (!beFirstPatternFlag)
                                    {
                                        return new Result(Result.Code.FirstPatternNotUse, i + 1);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // OK is also returned for an unknown Mode2Type and for used groups whose pattern lists
            // are empty.
            return Result.OK;
        }


        #region Grid Paste メソッド

        #region グリッドのカットメソッド
        private void cutGridCel(DataGridView dgv)
        {
            // Cut is a copy followed by a state change. If nothing is selected, the state stays as
            // resetSelectState left it instead of becoming CellCut.
            this.copyGridCel(dgv);

            //選択したセルがあればカット状態に切り替える
            if (this.selectState == SelectState.CellCopy)
            {
                this.selectState = SelectState.CellCut;
            }
        }
        #endregion

        #region グリッドのコピーメソッド
        private void copyGridCel(DataGridView dgv)
        {
            // The previous copy or cut state is cleared first, even when this call then finds
            // nothing selected.
            this.resetSelectState();

            if (dgv.SelectedCells.Count <= 0)
            {
                return;
            }

            //グリッド上で選択した範囲セル取得
            this.selectGridCell = dgv.SelectedCells;

            //コピー状態に切り替える
            this.selectState = SelectState.CellCopy;
            // The selected-cells collection is kept by reference together with the CellCopy state.
            // timerSelectGrid starts only when a selection was recorded.
            this.timerSelectGrid.Start();
        }
        #endregion

        #endregion



    }
}
