/*
 * Moves settings between settingData and the main form's controls, in two directions. The display
 * path fills combos, radios and the pattern grids for the signal mode and for the current Mode2
 * group at smartModeDataIndex. It then colors each step control: getStepColor lines the stored
 * colors up by step, and setLabelStepColor or setGridStepColor puts the palette color ID in the
 * control's Tag and the shown color in its BackColor. The update path reads those Tag IDs back
 * through getLabelStepColor or getGridStepColor, looks them up in a palette and writes the product
 * RGB into the data. Several helpers share one step-to-row rule for the grids: step 5 is row 1 and
 * step 1 is row 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LADataEditor.Data;
using System.Security.Cryptography;

namespace LADataEditor
{
    public partial class FrmMain : Form
    {
        #region 画面関係
        /// <summary>
        /// 信号モード設定用コントロールの設定値表示
        /// </summary>
        private void displaySignalModeParameter()
        {
            // Selection is made by label text, so the stored labels must equal an item string of
            // each combo. updateSignalModeParameter later reads these combos back by
            // SelectedIndex, not by text.
            comboSignalModeBuzzerNo.SelectedItem = settingData.CommonData.Buzzer_label;
            comboSignalModeFlashRate.SelectedItem = settingData.Mode1Data.BlinkCycle_label;
            //ステップ色情報
            setSignalModeStepColor();
        }

        /// <summary>
        /// 通常モード設定用コントロールの設定値表示
        /// </summary>
        private void displaySmartModeParameter()
        {
            // The edit handlers are detached while cells and radios are written from settingData,
            // so these writes do not run the handlers back into the data. They are reattached at
            // the end of the method.
            dataGridStopPattern.CellValueChanged -= dataGridStopPattern_CellValueChanged;
            dataGridPattern.CellValueChanged -= dataGridPattern_CellValueChanged;
            radio100msSecond.CheckedChanged -= radioTimeSpan_CheckedChanged;
            radio1sSecond.CheckedChanged -= radioTimeSpan_CheckedChanged;

            DataGridViewRowCollection rowCol = dataGridPattern.Rows;
            // An index past the end of DataList skips the value fill and leaves the previous cell
            // values in place. The color and edit-state steps below still run.
            if (smartModeDataIndex < settingData.Mode2Data.DataList.Count)
            {
                Mode2ItemBase basePat = settingData.Mode2Data.DataList[smartModeDataIndex];
                // When the stored flag differs from the checkbox, the checkbox is changed with its
                // CheckedChanged handler detached. The palette swatch is then reset to the blank
                // color ID and blank color, so no earlier pick stays shown.
                if (basePat.UseReduceColorPalette != chkUseBligthtnessRedution.Checked)
                {
                    chkUseBligthtnessRedution.CheckedChanged -= chkUseBligthtnessRedution_CheckedChanged;
                    chkUseBligthtnessRedution.Checked = basePat.UseReduceColorPalette;
                    chkUseBligthtnessRedution.CheckedChanged += chkUseBligthtnessRedution_CheckedChanged;

                    picColorPalette.Tag = ColorInfo.BlankColorID;
                    picColorPalette.BackColor = ColorInfo.BlankColor;
                }


                // Each type casts the item to its own class; a cast to the wrong class throws.
                // Only a null entry reaches the null check, and that check leaves the grid as it
                // was.
                switch (settingData.Mode2Data.Mode2Type)
                {
                    // Type1 holds a single DataItem, so every column shows the same blink cycle,
                    // buzzer and use flag. BlinkCycle_val is used as an index into
                    // ConstantList.BlinkingCycle2, and that entry's label is shown.
                    case Mode2Info.Type1:
                        {
                            Mode2ItemType1 groupData = (Mode2ItemType1)basePat;
                            if (groupData == null)
                            {
                                break;
                            }

                            for (int colindex = 0; colindex < dataGridPattern.ColumnCount; colindex++)
                            {
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData1Item.BlinkCycle].Cells[colindex]).Value = ConstantList.BlinkingCycle2[groupData.DataItem.BlinkCycle_val].Label;
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData1Item.BuzzerNo].Cells[colindex]).Value = groupData.DataItem.Buzzer_label;
                                ((DataGridViewCheckBoxCell)rowCol[ConstantIndex.ModeData1Item.DataUse].Cells[colindex]).Value = groupData.DataItem.DataUse;
                            }

                            break;
                        }
                    case Mode2Info.Type2:
                        {
                            Mode2ItemType2 groupData = (Mode2ItemType2)basePat;
                            if (groupData == null)
                            {
                                break;
                            }

                            // Type2 also drives the stop-pattern combo, the light-repeat combo and
                            // the time-unit radios. These are set by stored label, in the same way
                            // as the signal-mode combos.
                            comboStopPattern.SelectedItem = groupData.StopInputDisplayPattern_label;
                            //光の繰り返し設定
                            comboLightRepeatSetting.SelectedItem = groupData.LightRepSetting_label;
                            // A LightTimeUnit_val of 0 checks the 100 ms radio, and any other
                            // value checks the 1 s radio. The radio handlers are detached at this
                            // point, so radioTimeSpan_CheckedChanged does not run.
                            if (groupData.LightTimeUnit_val == 0)
                            {
                                radio100msSecond.Checked = true;
                            }
                            else
                            {
                                radio1sSecond.Checked = true;
                            }

                            // Grid column n shows DataList[n], so DataList needs at least as many
                            // entries as the grid has columns.
                            for (int colindex = 0; colindex < dataGridPattern.ColumnCount; colindex++)
                            {
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData2Item.BlinkCycle].Cells[colindex]).Value = groupData.DataList[colindex].BlinkCycle_label;
                                ((DataGridViewTextBoxCell)rowCol[ConstantIndex.ModeData2Item.ContinuousLightIllum].Cells[colindex]).Value = groupData.DataList[colindex].LightTimeNum_val;
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData2Item.BuzzerNo].Cells[colindex]).Value = groupData.DataList[colindex].Buzzer_label;
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData2Item.AddOnPow].Cells[colindex]).Value = groupData.DataList[colindex].AddonPow_label;
                                ((DataGridViewCheckBoxCell)rowCol[ConstantIndex.ModeData2Item.DataUse].Cells[colindex]).Value = groupData.DataList[colindex].DataUse;
                            }

                            // The stop grid shows only StopConditionData[0], in column 0, which
                            // must therefore exist. Its use flag is always shown as checked,
                            // whatever the stored value is.
                            rowCol = dataGridStopPattern.Rows;
                            ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData2Item.BlinkCycle].Cells[0]).Value = groupData.StopConditionData[0].BlinkCycle_label;
                            ((DataGridViewTextBoxCell)rowCol[ConstantIndex.ModeData2Item.ContinuousLightIllum].Cells[0]).Value = groupData.StopConditionData[0].LightTimeNum_val;
                            ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData2Item.BuzzerNo].Cells[0]).Value = groupData.StopConditionData[0].Buzzer_label;
                            ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData2Item.AddOnPow].Cells[0]).Value = groupData.StopConditionData[0].AddonPow_label;
                            ((DataGridViewCheckBoxCell)rowCol[ConstantIndex.ModeData2Item.DataUse].Cells[0]).Value = true;

                            break;
                        }
                    case Mode2Info.Type3:
                        {
                            Mode2ItemType3 groupData = (Mode2ItemType3)basePat;
                            if (groupData == null)
                            {
                                break;
                            }

                            // Type3 is filled column by column like Type2, but has no light-time
                            // row.
                            for (int colindex = 0; colindex < dataGridPattern.ColumnCount; colindex++)
                            {
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData3Item.BlinkCycle].Cells[colindex]).Value = groupData.DataList[colindex].BlinkCycle_label;
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData3Item.BuzzerNo].Cells[colindex]).Value = groupData.DataList[colindex].Buzzer_label;
                                ((DataGridViewComboBoxCell)rowCol[ConstantIndex.ModeData3Item.AddOnPow].Cells[colindex]).Value = groupData.DataList[colindex].AddonPow_label;
                                ((DataGridViewCheckBoxCell)rowCol[ConstantIndex.ModeData3Item.DataUse].Cells[colindex]).Value = groupData.DataList[colindex].DataUse;
                            }

                            break;
                        }
                }
            }

            // Colors and edit state are set after the values, because setSmartModeGridEditEnable
            // reads the DataUse cells that were just written.
            setSmartModeStepColor();
            setSmartModeGridEditEnable();

            radio100msSecond.CheckedChanged += radioTimeSpan_CheckedChanged;
            radio1sSecond.CheckedChanged += radioTimeSpan_CheckedChanged;
            dataGridPattern.CellValueChanged += dataGridPattern_CellValueChanged;
            dataGridStopPattern.CellValueChanged += dataGridStopPattern_CellValueChanged;
            // Mono does not repaint a cell whose Style.BackColor alone changed
            dataGridPattern.Invalidate();
        }

        /// <summary>
        /// 指定したステップラベルを返す
        /// </summary>
        /// <param name="stepNo">ステップ番号</param>
        /// <returns></returns>
        protected Label getSignalModeStepLabel(int stepNo)
        {
            // Maps steps 1 to 5 to their labels. Any other number returns null, which
            // setLabelStepColor ignores and getLabelStepColor skips.
            Label label = null;
            switch (stepNo)
            {
                case 5:
                    label = lbSignalModeStep5;
                    break;
                case 4:
                    label = lbSignalModeStep4;
                    break;
                case 3:
                    label = lbSignalModeStep3;
                    break;
                case 2:
                    label = lbSignalModeStep2;
                    break;
                case 1:
                    label = lbSignalModeStep1;
                    break;
            }
            return label;
        }

        /// <summary>
        /// Fills colorID[1..MaxStepCount] with default palette IDs; index 0 is not used. The
        /// full-size default table is written first. When settingData.CommonData.StepCount is
        /// smaller than the maximum, the default table for that step count is then laid over the
        /// top indices.
        /// </summary>
        protected void getSignalModeDefaultColor(int maxStepNo, out int[] colorID)
        {
            colorID = new int[ConstantIndex.MaxStepCount + 1];

            ColorInfoTable totalPalette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Index);
            StepColorTable defaultStepColor = colorPaletteManager.GetDefaultStepColorTable(ConstantIndex.MaxStepCount);
            // With no full-size table, the array is returned with every entry still 0.
            if (defaultStepColor == null)
            {
                return;
            }
            for (int i = ConstantIndex.MaxStepCount; 1 <= i; i--)
            {
                colorID[i] = defaultStepColor[i];
            }

            CommonData dataItem = settingData.CommonData;
            // When every step is in use, the full-size table is the result and nothing more is
            // done.
            if (dataItem.StepCount == ConstantIndex.MaxStepCount)
            {
                return;
            }
            // With MaxStepCount 5 and StepCount 3, table entries 3, 2 and 1 go to colorID[5], [4]
            // and [3]. colorID[2] and [1] keep the full-size defaults. A null reduced table leaves
            // only the full-size defaults.
            defaultStepColor = colorPaletteManager.GetDefaultStepColorTable(dataItem.StepCount);
            if (defaultStepColor == null)
            {
                return;
            }

            int stepIndex = ConstantIndex.MaxStepCount;
            for (int i = dataItem.StepCount; 1 <= i; i--)
            {
                colorID[stepIndex] = defaultStepColor[i];
                stepIndex--;
            }
        }


        /// <summary>
        /// The palette ID in Tag is what getLabelStepColor reads back; BackColor only shows the
        /// color. A null label is ignored.
        /// </summary>
        protected void setLabelStepColor(Label label, int colorID, Color displayColor)
        {
            if (label == null)
            {
                return;
            }
            label.Tag = colorID;
            label.BackColor = displayColor;
        }

        protected void setLabelStepColor(Label label, ColorInfoTable palette, int productRed, int productGreen, int productBlue)
        {
            // A negative ID means the product RGB has no palette entry. The display color is then
            // built straight from the RGB, and the negative ID is still stored in Tag.
            int colorID = palette.GetColorID(productRed, productGreen, productBlue);

            Color displayColor = Color.Empty;
            if (0 > colorID)
            {
                displayColor = ColorInfo.CreateDisplayColor(productRed, productGreen, productBlue);
            }
            else
            {
                displayColor = palette[colorID].DisplayColor;
            }

            setLabelStepColor(label, colorID, displayColor);
        }

        protected void setGridStepColor(DataGridView grid, int column, int stepNo, ColorInfoTable palette, int productRed, int productGreen, int productBlue)
        {
            // Uses the same lookup as the label overload: a negative ID builds the display color
            // from the RGB, and otherwise the palette entry's DisplayColor is used.
            int colorID = palette.GetColorID(productRed, productGreen, productBlue);

            Color displayColor = Color.Empty;
            if (0 > colorID)
            {
                displayColor = ColorInfo.CreateDisplayColor(productRed, productGreen, productBlue);
            }
            else
            {
                displayColor = palette[colorID].DisplayColor;
            }

            // Rows run in reverse step order, row = 6 − step. For example, step 2 maps to row 4.
            // Row 0 is never written by these helpers, and a step outside 1 to 5 writes nothing.
            int stepRow = -1;
            switch (stepNo)
            {
                case 5:
                    stepRow = 1;
                    break;
                case 4:
                    stepRow = 2;
                    break;
                case 3:
                    stepRow = 3;
                    break;
                case 2:
                    stepRow = 4;
                    break;
                case 1:
                    stepRow = 5;
                    break;
            }
            if (0 > stepRow)
            {
                return;
            }

            // Tag keeps the palette ID, which getGridStepColor reads back. Style.BackColor is what
            // getGridDisplayColorArgb reads.
            grid[column, stepRow].Tag = colorID;
            grid[column, stepRow].Style.BackColor = displayColor;

        }

        /// <summary>
        /// Marks one step cell as blank, using the same step-to-row rule as setGridStepColor. A
        /// step outside 1 to 5 leaves the grid untouched.
        /// </summary>
        protected void setGridStepBlankColor(DataGridView grid, int column, int stepNo)
        {
            int stepRow = -1;
            switch (stepNo)
            {
                case 5:
                    stepRow = 1;
                    break;
                case 4:
                    stepRow = 2;
                    break;
                case 3:
                    stepRow = 3;
                    break;
                case 2:
                    stepRow = 4;
                    break;
                case 1:
                    stepRow = 5;
                    break;
            }
            if (0 > stepRow)
            {
                return;
            }
            grid[column, stepRow].Tag = ColorInfo.BlankColorID;
            grid[column, stepRow].Style.BackColor = ColorInfo.BlankColor;
        }

        protected void getGridStepColor(DataGridView grid, int column, int maxStepNo, out int[] colorID)
        {
            // Every entry starts as the blank ID, so indices below the steps in use, and index 0,
            // come back blank.
            colorID = new int[ConstantIndex.MaxStepCount + 1];
            for (int i = 0; i < colorID.Length; i++)
            {
                colorID[i] = ColorInfo.BlankColorID;
            }

            // Reads steps right-aligned. With maxStepNo 3, steps 3, 2 and 1 (rows 3, 4 and 5) go
            // to indices 5, 4 and 3 when MaxStepCount is 5. This matches how getStepColor placed
            // the colors.
            int stepIndex = ConstantIndex.MaxStepCount;
            for (int i = maxStepNo; i >= ConstantIndex.MinStepCount; i--)
            {
                int stepRow = -1;
                switch (i)
                {
                    case 5:
                        stepRow = 1;
                        break;
                    case 4:
                        stepRow = 2;
                        break;
                    case 3:
                        stepRow = 3;
                        break;
                    case 2:
                        stepRow = 4;
                        break;
                    case 1:
                        stepRow = 5;
                        break;
                }
                if (0 <= stepRow)
                {
                    // Tag must hold a boxed int set by setGridStepColor or setGridStepBlankColor;
                    // unboxing a null or non-int Tag throws.
                    colorID[stepIndex] = (int)grid[column, stepRow].Tag;
                    stepIndex--;
                }
            }
        }
        #endregion



        #region 色関係　単色色数設定時
        /// <summary>
        /// 信号設定モードのステップ色を表示する
        /// </summary>
        private void setSignalModeStepColor()
        {
            ColorInfoTable totalPalette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Index);
            CommonData dataItem = settingData.CommonData;

            int[] red = null;
            int[] green = null;
            int[] blue = null;
            // Entries above StepCount stay 0. The labels of unused steps are therefore colored by
            // looking up RGB 0,0,0 in the index palette.
            getStepColor(dataItem, dataItem.StepCount, out red, out green, out blue);

            int stepNo = ConstantIndex.MaxStepCount;


            stepNo = 5;
            // Each label gets the RGB at its own step index, so label n shows red[n], green[n] and
            // blue[n].
            setLabelStepColor(lbSignalModeStep5, totalPalette, red[stepNo], green[stepNo], blue[stepNo]);
            stepNo = 4;
            setLabelStepColor(lbSignalModeStep4, totalPalette, red[stepNo], green[stepNo], blue[stepNo]);
            stepNo = 3;
            setLabelStepColor(lbSignalModeStep3, totalPalette, red[stepNo], green[stepNo], blue[stepNo]);
            stepNo = 2;
            setLabelStepColor(lbSignalModeStep2, totalPalette, red[stepNo], green[stepNo], blue[stepNo]);
            stepNo = 1;
            setLabelStepColor(lbSignalModeStep1, totalPalette, red[stepNo], green[stepNo], blue[stepNo]);
        }

        protected void getLabelStepColor(int maxStepNo, out int[] colorID)
        {
            // Starts from the default IDs, so steps not in use end up with default colors rather
            // than blank.
            getSignalModeDefaultColor(maxStepNo, out colorID);

            // Label Tags are copied right-aligned over the defaults. With maxStepNo 3 and
            // MaxStepCount 5, labels 3, 2 and 1 go to indices 5, 4 and 3, while indices 2 and 1
            // keep their defaults. Each Tag must be a boxed int.
            int stepIndex = ConstantIndex.MaxStepCount;
            for (int i = maxStepNo; 1 <= i; i--)
            {
                Label stepLabel = getSignalModeStepLabel(i);
                if (stepLabel != null)
                {
                    colorID[stepIndex] = (int)stepLabel.Tag;
                    stepIndex--;
                }
            }
        }

        /// <summary>
        /// 色順で昇順にされているステップ色情報を、設定値順にして返す
        /// </summary>
        /// <param name="item">展開元</param>
        /// <param name="maxStepNo">展開するステップ数</param>
        /// <param name="red">設定値順R</param>
        /// <param name="green">設定値順G</param>
        /// <param name="blue">設定値順B</param>
        private void getStepColor(CommonData item, int maxStepNo, out int[] red, out int[] green, out int[] blue)
        {
            // The arrays are indexed 1 to MaxStepCount, and index 0 is left at 0. maxStepNo must
            // not exceed MaxStepCount, or the first write is out of range.
            red = new int[ConstantIndex.MaxStepCount + 1];
            green = new int[red.Length];
            blue = new int[red.Length];

            // i walks the stored colors from the highest down while j walks the result positions
            // from maxStepNo down. With maxStepNo 3, position 3 gets the case-5 color, position 2
            // the case-4 color and position 1 the case-3 color. Positions above 3 stay 0.
            for (int i = ConstantIndex.MaxStepCount, j = maxStepNo; 1 <= j; i--, j--)
            {
                switch (i)
                {
                    case 5: // 赤
                        red[j] = item.BrightRR_val;
                        green[j] = item.BrightRG_val;
                        blue[j] = item.BrightRB_val;
                        break;
                    case 4: // 橙
                        red[j] = item.BrightOR_val;
                        green[j] = item.BrightOG_val;
                        blue[j] = item.BrightOB_val;
                        break;
                    case 3: // 緑
                        red[j] = item.BrightGR_val;
                        green[j] = item.BrightGG_val;
                        blue[j] = item.BrightGB_val;
                        break;
                    case 2: // 青
                        red[j] = item.BrightBR_val;
                        green[j] = item.BrightBG_val;
                        blue[j] = item.BrightBB_val;
                        break;
                    case 1: // 白
                        red[j] = item.BrightWR_val;
                        green[j] = item.BrightWG_val;
                        blue[j] = item.BrightWB_val;
                        break;
                }
            }
        }

        /// <summary>
        /// Same right-aligned placement as the CommonData overload, reading the Step5 to Step1
        /// fields of a Type1 item.
        /// </summary>
        private void getStepColor(Mode2Type1Item item, int maxStepNo, out int[] red, out int[] green, out int[] blue)
        {
            red = new int[ConstantIndex.MaxStepCount + 1];
            green = new int[red.Length];
            blue = new int[red.Length];

            for (int i = ConstantIndex.MaxStepCount, j = maxStepNo; 1 <= j; i--, j--)
            {
                switch (i)
                {
                    case 5: // 赤
                        red[j] = item.Step5BrightR_val;
                        green[j] = item.Step5BrightG_val;
                        blue[j] = item.Step5BrightB_val;
                        break;
                    case 4: // 橙
                        red[j] = item.Step4BrightR_val;
                        green[j] = item.Step4BrightG_val;
                        blue[j] = item.Step4BrightB_val;
                        break;
                    case 3: // 緑
                        red[j] = item.Step3BrightR_val;
                        green[j] = item.Step3BrightG_val;
                        blue[j] = item.Step3BrightB_val;
                        break;
                    case 2: // 青
                        red[j] = item.Step2BrightR_val;
                        green[j] = item.Step2BrightG_val;
                        blue[j] = item.Step2BrightB_val;
                        break;
                    case 1: // 白
                        red[j] = item.Step1BrightR_val;
                        green[j] = item.Step1BrightG_val;
                        blue[j] = item.Step1BrightB_val;
                        break;
                }
            }
        }

        /// <summary>
        /// Same placement for a Type2 item. It is used for both the pattern columns and the
        /// stop-condition columns.
        /// </summary>
        private void getStepColor(Mode2Type2Item item, int maxStepNo, out int[] red, out int[] green, out int[] blue)
        {
            red = new int[ConstantIndex.MaxStepCount + 1];
            green = new int[red.Length];
            blue = new int[red.Length];

            for (int i = ConstantIndex.MaxStepCount, j = maxStepNo; 1 <= j; i--, j--)
            {
                switch (i)
                {
                    case 5: // 赤
                        red[j] = item.Step5BrightR_val;
                        green[j] = item.Step5BrightG_val;
                        blue[j] = item.Step5BrightB_val;
                        break;
                    case 4: // 橙
                        red[j] = item.Step4BrightR_val;
                        green[j] = item.Step4BrightG_val;
                        blue[j] = item.Step4BrightB_val;
                        break;
                    case 3: // 緑
                        red[j] = item.Step3BrightR_val;
                        green[j] = item.Step3BrightG_val;
                        blue[j] = item.Step3BrightB_val;
                        break;
                    case 2: // 青
                        red[j] = item.Step2BrightR_val;
                        green[j] = item.Step2BrightG_val;
                        blue[j] = item.Step2BrightB_val;
                        break;
                    case 1: // 白
                        red[j] = item.Step1BrightR_val;
                        green[j] = item.Step1BrightG_val;
                        blue[j] = item.Step1BrightB_val;
                        break;
                }
            }
        }

        /// <summary>
        /// Same placement for a Type3 item.
        /// </summary>
        private void getStepColor(Mode2Type3Item item, int maxStepNo, out int[] red, out int[] green, out int[] blue)
        {
            red = new int[ConstantIndex.MaxStepCount + 1];
            green = new int[red.Length];
            blue = new int[red.Length];

            for (int i = ConstantIndex.MaxStepCount, j = maxStepNo; 1 <= j; i--, j--)
            {
                switch (i)
                {
                    case 5: // 赤
                        red[j] = item.Step5BrightR_val;
                        green[j] = item.Step5BrightG_val;
                        blue[j] = item.Step5BrightB_val;
                        break;
                    case 4: // 橙
                        red[j] = item.Step4BrightR_val;
                        green[j] = item.Step4BrightG_val;
                        blue[j] = item.Step4BrightB_val;
                        break;
                    case 3: // 緑
                        red[j] = item.Step3BrightR_val;
                        green[j] = item.Step3BrightG_val;
                        blue[j] = item.Step3BrightB_val;
                        break;
                    case 2: // 青
                        red[j] = item.Step2BrightR_val;
                        green[j] = item.Step2BrightG_val;
                        blue[j] = item.Step2BrightB_val;
                        break;
                    case 1: // 白
                        red[j] = item.Step1BrightR_val;
                        green[j] = item.Step1BrightG_val;
                        blue[j] = item.Step1BrightB_val;
                        break;
                }
            }
        }

        #endregion

        #region 色関係 全色色数設定時
        /// <summary>
        /// 通常モードのステップ色情報を表示する。
        /// </summary>
        private void setSmartModeStepColor()
        {
            int i = 0;
            int[] red = null;
            int[] green = null;
            int[] blue = null;
            ColorInfoTable palette = null;     //パターン内の全部の色についてのパレット
            CommonData dataItem = settingData.CommonData;

            // Each type checks smartModeDataIndex against DataList and returns early when it is
            // past the end, so the grid colors stay as they were.
            switch (settingData.Mode2Data.Mode2Type)
            {
                case Mode2Info.Type1:
                    {
                        if (smartModeDataIndex >= settingData.Mode2Data.DataList.Count)
                        {
                            return;
                        }
                        Mode2ItemType1 groupData = (Mode2ItemType1)settingData.Mode2Data.DataList[smartModeDataIndex];

                        // Type1 colors only column 0, although displaySmartModeParameter writes
                        // the Type1 values into every column.
                        palette = getMode2ItemPalette(groupData);
                        Mode2Type1Item mode2t1 = groupData.DataItem;

                        getStepColor(mode2t1, dataItem.StepCount, out red, out green, out blue);
                        for (i = ConstantIndex.MaxStepCount; i >= ConstantIndex.MinStepCount; i--)
                            setGridStepColor(dataGridPattern, 0, i, palette, red[i], green[i], blue[i]);
                        break;
                    }
                case Mode2Info.Type2:
                    {
                        if (smartModeDataIndex >= settingData.Mode2Data.DataList.Count)
                        {
                            return;
                        }
                        Mode2ItemType2 groupData = (Mode2ItemType2)settingData.Mode2Data.DataList[smartModeDataIndex];
                        ColorInfoTable stopdataPalette = null;

                        // Pattern columns and stop columns each use their own palette, so the same
                        // RGB can map to different IDs in the two grids.
                        palette = getMode2ItemType2Palette(groupData);
                        stopdataPalette = getMode2ItemType2StopDataPalette(groupData);
                        for (int column = 0; column < groupData.DataList.Count; column++)
                        {
                            Mode2Type2Item item = groupData.DataList[column];
                            getStepColor(item, dataItem.StepCount, out red, out green, out blue);
                            // Every step from MaxStepCount down to MinStepCount is written. Steps
                            // above StepCount carry RGB 0,0,0 from getStepColor.
                            for (i = ConstantIndex.MaxStepCount; i >= ConstantIndex.MinStepCount; i--)
                                setGridStepColor(dataGridPattern, column, i, palette, red[i], green[i], blue[i]);
                        }

                        for (int column = 0; column < groupData.StopConditionData.Count; column++)
                        {
                            Mode2Type2Item item = groupData.StopConditionData[column];
                            getStepColor(item, dataItem.StepCount, out red, out green, out blue);
                            for (i = ConstantIndex.MaxStepCount; i >= ConstantIndex.MinStepCount; i--)
                                setGridStepColor(dataGridStopPattern, column, i, stopdataPalette, red[i], green[i], blue[i]);
                        }

                        break;

                    }
                case Mode2Info.Type3:
                    {
                        if (smartModeDataIndex >= settingData.Mode2Data.DataList.Count)
                        {
                            return;
                        }
                        Mode2ItemType3 groupData = (Mode2ItemType3)settingData.Mode2Data.DataList[smartModeDataIndex];

                        palette = getMode2ItemPalette(groupData);
                        for (int column = 0; column < groupData.DataList.Count; column++)
                        {
                            Mode2Type3Item item = groupData.DataList[column];
                            getStepColor(item, dataItem.StepCount, out red, out green, out blue);
                            for (i = ConstantIndex.MaxStepCount; i >= ConstantIndex.MinStepCount; i--)
                                setGridStepColor(dataGridPattern, column, i, palette, red[i], green[i], blue[i]);
                        }

                        break;
                    }
            }
        }


        /// <summary>
        /// A column's DataUse cell decides whether its detail cells can be edited. The
        /// ModeData1Item row indices are used for every type and for both grids.
        /// </summary>
        private void setSmartModeGridEditEnable()
        {
            
            for (int colindex = 0; colindex < dataGridPattern.Columns.Count; colindex++)
            {
                // The cast needs each DataUse cell Value to be a bool; a null Value throws here.
                if ((bool)dataGridPattern[colindex, ConstantIndex.ModeData1Item.DataUse].Value == true)
                {
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.ContinuousLightIllum].ReadOnly = false;
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.BlinkCycle].ReadOnly = false;
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.BuzzerNo].ReadOnly = false;
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.AddOnPow].ReadOnly = false;
                    // isAddOnEditOff locks the AddOnPow row again, even in columns that are in
                    // use.
                    if (isAddOnEditOff == true)
                    {
                        dataGridPattern[colindex, ConstantIndex.ModeData1Item.AddOnPow].ReadOnly = true;
                    }
                }
                else if ((bool)dataGridPattern[colindex, ConstantIndex.ModeData1Item.DataUse].Value == false)
                {
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.ContinuousLightIllum].ReadOnly = true;
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.BlinkCycle].ReadOnly = true;
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.BuzzerNo].ReadOnly = true;
                    dataGridPattern[colindex, ConstantIndex.ModeData1Item.AddOnPow].ReadOnly = true;
                }

            }

            // Only Type2 has a stop grid, so the other types leave it untouched.
            if (settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
            {
                for (int colindex = 0; colindex < dataGridStopPattern.Columns.Count; colindex++)
                {
                    if ((bool)dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.DataUse].Value == true)
                    {
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.ContinuousLightIllum].ReadOnly = false;
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.BlinkCycle].ReadOnly = false;
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.BuzzerNo].ReadOnly = false;
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.AddOnPow].ReadOnly = false;
                        if (isAddOnEditOff == true)
                        {
                            dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.AddOnPow].ReadOnly = true;
                        }
                    }
                    else if ((bool)dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.DataUse].Value == false)
                    {
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.ContinuousLightIllum].ReadOnly = true;
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.BlinkCycle].ReadOnly = true;
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.BuzzerNo].ReadOnly = true;
                        dataGridStopPattern[colindex, ConstantIndex.ModeData1Item.AddOnPow].ReadOnly = true;
                    }
                }
            }
        }

    
        /// <summary>
        /// Same right-aligned walk as getGridStepColor, but it returns the shown BackColor as ARGB
        /// instead of the Tag ID. Unread entries hold the blank color's ARGB.
        /// </summary>
        private void getGridDisplayColorArgb(DataGridView grid, int column, int maxStepNo, out int[] colorArgb)
        {
            colorArgb = new int[ConstantIndex.MaxStepCount + 1];
            for (int i = 0; i < colorArgb.Length; i++)
            {
                colorArgb[i] = ColorInfo.BlankColor.ToArgb();
            }

            int stepIndex = ConstantIndex.MaxStepCount;
            for (int i = maxStepNo; i >= ConstantIndex.MinStepCount; i--)
            {
                int stepRow = -1;
                switch (i)
                {
                    case 5:
                        stepRow = 1;
                        break;
                    case 4:
                        stepRow = 2;
                        break;
                    case 3:
                        stepRow = 3;
                        break;
                    case 2:
                        stepRow = 4;
                        break;
                    case 1:
                        stepRow = 5;
                        break;
                }
                if (0 <= stepRow)
                {
                    colorArgb[stepIndex] = grid[column, stepRow].Style.BackColor.ToArgb();
                    stepIndex--;
                }
            }
        }
        #endregion

        /// <summary>
        /// 現在の設定値を確定する
        /// </summary>
        /// <returns></returns> 
        private bool updateSettingParameter()
        {
            // The smart-mode update runs only when the signal-mode update returned true, and the
            // first false is returned.
            bool rc = true;

            rc = updateSignalModeParameter();
            if (rc == true)
            {
                rc = updateSmartModeParameter();
            }

            return rc;
        }

        private bool updateSignalModeParameter()
        {
            // Any exception in the block returns false. Fields written before the failure keep
            // their new values.
            bool rc = true;
            List<int> lstTmpLightStepToInt = new List<int>();
            try
            {
                CommonData dataItem = settingData.CommonData;
                // SelectedIndex is used as a position in the constant lists, so each combo's items
                // must be in the same order as its list. The stored Buzzer_val is the list entry's
                // Key.
                settingData.CommonData.Buzzer_val = ConstantList.BuzzerList[comboSignalModeBuzzerNo.SelectedIndex].Key;
                settingData.CommonData.Buzzer_label = ConstantList.BuzzerList[comboSignalModeBuzzerNo.SelectedIndex].Label;
                settingData.Mode1Data.BlinkCycle_val = ConstantList.BlinkingCycle1[comboSignalModeFlashRate.SelectedIndex].Key;
                settingData.Mode1Data.BlinkCycle_label = ConstantList.BlinkingCycle1[comboSignalModeFlashRate.SelectedIndex].Label;

                int[] colorId = null;
                // Colors come from the label Tags on top of the defaults. Every step from 5 to 1
                // is written, so steps beyond StepCount receive their default product colors.
                getLabelStepColor(dataItem.StepCount, out colorId);

                ColorInfoTable totalPalette = colorPaletteManager.GetPalette(ColorPaletteManager.PaletteType.Index);
                int stepIndex = -1;

                stepIndex = 5;
                // The Tag ID is looked up in the index palette, and that entry's ProductColor is
                // stored for the step.
                setStepDataColor(dataItem, stepIndex, totalPalette[colorId[stepIndex]].ProductColor);
                stepIndex = 4;
                setStepDataColor(dataItem, stepIndex, totalPalette[colorId[stepIndex]].ProductColor);
                stepIndex = 3;
                setStepDataColor(dataItem, stepIndex, totalPalette[colorId[stepIndex]].ProductColor);
                stepIndex = 2;
                setStepDataColor(dataItem, stepIndex, totalPalette[colorId[stepIndex]].ProductColor);
                stepIndex = 1;
                setStepDataColor(dataItem, stepIndex, totalPalette[colorId[stepIndex]].ProductColor);
            }
            catch
            {
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// Copies the edited grid values and step colors back into a Type1 group. A null group
        /// returns InvalidArgument; otherwise the result is always Result.OK.
        /// </summary>
        protected Result updateSmartMode2Type1Item(Mode2ItemType1 groupData, DataGridView grid, int maxStepNo)
        {
            if (groupData == null)
            {
                return new Result(Result.Code.InvalidArgument, 2);
            }

            ColorInfoTable totalPalette = getMode2ItemPalette(groupData);

            ColorInfo pickColorInfo = null;

            int stepIndex = -1;
            Mode2Type1Item dataPat = groupData.DataItem;

            DataGridViewComboBoxCell.ObjectCollection lstItems = null;
            string keyString = string.Empty;
            // DataUse is read from column 0 of the grid argument, and its Value must be a bool.
            groupData.DataItem.DataUse = (bool)grid[0, ConstantIndex.ModeData1Item.DataUse].Value;
            lstItems = ((DataGridViewComboBoxCell)grid[0, ConstantIndex.ModeData1Item.BlinkCycle]).Items;
            keyString = ((DataGridViewComboBoxCell)grid[0, ConstantIndex.ModeData1Item.BlinkCycle]).Value.ToString();
            // The stored value is the matching combo item's position, which
            // displaySmartModeParameter uses as an index into BlinkingCycle2. The combo items must
            // therefore follow that list's order. If no item matches, the old value and label are
            // kept.
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (lstItems[i].ToString() == keyString)
                {
                    dataPat.BlinkCycle_val = i;
                    dataPat.BlinkCycle_label = keyString;
                    break;
                }
            }

            // The buzzer is read from dataGridPattern rather than from the grid argument.
            // Buzzer_val becomes the combo position here, not a list Key as in signal mode.
            lstItems = ((DataGridViewComboBoxCell)dataGridPattern[0, ConstantIndex.ModeData1Item.BuzzerNo]).Items;
            keyString = ((DataGridViewComboBoxCell)dataGridPattern[0, ConstantIndex.ModeData1Item.BuzzerNo]).Value.ToString();
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (lstItems[i].ToString() == keyString)
                {
                    dataPat.Buzzer_val = i;
                    dataPat.Buzzer_label = keyString;
                    break;
                }
            }

            //色はリアルタイムで更新されているので、DataGridの色を反映する
            int[] stepColorIds;
            // Step colors are also read from dataGridPattern, right-aligned to maxStepNo, with
            // blank IDs below the steps in use.
            getGridStepColor(dataGridPattern, 0, maxStepNo, out stepColorIds);

            stepIndex = 5;
            // Only IDs present in the group palette are written. Blank or negative IDs leave that
            // step's stored RGB and display color unchanged.
            if(totalPalette.ContainsKey(stepColorIds[stepIndex]))
            {
                pickColorInfo = totalPalette[stepColorIds[stepIndex]];
                dataPat.Step5BrightR_val = pickColorInfo.ProductColor.R;
                dataPat.Step5BrightG_val = pickColorInfo.ProductColor.G;
                dataPat.Step5BrightB_val = pickColorInfo.ProductColor.B;
                // Along with the product RGB, the ARGB of the palette's display color is stored
                // for this step.
                dataPat.SetDisplayColor(stepIndex, pickColorInfo.DisplayColor.ToArgb());
            }

            stepIndex = 4;
            if (totalPalette.ContainsKey(stepColorIds[stepIndex]))
            {
                pickColorInfo = totalPalette[stepColorIds[stepIndex]];
                dataPat.Step4BrightR_val = pickColorInfo.ProductColor.R;
                dataPat.Step4BrightG_val = pickColorInfo.ProductColor.G;
                dataPat.Step4BrightB_val = pickColorInfo.ProductColor.B;
                dataPat.SetDisplayColor(stepIndex, pickColorInfo.DisplayColor.ToArgb());
            }

            stepIndex = 3;
            if (totalPalette.ContainsKey(stepColorIds[stepIndex]))
            {
                pickColorInfo = totalPalette[stepColorIds[stepIndex]];
                dataPat.Step3BrightR_val = pickColorInfo.ProductColor.R;
                dataPat.Step3BrightG_val = pickColorInfo.ProductColor.G;
                dataPat.Step3BrightB_val = pickColorInfo.ProductColor.B;
                dataPat.SetDisplayColor(stepIndex, pickColorInfo.DisplayColor.ToArgb());
            }

            stepIndex = 2;
            if (totalPalette.ContainsKey(stepColorIds[stepIndex]))
            {
                pickColorInfo = totalPalette[stepColorIds[stepIndex]];
                dataPat.Step2BrightR_val = pickColorInfo.ProductColor.R;
                dataPat.Step2BrightG_val = pickColorInfo.ProductColor.G;
                dataPat.Step2BrightB_val = pickColorInfo.ProductColor.B;
                dataPat.SetDisplayColor(stepIndex, pickColorInfo.DisplayColor.ToArgb());
            }

            stepIndex = 1;
            if (totalPalette.ContainsKey(stepColorIds[stepIndex]))
            {
                pickColorInfo = totalPalette[stepColorIds[stepIndex]];
                dataPat.Step1BrightR_val = pickColorInfo.ProductColor.R;
                dataPat.Step1BrightG_val = pickColorInfo.ProductColor.G;
                dataPat.Step1BrightB_val = pickColorInfo.ProductColor.B;
                dataPat.SetDisplayColor(stepIndex, pickColorInfo.DisplayColor.ToArgb());
            }
            return Result.OK;
        }
    }
}
