/*
 * Drives the main form's preview panel. It copies one grid column's step colours and buzzer number
 * onto the preview labels, and it runs an in-app Simulation of the current Mode2 item: the buttons
 * post commands to it, and callBackFunc paints each frame it reports. The PP buttons and
 * autoTriggerTimer send preview requests through sendPreviewRequestCommand instead. Edits to
 * brightness reduction, sine generation and time unit ask for confirmation, rebuild or reset the
 * current Mode2 item, then redisplay it. isInitializeComp, selectState and editingGridType are
 * shared state that gate handlers, edit commands and the animated dotted frame drawn around copied
 * or cut grid areas.
 */
namespace LADataEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;
    using LADataEditor.Device;
    using LADataEditor.Properties;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Asks the user to confirm a brightness-reduction toggle. Cancel puts the check state
        /// back. OK reinitialises the smart colour data, sets UseReduceColorPalette on the current
        /// Mode2 item when the box is now checked, and redisplays the parameters and preview.
        /// </summary>
        private void chkUseBligthtnessRedution_CheckedChanged(object sender, EventArgs e)
        {
            // initializeSetting clears isInitializeComp while it fills the controls, so check
            // changes made during setup return here without prompting.
            if (!this.isInitializeComp)
            {
                return;
            }
            DialogResult answer = MessageBox.Show(Resources.MsgConf_11, this.chkUseBligthtnessRedution.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (answer != DialogResult.OK)
            {
                // The handler is detached before Checked is flipped back, so the revert does not
                // raise this event again and show a second prompt. It is reattached right after.
                this.chkUseBligthtnessRedution.CheckedChanged -= new EventHandler(this.chkUseBligthtnessRedution_CheckedChanged);
                this.chkUseBligthtnessRedution.Checked = !this.chkUseBligthtnessRedution.Checked;
                this.chkUseBligthtnessRedution.CheckedChanged += new EventHandler(this.chkUseBligthtnessRedution_CheckedChanged);
                return;
            }
            this.updateSmartModeParameter();
            this.initiaizeSmartColorData();
            // The index check skips the flag when smartModeDataIndex is past the end of DataList.
            // When the box is cleared, the flag is not written here and keeps whatever value the
            // item has after the steps above.
            if (this.chkUseBligthtnessRedution.Checked && this.smartModeDataIndex < this.settingData.Mode2Data.DataList.Count)
            {
                this.settingData.Mode2Data.DataList[this.smartModeDataIndex].UseReduceColorPalette = true;
            }
            this.displaySmartModeParameter();
            // Redisplay comes first so the grid holds the new colours before the preview labels
            // read them.
            this.setPreviewPicColor();
        }

        /// <summary>
        /// Replaces the current Mode2 item with a new Mode2ItemType2 filled with a sine pattern.
        /// Only the old item's stop-condition entries are carried over; the rest of the old item's
        /// data is dropped.
        /// </summary>
        private void btnGenerateSineData_Click(object sender, EventArgs e)
        {
            DialogResult answer = MessageBox.Show(Resources.MsgConf_13, this.btnGenerateSineData.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (answer != DialogResult.OK)
            {
                return;
            }
            // When reduction was on, the box is cleared with its handler detached, so no prompt
            // appears. The colour data is then reinitialised after the parameter update, the same
            // order chkUseBligthtnessRedution_CheckedChanged uses.
            bool reductionWasOn = this.chkUseBligthtnessRedution.Checked;
            if (reductionWasOn)
            {
                this.chkUseBligthtnessRedution.CheckedChanged -= new EventHandler(this.chkUseBligthtnessRedution_CheckedChanged);
                this.chkUseBligthtnessRedution.Checked = false;
                this.chkUseBligthtnessRedution.CheckedChanged += new EventHandler(this.chkUseBligthtnessRedution_CheckedChanged);
            }
            this.updateSmartModeParameter();
            if (reductionWasOn)
            {
                this.initiaizeSmartColorData();
            }
            Mode2ItemType2 currentItem = this.settingData.Mode2Data.DataList[this.smartModeDataIndex] as Mode2ItemType2;
            Mode2ItemType2 newItem = new Mode2ItemType2();
            this.setTimeTriggerGroupEditDataFormat(newItem);
            // Entries are assigned by index, not appended, so newItem.StopConditionData must
            // already hold at least as many entries as the old item after
            // setTimeTriggerGroupEditDataFormat.
            for (int i = 0; i < currentItem.StopConditionData.Count; i++)
            {
                newItem.StopConditionData[i] = currentItem.StopConditionData[i];
            }
            this.settingData.Mode2Data.DataList[this.smartModeDataIndex] = newItem;
            currentItem = newItem;
            // The cycle speed is Fast unless radioCycleSpeedSlow is checked.
            Constants.SineCurveCycle cycle = Constants.SineCurveCycle.Fast;
            if (this.radioCycleSpeedSlow.Checked)
            {
                cycle = Constants.SineCurveCycle.Slow;
            }
            // The unboxing cast requires picSineColorPalette.Tag to hold a boxed int; any other
            // value throws an InvalidCastException here.
            this.setSinePattern(currentItem, this.settingData.CommonData.StepCount, (int)this.picSineColorPalette.Tag, cycle);
            // Unit 0 is the value radioTimeSpan_CheckedChanged stores for radio100msSecond, so a
            // generated pattern always uses that unit, whatever unit the old item had.
            currentItem.LightTimeUnit_val = 0;
            this.displaySmartModeParameter();
            this.setPreviewPicColor();
        }

        /// <summary>
        /// Shared by radio100msSecond and radio1sSecond. It confirms a change of lighting time
        /// unit, stores the unit, and resets every duration in the item to the first entry of
        /// LightingTimeUnitList.
        /// </summary>
        private void radioTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.settingData.Mode2Data.DataList.Count == 0)
            {
                return;
            }
            RadioButton radio = (RadioButton)sender;
            // When the selection moves, both radios raise CheckedChanged. The one being unchecked
            // returns here, so the prompt shows only once per change.
            if (!radio.Checked)
            {
                return;
            }
            Mode2ItemType2 item = (Mode2ItemType2)this.settingData.Mode2Data.DataList[this.smartModeDataIndex];
            DialogResult answer = MessageBox.Show(Resources.MsgConf_05, radio.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (answer != DialogResult.OK)
            {
                // On cancel, both handlers are detached and the radio that matches the stored unit
                // is re-checked, so the revert does not re-enter this method. A stored value other
                // than 0 or 1 leaves the radios as they are.
                this.radio100msSecond.CheckedChanged -= new EventHandler(this.radioTimeSpan_CheckedChanged);
                this.radio1sSecond.CheckedChanged -= new EventHandler(this.radioTimeSpan_CheckedChanged);
                if (item.LightTimeUnit_val == 0)
                {
                    this.radio100msSecond.Checked = true;
                }
                else if (item.LightTimeUnit_val == 1)
                {
                    this.radio1sSecond.Checked = true;
                }
                this.radio100msSecond.CheckedChanged += new EventHandler(this.radioTimeSpan_CheckedChanged);
                this.radio1sSecond.CheckedChanged += new EventHandler(this.radioTimeSpan_CheckedChanged);
                return;
            }
            // Unit 0 means radio100msSecond. Any other sender that reaches this point stores 1.
            if (radio == this.radio100msSecond && this.radio100msSecond.Checked)
            {
                item.LightTimeUnit_val = 0;
            }
            else
            {
                item.LightTimeUnit_val = 1;
            }
            this.updateSmartModeParameter();
            // After a unit change, each step and each stop condition gets LightTimeNum_val 0 and
            // the label of LightingTimeUnitList entry 0, so no old count is kept under the new
            // unit.
            for (int i = 0; i < item.DataList.Count; i++)
            {
                item.DataList[i].LightTimeNum_val = 0;
                item.DataList[i].LightTimeNum_label = ConstantList.LightingTimeUnitList[item.DataList[i].LightTimeNum_val].Label;
            }
            for (int i = 0; i < item.StopConditionData.Count; i++)
            {
                item.StopConditionData[i].LightTimeNum_val = 0;
                item.StopConditionData[i].LightTimeNum_label = ConstantList.LightingTimeUnitList[item.StopConditionData[i].LightTimeNum_val].Label;
            }
            this.displaySmartModeParameter();
        }

        /// <summary>
        /// Copies the colours of rows 1 to 5 of one dataGridPattern column onto the step labels in
        /// reverse order: row 1 goes to lbSmartModeStep5 and row 5 to lbSmartModeStep1. Row 8
        /// supplies the buzzer number.
        /// </summary>
        private void setPreviewPicColor()
        {
            // Skipped while a simulation runs, so the frames painted by callBackFunc are not
            // overwritten with static grid colours.
            if (this.simulation != null && this.simulation.IsRunSiulation)
            {
                return;
            }
            int columnIndex = 0;
            // Mode2Type at or below Type1 always previews column 0. Later types preview the column
            // in smartModeCycleDataIndex, which callBackFunc updates.
            if (this.settingData.Mode2Data.Mode2Type <= Mode2Info.Type1)
            {
                columnIndex = 0;
            }
            else if (this.settingData.Mode2Data.Mode2Type > Mode2Info.Type1)
            {
                columnIndex = this.smartModeCycleDataIndex;
            }
            this.lbSmartModeStep5.BackColor = this.dataGridPattern[columnIndex, 1].Style.BackColor;
            this.lbSmartModeStep4.BackColor = this.dataGridPattern[columnIndex, 2].Style.BackColor;
            this.lbSmartModeStep3.BackColor = this.dataGridPattern[columnIndex, 3].Style.BackColor;
            this.lbSmartModeStep2.BackColor = this.dataGridPattern[columnIndex, 4].Style.BackColor;
            this.lbSmartModeStep1.BackColor = this.dataGridPattern[columnIndex, 5].Style.BackColor;
            int buzzerNo = 0;
            // TryParse leaves 0 when the text is not an integer, so such a cell shows "0" and the
            // buzzer-off image. A cell holding "3" shows "3" and the buzzer-on image.
            int.TryParse(this.dataGridPattern[columnIndex, 8].Value.ToString(), out buzzerNo);
            this.lbSmartModeBuzzerNo.Text = buzzerNo.ToString();
            if (buzzerNo > 0)
            {
                this.picSmartModeBuzzer.Image = Resources.buzzerON;
                return;
            }
            if (buzzerNo <= 0)
            {
                this.picSmartModeBuzzer.Image = Resources.buzzerOFF;
            }
        }

        /// <summary>
        /// Applies the same row-to-label mapping as setPreviewPicColor, but reads column 0 of
        /// dataGridStopPattern. When that grid is hidden, the preview is left unchanged.
        /// </summary>
        private void setStopConditionToPreviewArea()
        {
            int columnIndex = 0;
            if (this.dataGridStopPattern.Visible)
            {
                this.lbSmartModeStep5.BackColor = this.dataGridStopPattern[columnIndex, 1].Style.BackColor;
                this.lbSmartModeStep4.BackColor = this.dataGridStopPattern[columnIndex, 2].Style.BackColor;
                this.lbSmartModeStep3.BackColor = this.dataGridStopPattern[columnIndex, 3].Style.BackColor;
                this.lbSmartModeStep2.BackColor = this.dataGridStopPattern[columnIndex, 4].Style.BackColor;
                this.lbSmartModeStep1.BackColor = this.dataGridStopPattern[columnIndex, 5].Style.BackColor;
                int buzzerNo = 0;
                int.TryParse(this.dataGridStopPattern[columnIndex, 8].Value.ToString(), out buzzerNo);
                this.lbSmartModeBuzzerNo.Text = buzzerNo.ToString();
                if (buzzerNo > 0)
                {
                    this.picSmartModeBuzzer.Image = Resources.buzzerON;
                    return;
                }
                if (buzzerNo <= 0)
                {
                    this.picSmartModeBuzzer.Image = Resources.buzzerOFF;
                }
            }
        }

        private void btnPreviwPlayback_Click(object sender, EventArgs e)
        {
            if (this.simulation != null && this.simulation.IsRunSiulation)
            {
                return;
            }
            // The parameters are updated before checkEditData runs, so validation sees the current
            // state of the controls.
            this.updateSmartModeParameter();
            Result result = this.checkEditData();
            if (result.IsFailure)
            {
                // When there are no details, only MsgErr_13 is shown. Otherwise
                // MsgOptionErrorCodeFormat combines MsgErr_13 with the details.
                string details = this.getDataCheckErrorMessageDetails(result);
                string message = string.Empty;
                if (string.IsNullOrEmpty(details))
                {
                    message = Resources.MsgErr_13;
                }
                else
                {
                    message = string.Format(Resources.MsgOptionErrorCodeFormat, Resources.MsgErr_13, details);
                }
                MessageBox.Show(message, Resources.MsgTitle_03, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.initializeSimulationArea();
            // This call blocks the UI thread for one second between blacking out the labels and
            // creating the simulation.
            Thread.Sleep(1000);
            // The simulation runs the current Mode2 item and reports each frame through
            // callBackFunc.
            this.simulation = new Simulation(this.settingData.Mode2Data.DataList[this.smartModeDataIndex], new Action<Simulation.SimulationData>(this.callBackFunc));
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
            {
                // Only Type2 passes the comboInterval selection to the simulation, as an index
                // rather than a time value.
                this.simulation.SetSimulationInterval = this.comboInterval.SelectedIndex;
            }
            this.simulation.SimCommand = Simulation.SimulationCommand.START;
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
            {
                // For Type3, START is followed by the blank pulse-trigger state, with pattern "0"
                // and cycle index -1.
                this.setPreviewDataPulseTriggerTypeStart();
            }
            // changeSimulationContorol disables and stops this timer once the simulation is no
            // longer running.
            this.timerSimScan.Enabled = true;
            this.timerSimScan.Start();
        }

        private void btnPreviwSkip_Click(object sender, EventArgs e)
        {
            // Reads this.simulation without a null check, so this handler relies on playback
            // having created a simulation first. The same holds for the Stop, Pause, Clear Input
            // and Other Input buttons.
            if (this.simulation.IsRunSiulation)
            {
                this.simulation.SimCommand = Simulation.SimulationCommand.SKIP;
            }
        }

        private void btnPreviwStop_Click(object sender, EventArgs e)
        {
            if (this.simulation.IsRunSiulation)
            {
                this.simulation.SimCommand = Simulation.SimulationCommand.STOP;
            }
        }

        private void btnPreviwPause_Click(object sender, EventArgs e)
        {
            if (this.simulation.IsRunSiulation)
            {
                this.simulation.SimCommand = Simulation.SimulationCommand.PAUSE;
            }
        }

        private void btnPreviwClearInput_Click(object sender, EventArgs e)
        {
            // Clearing input in Type3 also returns the preview to its blank pulse-trigger state.
            if (this.simulation.IsRunSiulation)
            {
                this.simulation.SimCommand = Simulation.SimulationCommand.CLEAR_INPUT;
                if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
                {
                    this.setPreviewDataPulseTriggerTypeStart();
                }
            }
        }

        private void btnPreviwOtherInput_Click(object sender, EventArgs e)
        {
            // Other Input posts STOP_INPUT for Type2 and TRIGGER_INPUT for Type3. Any other type
            // posts nothing.
            if (this.simulation.IsRunSiulation)
            {
                if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
                {
                    this.simulation.SimCommand = Simulation.SimulationCommand.STOP_INPUT;
                    return;
                }
                if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
                {
                    this.simulation.SimCommand = Simulation.SimulationCommand.TRIGGER_INPUT;
                }
            }
        }

        /// <summary>
        /// Paints one simulation frame: pattern number, step colours, buzzer state, and the current
        /// grid column, which becomes the cursor column.
        /// </summary>
        private void callBackFunc(Simulation.SimulationData simData)
        {
            // The index is 0-based but the label is 1-based, so CycleDataIndex 0 shows "1".
            this.lbPatternNo.Text = (simData.CycleDataIndex + 1).ToString();
            this.smartModeCycleDataIndex = simData.CycleDataIndex;
            // Colours fill from Step5color downward into the highest label in use. With StepCount
            // 3, for example, Step5color goes to lbSmartModeStep3, Step4color to lbSmartModeStep2
            // and Step3color to lbSmartModeStep1. Step2color and Step1color are unused, and labels
            // 4 and 5 keep their colour.
            if (this.settingData.CommonData.StepCount == 5)
            {
                this.lbSmartModeStep5.BackColor = simData.Step5color;
                this.lbSmartModeStep4.BackColor = simData.Step4color;
                this.lbSmartModeStep3.BackColor = simData.Step3color;
                this.lbSmartModeStep2.BackColor = simData.Step2color;
                this.lbSmartModeStep1.BackColor = simData.Step1color;
            }
            else if (this.settingData.CommonData.StepCount == 4)
            {
                this.lbSmartModeStep4.BackColor = simData.Step5color;
                this.lbSmartModeStep3.BackColor = simData.Step4color;
                this.lbSmartModeStep2.BackColor = simData.Step3color;
                this.lbSmartModeStep1.BackColor = simData.Step2color;
            }
            else if (this.settingData.CommonData.StepCount == 3)
            {
                this.lbSmartModeStep3.BackColor = simData.Step5color;
                this.lbSmartModeStep2.BackColor = simData.Step4color;
                this.lbSmartModeStep1.BackColor = simData.Step3color;
            }
            else if (this.settingData.CommonData.StepCount == 2)
            {
                this.lbSmartModeStep2.BackColor = simData.Step5color;
                this.lbSmartModeStep1.BackColor = simData.Step4color;
            }
            else if (this.settingData.CommonData.StepCount == 1)
            {
                this.lbSmartModeStep1.BackColor = simData.Step5color;
            }
            if (simData.BuzzerNo > 0)
            {
                this.picSmartModeBuzzer.Image = Resources.buzzerON;
            }
            else
            {
                this.picSmartModeBuzzer.Image = Resources.buzzerOFF;
            }
            this.lbSmartModeBuzzerNo.Text = simData.BuzzerNo.ToString();
            // CurrentCell is set to each visible cell of the column in turn, so the last visible
            // row ends up current. The Visible test matters because DataGridView throws when
            // CurrentCell is set to a cell that is not visible. A column index past the grid's
            // column count is skipped.
            if (this.dataGridPattern.ColumnCount > simData.CycleDataIndex)
            {
                int columnIndex = simData.CycleDataIndex;
                for (int rowIndex = 0; rowIndex < this.dataGridPattern.Rows.Count; rowIndex++)
                {
                    if (this.dataGridPattern[columnIndex, rowIndex].Visible)
                    {
                        this.dataGridPattern.CurrentCell = this.dataGridPattern[columnIndex, rowIndex];
                    }
                }
            }
        }

        /// <summary>
        /// Sets the blank pulse-trigger state: pattern "0", cycle index -1, buzzer off and no
        /// current grid cell. Only the labels within StepCount are blacked out, using the same
        /// label mapping as callBackFunc.
        /// </summary>
        private void setPreviewDataPulseTriggerTypeStart()
        {
            this.lbPatternNo.Text = 0.ToString();
            this.smartModeCycleDataIndex = -1;
            if (this.settingData.CommonData.StepCount == 5)
            {
                this.lbSmartModeStep5.BackColor = Color.Black;
                this.lbSmartModeStep4.BackColor = Color.Black;
                this.lbSmartModeStep3.BackColor = Color.Black;
                this.lbSmartModeStep2.BackColor = Color.Black;
                this.lbSmartModeStep1.BackColor = Color.Black;
            }
            else if (this.settingData.CommonData.StepCount == 4)
            {
                this.lbSmartModeStep4.BackColor = Color.Black;
                this.lbSmartModeStep3.BackColor = Color.Black;
                this.lbSmartModeStep2.BackColor = Color.Black;
                this.lbSmartModeStep1.BackColor = Color.Black;
            }
            else if (this.settingData.CommonData.StepCount == 3)
            {
                this.lbSmartModeStep3.BackColor = Color.Black;
                this.lbSmartModeStep2.BackColor = Color.Black;
                this.lbSmartModeStep1.BackColor = Color.Black;
            }
            else if (this.settingData.CommonData.StepCount == 2)
            {
                this.lbSmartModeStep2.BackColor = Color.Black;
                this.lbSmartModeStep1.BackColor = Color.Black;
            }
            else if (this.settingData.CommonData.StepCount == 1)
            {
                this.lbSmartModeStep1.BackColor = Color.Black;
            }
            this.picSmartModeBuzzer.Image = Resources.buzzerOFF;
            this.lbSmartModeBuzzerNo.Text = 0.ToString();
            this.dataGridPattern.CurrentCell = null;
        }

        /// <summary>
        /// Unlike the pulse-trigger reset, this blacks out all five labels whatever StepCount is,
        /// and shows pattern "1".
        /// </summary>
        private void initializeSimulationArea()
        {
            this.lbPatternNo.Text = "1";
            this.lbSmartModeStep5.BackColor = Color.Black;
            this.lbSmartModeStep4.BackColor = Color.Black;
            this.lbSmartModeStep3.BackColor = Color.Black;
            this.lbSmartModeStep2.BackColor = Color.Black;
            this.lbSmartModeStep1.BackColor = Color.Black;
            this.picSmartModeBuzzer.Image = Resources.buzzerOFF;
        }

        private void changeSimulationContorol()
        {
            // Can be reached after the form closes or before it has a handle. It returns without
            // touching controls in those cases and when no simulation exists.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            if (this.simulation == null)
            {
                return;
            }
            // While the simulation runs, pattern navigation, playback, group editing, the setting
            // groups, the menus and the signal-mode controls are locked, and Stop is always
            // enabled.
            if (this.simulation.IsRunSiulation)
            {
                this.btnBackPattern.Enabled = false;
                this.btnNextPattern.Enabled = false;
                this.btnPreviwPlayback.Enabled = false;
                this.btnPreviwStop.Enabled = true;
                // The sub-states are tested in order: ClearInput, then Pause, then StopInput. If
                // several flags are set, the first match wins; for example, IsPause together with
                // IsClearInput leaves only Clear Input enabled. In each sub-state, only the button
                // that leaves it stays enabled.
                if (!this.simulation.IsClearInput && !this.simulation.IsPause && !this.simulation.IsStopInput)
                {
                    this.btnPreviwSkip.Enabled = true;
                    this.btnPreviwPause.Enabled = true;
                    this.btnPreviwClearInput.Enabled = true;
                    this.btnPreviwOtherInput.Enabled = true;
                }
                else if (this.simulation.IsClearInput)
                {
                    this.btnPreviwSkip.Enabled = false;
                    this.btnPreviwPause.Enabled = false;
                    this.btnPreviwClearInput.Enabled = true;
                    this.btnPreviwOtherInput.Enabled = false;
                }
                else if (this.simulation.IsPause)
                {
                    this.btnPreviwSkip.Enabled = false;
                    this.btnPreviwPause.Enabled = true;
                    this.btnPreviwClearInput.Enabled = false;
                    this.btnPreviwOtherInput.Enabled = false;
                }
                else if (this.simulation.IsStopInput)
                {
                    this.btnPreviwSkip.Enabled = false;
                    this.btnPreviwPause.Enabled = false;
                    this.btnPreviwClearInput.Enabled = false;
                    this.btnPreviwOtherInput.Enabled = true;
                }
                this.comboSmartModeGroupNo.Enabled = false;
                this.btnSmartModeGNew.Enabled = false;
                this.btnSmartModeGCopy.Enabled = false;
                this.btnSmartModeGPaste.Enabled = false;
                this.groupSetting.Enabled = false;
                this.groupPatternEditor.Enabled = false;
                this.groupPreviewSetting.Enabled = false;
                this.menuStrip.Enabled = false;
                this.toolStrip.Enabled = false;
                this.comboStepCount.Enabled = false;
                this.comboSmartMode.Enabled = false;
                this.comboSignalModeBuzzerNo.Enabled = false;
                this.comboSignalModeFlashRate.Enabled = false;
                this.lbSignalModeStep5.Enabled = false;
                this.lbSignalModeStep4.Enabled = false;
                this.lbSignalModeStep3.Enabled = false;
                this.lbSignalModeStep2.Enabled = false;
                this.lbSignalModeStep1.Enabled = false;
                return;
            }
            // Once the simulation has stopped, the controls are restored. Paste is enabled only
            // when copyGrpData holds copied data; otherwise it keeps its current state. This is
            // also where timerSimScan is stopped.
            this.btnBackPattern.Enabled = true;
            this.btnNextPattern.Enabled = true;
            this.btnPreviwPlayback.Enabled = true;
            this.btnPreviwSkip.Enabled = false;
            this.btnPreviwStop.Enabled = false;
            this.btnPreviwPause.Enabled = false;
            this.btnPreviwClearInput.Enabled = false;
            this.btnPreviwOtherInput.Enabled = false;
            this.comboSmartModeGroupNo.Enabled = true;
            this.btnSmartModeGNew.Enabled = true;
            this.btnSmartModeGCopy.Enabled = true;
            if (this.copyGrpData != null)
            {
                this.btnSmartModeGPaste.Enabled = true;
            }
            this.groupSetting.Enabled = true;
            this.groupPatternEditor.Enabled = true;
            this.groupPreviewSetting.Enabled = true;
            this.menuStrip.Enabled = true;
            this.toolStrip.Enabled = true;
            this.comboStepCount.Enabled = true;
            this.comboSmartMode.Enabled = true;
            this.comboSignalModeBuzzerNo.Enabled = true;
            this.comboSignalModeFlashRate.Enabled = true;
            this.lbSignalModeStep5.Enabled = true;
            this.lbSignalModeStep4.Enabled = true;
            this.lbSignalModeStep3.Enabled = true;
            this.lbSignalModeStep2.Enabled = true;
            this.lbSignalModeStep1.Enabled = true;
            this.timerSimScan.Enabled = false;
            this.timerSimScan.Stop();
        }

        /// <summary>
        /// Sends a Start request to the device without the trigger flag, then records START in
        /// simCommandLA so changeSimulationContorolLA can update the device preview controls.
        /// </summary>
        private void btnPPPlayback_Click(object sender, EventArgs e)
        {
            bool isTrigger = false;
            this.sendPreviewRequestCommand(FlashWriterUSB.SendKind.Start, isTrigger);
            this.simCommandLA = Simulation.SimulationCommand.START;
            this.changeSimulationContorolLA();
        }

        /// <summary>
        /// Repeats the Start request on each tick. The trigger flag is set only for Type3.
        /// </summary>
        private void autoTriggerTimer_Tick(object sender, EventArgs e)
        {
            bool isTrigger = false;
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
            {
                isTrigger = true;
            }
            this.sendPreviewRequestCommand(FlashWriterUSB.SendKind.Start, isTrigger);
        }

        private void btnPPClearInput_Click(object sender, EventArgs e)
        {
            // Sends a plain Stop first. For Type3 the auto-trigger timer is stopped and its Tick
            // handler removed; removing a handler that is not attached does nothing. After a 10 ms
            // pause, a second Stop is sent with the clear flag.
            this.sendPreviewRequestCommand(FlashWriterUSB.SendKind.Stop, false);
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
            {
                this.autoTriggerTimer.Stop();
                this.autoTriggerTimer.Tick -= new EventHandler(this.autoTriggerTimer_Tick);
            }
            Thread.Sleep(10);
            bool isClear = true;
            this.sendPreviewRequestCommand(FlashWriterUSB.SendKind.Stop, false, isClear);
            this.simCommandLA = Simulation.SimulationCommand.STOP;
            this.changeSimulationContorolLA();
        }

        private void btnPPOtherInput_Click(object sender, EventArgs e)
        {
            // Type2 does nothing here. For Type3, the running auto-trigger is stopped and unhooked
            // first so its Start requests do not follow the manual TriggerInput. Other types do
            // nothing.
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type2)
            {
                return;
            }
            if (this.settingData.Mode2Data.Mode2Type == Mode2Info.Type3)
            {
                if (this.autoTriggerTimer.Enabled)
                {
                    this.autoTriggerTimer.Stop();
                    this.autoTriggerTimer.Tick -= new EventHandler(this.autoTriggerTimer_Tick);
                }
                this.sendPreviewRequestCommand(FlashWriterUSB.SendKind.TriggerInput, true);
            }
        }

        private void btnSendtoProduct_Click(object sender, EventArgs e)
        {
            this.sendtoProduct();
        }

        private void btnReceivefromProduct_Click(object sender, EventArgs e)
        {
            this.receivefromProduct();
        }

        /// <summary>
        /// Sets the selection mode from the hit, marks the pattern grid as selected, and enables
        /// the edit commands. Insert and delete need a full-column selection. Paste needs a pending
        /// copy or cut. Insert-copy needs a full-column selection with a pending column copy.
        /// </summary>
        private void dataGridPattern_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            this.setSelectionMode(grid, e);
            this.selectedGridType = SelectedGridType.Pattern;
            bool isColumnSelect = false;
            if (grid.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                isColumnSelect = false;
            }
            else if (grid.SelectionMode == DataGridViewSelectionMode.FullColumnSelect)
            {
                isColumnSelect = true;
            }
            this.insertPtnToolStripMenuItem.Enabled = isColumnSelect;
            this.deletePtnToolStripMenuItem.Enabled = isColumnSelect;
            this.toolStripButton_PtnInsrt.Enabled = isColumnSelect;
            this.toolStripButton_PtnDel.Enabled = isColumnSelect;
            if (this.selectState != SelectState.None)
            {
                this.pastePtnToolStripMenuItem.Enabled = true;
                this.toolStripButton_PtnPaste.Enabled = true;
            }
            else if (this.selectState == SelectState.None)
            {
                this.pastePtnToolStripMenuItem.Enabled = false;
                this.toolStripButton_PtnPaste.Enabled = false;
            }
            if (this.dataGridPattern.SelectionMode == DataGridViewSelectionMode.FullColumnSelect && this.selectState == SelectState.ColCopy)
            {
                this.insertCopyPtnToolStripMenuItem.Enabled = true;
                this.toolStripButton_PtnCpyInsrt.Enabled = true;
            }
            else
            {
                this.insertCopyPtnToolStripMenuItem.Enabled = false;
                this.toolStripButton_PtnCpyInsrt.Enabled = false;
            }
            if (this.selectedGridType == SelectedGridType.Pattern)
            {
                // A cell selection on the pattern grid allows copy but not cut. A full-column
                // selection allows both.
                if (this.dataGridPattern.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    this.copyPtnToolStripMenuItem.Enabled = true;
                    this.cutPtnToolStripMenuItem.Enabled = false;
                    this.toolStripButton_PtnCopy.Enabled = true;
                    this.toolStripButton_PtnCut.Enabled = false;
                }
                else if (this.dataGridPattern.SelectionMode == DataGridViewSelectionMode.FullColumnSelect)
                {
                    this.copyPtnToolStripMenuItem.Enabled = true;
                    this.cutPtnToolStripMenuItem.Enabled = true;
                    this.toolStripButton_PtnCopy.Enabled = true;
                    this.toolStripButton_PtnCut.Enabled = true;
                }
            }
            else if (this.selectedGridType == SelectedGridType.Stop)
            {
                if (this.dataGridStopPattern.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    this.copyPtnToolStripMenuItem.Enabled = true;
                    this.cutPtnToolStripMenuItem.Enabled = false;
                    this.toolStripButton_PtnCopy.Enabled = true;
                    this.toolStripButton_PtnCut.Enabled = false;
                }
                else if (this.dataGridStopPattern.SelectionMode == DataGridViewSelectionMode.FullColumnSelect)
                {
                    this.copyPtnToolStripMenuItem.Enabled = true;
                    this.cutPtnToolStripMenuItem.Enabled = false;
                    this.toolStripButton_PtnCopy.Enabled = true;
                    this.toolStripButton_PtnCut.Enabled = false;
                }
            }
            // editingGridType follows the clicked grid only when nothing is pending. While a copy
            // or cut is pending, the dotted frame stays on the grid that holds the copied area.
            if (this.selectState == SelectState.None)
            {
                this.editingGridType = SelectedGridType.Pattern;
            }
        }

        private void dataGridPattern_Paint(object sender, PaintEventArgs e)
        {
            // The frame is drawn only on the grid that holds the pending copy or cut, and only
            // while selectState is not None.
            if (this.editingGridType == SelectedGridType.Pattern && this.selectState != SelectState.None)
            {
                e = this.drawLineEditArea((DataGridView)sender, e);
            }
        }

        private void dataGridStopPattern_MouseDown(object sender, MouseEventArgs e)
        {
            // Applies the same selection-mode and editingGridType bookkeeping as the pattern grid,
            // but leaves the menu and toolbar items unchanged.
            this.setSelectionMode((DataGridView)sender, e);
            if (this.selectState == SelectState.None)
            {
                this.editingGridType = SelectedGridType.Stop;
            }
            this.selectedGridType = SelectedGridType.Stop;
        }

        private void dataGridStopPattern_Paint(object sender, PaintEventArgs e)
        {
            if (this.editingGridType == SelectedGridType.Stop && this.selectState != SelectState.None)
            {
                e = this.drawLineEditArea((DataGridView)sender, e);
            }
        }

        /// <summary>
        /// Only a left click changes the mode. A cell hit gives CellSelect and a column-header hit
        /// gives FullColumnSelect; other hits, such as row headers or empty space, keep the current
        /// mode. DataGridView throws when FullColumnSelect is set while any column has SortMode
        /// Automatic.
        /// </summary>
        private void setSelectionMode(DataGridView dgv, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    return;
                }
                if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    dgv.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                    // Mono makes a cell current only for a click on a cell: make the clicked column current
                    dgv.CurrentCell = dgv[hit.ColumnIndex, 0];
                }
            }
        }

        /// <summary>
        /// Draws a dotted rectangle around the pending copy or cut area; selectGridCell[0] or
        /// selectGridCols[0] gives its position. Each call advances selectGridTimerCounter, so
        /// repeated paints shift the dots and the frame appears to move.
        /// </summary>
        private PaintEventArgs drawLineEditArea(DataGridView dgv, PaintEventArgs e)
        {
            Rectangle area = Rectangle.Empty;
            if (this.selectState == SelectState.CellCopy || this.selectState == SelectState.CellCut)
            {
                area = dgv.GetCellDisplayRectangle(this.selectGridCell[0].ColumnIndex, this.selectGridCell[0].RowIndex, true);
            }
            else if (this.selectState == SelectState.ColCopy || this.selectState == SelectState.ColCut)
            {
                area = dgv.GetColumnDisplayRectangle(this.selectGridCols[0].Index, true);
                int lastRow = this.dataGridPattern.Rows.Count - 1;
                Rectangle lastCell = dgv.GetCellDisplayRectangle(this.selectGridCols[0].Index, lastRow, true);
                // The column display rectangle runs to the bottom of the grid's client area, so it
                // is trimmed to the last row's bottom edge. For example, with Top 20 and Height
                // 280 (Bottom 300) and a last cell ending at 220, Height becomes 280 - 80 = 200.
                area.Height = area.Height - (area.Bottom - lastCell.Bottom);
            }
            int offsetA = 0;
            int offsetB = 0;
            int maxCounter = 6;
            Pen pen = new Pen(Color.Black, 4f);
            pen.DashStyle = DashStyle.Dot;
            // Copy uses triangle dash caps and cut uses flat caps, so the two states look
            // different.
            if (this.selectState == SelectState.CellCopy || this.selectState == SelectState.ColCopy)
            {
                pen.DashCap = DashCap.Triangle;
            }
            else
            {
                pen.DashCap = DashCap.Flat;
            }
            if (maxCounter >= this.selectGridTimerCounter)
            {
                this.selectGridTimerCounter++;
            }
            else
            {
                this.selectGridTimerCounter = 0;
            }
            offsetA = maxCounter - this.selectGridTimerCounter;
            offsetB = this.selectGridTimerCounter;
            // A 4 px pen straddles its line by 2 px on each side. The inset of 2 on the top and
            // left and 3 on the right and bottom keeps the stroke inside the area.
            int left = area.Left + 2;
            int right = area.Right - 3;
            int top = area.Top + 2;
            int bottom = area.Top + area.Height - 3;
            e.Graphics.DrawLine(pen, left + offsetA, top, right, top);
            e.Graphics.DrawLine(pen, left + offsetB, bottom, right, bottom);
            e.Graphics.DrawLine(pen, left, top + offsetB, left, bottom);
            e.Graphics.DrawLine(pen, right, top + offsetA, right, bottom);
            pen.Dispose();
            return e;
        }

        private void timerSelectGrid_Tick(object sender, EventArgs e)
        {
            // Refresh repaints at once, which calls drawLineEditArea and advances the counter, so
            // the dots move one step per timer tick.
            if (this.editingGridType == SelectedGridType.Pattern)
            {
                this.dataGridPattern.Refresh();
                return;
            }
            if (this.editingGridType == SelectedGridType.Stop)
            {
                this.dataGridStopPattern.Refresh();
            }
        }

        /// <summary>
        /// Walks a control tree and reapplies ComponentResourceManager resources. Each form gets a
        /// manager for its own type and applies the "$this" entry. Its owned forms, MDI children
        /// and controls are visited in turn, and each owned form or child form builds its own
        /// manager again. Other controls and tool strip items take their entries by Name from the
        /// manager passed down.
        /// </summary>
        private void initializeResource(object target, ComponentResourceManager resources)
        {
            if (target is Form)
            {
                Form form = target as Form;
                ComponentResourceManager manager = new ComponentResourceManager(form.GetType());
                manager.ApplyResources(form, "$this");
                foreach (Form ownedForm in form.OwnedForms)
                {
                    this.initializeResource(ownedForm, manager);
                }
                foreach (Form mdiChild in form.MdiChildren)
                {
                    this.initializeResource(mdiChild, manager);
                }
                foreach (Control control in form.Controls)
                {
                    this.initializeResource(control, manager);
                }
            }
            else if (target is ToolStripItem)
            {
                ToolStripItem item = target as ToolStripItem;
                resources.ApplyResources(item, item.Name);
                if (item is ToolStripDropDownItem)
                {
                    foreach (ToolStripItem dropDownItem in (item as ToolStripDropDownItem).DropDownItems)
                    {
                        this.initializeResource(dropDownItem, resources);
                    }
                }
            }
            else if (target is Control)
            {
                Control control = target as Control;
                resources.ApplyResources(control, control.Name);
                foreach (Control childControl in control.Controls)
                {
                    this.initializeResource(childControl, resources);
                }
                // ToolStrip items are not in Controls, so they are visited through Items.
                // Drop-down items are visited recursively through DropDownItems.
                if (control is ToolStrip)
                {
                    foreach (ToolStripItem stripItem in (control as ToolStrip).Items)
                    {
                        this.initializeResource(stripItem, resources);
                    }
                }
                else if (control is ComboBox)
                {
                    ComboBox box = control as ComboBox;
                    int selectedIndex = box.SelectedIndex;
                    // Item 0 reads the key "<name>.Items" and item i reads "<name>.Items" followed
                    // by i; for example, index 2 of comboX reads "comboX.Items2". An item is
                    // replaced only when the string exists. Items beyond the current count are
                    // never added.
                    for (int i = 0; i < box.Items.Count; i++)
                    {
                        if (i == 0)
                        {
                            if (resources.GetString(box.Name + ".Items") != null)
                            {
                                box.Items.RemoveAt(i);
                                box.Items.Insert(i, resources.GetString(box.Name + ".Items"));
                            }
                        }
                        else if (resources.GetString(box.Name + ".Items" + i) != null)
                        {
                            box.Items.RemoveAt(i);
                            box.Items.Insert(i, resources.GetString(box.Name + ".Items" + i));
                        }
                    }
                    // Removing and reinserting items can change the selection, so the index saved
                    // before the loop is restored.
                    box.SelectedIndex = selectedIndex;
                }
            }
        }

        private void initializeSetting()
        {
            // While isInitializeComp is false, handlers that test it, such as
            // chkUseBligthtnessRedution_CheckedChanged, return early. Everything below, including
            // selecting group 0, therefore runs without confirmation prompts.
            this.isInitializeComp = false;
            this.initializeSettingProductCommon();
            this.initializeSettingSignalMode();
            this.initializeSettingSmartMode();
            this.displayProductCommonParameter();
            this.displaySignalModeParameter();
            this.displaySmartModeParameter();
            // The preview is refreshed after displaySmartModeParameter has filled the grid it
            // reads from.
            this.setPreviewPicColor();
            this.comboSmartModeGroupNo.SelectedIndex = 0;
            this.isInitializeComp = true;
        }
    }
}
